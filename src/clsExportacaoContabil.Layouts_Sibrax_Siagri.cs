/*
 * Builds accounting-entry export text files from the rows of the first table in
 * dsRegistroArquivos, one method per layout, and writes each to
 * txtLocalSistema\intg\Contabil\Lancamentos\<CNPJ>\<yyyyMM>\strFile. All five methods follow the
 * same path: return with a log line if the target file exists, log the row count and reset
 * pgStatus, build the text row by row in the caller's strDados while advancing the bar and pumping
 * UI messages, create the folder, then write the text through RemoverAcentos and log the result
 * with cls.Log_Registra. Layout_Dominio replaces strDados with a header, while the other four
 * append to whatever the caller passed in. Any exception ends the method and is logged as an ERRO
 * line rather than rethrown.
 */
namespace velviza
{
    using System;
    using System.Data;
    using System.IO;
    using System.Net.Mail;
    using System.Net.NetworkInformation;
    using System.Net.Security;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using System.Xml.Schema;

    internal partial class clsExportacaoContabil
    {
        /// <summary>
        /// Emits one positional line per row, reading columns by index (4, 1, 2, 9, 10, 11, 12 and
        /// 8), so the table needs at least 13 columns. dt_Layout_Expor is not read here.
        /// </summary>
        protected void Layout_Sibrax(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho,
            ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, DataTable dt_Layout_Expor,
             ref Label lblStatus, ref ProgressBar pgStatus)
        {
            // strDados is passed by ref, so if anything below throws, whatever text was built so
            // far stays in the caller's variable and no file is written.
            try
            {
                // Example: system folder C:\Sys, ano 2024, mes 3 gives
                // C:\Sys\intg\Contabil\Lancamentos\<strCNPJ>\202403\. ToString("0000") and ("00")
                // zero-pad the year and month so folders sort by period.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                // An existing export is never overwritten; returning here happens before any row
                // is read, so strDados is left as it came in.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!"
                                , ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                #region "Registra Total de Arquivos"
                int QtdArq = 0;
                // Failures while reading the row count or setting the bar are swallowed, but the
                // foreach below reads Tables[0] again, so a missing table still reaches the outer
                // catch.
                try
                {
                    QtdArq = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (QtdArq > 0)
                        cls.Log_Registra("Exportação Sibrax - " + mes.ToString() + "/" + ano.ToString() + " | " + QtdArq.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    // Maximum is set before Value so that Value 0 is always within range.
                    pgStatus.Maximum = QtdArq;
                    pgStatus.Value = 0;

                }
                catch (Exception)
                {
                }
                #endregion
                int i = 0;
                string xStr = "";
                string aNovo = "";
                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Maximum is reassigned to the same row count every pass, and Value rises by
                    // one per row, ending equal to Maximum on the last row.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    // Lets the form repaint the progress bar and log while the loop runs on the UI
                    // thread.
                    System.Windows.Forms.Application.DoEvents();
                    //Tamanho--Variavel--Descrição
                    //6----String--Dt.lançamento
                    //7----String--Nº.Contra(Débito)
                    //7----String--Nº.Contra(Crédito)
                    //8----String--Vlr.Lançamento
                    //2----String--Tipo Lançamento
                    //2----String--Lote
                    //4----String--Mês Competência
                    //200--String--Histórico

                    //0----------------Dt.lançamento
                    i = 6; xStr = dr[4].ToString().Replace(" ", ""); aNovo = (new string(' ', i) + xStr).Substring(xStr.Length, i);
                    // Date: spaces are removed, the text is prefixed with 6 spaces and the last 6
                    // characters are kept, so it is right-aligned. "10124" becomes " 10124"; a
                    // longer value keeps only its rightmost 6 characters.
                    strDados += aNovo;
                    //1----------------Nº.Contra(Débito)
                    xStr = dr[1].ToString(); i = 7; aNovo = xStr.Substring(0, i);
                    // Debit account: the first 7 characters are taken. A value shorter than 7
                    // makes Substring throw, which ends the export through the outer catch; longer
                    // values are cut to 7.
                    strDados += aNovo;
                    //2----------------Nº.Contra(Crédito)
                    xStr = dr[2].ToString(); i = 7; aNovo = xStr.Substring(0, i);
                    // Credit account follows the same rule as the debit: exactly the first 7
                    // characters, and a shorter value aborts the export.
                    strDados += aNovo;
                    //3----------------Vlr.Lançamento
                    xStr = dr[9].ToString(); i = 8; aNovo = (new string('0', i) + xStr).Substring(xStr.Length, i);
                    // Value: dr[9] is zero-padded to its last 8 characters and a comma goes before
                    // the final two, giving 9 characters. "12345" becomes "00012345", then
                    // "000123,45"; so the column is read as a count of cents.
                    aNovo = aNovo.Substring(0, 6) + "," + aNovo.Substring(6, 2);
                    strDados += aNovo;
                    //4----------------Tipo Lançamento
                    xStr = dr[10].ToString(); i = 2; aNovo = (new string(' ', i) + xStr).Substring(xStr.Length, i);
                    // Entry type: right-aligned in 2 characters with leading spaces, keeping the
                    // rightmost 2 if longer.
                    strDados += aNovo;
                    //5----------------Lote
                    xStr = dr[11].ToString(); i = 2; aNovo = (new string(' ', i) + xStr).Substring(xStr.Length, i);
                    // Batch: same 2-character right alignment, taken from dr[11].
                    strDados += aNovo;
                    //6----------------Mês Competência
                    xStr = dr[12].ToString(); i = 4; aNovo = (new string(' ', i) + xStr).Substring(xStr.Length, i);
                    // Competence month: right-aligned in 4 characters from dr[12].
                    strDados += aNovo;
                    //7----------------Histórico
                    xStr = dr[8].ToString(); i = 200; aNovo = (xStr + new string(' ', i)).Substring(0, i);
                    // History: padded with spaces and cut to 200 characters, then passed through
                    // SemFormatacao, tabs turned into spaces and each pair of spaces removed.
                    // Removing pairs also eats the padding, so the field does not keep 200
                    // characters: if 197 trailing spaces survive SemFormatacao, only one remains.
                    strDados += cls.SemFormatacao(aNovo).Replace("\t", " ").Replace("  ", "");

                    // Every row, the last included, ends with CRLF.
                    strDados += "\r\n";
                }
                // With no rows and an empty incoming strDados, nothing is written and nothing is
                // logged.
                if (strDados != "")
                {
                    //Cria Pasta Caso Nao Exista Pelo Cliente
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    // A failure to create the folder is swallowed here; the WriteAllText below
                    // then throws and the outer catch logs it as ERRO.
                    try
                    {
                        //Verifica se o diretorio existe 
                        if (!System.IO.Directory.Exists(strCaminho))
                            //De nao existir, cria o diretorio 
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }

                    // Checked again just before writing; if the file is present now, the built
                    // text is not written and only a skip message is logged.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        // The whole buffer is written in one call after RemoverAcentos;
                        // File.WriteAllText without an encoding argument writes UTF-8 without a
                        // byte order mark.
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!"
                                , ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, so the stack trace is lost; the method returns
                // normally to the caller.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO  | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
        /// <summary>
        /// Emits pipe-delimited records: one 0000 header with the CNPJ, then a 6000 and a 6100
        /// record per row, read by column name (dia, Mes, ano, Devedora, Credora, Valor,
        /// Historico). strUsuario fills the operator field on every 6100 record.
        /// </summary>
        protected void Layout_Dominio(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho,
            ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, DataTable dt_Layout_Expor,
            ref Label lblStatus, string strUsuario, ref ProgressBar pgStatus)
        {
            // As in Layout_Sibrax, any exception below is logged as ERRO and the partly built
            // strDados stays with the caller.
            try
            {
                // Same period folder rule as Layout_Sibrax:
                // <system>\intg\Contabil\Lancamentos\<CNPJ>\<yyyyMM>\.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                // An existing file stops the export before strDados is reset, so the caller's text
                // is kept in that case.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!"
                                , ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                // Assigns rather than appends, discarding the incoming text. Because strDados is
                // now non-empty, a table with zero rows still produces a file holding only this
                // header line.
                strDados = "0000|" + strCNPJ + "|" + "\r\n";

                #region "Registra Total de Arquivos"
                int QtdArq = 0;
                try
                {
                    // The count is logged only when positive, but the bar is reset even for zero
                    // rows.
                    QtdArq = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (QtdArq > 0)
                        cls.Log_Registra("Exportação Dominio - " + mes.ToString() + "/" + ano.ToString() + " | " + QtdArq.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = QtdArq;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {
                }
                #endregion
                int i = 0;
                string xStr = "";
                string aNovo = "";
                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Keeps Maximum at the row count so the per-row increment below never exceeds
                    // it.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    // Pumps UI messages so the bar and log refresh during long exports.
                    System.Windows.Forms.Application.DoEvents();
                    // Each entry is preceded by the same fixed 6000 line; only the 6100 line that
                    // follows carries row data.
                    strDados += "6000|X||||" + "\r\n";

                    strDados += "6100|";
                    //dt_lcto | Dia
                    aNovo = dr["dia"].ToString();
                    // Day right-aligned in 2 characters with a leading space, not a zero: "5"
                    // becomes " 5". A longer value keeps its last 2 characters.
                    i = 2; xStr = (new string(' ', i) + aNovo).Substring(aNovo.Length, i);
                    strDados += xStr + "/";
                    //dt_lcto | Mês
                    aNovo = dr["Mes"].ToString();
                    // Month uses the same 2-character rule, so March is written as " 3".
                    i = 2; xStr = (new string(' ', i) + aNovo).Substring(aNovo.Length, i);
                    strDados += xStr + "/";
                    //dt_lcto | Ano
                    aNovo = dr["ano"].ToString();
                    // Year right-aligned in 4 characters, giving e.g. " 5/ 3/2024" for the date
                    // field.
                    i = 4; xStr = (new string(' ', i) + aNovo).Substring(aNovo.Length, i);
                    strDados += xStr + "|";
                    //Débito
                    aNovo = dr["Devedora"].ToString();
                    // Account codes are written with all spaces removed and no fixed width.
                    strDados += aNovo.Replace(" ", "") + "|";
                    //Crédito
                    aNovo = dr["Credora"].ToString();
                    strDados += aNovo.Replace(" ", "") + "|";
                    //Valor
                    aNovo = dr["Valor"].ToString(); aNovo = strDados += Convert.ToDouble(aNovo.Substring(0, aNovo.Length - 2) + "," + aNovo.Substring(aNovo.Length - 2, 2)).ToString() + "|";
                    //Compl. histórico
                    strDados += "|";
                    //Hitórico Padrão
                    aNovo = dr["Historico"].ToString();
                    // History text is written as stored, after an empty history-complement field.
                    strDados += aNovo + "|";
                    //Operador
                    strDados += strUsuario + "|";
                    // After the operator two empty fields close the record, so each 6100 line ends
                    // in "operator|||" followed by CRLF.
                    strDados += "|";
                    strDados += "|\r\n";
                }
                // Always true here because the header was assigned above.
                if (strDados != "")
                {
                    //Cria Pasta Caso Nao Exista Pelo Cliente
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    // Folder creation errors are ignored; a missing folder surfaces as an
                    // exception from WriteAllText.
                    try
                    {
                        //Verifica se o diretorio existe 
                        if (!System.IO.Directory.Exists(strCaminho))
                            //De nao existir, cria o diretorio 
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }

                    // Second existence check just before writing; when it fails only the skip
                    // message is logged.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        // Header and all records are written in a single call after
                        // RemoverAcentos.
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!"
                                , ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the failure and returns normally; no partial file exists because writing
                // happens in one call at the end.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
        /// <summary>
        /// Emits concatenated positional lines per row, read by column name. A history longer than
        /// 29 characters is split into 29-character slices, each on its own line numbered from 1,
        /// and only the last slice's line carries the value.
        /// </summary>
        protected void Layout_Senior(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho,
            ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ,
            ref Label lblStatus, ref ProgressBar pgStatus)
        {
            // Any exception below, including the Substring failures on over-long or short fields,
            // ends the export and is logged as ERRO.
            try
            {
                // Same period folder rule as the other layouts.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                // An existing file stops the export before any row is read.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!"
                                , ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                #region "Registra Total de Arquivos"
                int QtdArq = 0;
                try
                {
                    // Only a positive count is logged, but the bar is always reset to 0.
                    QtdArq = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (QtdArq > 0)
                        cls.Log_Registra("Exportação Senior - " + mes.ToString() + "/" + ano.ToString() + " | " + QtdArq.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = QtdArq;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {
                }
                #endregion
                // strDados is appended to, so any text the caller passed in stays ahead of these
                // lines.
                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Maximum stays at the row count while Value advances by one per row.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    // Lets the UI refresh between rows.
                    System.Windows.Forms.Application.DoEvents();

                    // Takes the third and fourth characters of Ano, so "2024" gives "24"; a value
                    // shorter than 4 characters throws.
                    string contrato = dr["Ano"].ToString().Substring(2, 2);
                    string hist = dr["Historico"].ToString();
                    string linha = dr["Linha"].ToString();
                    string simbolo = dr["Simbolo"].ToString();
                    // The Simbolo value read above is replaced, so every line carries two spaces
                    // in this field.
                    simbolo = "  ";
                    // Spaces are removed and the code is right-aligned in 9 characters: "123"
                    // becomes six spaces then "123". More than 9 characters gives Substring a
                    // negative length and throws.
                    string documento = dr["Documento"].ToString().Replace(" ", ""); documento = "         ".Substring(0, 9 - documento.Length) + documento;
                    // Order number right-aligned in 5 characters with the same rule; more than 5
                    // characters throws.
                    string ordem = dr["Ordem"].ToString().Replace(" ", ""); ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;
                    // Standard history code right-aligned in 5 characters; the 9-space source
                    // string is longer than needed, so only the 5 - length prefix is used.
                    string cod_historico = dr["Historico_Padrao"].ToString().Replace(" ", ""); cod_historico = "         ".Substring(0, 5 - cod_historico.Length) + cod_historico;

                    // Shorter histories are padded to exactly 29 characters, so after this step a
                    // history is either exactly 29 or longer.
                    if (hist.Length < 29)
                    {
                        hist = (hist + "                              ").Substring(0, 29);
                    }
                    // Single-line case: the row's own Linha value is used as the line number.
                    if (!(hist.Length > 29))
                    {
                        // Apart from the fields aligned above, columns are concatenated as they
                        // come with no padding; a DBNull column adds an empty string, so a missing
                        // value shifts every later position.
                        strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simbolo + documento + ordem + cod_historico + linha + hist + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + contrato + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        // The number of lines is the history length divided by 29, rounded up.
                        int resto = hist.Length % 29;
                        int qtde = hist.Length / 29;
                        int dec;
                        if (resto == 0) dec = 0; else dec = 1;
                        // Example: a 70-character history gives qtde 2 and resto 12, so tot_linhas
                        // is 3 (29 + 29 + 12 characters).
                        int tot_linhas = qtde + dec;

                        string historic = "";
                        // ii both counts the slices and becomes the line number written in place
                        // of Linha.
                        for (int ii = 1; ii <= tot_linhas; ii++)
                        {
                            if (hist.Length > 29)
                            {
                                // Takes the next 29 characters and removes them from hist so the
                                // following pass starts on the next slice.
                                historic = hist.Substring(0, 29);
                                hist = hist.Replace(historic, "");
                            }
                            else
                            {
                                // The last slice is padded with spaces and cut to 29, so every
                                // slice keeps the same width.
                                historic = hist + "                                   ";
                                historic = historic.Substring(0, 29);
                            }

                            // Only the final line of the entry carries the row's Valor.
                            if (ii == tot_linhas)
                            {
                                // ii.ToString() has no padding, so from the tenth slice on the
                                // line number takes two characters.
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simbolo + documento + ordem + cod_historico + ii.ToString() + historic + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + contrato + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                // Continuation lines carry twelve zeros where the value would go.
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simbolo + documento + ordem + cod_historico + ii.ToString() + historic + "000000000000" + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + contrato + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";

                            }
                        }
                    }
                }
                // With no rows and an empty incoming strDados, no file is written and nothing is
                // logged.
                if (strDados != "")
                {
                    //Cria Pasta Caso Nao Exista Pelo Cliente
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    // Folder creation errors are ignored here; WriteAllText then fails into the
                    // outer catch.
                    try
                    {
                        //Verifica se o diretorio existe 
                        if (!System.IO.Directory.Exists(strCaminho))
                            //De nao existir, cria o diretorio 
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }
                    // Checked again right before writing; if the file now exists, only the skip
                    // message is logged.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        // Writes all lines in one call after RemoverAcentos.
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!"
                                , ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs ex.Message and returns normally to the caller.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }

        /// <summary>
        /// Follows the same steps and record construction as Layout_Senior; only the label in the
        /// row-count log line differs.
        /// </summary>
        protected void Layout_Sercon(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho,
            ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ,
            ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {
                // Same <system>\intg\Contabil\Lancamentos\<CNPJ>\<yyyyMM>\ folder as the other
                // layouts.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                // An existing file ends the export before any row is read.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!"
                                , ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                #region "Registra Total de Arquivos"
                int QtdArq = 0;
                try
                {
                    QtdArq = dsRegistroArquivos.Tables[0].Rows.Count;
                    // The count line is logged only for a positive count.
                    if (QtdArq > 0) cls.Log_Registra("Exportação Sercon - " + mes.ToString() + "/" + ano.ToString() + " | " + QtdArq.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = QtdArq;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {
                }
                #endregion
                // Rows are appended to the caller's strDados in table order.
                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    System.Windows.Forms.Application.DoEvents();

                    // Last two digits of a 4-character Ano; shorter values throw and abort the
                    // export.
                    string contrato = dr["Ano"].ToString().Substring(2, 2);
                    string hist = dr["Historico"].ToString();
                    string linha = dr["Linha"].ToString();
                    string simbolo = dr["Simbolo"].ToString();
                    // The field is always written as two spaces, whatever Simbolo holds.
                    simbolo = "  ";
                    // Right-aligned in 9 characters; more than 9 characters throws.
                    string documento = dr["Documento"].ToString().Replace(" ", ""); documento = "         ".Substring(0, 9 - documento.Length) + documento;
                    // Right-aligned in 5 characters; more than 5 throws.
                    string ordem = dr["Ordem"].ToString().Replace(" ", ""); ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;
                    // Right-aligned in 5 characters after removing spaces.
                    string cod_historico = dr["Historico_Padrao"].ToString().Replace(" ", ""); cod_historico = "         ".Substring(0, 5 - cod_historico.Length) + cod_historico;

                    // Pads short histories to 29 so the check below leaves only exact-29 or longer
                    // texts for slicing.
                    if (hist.Length < 29)
                    {
                        hist = (hist + "                              ").Substring(0, 29);
                    }
                    if (!(hist.Length > 29))
                    {
                        // Single-line entry: Linha from the row, full Valor, remaining columns
                        // concatenated without padding.
                        strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simbolo + documento + ordem + cod_historico + linha + hist + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + contrato + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        // tot_linhas is the length divided by 29, rounded up: 58 characters give
                        // 2, 59 give 3.
                        int resto = hist.Length % 29;
                        int qtde = hist.Length / 29;
                        int dec;
                        if (resto == 0) dec = 0; else dec = 1;
                        int tot_linhas = qtde + dec;

                        string historic = "";
                        for (int ii = 1; ii <= tot_linhas; ii++)
                        {
                            // While more than 29 characters remain, the leading 29 are cut off for
                            // this line.
                            if (hist.Length > 29)
                            {
                                historic = hist.Substring(0, 29);
                                hist = hist.Replace(historic, "");
                            }
                            else
                            {
                                // The final slice is space-padded to 29 characters.
                                historic = hist + "                                   ";
                                historic = historic.Substring(0, 29);
                            }

                            // The value goes on the last line only.
                            if (ii == tot_linhas)
                            {
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simbolo + documento + ordem + cod_historico + ii.ToString() + historic + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + contrato + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                // Earlier lines of the same entry get twelve zeros as the value.
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simbolo + documento + ordem + cod_historico + ii.ToString() + historic + "000000000000" + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + contrato + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";

                            }
                        }
                    }
                }
                // Skipped when nothing was built, leaving no file and no log line.
                if (strDados != "")
                {
                    //Cria Pasta Caso Nao Exista Pelo Cliente
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    // Ignored folder errors resurface as an exception from WriteAllText.
                    try
                    {
                        //Verifica se o diretorio existe 
                        if (!System.IO.Directory.Exists(strCaminho))
                            //De nao existir, cria o diretorio 
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }
                    // Last existence check before writing the whole buffer.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!"
                                , ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failure is logged with ex.Message only.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
        /// <summary>
        /// Same record construction as Layout_Senior and Layout_Sercon; the row-count log line
        /// names this layout.
        /// </summary>
        protected void Layout_Siagri(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho,
            ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ,
            ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {
                // Period folder built from ano and mes, as in the other layouts.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                // An existing file is left as is and the method returns.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!"
                                , ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }
                #region "Registra Total de Arquivos"
                int QtdArq = 0;
                try
                {
                    // Row count logged only if positive; the bar is reset either way.
                    QtdArq = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (QtdArq > 0)
                        cls.Log_Registra("Exportação Siagri - " + mes.ToString() + "/" + ano.ToString() + " | " + QtdArq.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = QtdArq;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {
                }
                #endregion
                // Each row adds one or more CRLF-terminated lines to strDados.
                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    System.Windows.Forms.Application.DoEvents();

                    // Takes characters three and four of Ano; fewer than 4 characters throws.
                    string contrato = dr["Ano"].ToString().Substring(2, 2);
                    string hist = dr["Historico"].ToString();
                    string linha = dr["Linha"].ToString();
                    string simbolo = dr["Simbolo"].ToString();
                    // Always two spaces in the symbol field.
                    simbolo = "  ";
                    // Document right-aligned in 9 characters; longer input throws.
                    string documento = dr["Documento"].ToString().Replace(" ", ""); documento = "         ".Substring(0, 9 - documento.Length) + documento;
                    // Order right-aligned in 5 characters; longer input throws.
                    string ordem = dr["Ordem"].ToString().Replace(" ", ""); ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;
                    // Standard history code right-aligned in 5 characters.
                    string cod_historico = dr["Historico_Padrao"].ToString().Replace(" ", ""); cod_historico = "         ".Substring(0, 5 - cod_historico.Length) + cod_historico;

                    // Brings short histories up to 29 characters.
                    if (hist.Length < 29)
                    {
                        hist = (hist + "                              ").Substring(0, 29);
                    }
                    if (!(hist.Length > 29))
                    {
                        // A history of exactly 29 characters fits on one line with the row's Linha
                        // number.
                        strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simbolo + documento + ordem + cod_historico + linha + hist + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + contrato + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        // resto decides whether a partial slice adds one more line: 87 characters
                        // give 3 lines, 88 give 4.
                        int resto = hist.Length % 29;
                        int qtde = hist.Length / 29;
                        int dec;
                        if (resto == 0) dec = 0; else dec = 1;
                        int tot_linhas = qtde + dec;

                        string historic = "";
                        for (int ii = 1; ii <= tot_linhas; ii++)
                        {
                            // Cuts the next 29-character slice while the remainder is still longer
                            // than 29.
                            if (hist.Length > 29)
                            {
                                historic = hist.Substring(0, 29);
                                hist = hist.Replace(historic, "");
                            }
                            else
                            {
                                // Remaining text of 29 or fewer characters is padded to exactly
                                // 29.
                                historic = hist + "                                   ";
                                historic = historic.Substring(0, 29);
                            }

                            // The closing line of an entry carries Valor.
                            if (ii == tot_linhas)
                            {
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simbolo + documento + ordem + cod_historico + ii.ToString() + historic + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + contrato + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                // Non-final lines use twelve zeros for the value.
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simbolo + documento + ordem + cod_historico + ii.ToString() + historic + "000000000000" + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + contrato + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                        }
                    }
                }
                // Nothing is written when strDados is still empty.
                if (strDados != "")
                {
                    //Cria Pasta Caso Nao Exista Pelo Cliente
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    // Folder errors are swallowed; the write below reports them.
                    try
                    {
                        //Verifica se o diretorio existe 
                        if (!System.IO.Directory.Exists(strCaminho))
                            //De nao existir, cria o diretorio 
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }
                    // Rechecked right before writing the file.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        // Writes the complete text in one call after RemoverAcentos.
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!"
                                , ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the error message and returns normally.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }


    }
}
