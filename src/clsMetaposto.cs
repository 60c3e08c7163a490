/*
 * Copies accounting entries from a local SQL Server database into a remote reconciliation table
 * through web-service SQL calls, and builds T-SQL scripts that list receivable or payable titles.
 * The copy first checks licensing data and a switch through the web service and reads the source
 * query text from the remote parametrization. It then gathers the ids already recorded, rewrites
 * the query's date range, runs it locally and inserts each row not yet recorded. Status goes to
 * form controls through clsGeral.Log_Registra. The script builders only return text, and the
 * requisition fragment relies on variables declared by the title script.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace velviza
{
    /// <summary>
    /// The class has no fields. Every method works only on its arguments and on helper objects it
    /// creates, so an instance carries no state between calls.
    /// </summary>
    class clsMetaposto
    {
         /// <summary>
         /// Runs one whole synchronization for one base and period. Each early return ends the run
         /// with only a log line. strErro is shared with the caller by ref. dataIni and dataFin
         /// give only year and month to the queries, plus the last day of dataFin's month; their
         /// day parts are never read. The UI controls are passed by ref only so Log_Registra can
         /// write to them.
         /// </summary>
         public void LancamentosContabeis(string Servidor, string UsuarioBD, string SenhaBD, string BD, ref string strErro, ref clsWS ws, string CNPJ, string usuario, string senha, int ws_servidor, ref ProgressBar pgStatus, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, DateTime dataIni, DateTime dataFin, string strBase)
        {
            //Verifica restrição 
            string ultimaMovimentacao = "";
            // ultimaMovimentacao is kept as text and later parsed with Convert.ToDateTime against
            // each entry's date, so the returned value must be date text that the current culture
            // can parse.
            try
            {
                // Any exception from this web-service lookup ends the run before the local
                // database is touched.
                ultimaMovimentacao = cls.DataPrimeiroLicenciamento(strBase, ref ws, ws_servidor);
                cls.Log_Registra("Base: " + strBase + " Liberada para Sincronização a partir de: " + ultimaMovimentacao, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            catch (Exception eDExRestricao)
            {

                // In this path ultimaMovimentacao is still empty, so the second line logs the base
                // with no date after it.
                cls.Log_Registra(cls.NewLine() + "*** Não foi identificado data inicial entrar em contato com suporte!", ref rtLog, ref maksCNPJ, ref lblStatus);
                cls.Log_Registra("*** Base: " + strBase + " Liberada para Sincronização a partir de: " + ultimaMovimentacao, ref rtLog, ref maksCNPJ, ref lblStatus);
                return;
            }

            string qLanc = "";
            // The contracted quantity is only logged. Its value is not compared with the number of
            // rows inserted below.
            try
            {
                qLanc = cls.QuantidadeLancamentos(strBase, ref ws, ws_servidor);
                cls.Log_Registra(qLanc + " Lançamentos Contábeis Contratados", ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            catch (Exception eDExRestricao)
            {
                // A failure logs the quantity text, which is still empty at this point, and ends
                // the run.
                cls.Log_Registra("*** Quantidade Lançamentos Contratados:" + qLanc, ref rtLog, ref maksCNPJ, ref lblStatus);
                return;
            }

            try
            {
                cls.Log_Registra("Verificando conexão com Base Dados - Metaposto", ref rtLog, ref maksCNPJ, ref lblStatus);
                // VerificaConexao only tests that a connection opens with these credentials. When
                // it returns false the method ends with no further log line, and strErro keeps
                // whatever the test wrote.
                if (VerificaConexao(Servidor, UsuarioBD, SenhaBD, BD, ref  strErro))
                {
                    // strErro is reset after a successful test. The web-service reads before the
                    // else branch below report into codigoErro instead, so that branch falls back
                    // to its own message.
                    strErro = "";
                    cls.Log_Registra("Conectado ao banco de dados, verificando alguns detalhes...", ref rtLog, ref maksCNPJ, ref lblStatus);

                    // verifica configuração na web server para exportar somente contabeis
                    string codigoErro = "";
                    // The export runs only when the Importacao_Lanc_Cont parameter comes back as
                    // exactly "1". Any other reply, including null, skips everything below without
                    // a log line.
                    if ("1" == ws.Mobile_Select(CNPJ, usuario, senha, "RENTELIO_MetaPosto", "select Importacao_Lanc_Cont from RENTELIO.dbo.parametrizacao", "Importacao_Lanc_Cont", ref codigoErro, ws_servidor))
                    {
                        cls.Log_Registra("Comando carregado memoria...", ref rtLog, ref maksCNPJ, ref lblStatus);

                        // comando SQL
                        string strSQL = ws.Mobile_Select(CNPJ, usuario, senha, "RENTELIO_MetaPosto", "select Importacao_Lanc_Cont_SQL from RENTELIO.dbo.parametrizacao", "Importacao_Lanc_Cont_SQL", ref codigoErro, ws_servidor) ?? "";

                        // The source query is stored remotely as text. The ?? "" above turns a
                        // null reply into an empty string, so this test catches both a missing and
                        // an empty query.
                        if (strSQL != "")
                        {
                            cls.Log_Registra("Lendo Ultimo registro lido...", ref rtLog, ref maksCNPJ, ref lblStatus);

                            // verifica se é para ler do ultimo registro lido
                            string ultimoId = "";

                            string idexportados = "";
                            // RevisarLanc is read from the INI section Conexao for this CNPJ. A
                            // value of "0" makes the run resume after the highest id_lanc already
                            // recorded for this tabela tag. Any other value leaves ultimoId empty,
                            // so the whole period is read and the duplicate checks below decide
                            // what is inserted.
                            if (cls.LerINI("Conexao", "RevisarLanc", CNPJ) == "0")
                            {
                                // The top 1 row of a descending order is the largest id_lanc. It
                                // is later concatenated without quotes after LC.Id >, so it has to
                                // be numeric text.
                                ultimoId = ws.Mobile_Select(CNPJ, usuario, senha, "RENTELIO_MetaPosto", "select top 1 id_lanc from RENTELIO.dbo.conciliacao_contabil where tabela='Metaposto' order by id_lanc desc ", "id_lanc", ref codigoErro, ws_servidor) ?? "";
                            }

                            // The progress bar is reset before the first loop. Its Maximum is set
                            // inside each loop, not here.
                            pgStatus.Value = 0;

                            // Lists the ids already recorded for this tabela tag in the selected
                            // month range, ordered by id_lanc. The result only feeds the in-memory
                            // skip list built below.
                            DataSet ds = ws.Mobile_Select_DS(CNPJ, usuario, senha, "RENTELIO_MetaPosto", " select id_lanc " +
                                                                 " from RENTELIO.dbo.conciliacao_contabil " +
                                                                 " where mes >= " + dataIni.Month.ToString() +
                                                                 " and ano = " + dataIni.Year.ToString() +
                                                                 "    and mes <= " + dataFin.Month.ToString() +
                                                                 " and ano = " + dataFin.Year.ToString() +
                                                                 "    and tabela = 'Metaposto' " +
                                                                 " order by id_lanc", ref codigoErro, ws_servidor);
                            // A null DataSet or an empty first table leaves idexportados empty.
                            // Every source row then reaches the insert, where the per-row not
                            // exists guard still applies.
                            if (ds != null && ds.Tables[0].Rows.Count > 0)
                            {
                                cls.Log_Registra("", ref rtLog, ref maksCNPJ, ref lblStatus);
                                cls.Log_Registra("Verificando " + ds.Tables[0].Rows.Count.ToString() + " Registros já existentes para período selecionado... ", ref rtLog, ref maksCNPJ, ref lblStatus);
                                cls.Log_Registra("", ref rtLog, ref maksCNPJ, ref lblStatus);

                                // Builds a comma-terminated id list; for example, ids 7, 12 and 30
                                // give "7,12,30,". Maximum is reassigned on each pass with the
                                // same row count.
                                foreach (DataRow dr in ds.Tables[0].Rows)
                                {
                                    pgStatus.Maximum = ds.Tables[0].Rows.Count;
                                    pgStatus.Value = pgStatus.Value + 1;
                                    // DoEvents lets the form repaint and handle input while this
                                    // loop runs on the UI thread.
                                    Application.DoEvents();
                                    idexportados += dr["id_lanc"].ToString() + ",";
                                }
                            }

                            if (idexportados != "")
                            {
                                // Appending the marker and then removing ",SUBS" strips only the
                                // trailing comma. "7,12,30," becomes "7,12,30,SUBS", then
                                // "7,12,30", and is finally wrapped as "( 7,12,30)".
                                idexportados += "SUBS";
                                idexportados = "( " + idexportados.Replace(",SUBS", "") + ")";
                            }

                            // Runs the source query against the same local server and credentials
                            // that passed the connection test.
                            clsConexao objConexao = new clsConexao();
                            // SQL_SelectDT fills qLinhas. It sets the progress maximum and the row
                            // count shown in the log.
                            int qLinhas = 0;

                            // Swaps the stored query's current-month filter for the selected
                            // range. The match is literal, so it has an effect only when the
                            // stored text contains that exact clause; otherwise the query keeps
                            // its own date filter. Month and day are not zero-padded: month 3
                            // gives "-3-01", and the end date takes its last day from
                            // cls.UltimoDiaMes for dataFin's month and year.
                            strSQL = strSQL.Replace("AND CONVERT(DATE, MC.Data) BETWEEN DATEADD(m, DATEDIFF(m, 0, GETDATE()), 0) AND eomonth(GETDATE())",
                                "AND CONVERT(DATE, MC.Data) BETWEEN '" + dataIni.Year.ToString() + "-" + dataIni.Month.ToString() + "-01' AND '" + dataFin.Year.ToString() + "-" + dataFin.Month.ToString() + "-" + cls.UltimoDiaMes(dataFin.Month, dataFin.Year) + "'");

                            // Both branches append text to the end of the stored query. That query
                            // must therefore end where an AND condition and an ORDER BY can
                            // follow, and it must expose LC as an alias with an Id column.
                            if (ultimoId != "")
                            {
                                // When resuming, only source entries whose Id is above the last
                                // recorded id_lanc are read.
                                strSQL = strSQL + " AND LC.Id > " + ultimoId + " ORDER BY LC.Id ";
                            }
                            else
                            {
                                // With no resume id, the whole filtered range is read, ordered by
                                // LC.Id.
                                strSQL += " ORDER BY LC.Id ";
                            }

                            cls.Log_Registra("Conectando MetaPosto... ", ref rtLog, ref maksCNPJ, ref lblStatus);
                            // These pauses only space out the status lines; no data is read
                            // between them.
                            cls.Sleep(5);
                            cls.Log_Registra("Sincronizando Dados...", ref rtLog, ref maksCNPJ, ref lblStatus);
                            cls.Sleep(5);
                            cls.Log_Registra("Neste momento será verificado o que já foi sincronizado e real    izar sincronização restante, se necessário...", ref rtLog, ref maksCNPJ, ref lblStatus);
                            cls.Log_Registra("Obtendo dados...", ref rtLog, ref maksCNPJ, ref lblStatus);
                            // RS stays null only when SQL_SelectDT throws, and in that case the
                            // catch below has already returned.
                            DataTable RS = null;

                            try
                            {
                                // Any exception from the local query is logged with the full query
                                // text and strErro, and the run ends with nothing inserted.
                                RS = objConexao.SQL_SelectDT(Servidor, UsuarioBD, SenhaBD, BD, strSQL, ref qLinhas, ref strErro);
                            }
                            catch (Exception cErro)
                            {
                                cls.Log_Registra("\t\tErro:" + cErro.Message + " ||| ao ler dados: " + strSQL + " ||| E: " + strErro, ref rtLog, ref maksCNPJ, ref lblStatus);
                                return;
                            }

                            pgStatus.Value = 0;
                            cls.Log_Registra("", ref rtLog, ref maksCNPJ, ref lblStatus);
                            // The count shown is qLinhas as reported by SQL_SelectDT, not
                            // RS.Rows.Count.
                            cls.Log_Registra("Obtido " + qLinhas.ToString() + " Registros, agora vamos começar gravação lançamentos contabeis...", ref rtLog, ref maksCNPJ, ref lblStatus);
                            cls.Log_Registra("", ref rtLog, ref maksCNPJ, ref lblStatus);
                            // Each row must expose the columns id, Devedora, Credora, Documento,
                            // Historico, valor, dia, mes, ano and DebitoCredito. A missing column
                            // makes the DataRow indexer throw, which ends the run through the
                            // outer catch.
                            foreach (DataRow dr in RS.Rows)
                            {
                                // Maximum is reassigned on every row with qLinhas, and Value
                                // advances by one per source row, including rows that are skipped.
                                pgStatus.Maximum = qLinhas;
                                pgStatus.Value = pgStatus.Value + 1;
                                Application.DoEvents();

                                // Skips rows whose id is already in idexportados. The list is
                                // unwrapped back to "7,12,30", and both the list and the id are
                                // surrounded by commas. Id 12 then matches ",12," while id 2 finds
                                // no ",2," inside ",12,". With an empty list the test string is
                                // ",,", so no normal id is skipped.
                                if (("," + idexportados.Replace("( ", "").Replace(")", "") + ",").IndexOf("," + dr["id"].ToString() + ",") < 0)
                                {
                                    // These locals map one to one onto the insert's column list.
                                    // CNPJ_CPF through Agrupamento_Credor are never assigned after
                                    // this block, so each of them goes into the insert as ''.
                                    string Devedora = "";
                                    string Credora = "";
                                    string Simbolo = "";
                                    string Documento = "";
                                    string Ordem = "";
                                    string Historico_Padrao = "";
                                    string Linha = "";
                                    string Historico = "";
                                    string Valor = "";
                                    string Dia = "";
                                    string Mes = "";
                                    string Ano = "";
                                    string Historico_Flexivel = "";
                                    string Origem = "";
                                    string Tipo = "";
                                    string CNPJ_CPF = "";
                                    string Nomenclatura = "";
                                    string Centro_Custo_Devedor = "";
                                    string Centro_Custo_Credor = "";
                                    string Agrupamento_Devedor = "";
                                    string Agrupamento_Credor = "";
                                    string id_lanc = "";

                                    // Each value is built as a finished SQL literal with its
                                    // quotes, and single quotes inside the data are doubled. The
                                    // insert statement then only has to concatenate them.
                                    Devedora = "'" + dr["Devedora"].ToString().Replace("'", "''") + "'";
                                    Credora = "'" + dr["Credora"].ToString().Replace("'", "''") + "'";
                                    // Simbolo and Origem both get the fixed literal 'EX'. Linha is
                                    // the unquoted number 1 for every entry.
                                    Simbolo = "'EX'";
                                    Documento = "'" + dr["Documento"].ToString().Replace("'", "''") + "'";
                                    Ordem = "''";
                                    Historico_Padrao = "''";
                                    Linha = "1";
                                    Historico = "'" + dr["Historico"].ToString().Replace("'", "''") + "'";
                                    // valor is read as text first, so if the conversion below
                                    // fails, the catch leaves it exactly as received.
                                    Valor = dr["valor"].ToString();
                                    
                                    try
                                    {
                                        // Formats the amount with sixteen integer digits and two
                                        // decimals under the current culture, then removes commas.
                                        // Where the decimal separator is a comma, 1234.5 becomes
                                        // "0000000000001234,50" and then "000000000000123450", the
                                        // amount in hundredths with no separator. Where the
                                        // separator is a period, that period stays in the text.
                                        double ValorD = Convert.ToDouble(Valor);
                                        Valor = string.Format("{0,00:0000000000000000.00}", ValorD);
                                        Valor = Valor.Replace(",", "");
                                    }
                                    catch (Exception ErroData)
                                    {
                                    }

                                    // The amount is quoted after formatting, so the Valor column
                                    // receives it as text.
                                    Valor = "'" + Valor.Replace("'", "''") + "'";
                                    Dia = "'" + dr["dia"].ToString().Replace("'", "''") + "'";
                                    Mes = "'" + dr["mes"].ToString().Replace("'", "''") + "'";
                                    Ano = "'" + dr["ano"].ToString().Replace("'", "''") + "'";


                                    // The date is rebuilt as day/month/year text and parsed with
                                    // Convert.ToDateTime, so how it is read depends on the current
                                    // culture's date order.
                                    string dataVerificacao = dr["dia"].ToString() + "/" + dr["mes"].ToString() + "/" + dr["ano"].ToString();
                                    try
                                    {
                                        // An entry dated before the licensed start date stops the
                                        // whole run. Rows already inserted by this loop stay, and
                                        // the remaining rows are not processed.
                                        if (Convert.ToDateTime(dataVerificacao) < Convert.ToDateTime(ultimaMovimentacao))
                                        {
                                            cls.Log_Registra("\tErro | ERRO Referente a Data: " + dataVerificacao + "  | Sincronização liberada a partir " + ultimaMovimentacao + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            return;
                                        }
                                    }
                                    catch (Exception ErroData)
                                    {
                                        // A date that cannot be parsed, on either side of the
                                        // comparison, also stops the run. [21451] is a fixed
                                        // marker in the message.
                                        cls.Log_Registra("\tErro | ERRO Referente a Data: " + dataVerificacao + "  | [21451] " + ErroData.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                        return;
                                    }

                                    // Ordem is set again to the same empty literal.
                                    // Historico_Flexivel also goes in as an empty string.
                                    Ordem = "''";
                                    Historico_Flexivel = "''";
                                    Origem = "'EX'";
                                    // DebitoCredito "C" maps to '1'. Any other value, including
                                    // empty, maps to '0'.
                                    Tipo = "'" + (dr["DebitoCredito"].ToString() == "C" ? "1" : "0") + "'";
                                    // id_lanc is kept without quotes here because the insert adds
                                    // quotes around it in both places it is used.
                                    id_lanc = (dr["id"].ToString().Replace("'", "''"));

                                    // Joins ano and mes exactly as the source returns them, with
                                    // no separator or padding. A single-digit mes is therefore
                                    // appended as one digit before ".txt".
                                    string NomeArquivo= (dr["ano"].ToString() + dr["mes"].ToString() + ".txt").Replace("'", "''");


                                    // The insert runs only when no row with this id_lanc exists in
                                    // the remote table, whatever its tabela. This guard also
                                    // catches entries that the in-memory list missed, such as ids
                                    // recorded for other months. The remaining columns get fixed
                                    // literals: ip, lanc_baixa and tabela, exportado 1 and rateio
                                    // 0. usuario comes from the parameter and data_conciliacao
                                    // from the server's getdate().
                                    string sql = "if (not exists (select id_lanc from RENTELIO.dbo.conciliacao_contabil where id_lanc='" + id_lanc + "'))" +
                                        " insert into RENTELIO.dbo.conciliacao_contabil " +
                                        " (Devedora, Credora, Simbolo, Documento, Ordem, Historico_Padrao, Linha, Historico, Valor, Dia, Mes, Ano, Historico_Flexivel, Origem, Tipo, CNPJ_CPF, Nomenclatura, Centro_Custo_Devedor, Centro_Custo_Credor, Agrupamento_Devedor, Agrupamento_Credor, id_lanc, data_conciliacao, usuario, ip, lanc_baixa, tabela, exportado, nome_arquivo, rateio)" +
                                        " VALUES (" + Devedora + ", " + Credora + ", " + Simbolo + ", " + Documento +
                                        ", " + Ordem + ", " + Historico_Padrao + ", " + Linha + ", " + Historico + ", " + Valor + ", " + Dia + ", " + Mes + ", " + Ano + ", " + Historico_Flexivel
                                        + ", " + Origem + ", " + Tipo + ", " + (CNPJ_CPF == "" ? "''" : CNPJ_CPF) + ", " + (Nomenclatura == "" ? "''" : Nomenclatura) + ", " + (Centro_Custo_Devedor == "" ? "''" : Centro_Custo_Devedor) + ", " + (Centro_Custo_Credor == "" ? "''" : Centro_Custo_Credor) + ", " + (Agrupamento_Devedor == "" ? "''" : Agrupamento_Devedor) + ", " + (Agrupamento_Credor == "" ? "''" : Agrupamento_Credor) + ", '" + id_lanc + "',getdate(), '" + (usuario ?? "").Replace("'", "''") +
                                        "','velviza','Metaposto','Metaposto',1,'"+ NomeArquivo + "',0) ";

                                    // The code treats an empty reply from Mobile_SQL as success
                                    // and any other text as the error for this row.
                                    string erro = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_MetaPosto", sql, ref strErro, ws_servidor);
                                    if (erro != "")
                                    {
                                        // A failed row is logged and the loop continues with the
                                        // next row. The query text in the message is the source
                                        // select, not the insert that failed.
                                        cls.Log_Registra("\t\tErro ao gravar lançamento contabil | Erro: " + erro + " ||| ao ler dados: " + strSQL, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                    else
                                    {
                                        // Success lines print the already-quoted literals, so the
                                        // quotes appear in the log.
                                        cls.Log_Registra(Dia + "/" + Mes + "/" + Ano + " | " + Documento + " | " + Historico, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                }
                            }

                            // This line is logged after the loop even when every row was skipped
                            // as already exported.
                            cls.Log_Registra("Concluido...", ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                        else
                        {
                            // This message is used when the parametrization holds no source query,
                            // and it points the user to the screen where the query is configured.
                            if(strErro == "") strErro = "Nenhum comando SQL para obter Lançamentos Contabeis foi encontrato, acesse Administração / Cadastro / Empresa / Parametrização / Financeiro / Contabil para configura-lo";

                            cls.Log_Registra(strErro, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }

                }
            }
            catch (Exception erro)
            {
                // Catches anything not handled above, including failures inside the insert loop.
                // Rows inserted before the failure remain. [1s12] is a fixed marker in the
                // message.
                cls.Log_Registra("\t\t[1s12] Erro: " + erro.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }


        /// <summary>
        /// Creates a new clsConexao on each call. The result and any error text in strErro come
        /// from SQL_TestaConexao.
        /// </summary>
        public bool VerificaConexao(string Servidor, string UsuarioBD, string SenhaBD, string BD, ref string strErro)
        {
            clsConexao objConexao = new clsConexao();
            return objConexao.SQL_TestaConexao(Servidor, UsuarioBD, SenhaBD, BD, ref strErro, 0);
        }

        public string SQL_Caixa(string dataInicio, string dataTermino)
        {
            string strRetorno = "";
            // N/D
            return strRetorno;
        }

        public string SQL_Banco(string dataInicio, string dataTermino)
        {
            string strRetorno = "";
            // N/D
            return strRetorno;
        }

        /// <summary>
        /// Passes tipoContabil "0". The script then filters receivable titles, uses the receipt
        /// column labels and appends the requisition rows.
        /// </summary>
        public string SQL_ContasReceber(string dataInicio, string dataTermino, string CpfCnpj)
        {
            string strRetorno = "";
            strRetorno = FN_ObterExportacaoVelvizaMaxximum(dataInicio, dataTermino, "0", CpfCnpj);

            return strRetorno;
        }



        /// <summary>
        /// Passes tipoContabil "1". The script then filters payable titles, uses the payment column
        /// labels for date and cash/bank, and leaves out the requisition rows.
        /// </summary>
        public string SQL_ContasPagar(string dataInicio, string dataTermino, string CpfCnpj)
        {
            string strRetorno = "";
            strRetorno = FN_ObterExportacaoVelvizaMaxximum(dataInicio, dataTermino, "1", CpfCnpj);

            return strRetorno;
        }

        /// <summary>
        /// Builds, without running it, a T-SQL batch listing titles for one company and period.
        /// Open titles with no receipt date are UNIONed with titles that have one; receivables also
        /// get the requisition rows, and all are sorted by [*Numero]. The two title arms share the
        /// same nested subqueries. They differ only in the outer WHERE and in where amount,
        /// discount, interest and bank come from. The batch needs objects such as FN_SIS_Array and
        /// FN_PegarDocumentoOriginalDoTitulo on the target server.
        /// </summary>
        public string FN_ObterExportacaoVelvizaMaxximum(string dataInicio, string dataTermino, string tipoContabil, string CpfCnpj)
        {
            // Every line is joined with clsGeral.NewLine(). Many lines are -- comments, so
            // removing a line break would turn the SQL after it into comment text.
            string strRetorno = "";
            // If either date is empty, both ends use GetDate(). After the month rounding below,
            // the period becomes the current month.
            if (dataInicio == "" || dataTermino == "")
            {
                dataInicio = "GetDate()";
                dataTermino = "GetDate()";
            }
            else
            {
                // Non-empty dates are embedded as quoted literals and converted with style 103, so
                // they must be day/month/year text.
                dataInicio = "'" + dataInicio + "'";
                dataTermino = "'" + dataTermino + "'";
            }

            // The header consists of SQL comment lines. The first one has no line break, so the
            // CONTAS A RECEBER or CONTAS A PAGAR label that follows finishes that same comment
            // line.
            strRetorno = "" +
"--*******************************************************************************************************************************************************************  " + new clsGeral().NewLine() +
"-- MetaPosto  | ";
            // Only "0" gets the receivable header. Any other value gets the payable header.
            if (tipoContabil == "0")
            {
                // Only the receivable header mentions @requisicao, the switch that the appended
                // requisition selects test.
                strRetorno += "CONTAS A RECEBER" + new clsGeral().NewLine() + "--*******************************************************************************************************************************************************************  " + new clsGeral().NewLine() +
                    "--SE CASO PRECISAR INCLUIR ADIANTAMENTOS, DEIXE A OPÇÃO SET @requisicao = 1 " + new clsGeral().NewLine() +
                    "--*******************************************************************************************************************************************************************  " + new clsGeral().NewLine();
            }
            else
            {
                strRetorno += "CONTAS A PAGAR" + new clsGeral().NewLine() + "--*******************************************************************************************************************************************************************  " + new clsGeral().NewLine();
            }



            // The legend lists each variable's codes, but only the SET lines fix the values:
            // tipoFiltro 1 (launch date), status 0 (all), tipoTitulo -1 (all) and requisicao 1.
            // @tipoContabil takes the quoted "0" or "1", which SQL Server converts to INT.
            // @dataInicio moves to the first day of its month, and @dataTermino moves to its
            // month's last day (month count plus one, minus one day). @empresas takes the company
            // id whose CpfCnpj matches the unformatted argument, so that subquery must return at
            // most one row.
            strRetorno += "-- @dataInicio   [data inicial para o filtro de vencimento ou lançamento de um titulo]  " + new clsGeral().NewLine() +
"-- @dataTermino  [data final para o filtro de vencimento ou lançamento de um titulo]  " + new clsGeral().NewLine() +
"-- @empresas     [identificadores da empresas, permitindo mais de uma no filtro]  " + new clsGeral().NewLine() +
"-- @tipoFiltro   [0 = Vencimento, 1 = Lançamento, 2 = Recebimento]  " + new clsGeral().NewLine() +
"-- @status       [0 = todos, 1 = baixados, 2 = não baixados ]  " + new clsGeral().NewLine() +
"-- @tipoContabil [-1 = Todos, 0 = Receber, 1 = Pagar]  " + new clsGeral().NewLine() +
"-- @tipoTitulo   [-1 = Todos, 0 = Prazo, Cartao = 1, ...Caminho enum com os tipos 'EspecificacaoGeral.Meta.Persistencia.Monetario.Financeiro.Enumerador.ETipoTitulo']  " + new clsGeral().NewLine() +
"--*******************************************************************************************************************************************************************   " + new clsGeral().NewLine() +
"DECLARE @dataInicio DATE " + new clsGeral().NewLine() +
"DECLARE @dataTermino DATE " + new clsGeral().NewLine() +
"DECLARE @empresas VARCHAR(MAX) " + new clsGeral().NewLine() +
"DECLARE @tipoFiltro INT " + new clsGeral().NewLine() +
"DECLARE @status INT " + new clsGeral().NewLine() +
"DECLARE @tipoContabil INT " + new clsGeral().NewLine() +
"DECLARE @tipoTitulo VARCHAR(MAX) " + new clsGeral().NewLine() +
"DECLARE @requisicao INT " + new clsGeral().NewLine() +

"SET @dataInicio = DateAdd(mm, DateDiff(mm,0,convert(datetime," + dataInicio + ",103)), 0) " + new clsGeral().NewLine() +
"SET @dataTermino = DateAdd(mm, DateDiff(mm,0,convert(datetime," + dataTermino + ",103))+1, -1) " + new clsGeral().NewLine() +
"SET @empresas = (select EMP.Id from ACS_Empresa emp inner join CAD_ParceiroNegocio pn on (emp.id = pn.id) where CpfCnpj='"+ new clsGeral().SemFormatacao(CpfCnpj) + "') "+new clsGeral().NewLine() +
"SET @tipoFiltro = 1 " + new clsGeral().NewLine() +
"SET @status = 0 " + new clsGeral().NewLine() +
"SET @tipoContabil = '"+ tipoContabil + "'" + new clsGeral().NewLine() +
"SET @tipoTitulo = -1 " + new clsGeral().NewLine() +
"SET @requisicao = 1 " + new clsGeral().NewLine() +
" " + new clsGeral().NewLine();
            
// When a title spans several documents, [*Valor] is that document's share. Each document except
// the one with the highest IdDocumentoOriginal gets ROUND(TotalLiquido × document total ÷ sum of
// totals, 2). The highest one gets 0, which the middle level replaces with the title value minus
// the other shares. For example, a 100.00 title over documents totalling 30 and 60 gives 33.33,
// then 100.00 − 33.33 = 66.67, summing exactly to 100.00. Parcela numbers the rows within each
// document, or is 1 when there is no document.
strRetorno += "-- Titulos "  + new clsGeral().NewLine() +
"SELECT " + new clsGeral().NewLine() +
new clsGeral().NewLine() +
" FINAL.CpfCnpj as [*CNPJ / CPF], " + new clsGeral().NewLine() +
" FINAL.DataVencimento AS [*Data Vencimento], " + new clsGeral().NewLine() +
" FINAL.IdTitulo as [*Numero], " + new clsGeral().NewLine() +
" IIF(FINAL.QuantidadeDocumentos > 1 AND FINAL.IdDocumento IS NOT NULL, IIF(FINAL.TotalTituloRateadoPorDocumentoFinal IS NULL,FINAL.ValorLiquidoTitulo,FINAL.TotalTituloRateadoPorDocumentoFinal), FINAL.ValorLiquidoTitulo) AS [*Valor],  " + new clsGeral().NewLine() +
" FINAL.NomeRazao as [Nome], " + new clsGeral().NewLine() +
" FINAL.Parcela as [Serie/Parcela], " + new clsGeral().NewLine() +
" FINAL.Emissao as [Data Emissão], " + new clsGeral().NewLine() +
" null as "+ (tipoContabil == "1"?"[Data Pagamento]": "[Data Recebimento]") + ", " + new clsGeral().NewLine() +
" 0 as [Desconto], " + new clsGeral().NewLine() +
" 0 as [Juros], " + new clsGeral().NewLine() +
" null as "+ (tipoContabil == "1" ? "[Caixa/Banco Pagamento]" : "[Caixa/Banco Recebimento]") + ", " + new clsGeral().NewLine() +
" FINAL.Banco as [Histórico] " + new clsGeral().NewLine() +
"FROM " + new clsGeral().NewLine() +
"( " + new clsGeral().NewLine() +
"	SELECT " + new clsGeral().NewLine() +
"	* " + new clsGeral().NewLine() +
"	,IIF(TITULOS.TotalTituloRateadoPorDocumento = 0, MAX(TITULOS.ValorLiquidoTitulo) OVER (PARTITION BY TITULOS.IdTitulo) - SUM(TITULOS.TotalTituloRateadoPorDocumento) OVER (PARTITION BY TITULOS.IdTitulo), TITULOS.TotalTituloRateadoPorDocumento) AS TotalTituloRateadoPorDocumentoFinal " + new clsGeral().NewLine() +
"	,IIF(TITULOS.IdDocumento IS NOT NULL, ROW_NUMBER() OVER (PARTITION BY TITULOS.IdDocumento ORDER BY TITULOS.IdDocumento, TITULOS.IdTitulo, TITULOS.DataVencimentoTitulo), 1) AS Parcela " + new clsGeral().NewLine() +
"	,COUNT(TITULOS.IdDocumento) OVER (PARTITION BY TITULOS.IdTitulo) AS	QuantidadeDocumentos " + new clsGeral().NewLine() +
"	FROM " + new clsGeral().NewLine() +
"	( " + new clsGeral().NewLine() +
"		SELECT " + new clsGeral().NewLine() +
"		FATURAS.Banco, " + new clsGeral().NewLine() +
"		PARCEIRO.NomeRazao, " + new clsGeral().NewLine() +
"		PARCEIRO.ApelidoFantasia, " + new clsGeral().NewLine() +
"		PARCEIRO.CpfCnpj, " + new clsGeral().NewLine() +
"		 " + new clsGeral().NewLine() +
"		TITULO.Id AS IdTitulo, " + new clsGeral().NewLine() +
"		FATURAS.IdFatura, " + new clsGeral().NewLine() +
"		FATURAS.IdFaturaTitulo, " + new clsGeral().NewLine() +
"		IIF(PRAZO_CARTA_FRETE.IsCartaFrete = 1, 41, TITULO.TipoTitulo) AS TipoTitulo, " + new clsGeral().NewLine() +
"		TITULO.TipoContabil, " + new clsGeral().NewLine() +
"		COALESCE(TITULO.TotalLiquido, 0)  AS ValorLiquidoTitulo, " + new clsGeral().NewLine() +
"		COALESCE(FATURAS.TotalBaixaReateadoPorTitulo, 0)  AS ValorLiquidoTituloFatura, " + new clsGeral().NewLine() +
"		COALESCE(FATURAS.TotalPagoRecebidoRateadoPorTitulo, 0) AS ValorLiquidoPagoRecebidoTituloFatura, " + new clsGeral().NewLine() +
"		IIF(FATURAS.IdDocumentoOriginal = MAX(FATURAS.IdDocumentoOriginal) OVER (PARTITION BY TITULO.Id), 0, ROUND(TITULO.TotalLiquido * FATURAS.TotalDocumentoOriginal / SUM(FATURAS.TotalDocumentoOriginal) OVER (PARTITION BY TITULO.Id), 2)) AS TotalTituloRateadoPorDocumento, " + new clsGeral().NewLine() +
" 	 " + new clsGeral().NewLine() +
"		COALESCE(FATURAS.AcrescimoRateadoFaturaTitulo, 0) AS AcrescimoRateadoFaturaTitulo,  " + new clsGeral().NewLine() +
"		COALESCE(FATURAS.DescontoRateadoFaturaTitulo, 0) AS DescontoRateadoFaturaTitulo, " + new clsGeral().NewLine() +
" " + new clsGeral().NewLine() +
"		CASE WHEN FATURAS.DataLancamentoFatura IS NOT NULL THEN FATURAS.DataLancamentoFatura ELSE MOVIMENTO.Data END AS Emissao, " + new clsGeral().NewLine() +
"  " + new clsGeral().NewLine() +
"		IIF(FATURAS.DataVencimentoFatura IS NULL, TITULO.Vencimento, FATURAS.DataVencimentoFatura) AS DataVencimento,  " + new clsGeral().NewLine() +
"		FATURAS.DataVencimentoFatura,  " + new clsGeral().NewLine() +
"		TITULO.Vencimento AS DataVencimentoTitulo, " + new clsGeral().NewLine() +
"     FATURAS.DataRecebimentoFaturaBaixada AS DataRecebimento, " + new clsGeral().NewLine() +
"	 " + new clsGeral().NewLine() +
"		CASE WHEN (FATURAS.IdFatura IS NOT NULL AND FATURAS.IdFaturaBaixada IS NOT NULL) THEN 1 ELSE 2 END AS StatusTitulo, " + new clsGeral().NewLine() +
" " + new clsGeral().NewLine() +
"		CONTABIL.NumeroManual, " + new clsGeral().NewLine() +
" " + new clsGeral().NewLine() +
"		COALESCE(CUPOM.DataInicioEmissao, FATURAS.DataInicioEmissaoCupomOriginal) AS DataCupom, " + new clsGeral().NewLine() +
"		COALESCE(DOCUMENTO.Id, FATURAS.IdDocumentoOriginal, ULTIMO_DOCUMENTO.IdDocumento) AS IdDocumento, " + new clsGeral().NewLine() +
" " + new clsGeral().NewLine() +
"		COALESCE(DOCUMENTO.Numero, FATURAS.NumeroDocumentoOriginal) AS NumeroCupom, " + new clsGeral().NewLine() +
" " + new clsGeral().NewLine() +
"		CASE WHEN DESP.NumeroNota IS NULL THEN IIF(DOCUMENTO.[Status] <> 0 OR DOCUMENTO.Id IS NULL, COALESCE(DOCUMENTO.Numero, FATURAS.NumeroDocumentoOriginal), NULL) ELSE DESP.NumeroNota END NumeroNota, " + new clsGeral().NewLine() +
"	 " + new clsGeral().NewLine() +
"		COALESCE(DOCUMENTO.TipoDocumento, FATURAS.TipoDocumentoOriginal, ULTIMO_DOCUMENTO.TipoDocumento) AS TipoDocumento, " + new clsGeral().NewLine() +
"		COALESCE(DOCUMENTO.Modelo, FATURAS.ModeloDocumentoOriginal, ULTIMO_DOCUMENTO.ModeloDocumento) AS ModeloDocumento, " + new clsGeral().NewLine() +
"		COALESCE(DOCUMENTO.TipoOperacaoDocumento, FATURAS.TipoOperacaoDocumentoOriginal, ULTIMO_DOCUMENTO.TipoDocumento) AS TipoOperacaoDocumento, " + new clsGeral().NewLine() +
"	 " + new clsGeral().NewLine() +
"		COALESCE(NOTAFISCAL.TipoNotaGenerica, FATURAS.TipoNotaGenericaOriginal) AS TipoNotaGenerica " + new clsGeral().NewLine() +
" " + new clsGeral().NewLine() +
"		FROM FIN_ALancamentoFinanceiro TITULO " + new clsGeral().NewLine() +
"		INNER JOIN CAD_ParceiroNegocio PARCEIRO ON (PARCEIRO.Id = TITULO.IdParceiro) " + new clsGeral().NewLine() +
"		INNER JOIN FIN_LancamentoContabil CONTABIL ON (CONTABIL.IdLancamentoFinanceiro = TITULO.Id) " + new clsGeral().NewLine() +
"		INNER JOIN FIN_MovimentacaoContabil MOVIMENTO ON (CONTABIL.IdMovimentacaoContabil = MOVIMENTO.Id) " + new clsGeral().NewLine() +
"		LEFT JOIN FIN_DadosLancamentoFinanceiroDespesaReconhecida DESP ON (DESP.Id = TITULO.Id) " + new clsGeral().NewLine() +
"		LEFT JOIN FAT_DocumentoFiscal DOCUMENTO ON (MOVIMENTO.IdDocumento = DOCUMENTO.Id) " + new clsGeral().NewLine() +
"		LEFT JOIN FAT_NotaFiscal NOTAFISCAL ON (NOTAFISCAL.Id = DOCUMENTO.Id) " + new clsGeral().NewLine() +
"		LEFT JOIN PDV_DocumentoFiscal CUPOM ON (DOCUMENTO.Id = CUPOM.Id) " + new clsGeral().NewLine() +
"		OUTER APPLY " + new clsGeral().NewLine() +
"		( " + new clsGeral().NewLine() +
"			SELECT " + new clsGeral().NewLine() +
"				FATURA.Id AS IdFatura,  " + new clsGeral().NewLine() +
"				FATURA.IdFaturaBaixada, " + new clsGeral().NewLine() +
"				FATURA.DataVencimento AS DataVencimentoFatura, " + new clsGeral().NewLine() +
"				FATURA.DataLancamento AS DataLancamentoFatura, " + new clsGeral().NewLine() +
"				FTF.Id AS IdFaturaTitulo, " + new clsGeral().NewLine() +
"				FTF.Total AS TotalFaturaTitulo, " + new clsGeral().NewLine() +
"				FB.DataRecebimento AS DataRecebimentoFaturaBaixada, " + new clsGeral().NewLine() +
"				COALESCE(RFTF.AcrescimoRateadoFatura, 0) AS AcrescimoRateadoFaturaTitulo, " + new clsGeral().NewLine() +
"				COALESCE(RFTF.DescontoRateadoFatura, 0) AS DescontoRateadoFaturaTitulo, " + new clsGeral().NewLine() +
"				IIF(RFTF.IdBaixa IS NOT NULL, COALESCE(RFTF.TotalBaixaReateadoPorTitulo, 0), 0) AS TotalBaixaReateadoPorTitulo, " + new clsGeral().NewLine() +
"				IIF(BAIXA.IdBaixa IS NOT NULL, COALESCE(BAIXA.Valor, 0), 0) AS TotalPagoRecebidoRateadoPorTitulo, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.IdDocumentoOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.NumeroDocumentoOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.TipoDocumentoOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.TipoOperacaoDocumentoOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.DataInicioEmissaoCupomOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.TipoNotaGenericaOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.ModeloDocumentoOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.TotalDocumentoOriginal, " + new clsGeral().NewLine() +
"				(CASE WHEN BAIXA.TipoTitulo = 23 THEN Baixa.Debito " + new clsGeral().NewLine() +
"				WHEN BAIXA.TipoTitulo = 25 THEN Baixa.Credito " + new clsGeral().NewLine() +
"				WHEN BAIXA.TipoTitulo in (11,22) THEN 'CAIXA' " + new clsGeral().NewLine() +
"				ELSE BAIXA.DescricaoFinalizadora END )AS Banco " + new clsGeral().NewLine() +
"			FROM FIN_Fatura FATURA " + new clsGeral().NewLine() +
"			LEFT JOIN FIN_FaturaTituloFinanceiro FTF ON (FTF.IdFatura = FATURA.Id) " + new clsGeral().NewLine() +
"			LEFT JOIN FIN_FaturaBaixada FB ON (FATURA.IdFaturaBaixada = FB.Id) " + new clsGeral().NewLine() +
"			LEFT JOIN [Financeiro.Fatura.Rateio].FaturaTituloFinanceiro RFTF ON (RFTF.IdFaturaTitulo = FTF.Id) " + new clsGeral().NewLine() +
"			OUTER APPLY " + new clsGeral().NewLine() +
"			( " + new clsGeral().NewLine() +
"				SELECT TipoTitulo.Description AS DescricaoFinalizadora ,LANFIN.TipoTitulo, MC.Estornada, FMBC.IdMovimentacaoContabil AS IdBaixa, LANCON.Valor,  " + new clsGeral().NewLine() +
"				Debito.Descricao AS Debito, Credito.Descricao as Credito " + new clsGeral().NewLine() +
"				FROM FIN_FaturaBaixada_HAS_FIN_MovimentacaoContabil FMBC " + new clsGeral().NewLine() +
"				INNER JOIN FIN_MovimentacaoContabil MC ON MC.Id = FMBC.IdMovimentacaoContabil " + new clsGeral().NewLine() +
"				INNER JOIN FIN_LancamentoContabil LANCON ON (LANCON.IdMovimentacaoContabil = FMBC.IdMovimentacaoContabil) " + new clsGeral().NewLine() +
"				INNER JOIN FIN_ALancamentoFinanceiro LANFIN ON (LANFIN.Id = LANCON.IdLancamentoFinanceiro) " + new clsGeral().NewLine() +
"				INNER JOIN [Financeiro.Enum].ETipoTitulo TipoTitulo ON (TipoTitulo.Id = LANFIN.TipoTitulo) " + new clsGeral().NewLine() +
"				LEFT JOIN FIN_ContaConciliada Credito ON (Credito.IdContaContabil = LANCON.IdCreditoContaContabil) " + new clsGeral().NewLine() +
"				LEFT JOIN FIN_ContaConciliada Debito ON (Debito.IdContaContabil = LANCON.IdDebitoContaContabil) " + new clsGeral().NewLine() +
"				WHERE FB.Id = FMBC.IdFaturaBaixada AND LANCON.Tipo = 2 " + new clsGeral().NewLine() +
"			) AS BAIXA " + new clsGeral().NewLine() +
"			OUTER APPLY(SELECT  " + new clsGeral().NewLine() +
"		MCO.IdDocumento AS IdDocumentoOriginal, " + new clsGeral().NewLine() +
"		DFO.TipoDocumento AS TipoDocumentoOriginal,   " + new clsGeral().NewLine() +
"		DFO.TipoOperacaoDocumento AS TipoOperacaoDocumentoOriginal,  " + new clsGeral().NewLine() +
"		IIF(DFO.[Status] <> 0, DFO.Numero, NULL) AS NumeroDocumentoOriginal, " + new clsGeral().NewLine() +
"		DFO.Modelo AS ModeloDocumentoOriginal, " + new clsGeral().NewLine() +
"		DFO.Total AS TotalDocumentoOriginal, " + new clsGeral().NewLine() +
"		DFOPDV.DataInicioEmissao AS DataInicioEmissaoCupomOriginal, " + new clsGeral().NewLine() +
"		NFO.TipoNotaGenerica AS TipoNotaGenericaOriginal " + new clsGeral().NewLine() +
"	FROM FIN_Fatura FATURAORIG " + new clsGeral().NewLine() +
"	INNER JOIN FIN_FaturaTituloFinanceiro FTFO ON (FTFO.IdFatura = FATURAORIG.Id) " + new clsGeral().NewLine() +
"	INNER JOIN FIN_LancamentoContabil LCO ON (LCO.IdLancamentoFinanceiro = FTFO.IdALancamentoFinanceiro) " + new clsGeral().NewLine() +
"	INNER JOIN FIN_MovimentacaoContabil MCO ON (MCO.Id = LCO.IdMovimentacaoContabil) " + new clsGeral().NewLine() +
"	INNER JOIN FAT_DocumentoFiscal DFO ON (DFO.Id = MCO.IdDocumento) " + new clsGeral().NewLine() +
"	LEFT JOIN FAT_NotaFiscal NFO ON (NFO.Id = DFO.Id) " + new clsGeral().NewLine() +
"	LEFT JOIN PDV_DocumentoFiscal DFOPDV ON (DFOPDV.Id = DFO.Id) " + new clsGeral().NewLine() +
"	WHERE DFO.[Status] <> 0 AND MCO.Estornada = 0 AND FATURAORIG.IdFaturaBaixada = FATURA.IdFaturaBaixadaOriginal) FATURAORIGINAL " + new clsGeral().NewLine() +
"			WHERE BAIXA.Estornada = 0 AND FTF.IdALancamentoFinanceiro = TITULO.Id " + new clsGeral().NewLine() +
"		) AS FATURAS " + new clsGeral().NewLine() +
"		OUTER APPLY " + new clsGeral().NewLine() +
"		( " + new clsGeral().NewLine() +
"			SELECT CASE WHEN COUNT(REQ.Id) > 0 THEN 1 ELSE 0 END [IsCartaFrete] " + new clsGeral().NewLine() +
"			FROM FIN_Requisicao REQ " + new clsGeral().NewLine() +
"			INNER JOIN FIN_MovimentacaoContabil MOVIMENTOREQ ON(MOVIMENTOREQ.Id = REQ.IdMovimentacaoContabil) " + new clsGeral().NewLine() +
"			INNER JOIN FIN_LancamentoContabil CONTABILREQ ON (CONTABILREQ.IdMovimentacaoContabil = MOVIMENTOREQ.Id) " + new clsGeral().NewLine() +
"			WHERE MOVIMENTOREQ.Estornada = 0 AND CONTABILREQ.IdLancamentoFinanceiro = TITULO.Id   " + new clsGeral().NewLine() +
"			AND REQ.TipoTitulo = 8 AND TITULO.TipoTitulo = 0 " + new clsGeral().NewLine() +
"		) PRAZO_CARTA_FRETE " + new clsGeral().NewLine() +
"		OUTER APPLY(SELECT TST.IdDocumento, tst.ModeloDocumento, TST.TipoDocumento FROM FN_PegarDocumentoOriginalDoTitulo(TITULO.Id) TST) ULTIMO_DOCUMENTO " + new clsGeral().NewLine() +
"		WHERE " + new clsGeral().NewLine() +
"		( " + new clsGeral().NewLine() +
"			(@status = 0) -- TODOS " + new clsGeral().NewLine() +
"			OR (@status = 1 AND (FATURAS.IdFatura IS NOT NULL AND FATURAS.IdFaturaBaixada IS NOT NULL)) -- BAIXADAS " + new clsGeral().NewLine() +
"			OR (@status = 2 AND (FATURAS.IdFatura IS NULL OR FATURAS.IdFaturaBaixada IS NULL)) -- NÃO BAIXADAS " + new clsGeral().NewLine() +
"		)  " + new clsGeral().NewLine() +
"		AND ((@tipoContabil = -1) OR (TITULO.TipoContabil = @tipoContabil))		 " + new clsGeral().NewLine() +
"		AND (CUPOM.Cancelado IS NULL OR CUPOM.Cancelado = 0) " + new clsGeral().NewLine() +
"		AND TITULO.IdEmpresa IN (SELECT * FROM dbo.FN_SIS_Array(@empresas)) " + new clsGeral().NewLine() +
"		AND MOVIMENTO.Estornada = 0 " + new clsGeral().NewLine() +
"		AND CONTABIL.Tipo = 2 AND TITULO.TipoTitulo NOT IN (8,9,22,14,15,25,23,13) " + new clsGeral().NewLine() +
"     AND (CONVERT(DATE, CASE @tipoFiltro " + new clsGeral().NewLine() +
"				WHEN 0 THEN IIF(FATURAS.DataVencimentoFatura IS NOT NULL, FATURAS.DataVencimentoFatura, TITULO.Vencimento) " + new clsGeral().NewLine() +
"				WHEN 1 THEN IIF(FATURAS.DataLancamentoFatura IS NOT NULL, FATURAS.DataLancamentoFatura, MOVIMENTO.Data) " + new clsGeral().NewLine() +
"				ELSE FATURAS.DataRecebimentoFaturaBaixada " + new clsGeral().NewLine() +
"			END)) BETWEEN @dataInicio AND @dataTermino " + new clsGeral().NewLine() +
"	) AS TITULOS " + new clsGeral().NewLine() +
"	WHERE ((@tipoTitulo = '-1') OR (TITULOS.TipoTitulo IN (SELECT * FROM dbo.FN_SIS_Array(@tipoTitulo)))) " + new clsGeral().NewLine() +
"	GROUP BY TITULOS.NomeRazao, TITULOS.ApelidoFantasia, TITULOS.CpfCnpj, TITULOS.IdTitulo, TITULOS.IdFatura, TITULOS.IdFaturaTitulo, TITULOS.TipoTitulo, TITULOS.TipoContabil, TITULOS.ValorLiquidoTitulo, " + new clsGeral().NewLine() +
"	TITULOS.ValorLiquidoTituloFatura, TITULOS.ValorLiquidoPagoRecebidoTituloFatura, TITULOS.TotalTituloRateadoPorDocumento, TITULOS.AcrescimoRateadoFaturaTitulo, TITULOS.DescontoRateadoFaturaTitulo, " + new clsGeral().NewLine() +
"	TITULOS.Emissao, TITULOS.DataVencimentoFatura, TITULOS.DataVencimentoTitulo, TITULOS.DataRecebimento, TITULOS.StatusTitulo, TITULOS.NumeroManual, TITULOS.DataCupom, TITULOS.IdDocumento, TITULOS.NumeroCupom, " + new clsGeral().NewLine() +
"	TITULOS.NumeroNota, TITULOS.TipoDocumento, TITULOS.ModeloDocumento, TITULOS.TipoOperacaoDocumento, TITULOS.TipoNotaGenerica, TITULOS.TotalTituloRateadoPorDocumento, titulos.Banco, TITULOS.DataVencimento " + new clsGeral().NewLine() +
") FINAL " + new clsGeral().NewLine() +
" WHERE FINAL.DataRecebimento IS NULL " + new clsGeral().NewLine() +
"UNION " + new clsGeral().NewLine() +
"-- Titulos Recebidos ou Pagos " + new clsGeral().NewLine() +
"SELECT " + new clsGeral().NewLine() +
" FINAL.CpfCnpj as [*CNPJ / CPF], " + new clsGeral().NewLine() +
" FINAL.DataVencimento AS [*Data Vencimento], " + new clsGeral().NewLine() +
" FINAL.IdTitulo as [*Numero], " + new clsGeral().NewLine() +
" FINAL.ValorLiquidoPagoRecebidoTituloFatura AS [*Valor],  " + new clsGeral().NewLine() +
" FINAL.NomeRazao as [Nome], " + new clsGeral().NewLine() +
" FINAL.Parcela as [Serie/Parcela], " + new clsGeral().NewLine() +
" FINAL.Emissao as [Data Emissão], " + new clsGeral().NewLine() +
" FINAL.DataRecebimento as "+ (tipoContabil == "1" ? "[Data Pagamento]" : "[Data Recebimento]") + ", " + new clsGeral().NewLine() +
" FINAL.DescontoRateadoFaturaTitulo as [Desconto], " + new clsGeral().NewLine() +
" FINAL.AcrescimoRateadoFaturaTitulo as [Juros], " + new clsGeral().NewLine() +
" FINAL.Banco as "+ (tipoContabil == "1" ? "[Caixa/Banco Pagamento]" : "[Caixa/Banco Recebimento]") + ", " + new clsGeral().NewLine() +
" FINAL.Banco as [Histórico] " + new clsGeral().NewLine() +
"FROM " + new clsGeral().NewLine() +
"( " + new clsGeral().NewLine() +
"	SELECT " + new clsGeral().NewLine() +
"	* " + new clsGeral().NewLine() +
"	,IIF(TITULOS.TotalTituloRateadoPorDocumento = 0, MAX(TITULOS.ValorLiquidoTitulo) OVER (PARTITION BY TITULOS.IdTitulo) - SUM(TITULOS.TotalTituloRateadoPorDocumento) OVER (PARTITION BY TITULOS.IdTitulo), TITULOS.TotalTituloRateadoPorDocumento) AS TotalTituloRateadoPorDocumentoFinal " + new clsGeral().NewLine() +
"	,IIF(TITULOS.IdDocumento IS NOT NULL, ROW_NUMBER() OVER (PARTITION BY TITULOS.IdDocumento ORDER BY TITULOS.IdDocumento, TITULOS.IdTitulo, TITULOS.DataVencimentoTitulo), 1) AS Parcela " + new clsGeral().NewLine() +
"	,COUNT(TITULOS.IdDocumento) OVER (PARTITION BY TITULOS.IdTitulo) AS	QuantidadeDocumentos " + new clsGeral().NewLine() +
"	FROM " + new clsGeral().NewLine() +
"	( " + new clsGeral().NewLine() +
"		SELECT " + new clsGeral().NewLine() +
"		FATURAS.Banco, " + new clsGeral().NewLine() +
"		PARCEIRO.NomeRazao, " + new clsGeral().NewLine() +
"		PARCEIRO.ApelidoFantasia, " + new clsGeral().NewLine() +
"		PARCEIRO.CpfCnpj, " + new clsGeral().NewLine() +
"		TITULO.Id AS IdTitulo, " + new clsGeral().NewLine() +
"		FATURAS.IdFatura, " + new clsGeral().NewLine() +
"		FATURAS.IdFaturaTitulo, " + new clsGeral().NewLine() +
"		IIF(PRAZO_CARTA_FRETE.IsCartaFrete = 1, 41, TITULO.TipoTitulo) AS TipoTitulo, " + new clsGeral().NewLine() +
"		TITULO.TipoContabil, " + new clsGeral().NewLine() +
"		COALESCE(TITULO.TotalLiquido, 0)  AS ValorLiquidoTitulo, " + new clsGeral().NewLine() +
"		COALESCE(FATURAS.TotalBaixaReateadoPorTitulo, 0)  AS ValorLiquidoTituloFatura, " + new clsGeral().NewLine() +
"		COALESCE(FATURAS.TotalPagoRecebidoRateadoPorTitulo, 0) AS ValorLiquidoPagoRecebidoTituloFatura, " + new clsGeral().NewLine() +
"		IIF(FATURAS.IdDocumentoOriginal = MAX(FATURAS.IdDocumentoOriginal) OVER (PARTITION BY TITULO.Id), 0, ROUND(TITULO.TotalLiquido * FATURAS.TotalDocumentoOriginal / SUM(FATURAS.TotalDocumentoOriginal) OVER (PARTITION BY TITULO.Id), 2)) AS TotalTituloRateadoPorDocumento, " + new clsGeral().NewLine() +
" 	 " + new clsGeral().NewLine() +
"		COALESCE(FATURAS.AcrescimoRateadoFaturaTitulo, 0) AS AcrescimoRateadoFaturaTitulo,  " + new clsGeral().NewLine() +
"		COALESCE(FATURAS.DescontoRateadoFaturaTitulo, 0) AS DescontoRateadoFaturaTitulo, " + new clsGeral().NewLine() +
" " + new clsGeral().NewLine() +
"		CASE WHEN FATURAS.DataLancamentoFatura IS NOT NULL THEN FATURAS.DataLancamentoFatura ELSE MOVIMENTO.Data END AS Emissao, " + new clsGeral().NewLine() +
"  " + new clsGeral().NewLine() +
"		IIF(FATURAS.DataVencimentoFatura IS NULL, TITULO.Vencimento, FATURAS.DataVencimentoFatura) AS DataVencimento,  " + new clsGeral().NewLine() +
"		FATURAS.DataVencimentoFatura,  " + new clsGeral().NewLine() +
"		TITULO.Vencimento AS DataVencimentoTitulo, " + new clsGeral().NewLine() +
"     FATURAS.DataRecebimentoFaturaBaixada AS DataRecebimento, " + new clsGeral().NewLine() +
"	 " + new clsGeral().NewLine() +
"		CASE WHEN (FATURAS.IdFatura IS NOT NULL AND FATURAS.IdFaturaBaixada IS NOT NULL) THEN 1 ELSE 2 END AS StatusTitulo, " + new clsGeral().NewLine() +
" " + new clsGeral().NewLine() +
"		CONTABIL.NumeroManual, " + new clsGeral().NewLine() +
" " + new clsGeral().NewLine() +
"		COALESCE(CUPOM.DataInicioEmissao, FATURAS.DataInicioEmissaoCupomOriginal) AS DataCupom, " + new clsGeral().NewLine() +
"		COALESCE(DOCUMENTO.Id, FATURAS.IdDocumentoOriginal, ULTIMO_DOCUMENTO.IdDocumento) AS IdDocumento, " + new clsGeral().NewLine() +
" " + new clsGeral().NewLine() +
"		COALESCE(DOCUMENTO.Numero, FATURAS.NumeroDocumentoOriginal) AS NumeroCupom, " + new clsGeral().NewLine() +
" " + new clsGeral().NewLine() +
"		CASE WHEN DESP.NumeroNota IS NULL THEN IIF(DOCUMENTO.[Status] <> 0 OR DOCUMENTO.Id IS NULL, COALESCE(DOCUMENTO.Numero, FATURAS.NumeroDocumentoOriginal), NULL) ELSE DESP.NumeroNota END NumeroNota, " + new clsGeral().NewLine() +
"	 " + new clsGeral().NewLine() +
"		COALESCE(DOCUMENTO.TipoDocumento, FATURAS.TipoDocumentoOriginal, ULTIMO_DOCUMENTO.TipoDocumento) AS TipoDocumento, " + new clsGeral().NewLine() +
"		COALESCE(DOCUMENTO.Modelo, FATURAS.ModeloDocumentoOriginal, ULTIMO_DOCUMENTO.ModeloDocumento) AS ModeloDocumento, " + new clsGeral().NewLine() +
"		COALESCE(DOCUMENTO.TipoOperacaoDocumento, FATURAS.TipoOperacaoDocumentoOriginal, ULTIMO_DOCUMENTO.TipoDocumento) AS TipoOperacaoDocumento, " + new clsGeral().NewLine() +
"	 " + new clsGeral().NewLine() +
"		COALESCE(NOTAFISCAL.TipoNotaGenerica, FATURAS.TipoNotaGenericaOriginal) AS TipoNotaGenerica " + new clsGeral().NewLine() +
" " + new clsGeral().NewLine() +
"		FROM FIN_ALancamentoFinanceiro TITULO " + new clsGeral().NewLine() +
"		INNER JOIN CAD_ParceiroNegocio PARCEIRO ON (PARCEIRO.Id = TITULO.IdParceiro) " + new clsGeral().NewLine() +
"		INNER JOIN FIN_LancamentoContabil CONTABIL ON (CONTABIL.IdLancamentoFinanceiro = TITULO.Id) " + new clsGeral().NewLine() +
"		INNER JOIN FIN_MovimentacaoContabil MOVIMENTO ON (CONTABIL.IdMovimentacaoContabil = MOVIMENTO.Id) " + new clsGeral().NewLine() +
"		LEFT JOIN FIN_DadosLancamentoFinanceiroDespesaReconhecida DESP ON (DESP.Id = TITULO.Id) " + new clsGeral().NewLine() +
"		LEFT JOIN FAT_DocumentoFiscal DOCUMENTO ON (MOVIMENTO.IdDocumento = DOCUMENTO.Id) " + new clsGeral().NewLine() +
"		LEFT JOIN FAT_NotaFiscal NOTAFISCAL ON (NOTAFISCAL.Id = DOCUMENTO.Id) " + new clsGeral().NewLine() +
"		LEFT JOIN PDV_DocumentoFiscal CUPOM ON (DOCUMENTO.Id = CUPOM.Id) " + new clsGeral().NewLine() +
"		OUTER APPLY " + new clsGeral().NewLine() +
"		( " + new clsGeral().NewLine() +
"			SELECT " + new clsGeral().NewLine() +
"				FATURA.Id AS IdFatura,  " + new clsGeral().NewLine() +
"				FATURA.IdFaturaBaixada, " + new clsGeral().NewLine() +
"				FATURA.DataVencimento AS DataVencimentoFatura, " + new clsGeral().NewLine() +
"				FATURA.DataLancamento AS DataLancamentoFatura, " + new clsGeral().NewLine() +
"				FTF.Id AS IdFaturaTitulo, " + new clsGeral().NewLine() +
"				FTF.Total AS TotalFaturaTitulo, " + new clsGeral().NewLine() +
"				FB.DataRecebimento AS DataRecebimentoFaturaBaixada, " + new clsGeral().NewLine() +
"				COALESCE(RFTF.AcrescimoRateadoFatura, 0) AS AcrescimoRateadoFaturaTitulo, " + new clsGeral().NewLine() +
"				COALESCE(RFTF.DescontoRateadoFatura, 0) AS DescontoRateadoFaturaTitulo, " + new clsGeral().NewLine() +
"				IIF(RFTF.IdBaixa IS NOT NULL, COALESCE(RFTF.TotalBaixaReateadoPorTitulo, 0), 0) AS TotalBaixaReateadoPorTitulo, " + new clsGeral().NewLine() +
"				IIF(BAIXA.IdBaixa IS NOT NULL, COALESCE(BAIXA.Valor, 0), 0) AS TotalPagoRecebidoRateadoPorTitulo, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.IdDocumentoOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.NumeroDocumentoOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.TipoDocumentoOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.TipoOperacaoDocumentoOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.DataInicioEmissaoCupomOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.TipoNotaGenericaOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.ModeloDocumentoOriginal, " + new clsGeral().NewLine() +
"				FATURAORIGINAL.TotalDocumentoOriginal, " + new clsGeral().NewLine() +
"				(CASE WHEN BAIXA.TipoTitulo = 23 THEN Baixa.Debito " + new clsGeral().NewLine() +
"				WHEN BAIXA.TipoTitulo = 25 THEN Baixa.Credito " + new clsGeral().NewLine() +
"				WHEN BAIXA.TipoTitulo in (11,22) THEN 'CAIXA' " + new clsGeral().NewLine() +
"				ELSE BAIXA.DescricaoFinalizadora END )AS Banco " + new clsGeral().NewLine() +
"			FROM FIN_Fatura FATURA " + new clsGeral().NewLine() +
"			LEFT JOIN FIN_FaturaTituloFinanceiro FTF ON (FTF.IdFatura = FATURA.Id) " + new clsGeral().NewLine() +
"			LEFT JOIN FIN_FaturaBaixada FB ON (FATURA.IdFaturaBaixada = FB.Id) " + new clsGeral().NewLine() +
"			LEFT JOIN [Financeiro.Fatura.Rateio].FaturaTituloFinanceiro RFTF ON (RFTF.IdFaturaTitulo = FTF.Id) " + new clsGeral().NewLine() +
"			OUTER APPLY " + new clsGeral().NewLine() +
"			( " + new clsGeral().NewLine() +
"				SELECT TipoTitulo.Description AS DescricaoFinalizadora ,LANFIN.TipoTitulo, MC.Estornada, FMBC.IdMovimentacaoContabil AS IdBaixa, LANCON.Valor,  " + new clsGeral().NewLine() +
"				Debito.Descricao AS Debito, Credito.Descricao as Credito " + new clsGeral().NewLine() +
"				FROM FIN_FaturaBaixada_HAS_FIN_MovimentacaoContabil FMBC " + new clsGeral().NewLine() +
"				INNER JOIN FIN_MovimentacaoContabil MC ON MC.Id = FMBC.IdMovimentacaoContabil " + new clsGeral().NewLine() +
"				INNER JOIN FIN_LancamentoContabil LANCON ON (LANCON.IdMovimentacaoContabil = FMBC.IdMovimentacaoContabil) " + new clsGeral().NewLine() +
"				INNER JOIN FIN_ALancamentoFinanceiro LANFIN ON (LANFIN.Id = LANCON.IdLancamentoFinanceiro) " + new clsGeral().NewLine() +
"				INNER JOIN [Financeiro.Enum].ETipoTitulo TipoTitulo ON (TipoTitulo.Id = LANFIN.TipoTitulo) " + new clsGeral().NewLine() +
"				LEFT JOIN FIN_ContaConciliada Credito ON (Credito.IdContaContabil = LANCON.IdCreditoContaContabil) " + new clsGeral().NewLine() +
"				LEFT JOIN FIN_ContaConciliada Debito ON (Debito.IdContaContabil = LANCON.IdDebitoContaContabil) " + new clsGeral().NewLine() +
"				WHERE FB.Id = FMBC.IdFaturaBaixada AND LANCON.Tipo = 2 " + new clsGeral().NewLine() +
"			) AS BAIXA " + new clsGeral().NewLine() +
"			OUTER APPLY(SELECT  " + new clsGeral().NewLine() +
"		MCO.IdDocumento AS IdDocumentoOriginal, " + new clsGeral().NewLine() +
"		DFO.TipoDocumento AS TipoDocumentoOriginal,   " + new clsGeral().NewLine() +
"		DFO.TipoOperacaoDocumento AS TipoOperacaoDocumentoOriginal,  " + new clsGeral().NewLine() +
"		IIF(DFO.[Status] <> 0, DFO.Numero, NULL) AS NumeroDocumentoOriginal, " + new clsGeral().NewLine() +
"		DFO.Modelo AS ModeloDocumentoOriginal, " + new clsGeral().NewLine() +
"		DFO.Total AS TotalDocumentoOriginal, " + new clsGeral().NewLine() +
"		DFOPDV.DataInicioEmissao AS DataInicioEmissaoCupomOriginal, " + new clsGeral().NewLine() +
"		NFO.TipoNotaGenerica AS TipoNotaGenericaOriginal " + new clsGeral().NewLine() +
"	FROM FIN_Fatura FATURAORIG " + new clsGeral().NewLine() +
"	INNER JOIN FIN_FaturaTituloFinanceiro FTFO ON (FTFO.IdFatura = FATURAORIG.Id) " + new clsGeral().NewLine() +
"	INNER JOIN FIN_LancamentoContabil LCO ON (LCO.IdLancamentoFinanceiro = FTFO.IdALancamentoFinanceiro) " + new clsGeral().NewLine() +
"	INNER JOIN FIN_MovimentacaoContabil MCO ON (MCO.Id = LCO.IdMovimentacaoContabil) " + new clsGeral().NewLine() +
"	INNER JOIN FAT_DocumentoFiscal DFO ON (DFO.Id = MCO.IdDocumento) " + new clsGeral().NewLine() +
"	LEFT JOIN FAT_NotaFiscal NFO ON (NFO.Id = DFO.Id) " + new clsGeral().NewLine() +
"	LEFT JOIN PDV_DocumentoFiscal DFOPDV ON (DFOPDV.Id = DFO.Id) " + new clsGeral().NewLine() +
"	WHERE DFO.[Status] <> 0 AND MCO.Estornada = 0 AND FATURAORIG.IdFaturaBaixada = FATURA.IdFaturaBaixadaOriginal) FATURAORIGINAL " + new clsGeral().NewLine() +
"			WHERE BAIXA.Estornada = 0 AND FTF.IdALancamentoFinanceiro = TITULO.Id " + new clsGeral().NewLine() +
"		) AS FATURAS " + new clsGeral().NewLine() +
"		OUTER APPLY " + new clsGeral().NewLine() +
"		( " + new clsGeral().NewLine() +
"			SELECT CASE WHEN COUNT(REQ.Id) > 0 THEN 1 ELSE 0 END [IsCartaFrete] " + new clsGeral().NewLine() +
"			FROM FIN_Requisicao REQ " + new clsGeral().NewLine() +
"			INNER JOIN FIN_MovimentacaoContabil MOVIMENTOREQ ON(MOVIMENTOREQ.Id = REQ.IdMovimentacaoContabil) " + new clsGeral().NewLine() +
"			INNER JOIN FIN_LancamentoContabil CONTABILREQ ON (CONTABILREQ.IdMovimentacaoContabil = MOVIMENTOREQ.Id) " + new clsGeral().NewLine() +
"			WHERE MOVIMENTOREQ.Estornada = 0 AND CONTABILREQ.IdLancamentoFinanceiro = TITULO.Id   " + new clsGeral().NewLine() +
"			AND REQ.TipoTitulo = 8 AND TITULO.TipoTitulo = 0 " + new clsGeral().NewLine() +
"		) PRAZO_CARTA_FRETE " + new clsGeral().NewLine() +
"		OUTER APPLY(SELECT TST.IdDocumento, tst.ModeloDocumento, TST.TipoDocumento FROM FN_PegarDocumentoOriginalDoTitulo(TITULO.Id) TST) ULTIMO_DOCUMENTO " + new clsGeral().NewLine() +
"		WHERE " + new clsGeral().NewLine() +
"		( " + new clsGeral().NewLine() +
"			(@status = 0) -- TODOS " + new clsGeral().NewLine() +
"			OR (@status = 1 AND (FATURAS.IdFatura IS NOT NULL AND FATURAS.IdFaturaBaixada IS NOT NULL)) -- BAIXADAS " + new clsGeral().NewLine() +
"			OR (@status = 2 AND (FATURAS.IdFatura IS NULL OR FATURAS.IdFaturaBaixada IS NULL)) -- NÃO BAIXADAS " + new clsGeral().NewLine() +
"		)  " + new clsGeral().NewLine() +
"		AND ((@tipoContabil = -1) OR (TITULO.TipoContabil = @tipoContabil))		 " + new clsGeral().NewLine() +
"		AND (CUPOM.Cancelado IS NULL OR CUPOM.Cancelado = 0) " + new clsGeral().NewLine() +
"		AND TITULO.IdEmpresa IN (SELECT * FROM dbo.FN_SIS_Array(@empresas)) " + new clsGeral().NewLine() +
"		AND MOVIMENTO.Estornada = 0 " + new clsGeral().NewLine() +
"		AND CONTABIL.Tipo = 2 AND TITULO.TipoTitulo NOT IN (8,9,22,14,15,25,23,13) " + new clsGeral().NewLine() +
"     AND (CONVERT(DATE, CASE @tipoFiltro " + new clsGeral().NewLine() +
"				WHEN 0 THEN IIF(FATURAS.DataVencimentoFatura IS NOT NULL, FATURAS.DataVencimentoFatura, TITULO.Vencimento) " + new clsGeral().NewLine() +
"				WHEN 1 THEN IIF(FATURAS.DataLancamentoFatura IS NOT NULL, FATURAS.DataLancamentoFatura, MOVIMENTO.Data) " + new clsGeral().NewLine() +
"				ELSE FATURAS.DataRecebimentoFaturaBaixada " + new clsGeral().NewLine() +
"			END)) BETWEEN @dataInicio AND @dataTermino " + new clsGeral().NewLine() +
"	) AS TITULOS " + new clsGeral().NewLine() +
"	WHERE ((@tipoTitulo = '-1') OR (TITULOS.TipoTitulo IN (SELECT * FROM dbo.FN_SIS_Array(@tipoTitulo)))) " + new clsGeral().NewLine() +
"	GROUP BY TITULOS.NomeRazao, TITULOS.ApelidoFantasia, TITULOS.CpfCnpj, TITULOS.IdTitulo, TITULOS.IdFatura, TITULOS.IdFaturaTitulo, TITULOS.TipoTitulo, TITULOS.TipoContabil, TITULOS.ValorLiquidoTitulo, " + new clsGeral().NewLine() +
"	TITULOS.ValorLiquidoTituloFatura, TITULOS.ValorLiquidoPagoRecebidoTituloFatura, TITULOS.TotalTituloRateadoPorDocumento, TITULOS.AcrescimoRateadoFaturaTitulo, TITULOS.DescontoRateadoFaturaTitulo, " + new clsGeral().NewLine() +
"	TITULOS.Emissao, TITULOS.DataVencimentoFatura, TITULOS.DataVencimentoTitulo, TITULOS.DataRecebimento, TITULOS.StatusTitulo, TITULOS.NumeroManual, TITULOS.DataCupom, TITULOS.IdDocumento, TITULOS.NumeroCupom, " + new clsGeral().NewLine() +
"	TITULOS.NumeroNota, TITULOS.TipoDocumento, TITULOS.ModeloDocumento, TITULOS.TipoOperacaoDocumento, TITULOS.TipoNotaGenerica, TITULOS.TotalTituloRateadoPorDocumento, titulos.Banco, TITULOS.DataVencimento " + new clsGeral().NewLine() +
") FINAL " + new clsGeral().NewLine() +
" WHERE FINAL.DataRecebimento IS NOT NULL" + new clsGeral().NewLine();

            // Only receivables append the requisition selects. They read @empresas, @dataInicio,
            // @dataTermino and @requisicao, so they work only inside this batch, after the DECLARE
            // and SET lines above.
            if (tipoContabil == "0")
            {
                strRetorno += new clsGeral().NewLine() + " UNION " + new clsGeral().NewLine() +
                    FN_Relatorio0337ContraValeCartaFreteValeBrindeRequisicao(tipoContabil);
            }

            // An ORDER BY after the last UNION sorts the combined result by the [*Numero] alias
            // that every arm uses for its third column. Because UNION is used rather than UNION
            // ALL, rows identical in all twelve columns also appear only once.
            strRetorno += new clsGeral().NewLine() + " order by [*Numero] " + new clsGeral().NewLine();

                return strRetorno;
        }

        /// <summary>
        /// Returns two UNIONed SELECTs over requisitions of one fixed TipoTitulo, meant to follow a
        /// UNION in the title batch; it declares no variables of its own. Requisitions whose
        /// movement has a row in FIN_EstornoContabil are excluded. The SALDO apply keeps only
        /// usages whose movement has no such row and whose Estado is not 2. tipoContabil only
        /// switches the column labels.
        /// </summary>
        public string FN_Relatorio0337ContraValeCartaFreteValeBrindeRequisicao(string tipoContabil)
        {
            string strRetorno = "";

            // The first part gives one row per requisition with its full R.Valor, a fixed parcel
            // '1' and no receipt date. It uses '0' and 'SEM CLIENTE VINCULADO' when no partner is
            // linked. SALDO is applied here as well, so a requisition with several usages yields
            // identical rows, which UNION reduces to one.
            strRetorno = "--Primeira parte somente titulos " + new clsGeral().NewLine() +
                "SELECT " + new clsGeral().NewLine() +
"     COALESCE(PN.CpfCnpj, '0') as [*CNPJ / CPF],  " + new clsGeral().NewLine() +
"		R.Data as [*Data Vencimento], " + new clsGeral().NewLine() +
"		R.IdLancamentoFinanceiro as [*Numero],  " + new clsGeral().NewLine() +
"		R.Valor as [*Valor],  " + new clsGeral().NewLine() +
"		COALESCE(PN.NomeRazao, 'SEM CLIENTE VINCULADO') AS [Nome], " + new clsGeral().NewLine() +
"     '1' as [Serie/Parcela], " + new clsGeral().NewLine() +
"		R.Data as [Data Emissão], " + new clsGeral().NewLine() +
"		null as "+ (tipoContabil == "1" ? "[Data Pagamento]" : "[Data Recebimento]") + ", " + new clsGeral().NewLine() +
"     0 as [Desconto], " + new clsGeral().NewLine() +
"     0 as [Juros], " + new clsGeral().NewLine() +
"     null as "+ (tipoContabil == "1" ? "[Caixa/Banco Pagamento]" : "[Caixa/Banco Recebimento]") + ", " + new clsGeral().NewLine() +
"		'REQUISIÇÃO' as [Histórico] " + new clsGeral().NewLine() +
"	FROM dbo.FIN_Requisicao R " + new clsGeral().NewLine() +
"	INNER JOIN dbo.FIN_MovimentacaoContabil MC ON MC.Id = R.IdMovimentacaoContabil " + new clsGeral().NewLine() +
"	INNER JOIN dbo.CAD_ParceiroNegocio E ON E.Id = MC.IdEmpresa " + new clsGeral().NewLine() +
"	LEFT JOIN dbo.FAT_DocumentoFiscal DF ON DF.Id = MC.IdDocumento " + new clsGeral().NewLine() +
"	LEFT JOIN dbo.CAD_ParceiroNegocio PN ON PN.Id = R.IdParceiroNegocio " + new clsGeral().NewLine() +
"	LEFT JOIN dbo.FIN_EstornoContabil ESTORNADAREC ON ESTORNADAREC.IdMovimentacaoContabilEstornada = MC.Id " + new clsGeral().NewLine() +
"	LEFT JOIN dbo.FIN_EstornoContabil ESTORNOREC ON ESTORNOREC.IdMovimentacaoContabilEstornada = MC.Id " + new clsGeral().NewLine() +
"	OUTER APPLY " + new clsGeral().NewLine() +
"	( " + new clsGeral().NewLine() +
"		SELECT RS.Id AS IdSaldo, RS.ValorUtilizado, PNS.Id IdParceiroUtilizacao, PNS.NomeRazao NomeParceiroUtilizacao, MCS.Data  DataUtilizacao, DFS.Numero NumeroDocumentoUtilizacao  " + new clsGeral().NewLine() +
"		FROM dbo.FIN_RequisicaoSaldo RS " + new clsGeral().NewLine() +
"		INNER JOIN dbo.FIN_ALancamentoFinanceiro LFS ON LFS.Id = RS.IdLancamentoFinanceiro " + new clsGeral().NewLine() +
"		INNER JOIN dbo.FIN_LancamentoContabil LCS ON LCS.IdLancamentoFinanceiro = LFS.Id " + new clsGeral().NewLine() +
"		INNER JOIN dbo.FIN_MovimentacaoContabil MCS ON MCS.Id = LCS.IdMovimentacaoContabil " + new clsGeral().NewLine() +
"		LEFT JOIN dbo.FAT_DocumentoFiscal DFS ON DFS.Id = MCS.IdDocumento " + new clsGeral().NewLine() +
"		LEFT JOIN dbo.CAD_ParceiroNegocio PNS ON PNS.Id = LFS.IdParceiro " + new clsGeral().NewLine() +
"		LEFT JOIN dbo.FIN_EstornoContabil ESTORNADASL ON ESTORNADASL.IdMovimentacaoContabilEstornada = MCS.Id " + new clsGeral().NewLine() +
"		LEFT JOIN dbo.FIN_EstornoContabil ESTORNOSL ON ESTORNOSL.IdMovimentacaoContabilEstornada = MCS.Id " + new clsGeral().NewLine() +
"		WHERE ESTORNADASL.Id IS NULL AND ESTORNOSL.Id IS NULL AND RS.IdRequisicao = R.Id AND rs.Estado <> 2 " + new clsGeral().NewLine() +
"	)SALDO  " + new clsGeral().NewLine() +
"	WHERE ESTORNADAREC.Id IS NULL AND ESTORNOREC.Id IS NULL " + new clsGeral().NewLine() +
"	AND MC.IdEmpresa IN(SELECT * FROM dbo.FN_SIS_Array(@empresas)) " + new clsGeral().NewLine() +
"	AND CONVERT(DATE, MC.Data) BETWEEN @dataInicio AND @dataTermino " + new clsGeral().NewLine() +
" AND R.TipoTitulo = 12 " + new clsGeral().NewLine() +
" AND @requisicao = 1 " + new clsGeral().NewLine() +
" UNION " ;
            // The second part gives one row per balance usage, with ValorUtilizado as the amount
            // and the usage movement's date as the receipt date. Requisitions without a usage are
            // dropped by the final IS NOT NULL test. This text follows " UNION " on the same line,
            // and its leading -- comment ends at the NewLine added right after it, so the SELECT
            // stays live. The fragment ends with no line break, so the caller adds one before
            // ORDER BY.
            strRetorno += "--Segunda parte somente titulos recebidos " + new clsGeral().NewLine() +
                "SELECT " + new clsGeral().NewLine() +
"     COALESCE(PN.CpfCnpj, '0') as [*CNPJ / CPF],  " + new clsGeral().NewLine() +
"		R.Data as [*Data Vencimento], " + new clsGeral().NewLine() +
"		R.IdLancamentoFinanceiro as [*Numero],  " + new clsGeral().NewLine() +
"		SALDO.ValorUtilizado as [*Valor],  " + new clsGeral().NewLine() +
"		COALESCE(PN.NomeRazao, 'SEM CLIENTE VINCULADO') AS [Nome], " + new clsGeral().NewLine() +
"     '1' as [Serie/Parcela], " + new clsGeral().NewLine() +
"		R.Data as [Data Emissão], " + new clsGeral().NewLine() +
"		SALDO.DataUtilizacao as "+ (tipoContabil == "1" ? "[Data Pagamento]" : "[Data Recebimento]") + ", " + new clsGeral().NewLine() +
"     0 as [Desconto], " + new clsGeral().NewLine() +
"     0 as [Juros], " + new clsGeral().NewLine() +
"     'REQUISIÇÃO' as "+ (tipoContabil == "1" ? "[Caixa/Banco Pagamento]" : "[Caixa/Banco Recebimento]") + ", " + new clsGeral().NewLine() +
"		'REQUISIÇÃO' as [Histórico] " + new clsGeral().NewLine() +
"	FROM dbo.FIN_Requisicao R " + new clsGeral().NewLine() +
"	INNER JOIN dbo.FIN_MovimentacaoContabil MC ON MC.Id = R.IdMovimentacaoContabil " + new clsGeral().NewLine() +
"	INNER JOIN dbo.CAD_ParceiroNegocio E ON E.Id = MC.IdEmpresa " + new clsGeral().NewLine() +
"	LEFT JOIN dbo.FAT_DocumentoFiscal DF ON DF.Id = MC.IdDocumento " + new clsGeral().NewLine() +
"	LEFT JOIN dbo.CAD_ParceiroNegocio PN ON PN.Id = R.IdParceiroNegocio " + new clsGeral().NewLine() +
"	LEFT JOIN dbo.FIN_EstornoContabil ESTORNADAREC ON ESTORNADAREC.IdMovimentacaoContabilEstornada = MC.Id " + new clsGeral().NewLine() +
"	LEFT JOIN dbo.FIN_EstornoContabil ESTORNOREC ON ESTORNOREC.IdMovimentacaoContabilEstornada = MC.Id " + new clsGeral().NewLine() +
"	OUTER APPLY " + new clsGeral().NewLine() +
"	( " + new clsGeral().NewLine() +
"		SELECT RS.Id AS IdSaldo, RS.ValorUtilizado, PNS.Id IdParceiroUtilizacao, PNS.NomeRazao NomeParceiroUtilizacao, MCS.Data  DataUtilizacao, DFS.Numero NumeroDocumentoUtilizacao  " + new clsGeral().NewLine() +
"		FROM dbo.FIN_RequisicaoSaldo RS " + new clsGeral().NewLine() +
"		INNER JOIN dbo.FIN_ALancamentoFinanceiro LFS ON LFS.Id = RS.IdLancamentoFinanceiro " + new clsGeral().NewLine() +
"		INNER JOIN dbo.FIN_LancamentoContabil LCS ON LCS.IdLancamentoFinanceiro = LFS.Id " + new clsGeral().NewLine() +
"		INNER JOIN dbo.FIN_MovimentacaoContabil MCS ON MCS.Id = LCS.IdMovimentacaoContabil " + new clsGeral().NewLine() +
"		LEFT JOIN dbo.FAT_DocumentoFiscal DFS ON DFS.Id = MCS.IdDocumento " + new clsGeral().NewLine() +
"		LEFT JOIN dbo.CAD_ParceiroNegocio PNS ON PNS.Id = LFS.IdParceiro " + new clsGeral().NewLine() +
"		LEFT JOIN dbo.FIN_EstornoContabil ESTORNADASL ON ESTORNADASL.IdMovimentacaoContabilEstornada = MCS.Id " + new clsGeral().NewLine() +
"		LEFT JOIN dbo.FIN_EstornoContabil ESTORNOSL ON ESTORNOSL.IdMovimentacaoContabilEstornada = MCS.Id " + new clsGeral().NewLine() +
"		WHERE ESTORNADASL.Id IS NULL AND ESTORNOSL.Id IS NULL AND RS.IdRequisicao = R.Id AND rs.Estado <> 2 " + new clsGeral().NewLine() +
"	)SALDO  " + new clsGeral().NewLine() +
"	WHERE ESTORNADAREC.Id IS NULL AND ESTORNOREC.Id IS NULL " + new clsGeral().NewLine() +
"	AND MC.IdEmpresa IN(SELECT * FROM dbo.FN_SIS_Array(@empresas)) " + new clsGeral().NewLine() +
"	AND CONVERT(DATE, MC.Data) BETWEEN @dataInicio AND @dataTermino " + new clsGeral().NewLine() +
" AND @requisicao = 1 " + new clsGeral().NewLine() +
" AND R.TipoTitulo = 12 " + new clsGeral().NewLine() +
" AND SALDO.DataUtilizacao is not null ";
            return strRetorno;
        }
    }

}
