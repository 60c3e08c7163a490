/*
 * Configures and runs the sending of accounts-payable entries, read from a partner database or
 * from a folder of TXT, XLS and XLSX files, to a web service, working directly on Windows Forms
 * controls passed in by ref. Carregar and Download fill the query box, with a fixed template in
 * SQL mode or with a select built from INI mappings for spreadsheets. VerificaContasPagar shows
 * the controls that belong to the chosen mode, and MostrarDados previews a query's rows in another
 * form. Sincronizar reads the rows, checks their dates against a start date, and posts each one
 * through one of three clsWS calls, picked by which accounting fields are filled. Every posted
 * history carries a marker text: on any failure all entries with that marker are undone, and on
 * success the marker is stripped from the stored descriptions by an SQL script sent through the
 * same service.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Windows.Forms;
namespace velviza
{
 /// <summary>
 /// Holds no fields, so every method works only on the controls and values it receives; any
 /// instance is as good as another, which is why Download creates a fresh one just to read the
 /// template.
 /// </summary>
 class clsContasPagar
    {
#region Contas a Pagar
        /// <summary>
        /// Returns the sample query for SQL mode: a comment line, then a select whose 19 columns
        /// are all empty strings aliased with the exact names that Sincronizar looks up in each
        /// row. Names starting with * are the required ones. The alias text must stay identical to
        /// those row lookups, because a missing column throws inside an empty catch there and the
        /// field is sent empty without any message.
        /// </summary>
        public string PadraoSQLCP()
        {
            // Each line break comes from NewLine on a new clsGeral instance. The text ends with a
            // newline and some spaces after the last alias and has no FROM clause.
            return @"--Exemplo SQL, os campos que tem * são obrigatorios " + new clsGeral().NewLine() + new clsGeral().NewLine() +
                    @"select '' as [*CNPJ / CPF], " +
                                 new clsGeral().NewLine() +
                    @"       '' as [*Data Vencimento], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [*Numero], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [*Valor], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Caixa/Banco Pagamento], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Código da Conta Contábil], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Código de Centro de Custo Contábil], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Data Emissão], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Data Pagamento], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Desconto], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Histórico], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Histórico Complemento], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Juros], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Multa], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Nome], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Nome Complemento], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Numero Complemento], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Serie/Parcela], " +
                                 new clsGeral().NewLine() +
                    @"	    '' as [Valor Rateado] " +
                                 new clsGeral().NewLine() +
                    @"      ";
        } //definindo comando padrão SQL
        /// <summary>
        /// Fills the query box and the mapping grid for the current mode. In SQL mode an empty box
        /// gets the template and a filled box is left alone. In any other mode the box is cleared,
        /// each fully mapped field is added to dgvCP as a row of its four INI values, and for
        /// spreadsheet mappings a select listing the mapped columns is built and closed with a FROM
        /// clause. listBoxIntegradas must have a selection, because its value picks the INI data.
        /// </summary>
        public void Carregar(ref ComboBox cboTipoCP, ref TextBox txtCP, ref clsGeral cls, ref ListBox listBoxIntegradas, ref DataGridView dgvCP)
        {
            if (cboTipoCP.Text == "SQL:")
            {
                if (txtCP.Text == "")
                {
                    txtCP.Text = PadraoSQLCP();
                }
            }
            else
            {
                // Clearing comes first because the select below is built by appending; without it
                // a second call would extend the previous text instead of replacing it.
                txtCP.Text = "";

                // Splitting "Contas a Pagar;" on ';' gives two entries: the section name and an
                // empty string. The empty entry still triggers the INI reads, but it only reaches
                // the switch's default, so only the named section can add rows or columns.
                foreach (string s1 in ("Contas a Pagar;").Split(';'))
                {


                    // These 19 names, in this order, set the order of the grid rows and of the
                    // columns in the built select. They are the same names as the template aliases
                    // and the row keys used by Sincronizar.
                    foreach (string s in ("*CNPJ / CPF;*Data Vencimento;*Numero;*Valor;Caixa/Banco Pagamento;Código da Conta Contábil;Código de Centro de Custo Contábil;Data Emissão;Data Pagamento;Desconto;Histórico;Histórico Complemento;Juros;Multa;Nome;Nome Complemento;Numero Complemento;Serie/Parcela;Valor Rateado").Split(';'))
                    {
                        // txt holds the four settings in a fixed order: 0 campo, 1 coluna, 2
                        // tamanho, 3 tipo. This is also the column order that dgvCP receives
                        // through Rows.Add. index starts at -1 so that the pre-increment writes
                        // slot 0 first.
                        string[] txt = new string[4];
                        int index = -1;
                        foreach (string strGetINI in ("campo;coluna;tamanho;tipo").Split(';'))
                        {
                            // Each value is read by section, field name, key and the selected
                            // integration's value. ToString is called directly on SelectedValue,
                            // so a selection is required here.
                            txt[++index] = cls.LerINI(s1, s, strGetINI, listBoxIntegradas.SelectedValue.ToString());

                        }

                        // A field is used only when all four settings are non-empty. A field
                        // missing any one of them is left out of both the grid and the select.
                        if (txt[0] != "" && txt[1] != "" && txt[2] != "" && txt[3] != "")
                        {



                            switch (s1)
                            {

                                case "Contas a Pagar":
                                    dgvCP.Rows.Add(txt);
                                    // Only mappings whose tipo is XLS or XLSX, in any letter case,
                                    // go into the select. For example, campo "*Valor" with coluna
                                    // "D" adds whatever cls.EquivalenciaCampo returns for "D",
                                    // followed by " as [*Valor]". It is preceded by "select " when
                                    // it is the first column and by ", " otherwise.
                                    if (txt[3].ToUpper() == "XLS" || txt[3].ToUpper() == "XLSX")
                                    {
                                        if (txtCP.Text == "") { txtCP.Text = "select " + cls.EquivalenciaCampo(txt[1]) + " as [" + txt[0] + "]"; }
                                        else { txtCP.Text = txtCP.Text + ", " + cls.EquivalenciaCampo(txt[1]) + " as [" + txt[0] + "]"; }
                                    }

                                    break;



                                default:
                                    break;

                            }


                          


                        }
                       
                       
                    }

                }
            }

            // The FROM clause is added only outside SQL mode and only when at least one column was
            // added, so an unmapped setup leaves the box empty. A bracketed name ending in $ is
            // the form that OLE DB Excel queries use for a worksheet.
            if (txtCP.Text != "" && cboTipoCP.Text != "SQL:") txtCP.Text = txtCP.Text + " from [???$]";

        }//carregar configurações contas a pagar
        /// <summary>
        /// Sends payable entries in one of two ways. When cboTipoCP_Text is "SQL:", it runs
        /// txtCP_Text on the partner database and posts each returned row. Otherwise it walks the
        /// files in the txtCaminhoCP folder and posts each file's rows, read either with txtCP_Text
        /// as an Excel query or by the clsGeral readers. Sent histories carry a marker, so a
        /// failure can undo exactly that group. Nothing runs unless a folder is set or SQL mode is
        /// chosen, and chkCP is checked.
        /// </summary>
        public void Sincronizar(string dt_ini_sinc, string Text, ref TextBox txtCaminhoCP, ref CheckBox chkCP, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref NotifyIcon notifyIcon1, string usuario, string senha, ref CheckBox chkContasPagarPrimeiraLinha, ref ComboBox cboContasPagarPrimeiraLinha, ref ListBox listBoxIntegradas, ref clsWS ws, ref Label lblStatus, ref GroupBox groupBoxContador, string txtCP_Text, string cboTipoCP_Text, string servidor, string usuarioBD, string senhaBD, string BD, int tWS, ref ProgressBar pgStatus)
        {
            if (txtCaminhoCP.Text != "" || cboTipoCP_Text == "SQL:")
            {
                if (chkCP.Checked)
                {
                    // With the window title "velviza Escritório", the start message is not logged.
                    if (Text != "velviza Escritório")
                    {
                        cls.Log_Registra("Contas a Pagar - aguarde, em processamento...", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    // strRet is shared by every service call below and receives their error text.
                    // Later steps judge success by whether it is empty, so it is reset before each
                    // call whose result is read that way.
                    string strRet = "";
                    try
                    {

                        if (cboTipoCP_Text == "SQL:")
                        {
                            if (txtCP_Text != "")
                            {

                                string sqlerro_CP = "";
                                DataTable dtCP = new DataTable();
                                int qtdeLinha_CP = 0;

                                cls.Log_Registra("\t\tLendo Banco de Dados Parceiro...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                // SQL_SelectDT also reports the row count through qtdeLinha_CP and
                                // any failure text through sqlerro_CP. On failure the method
                                // returns before anything is posted, so no undo is needed.
                                dtCP = new clsConexao().SQL_SelectDT(servidor, usuarioBD, senhaBD, BD, txtCP_Text, ref qtdeLinha_CP, ref sqlerro_CP);

                                if (sqlerro_CP != "")
                                {
                                    cls.Log_Registra("***\tErro ao Ler Banco de Dados Parceiro - Erro: " + sqlerro_CP, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    return;
                                }

                                cls.Log_Registra("\t\tEncontrados " + qtdeLinha_CP.ToString() + " Registros...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                // baixa records whether any row went through RecPag_Ex, which
                                // decides whether the rateio review runs. erro sends the flow at
                                // b364 to the undo instead of the success message.
                                bool baixa = false;
                                int qtdeDados = 0;
                                bool erro = false;
                                // controle is the marker for SQL mode and is the same text on
                                // every SQL run. File mode uses each file's full path instead.
                                // Every history sent below ends with the fixed marker prefix
                                // followed by controle, and the undo and the cleanup both search
                                // for that same text.
                                string controle = "SELECT_BD_CP_PARCEIRO";

                                if (dtCP != null)
                                {
                                    int cont = 0;
                                    // qtdeDados is the total shown after the slash in every
                                    // per-row log line.
                                    qtdeDados = dtCP.Rows.Count;
                                    // Rows are posted one at a time in table order. The first row
                                    // that fails a check or a send leaves the loop through goto,
                                    // so no later row is sent.
                                    foreach (DataRow row in dtCP.Rows)
                                    {
                                        // Progress is set before each row is sent and counts the
                                        // rows already done. DoEvents lets the window repaint
                                        // during the long loop. For example, with 3 rows the label
                                        // reads 0/3, 1/3 and 2/3; it never shows 3/3 inside the
                                        // loop.
                                        pgStatus.Maximum = dtCP.Rows.Count;
                                        pgStatus.Value = cont;
                                        lblStatus.Text = cont.ToString() + "/" + dtCP.Rows.Count.ToString();
                                        Application.DoEvents();

                                        // All row fields start as empty strings, so any column
                                        // that is absent from the query, and therefore throws on
                                        // lookup, is sent as an empty value.
                                        bool retCP = false;

                                        string cnpjmontadoCP = "";
                                        string nomeCP = "";
                                        string TotalCP = "";

                                        string DataPagamentoCP = "";

                                        string SerieParcelaCP = "";
                                        string DataEmissaoCP = "";
                                        string DataVencimentoCP = "";

                                        string ValorCP = "";
                                        string HistoricoCP = "";

                                        string Desconto = "";
                                        string Juro = "";
                                        string Multa = "";

                                        string BancoCaixaCP = "";

                                        string Codigo_de_Centro_de_Custo_ContabilCP = "";
                                        string Codigo_da_Conta_ContabilCP = "";
                                        string Valor_RateadoCP = "";

                                        // Each column is read in its own try, so a missing column
                                        // empties only that field and does not stop the row.
                                        // CNPJ/CPF goes through SemFormatacao, and single and
                                        // double quotes are removed from the name, history,
                                        // complement and series texts before sending.
                                        try { cnpjmontadoCP = cls.SemFormatacao((row["*CNPJ / CPF"].ToString())); } catch (Exception) { };
                                        try { nomeCP = (row["Nome"].ToString().Replace("'", "").Replace("\"", "")); } catch (Exception) { };
                                        // A complement is appended after a space even when it is
                                        // empty, so name "ABC" with an empty complement becomes
                                        // "ABC ". If the complement column is missing, the lookup
                                        // throws and the name stays as it was.
                                        try { nomeCP = nomeCP + " " + row["Nome Complemento"].ToString().Replace("'", "").Replace("\"", ""); } catch (Exception) { };
                                        try { TotalCP = (row["*Numero"].ToString()); } catch (Exception) { };
                                        // The document number is joined to its complement in the
                                        // same way, for example "123" and "A" give "123 A". Only
                                        // the complement has its quotes removed.
                                        try { TotalCP = TotalCP + " " + row["Numero Complemento"].ToString().Replace("'", "").Replace("\"", ""); } catch (Exception) { };

                                        try { SerieParcelaCP = (row["Serie/Parcela"].ToString().Replace("'", "").Replace("\"", "")); } catch (Exception) { };
                                        try { DataEmissaoCP = (row["Data Emissão"].ToString()); } catch (Exception) { };

                                        // The emission date is optional: an empty value makes
                                        // Convert.ToDateTime throw, and the catch flags an error
                                        // only when the text is non-empty. A date earlier than
                                        // dt_ini_sinc, or non-empty text that does not parse,
                                        // marks the run failed and jumps to b364, which undoes the
                                        // rows already sent. Parsing follows the current culture.
                                        try
                                        {
                                            if (DataEmissaoCP != null)
                                            {
                                                if (Convert.ToDateTime(DataEmissaoCP) < Convert.ToDateTime(dt_ini_sinc))
                                                {
                                                    // The row number logged is cont + 2, so the first
                                                    // row, with cont at 0, appears as 2 out of
                                                    // qtdeDados.
                                                    cls.Log_Registra("\tErro " + (cont + 2).ToString() + "/" + qtdeDados.ToString() + " Data Emissão: " + DataEmissaoCP + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erro = true;
                                                    goto b364;
                                                }
                                            }
                                        }
                                        catch (Exception ex) { if (DataEmissaoCP.Length > 0) { cls.Log_Registra("\tErro " + (cont + 2).ToString() + "/" + qtdeDados.ToString() + " Data Emissão: " + DataEmissaoCP + "  | [328kx] " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); erro = true; goto b364; } }

                                        try { DataVencimentoCP = (row["*Data Vencimento"].ToString()); } catch (Exception) { };

                                        // The due date is required. Unlike the emission and
                                        // payment checks, this catch flags an error for any
                                        // exception, so an empty or unparseable due date fails the
                                        // row. So does a dt_ini_sinc that cannot be parsed.
                                        try
                                        {
                                            if (Convert.ToDateTime(DataVencimentoCP) < Convert.ToDateTime(dt_ini_sinc))
                                            {
                                                cls.Log_Registra("\tErro " + (cont + 2).ToString() + "/" + qtdeDados.ToString() + " Data Vencimento: " + DataVencimentoCP + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                erro = true;
                                                goto b364;
                                            }
                                        }
                                        catch (Exception ex) { cls.Log_Registra("\tErro " + (cont + 2).ToString() + "/" + qtdeDados.ToString() + " Data Vencimento: " + DataVencimentoCP + "  | [328kx] " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); erro = true; goto b364; }

                                        try { DataPagamentoCP = (row["Data Pagamento"].ToString()); } catch (Exception) { };
                                        // The payment date follows the emission rule: empty text
                                        // passes, while an early date or non-empty text that does
                                        // not parse fails the run.
                                        try
                                        {
                                            if (Convert.ToDateTime(DataPagamentoCP) < Convert.ToDateTime(dt_ini_sinc))
                                            {
                                                cls.Log_Registra("\tErro " + (cont + 2).ToString() + "/" + qtdeDados.ToString() + " Data Pagamento: " + DataPagamentoCP + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                erro = true;
                                                goto b364;
                                            }
                                        }
                                        catch (Exception ex) { if (DataPagamentoCP.Length > 0) { cls.Log_Registra("\tErro " + (cont + 2).ToString() + "/" + qtdeDados.ToString() + " Data Pagamento: " + DataPagamentoCP + "  | [1029kx] " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); erro = true; goto b364; } }


                                        try { ValorCP = (row["*Valor"].ToString()); } catch (Exception) { };
                                        // A lone "-" in a money field is sent as "0". Any other
                                        // text, including an empty string, is sent unchanged;
                                        // Desconto, Juros and Multa get the same treatment below.
                                        if (ValorCP == "-") ValorCP = "0";
                                        try { HistoricoCP = (row["Histórico"].ToString().Replace("'", "").Replace("\"", "")); } catch (Exception) { };
                                        try { HistoricoCP = HistoricoCP + " " + row["Histórico Complemento"].ToString().Replace("'", "").Replace("\"", ""); } catch (Exception) { };

                                        try { Desconto = (row["Desconto"].ToString()); } catch (Exception) { };
                                        if (Desconto == "-") Desconto = "0";
                                        try { Juro = (row["Juros"].ToString()); } catch (Exception) { };
                                        if (Juro == "-") Juro = "0";
                                        try { Multa = (row["Multa"].ToString()); } catch (Exception) { };
                                        if (Multa == "-") Multa = "0";
                                        try { Codigo_de_Centro_de_Custo_ContabilCP = (row["Código de Centro de Custo Contábil"].ToString()); } catch (Exception) { };
                                        try { BancoCaixaCP = (row["Caixa/Banco Pagamento"].ToString()); } catch (Exception) { };
                                        try { Codigo_da_Conta_ContabilCP = (row["Código da Conta Contábil"].ToString()); } catch (Exception) { };
                                        try { Valor_RateadoCP = (row["Valor Rateado"].ToString()); } catch (Exception) { };
                                        try
                                        {
                                            if (DataPagamentoCP == "00/00/0000") { DataPagamentoCP = ""; }
                                        }
                                        catch (Exception) { }




                                        // When a cost centre is given without an account, the
                                        // account becomes the text "null", and an empty
                                        // apportioned value takes the full value. For example,
                                        // centre "10", account "" and rateado "" with valor
                                        // "150,00" become account "null" and rateado "150,00",
                                        // which selects RecPag_Ex below.
                                        if (Codigo_de_Centro_de_Custo_ContabilCP != "" && (Codigo_da_Conta_ContabilCP == "" || Codigo_da_Conta_ContabilCP == null)) { Codigo_da_Conta_ContabilCP = "null"; if (Valor_RateadoCP == "" || Valor_RateadoCP == null) { Valor_RateadoCP = ValorCP; } }

                                        // The call depends on which accounting fields are filled.
                                        // Account and apportioned value both present go to
                                        // RecPag_Ex. An account alone goes to RecPag_Ex1. No
                                        // account goes to plain RecPag. For example, account "3.1"
                                        // with an empty rateado goes to RecPag_Ex1.
                                        if (Codigo_da_Conta_ContabilCP != "" && Valor_RateadoCP != "")
                                        {
                                            baixa = true;

                                            // This is the only call that carries the cost centre
                                            // and apportioned value. The history sent is the
                                            // cleaned history plus the marker, and strRet receives
                                            // any error text.
                                            retCP = ws.RecPag_Ex(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, cnpjmontadoCP, cls.SemFormatacao(nomeCP), TotalCP, SerieParcelaCP, DataEmissaoCP, DataVencimentoCP, DataPagamentoCP, ValorCP, cls.SemFormatacao(HistoricoCP) + ";velviza;" + controle, Desconto, Juro, Multa, BancoCaixaCP, ref strRet, Codigo_de_Centro_de_Custo_ContabilCP, Codigo_da_Conta_ContabilCP, Valor_RateadoCP, tWS);

                                        }
                                        else
                                        {
                                            if (Codigo_da_Conta_ContabilCP != "")
                                            {
                                                retCP = ws.RecPag_Ex1(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, cnpjmontadoCP, cls.SemFormatacao(nomeCP ?? ""), TotalCP, SerieParcelaCP, DataEmissaoCP, DataVencimentoCP, DataPagamentoCP, ValorCP, cls.SemFormatacao(HistoricoCP ?? "") + ";velviza;" + controle, Desconto, Juro, Multa, BancoCaixaCP, ref strRet, tWS, Codigo_da_Conta_ContabilCP);
                                            }
                                            else
                                            {
                                                retCP = ws.RecPag(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, cnpjmontadoCP, cls.SemFormatacao(nomeCP ?? ""), TotalCP, SerieParcelaCP, DataEmissaoCP, DataVencimentoCP, DataPagamentoCP, ValorCP, cls.SemFormatacao(HistoricoCP ?? "") + ";velviza;" + controle, Desconto, Juro, Multa, BancoCaixaCP, ref strRet, tWS);
                                            }
                                        }




                                        // On success the row's fields are logged with OK. On
                                        // failure the row and the service message are logged, erro
                                        // is set and the flow jumps to b364, so earlier rows are
                                        // undone and later ones are never sent.
                                        if (retCP)
                                        {
                                            cls.Log_Registra("\t" + (cont + 2).ToString() + "/" + qtdeDados.ToString() + " |  OK  | " + cnpjmontadoCP + " | " + nomeCP + " | " + TotalCP + " | " + SerieParcelaCP + " | " + DataEmissaoCP + " | " + DataVencimentoCP + " | " + DataPagamentoCP + " | " + ValorCP + " | " + HistoricoCP + " | " + Codigo_da_Conta_ContabilCP + " | " + Codigo_de_Centro_de_Custo_ContabilCP + " | " + Valor_RateadoCP, ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                        else
                                        {
                                            erro = true;
                                            cls.Log_Registra("***\t" + (cont + 2).ToString() + "/" + qtdeDados.ToString() + " | ERRO | " + cnpjmontadoCP + " | " + nomeCP + " | " + TotalCP + " | " + SerieParcelaCP + " | " + DataEmissaoCP + " | " + DataVencimentoCP + " | " + DataPagamentoCP + " | " + ValorCP + " | " + HistoricoCP + " | " + Codigo_da_Conta_ContabilCP + " | " + Codigo_de_Centro_de_Custo_ContabilCP + " | " + Valor_RateadoCP + " | ERRO: " + strRet, ref rtLog, ref maksCNPJ, ref lblStatus);
                                            goto b364;
                                        }


                                        // cont grows only after a successful send, so it also
                                        // numbers the next row for the logs and the progress bar.
                                        cont++;
                                    }
                                    // The rateio review runs once, after all rows, and only if
                                    // some row went through RecPag_Ex. If it fails, its message is
                                    // logged and the whole run is undone like a failed row.
                                    if (baixa)
                                    {
                                        cls.Log_Registra("\tVerificando Lançamentos Rateio...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        if (!(ws.RecPag_RevisaLancRateios(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, ref strRet, tWS)))
                                        {
                                            cls.Log_Registra("\t" + strRet + "...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            erro = true;
                                            goto b364;
                                        }
                                    }
                                    cls.Log_Registra("\tComunincando com WS e gravando dados...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    // finalizando migração (retirando informações do controle)
                                    cls.Log_Registra("\tRetirando dados controle: ;velviza;" + controle, ref rtLog, ref maksCNPJ, ref lblStatus);

                                    // Reset so that the emptiness test after Mobile_SQL reflects
                                    // only the cleanup call and not a message left over from an
                                    // earlier step.
                                    strRet = "";

                                    // Strips the run marker from descriptions in the rateio, item
                                    // and header tables once sending is over. It removes both the
                                    // ";velviza;" + controle form and the "velviza" +
                                    // SemFormatacao(controle) form.
                                    ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_integracao", "declare @RENTELIO varchar(1000) "
                                                            + "set @RENTELIO = ';velviza;" + controle + "' "
                                                            + "update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' "
                                                            + "update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' "
                                                            + "update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' "
                                                            + "set @RENTELIO = 'velviza" + cls.SemFormatacao(controle) + "' "
                                                            + "update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' "
                                                            + "update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' "
                                                            + "update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' ", ref strRet, tWS);

                                    // An empty strRet means the cleanup completed. When the
                                    // first call reports an error, the same script is sent
                                    // exactly once more.
                                    if (strRet == "")
                                    {
                                        cls.Log_Registra("\tConcluido retirada dados controle", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                    else
                                    {
                                        // This second attempt's strRet is not examined; the flow
                                        // then reaches b364 with erro still false and logs
                                        // success.
                                        ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_integracao", "declare @RENTELIO varchar(1000) "
                                                            + "set @RENTELIO = ';velviza;" + controle + "' "
                                                            + "update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' "
                                                            + "update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' "
                                                            + "update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' "
                                                            + "set @RENTELIO = 'velviza" + cls.SemFormatacao(controle) + "' "
                                                            + "update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' "
                                                            + "update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' "
                                                            + "update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' ", ref strRet, tWS);
                                    }




                                // Reached both by falling through after the cleanup and by every
                                // goto above. erro alone chooses between undoing and the success
                                // message, so this label must stay after the cleanup and inside
                                // the dtCP block.
                                b364:
                                    if (erro)
                                    {
                                        cls.Log_Registra("\tDesfazendo os lançamentos realizados!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        // The undo is keyed on the same ";velviza;" + controle text
                                        // appended to every history in this run. All entries
                                        // posted by the run are undone together, not just the
                                        // failing one.
                                        if (ws.RecPag_DesfazLancamentos(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, ";velviza;" + controle, ref strRet, tWS))
                                        {
                                            cls.Log_Registra("\tLançamentos foram desfeitos com sucesso - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                        else
                                        {
                                            // If the undo itself fails, the log line carries the
                                            // marker text, which is the one key all the entries of
                                            // this run share.
                                            cls.Log_Registra("***\t| ERRO | " + controle + " | " + strRet + " | Lançamentos não foram desfeitos, entre em contato com suporte passando isso: ;velviza;" + controle + "!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                    }
                                    else
                                    {
                                        cls.Log_Registra("\tFinalizado com sucesso", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                }
                            }
                            else
                            {
                                // SQL mode with an empty query reads nothing and posts nothing;
                                // only this message is logged.
                                cls.Log_Registra("\tProcesso abortado, primeiro precisa configurar comando Select para Contas a Pagar!", ref rtLog, ref maksCNPJ, ref lblStatus);
                            }


                        }



                        else
                        {
                            string nomearquivoCP = "";
                            // Only names ending in one of six exact suffixes are taken: .txt, .xls
                            // and .xlsx, in all lower case or all upper case, so "a.Xlsx" is
                            // skipped. Files are handled in the order GetFiles returns them. A
                            // missing folder makes GetFiles throw, which the outer catch at the
                            // end of the method reports.
                            foreach (var filename in Directory.GetFiles(txtCaminhoCP.Text, "*.*").Where(s => s.EndsWith(".txt") || s.EndsWith(".xls") || s.EndsWith(".xlsx") || s.EndsWith(".TXT") || s.EndsWith(".XLS") || s.EndsWith(".XLSX")))
                            {
                                // Stored before the per-file try so that the catch for this file
                                // can build the same undo marker.
                                nomearquivoCP = filename;

                                try
                                {
                                    // The extension test ignores case, so every filtered file is
                                    // either a spreadsheet handled here or a .txt file sent to
                                    // LerTXTEX.
                                    bool xls = (Path.GetExtension(filename).ToUpper() == ".XLS" || Path.GetExtension(filename).ToUpper() == ".XLSX");

                                    // The tray text is padded with 80 spaces and cut to 63
                                    // characters, because NotifyIcon.Text rejects longer text and
                                    // the padding keeps Substring from throwing on short names.
                                    // For example, file C:\CP\a.xlsx in folder C:\CP shows the
                                    // prefix followed by "\a.xlsx" and trailing spaces.
                                    notifyIcon1.Text = ("velviza | Sinc... " + filename.Replace(txtCaminhoCP.Text, "") + "                                                                                ").Substring(0, 63);

                                    // RecPag starts with one slot and qtdLinhasC at 1. The readers
                                    // receive both by ref, and the loop after them indexes RecPag
                                    // from 0 up to qtdLinhasC - 1, so the reader has to leave the
                                    // array at least that long.
                                    clsGeral.RecPag[] RecPag = new clsGeral.RecPag[1];
                                    bool erroCP = false;
                                    int qtdLinhasC = 1;
                                    strRet = "";


                                    DataTable dtCP = new DataTable();
                                    bool lerManual = false;
                                    if (xls)
                                    {

                                        // With the start-line box checked and any start line other
                                        // than "01", the Excel query is skipped and the manual
                                        // reader is used, even when a query is configured.
                                        if (chkContasPagarPrimeiraLinha.Checked && cboContasPagarPrimeiraLinha.Text != "01")
                                        {
                                            cls.Log_Registra("Desconsiderando " + cboContasPagarPrimeiraLinha.Text + " Linhas da Planilha, e realizando leitura manual.", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            lerManual = true;
                                        }
                                        else
                                        {
                                            if (txtCP_Text != "")
                                            {
                                                // Runs the select built by Carregar against this
                                                // file. A failure leaves text in strRet, which both
                                                // logs the fallback and sends the file to the manual
                                                // reader below.
                                                dtCP = cls.Excel_Select_DTEX(filename, txtCP_Text, ref strRet, ref pgStatus);
                                                if (strRet != "")
                                                {
                                                    cls.Log_Registra("***\tErro ao ler Planilha Excel... Erro: " + strRet, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    cls.Log_Registra("Continuando Leitura Excel forma anterior... (Recomendamos salvar arquivo com extensão xlsx)", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                }
                                            }
                                        }

                                        // The reader runs when the query failed, when no query is set or when manual
                                        // reading was chosen. If the query succeeded, RecPag stays
                                        // unused and dtCP drives the send loop.
                                        if ((strRet != "") | lerManual | txtCP_Text == "")
                                        {

                                            cls.Log_Registra("\t\tLendo dados Planilha Excel...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            // The reader's return value becomes the error flag, so
                                            // true means nothing from this file is sent. It also
                                            // receives dt_ini_sinc and the start-line settings.
                                            erroCP = cls.LerXLSEX(dt_ini_sinc, filename, ref RecPag, ref qtdLinhasC, "Contas a Pagar", chkContasPagarPrimeiraLinha.Checked, ref listBoxIntegradas, ref cls, ref rtLog, ref maksCNPJ, ref lblStatus, cboContasPagarPrimeiraLinha.Text, ref pgStatus);

                                        }
                                    }
                                    else
                                    {
                                        cls.Log_Registra("\t\tLendo dados Arquivo TXT...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        erroCP = cls.LerTXTEX(dt_ini_sinc, filename, ref RecPag, ref qtdLinhasC, "Contas a Pagar", ref listBoxIntegradas, ref cls, ref rtLog, ref maksCNPJ, ref lblStatus, ref pgStatus);
                                    }



                                    // baixaRateio is per file, so the rateio review runs for a
                                    // file only when one of its own entries went through
                                    // RecPag_Ex.
                                    bool baixaRateio = false;

                                    // In this branch the marker is the fixed prefix plus the
                                    // file's full path, so each file can be undone on its own.
                                    // Every path out of this branch returns, whether after
                                    // success, undo or a failed move, so any further files in the
                                    // folder wait for the next call.
                                    if (xls && strRet == "" && dtCP != null && lerManual == false && txtCP_Text != "")//pegando informações do SQL para Excel
                                    {
                                        int cont = 0;
                                        // qtdLinhasC is overwritten with the query's row count so
                                        // that the log lines show the real total instead of the
                                        // initial 1.
                                        qtdLinhasC = dtCP.Rows.Count;
                                        foreach (DataRow row in dtCP.Rows)
                                        {
                                            pgStatus.Maximum = dtCP.Rows.Count;
                                            pgStatus.Value = cont;
                                            lblStatus.Text = cont.ToString() + "/" + dtCP.Rows.Count.ToString();
                                            Application.DoEvents();

                                            bool retCP = false;

                                            string cnpjmontadoCP = "";
                                            string nomeCP = "";
                                            string TotalCP = "";

                                            string DataPagamentoCP = "";

                                            string SerieParcelaCP = "";
                                            string DataEmissaoCP = "";
                                            string DataVencimentoCP = "";

                                            string ValorCP = "";
                                            string HistoricoCP = "";

                                            string Desconto = "";
                                            string Juro = "";
                                            string Multa = "";

                                            string BancoCaixaCP = "";

                                            string Codigo_de_Centro_de_Custo_ContabilCP = "";
                                            string Codigo_da_Conta_ContabilCP = "";
                                            string Valor_RateadoCP = "";

                                            try { cnpjmontadoCP = cls.SemFormatacao((row["*CNPJ / CPF"].ToString())); } catch (Exception) { };
                                            try { nomeCP = (row["Nome"].ToString().Replace("'", "").Replace("\"", "")); } catch (Exception) { };
                                            try { nomeCP = nomeCP + " " + row["Nome Complemento"].ToString().Replace("'", "").Replace("\"", ""); } catch (Exception) { };
                                            try { TotalCP = (row["*Numero"].ToString()); } catch (Exception) { };
                                            try { TotalCP = TotalCP + " " + row["Numero Complemento"].ToString().Replace("'", "").Replace("\"", ""); } catch (Exception) { };

                                            try { SerieParcelaCP = (row["Serie/Parcela"].ToString().Replace("'", "").Replace("\"", "")); } catch (Exception) { };
                                            try { DataEmissaoCP = (row["Data Emissão"].ToString()); } catch (Exception) { };

                                            try
                                            {
                                                if (DataEmissaoCP != null)
                                                {
                                                    if (Convert.ToDateTime(DataEmissaoCP) < Convert.ToDateTime(dt_ini_sinc))
                                                    {
                                                        cls.Log_Registra("\tErro " + (cont + 2).ToString() + "/" + qtdLinhasC.ToString() + " Data Emissão: " + DataEmissaoCP + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                        erroCP = true;
                                                        goto b1;
                                                    }
                                                }
                                            }
                                            catch (Exception ex) { if (DataEmissaoCP.Length > 0) { cls.Log_Registra("\tErro " + (cont + 2).ToString() + "/" + qtdLinhasC.ToString() + " Data Emissão: " + DataEmissaoCP + "  | [91a8kx] " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); erroCP = true; goto b1; } }

                                            try { DataVencimentoCP = (row["*Data Vencimento"].ToString()); } catch (Exception) { };

                                            try
                                            {
                                                if (Convert.ToDateTime(DataVencimentoCP) < Convert.ToDateTime(dt_ini_sinc))
                                                {
                                                    cls.Log_Registra("\tErro " + (cont + 2).ToString() + "/" + qtdLinhasC.ToString() + " Data Vencimento: " + DataVencimentoCP + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroCP = true;
                                                    goto b1;
                                                }
                                            }
                                            catch (Exception ex) { cls.Log_Registra("\tErro " + (cont + 2).ToString() + "/" + qtdLinhasC.ToString() + " Data Vencimento: " + DataVencimentoCP + "  | [01a8kx] " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); erroCP = true; goto b1; }

                                            try { DataPagamentoCP = (row["Data Pagamento"].ToString()); } catch (Exception) { };
                                            try
                                            {
                                                // Here a zero date is blanked before the check, so
                                                // "00/00/0000" reaches Convert as empty text and
                                                // passes as an absent, optional payment date.
                                                if (DataPagamentoCP == "00/00/0000") { DataPagamentoCP = ""; }
                                            }
                                            catch (Exception) { }
                                            try
                                            {
                                                if (Convert.ToDateTime(DataPagamentoCP) < Convert.ToDateTime(dt_ini_sinc))
                                                {
                                                    cls.Log_Registra("\tErro " + (cont + 2).ToString() + "/" + qtdLinhasC.ToString() + " Data Pagamento: " + DataPagamentoCP + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroCP = true;
                                                    goto b1;
                                                }
                                            }
                                            catch (Exception ex) { if (DataPagamentoCP.Length > 0) { cls.Log_Registra("\tErro " + (cont + 2).ToString() + "/" + qtdLinhasC.ToString() + " Data Pagamento: " + DataPagamentoCP + "  | [31a8kx] " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); erroCP = true; goto b1; } }


                                            // Column reading, quote removal, "-" handling and the
                                            // account defaulting below follow the SQL-mode loop;
                                            // only the marker differs, using the file path instead
                                            // of controle.
                                            try { ValorCP = (row["*Valor"].ToString()); } catch (Exception) { };
                                            if (ValorCP == "-") ValorCP = "0";
                                            try { HistoricoCP = (row["Histórico"].ToString().Replace("'", "").Replace("\"", "")); } catch (Exception) { };
                                            try { HistoricoCP = HistoricoCP + " " + row["Histórico Complemento"].ToString().Replace("'", "").Replace("\"", ""); } catch (Exception) { };

                                            try { Desconto = (row["Desconto"].ToString()); } catch (Exception) { };
                                            if (Desconto == "-") Desconto = "0";
                                            try { Juro = (row["Juros"].ToString()); } catch (Exception) { };
                                            if (Juro == "-") Juro = "0";
                                            try { Multa = (row["Multa"].ToString()); } catch (Exception) { };
                                            if (Multa == "-") Multa = "0";
                                            try { Codigo_de_Centro_de_Custo_ContabilCP = (row["Código de Centro de Custo Contábil"].ToString()); } catch (Exception) { };
                                            try { BancoCaixaCP = (row["Caixa/Banco Pagamento"].ToString()); } catch (Exception) { };
                                            try { Codigo_da_Conta_ContabilCP = (row["Código da Conta Contábil"].ToString()); } catch (Exception) { };
                                            try { Valor_RateadoCP = (row["Valor Rateado"].ToString()); } catch (Exception) { };


                                            if (Codigo_de_Centro_de_Custo_ContabilCP != "" && (Codigo_da_Conta_ContabilCP == "" || Codigo_da_Conta_ContabilCP == null)) { Codigo_da_Conta_ContabilCP = "null"; if (Valor_RateadoCP == "" || Valor_RateadoCP == null) { Valor_RateadoCP = ValorCP; } }

                                            if (Codigo_da_Conta_ContabilCP != "" && Valor_RateadoCP != "")
                                            {
                                                baixaRateio = true;

                                                // The history sent ends with the marker for this
                                                // file's path, which RecPag_DesfazLancamentos and
                                                // the cleanup script later search for.
                                                retCP = ws.RecPag_Ex(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, cnpjmontadoCP, cls.SemFormatacao(nomeCP), TotalCP, SerieParcelaCP, DataEmissaoCP, DataVencimentoCP, DataPagamentoCP, ValorCP, cls.SemFormatacao(HistoricoCP) + ";velviza;" + filename, Desconto, Juro, Multa, BancoCaixaCP, ref strRet, Codigo_de_Centro_de_Custo_ContabilCP, Codigo_da_Conta_ContabilCP, Valor_RateadoCP, tWS);

                                            }
                                            else
                                            {
                                                if (Codigo_da_Conta_ContabilCP != "")
                                                {
                                                    retCP = ws.RecPag_Ex1(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, cnpjmontadoCP, cls.SemFormatacao(nomeCP ?? ""), TotalCP, SerieParcelaCP, DataEmissaoCP, DataVencimentoCP, DataPagamentoCP, ValorCP, cls.SemFormatacao(HistoricoCP ?? "") + ";velviza;" + filename, Desconto, Juro, Multa, BancoCaixaCP, ref strRet, tWS, Codigo_da_Conta_ContabilCP);
                                                }
                                                else
                                                {
                                                    retCP = ws.RecPag(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, cnpjmontadoCP, cls.SemFormatacao(nomeCP ?? ""), TotalCP, SerieParcelaCP, DataEmissaoCP, DataVencimentoCP, DataPagamentoCP, ValorCP, cls.SemFormatacao(HistoricoCP ?? "") + ";velviza;" + filename, Desconto, Juro, Multa, BancoCaixaCP, ref strRet, tWS);
                                                }
                                            }




                                            // A failed send logs the row with the service message
                                            // and jumps to b1, so this file's earlier entries are
                                            // undone and its later rows are never sent.
                                            if (retCP)
                                            {
                                                cls.Log_Registra("\t" + (cont + 2).ToString() + "/" + qtdLinhasC.ToString() + " |  OK  | " + cnpjmontadoCP + " | " + nomeCP + " | " + TotalCP + " | " + SerieParcelaCP + " | " + DataEmissaoCP + " | " + DataVencimentoCP + " | " + DataPagamentoCP + " | " + ValorCP + " | " + HistoricoCP + " | " + Codigo_da_Conta_ContabilCP + " | " + Codigo_de_Centro_de_Custo_ContabilCP + " | " + Valor_RateadoCP, ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            else
                                            {
                                                erroCP = true;
                                                cls.Log_Registra("***\t" + (cont + 2).ToString() + "/" + qtdLinhasC.ToString() + " | ERRO | " + cnpjmontadoCP + " | " + nomeCP + " | " + TotalCP + " | " + SerieParcelaCP + " | " + DataEmissaoCP + " | " + DataVencimentoCP + " | " + DataPagamentoCP + " | " + ValorCP + " | " + HistoricoCP + " | " + Codigo_da_Conta_ContabilCP + " | " + Codigo_de_Centro_de_Custo_ContabilCP + " | " + Valor_RateadoCP + " | ERRO: " + strRet, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                goto b1;
                                            }


                                            cont++;
                                        }
                                        if (baixaRateio)
                                        {
                                            cls.Log_Registra("\tVerificando Lançamentos Rateio...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            if (!(ws.RecPag_RevisaLancRateios(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, ref strRet, tWS)))
                                            {
                                                cls.Log_Registra("\t" + strRet + "...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                erroCP = true;
                                                goto b1;
                                            }
                                        }




                                    // Gotos in this branch land here. erroCP can be true from a
                                    // date check, a failed send or a failed rateio review, and a
                                    // clean run falls through with it false.
                                    b1:
                                        if (erroCP)
                                        {
                                            cls.Log_Registra("\tDesfazendo os lançamentos realizados!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            // All entries of this file carry ";velviza;" + filename
                                            // in their history, so the undo removes every one of
                                            // them. A file is sent either whole or not at all.
                                            if (ws.RecPag_DesfazLancamentos(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, ";velviza;" + filename, ref strRet, tWS))
                                            {
                                                cls.Log_Registra("\tLançamentos foram desfeitos com sucesso - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            else
                                            {
                                                cls.Log_Registra("***\t| ERRO | " + filename + " | " + strRet + " | Lançamentos não foram desfeitos, entre em contato com suporte passando isso: ;velviza;" + filename + "!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            // Returning after the undo stops the whole method; the
                                            // failing file and any remaining files stay in the
                                            // folder.
                                            return;

                                        }
                                        else
                                        {
                                            try
                                            {
                                                // The target is the source folder's "Enviada"
                                                // subfolder, so C:\CP\a.xlsx moves to
                                                // C:\CP\Enviada\a.xlsx. If the
                                                // subfolder does not exist, File.Move throws and the
                                                // catch below runs.
                                                File.Move(filename, Path.Combine(txtCaminhoCP.Text, "Enviada", Path.GetFileName(filename)));
                                                cls.Log_Registra("\tComunincando com WS e gravando dados...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                // finalizando migração (retirando informações do controle) controle é o nome do arquivo 
                                                cls.Log_Registra("\tRetirando dados controle: ;velviza;" + filename, ref rtLog, ref maksCNPJ, ref lblStatus);

                                                // Reset before the cleanup so that its emptiness
                                                // test reflects only that call.
                                                strRet = "";
                                                // Single quotes in the path are doubled so that it
                                                // stays a single T-SQL string literal; for example,
                                                // a file named d'a.xlsx appears as d''a.xlsx inside
                                                // the script.
                                                ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_integracao", "declare @RENTELIO varchar(1000) "
                                                                    + "set @RENTELIO = ';velviza;" + filename.Replace("'", "''") + "' "
                                                                    + "update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' "
                                                                    + "set @RENTELIO = 'velviza" + (cls.SemFormatacao(filename) ?? "").Replace("'", "''") + "' "
                                                                    + "update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' ", ref strRet, tWS);

                                                if (strRet == "")
                                                {
                                                    cls.Log_Registra("\tConcluido retirada dados controle", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                }
                                                else
                                                {
                                                    ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_integracao", "declare @RENTELIO varchar(1000) "
                                                                    + "set @RENTELIO = ';velviza;" + filename.Replace("'", "''") + "' "
                                                                    + "update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' "
                                                                    + "set @RENTELIO = 'velviza" + (cls.SemFormatacao(filename) ?? "").Replace("'", "''") + "' "
                                                                    + "update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' ", ref strRet, tWS);
                                                }
                                                cls.Log_Registra("\tFinalizado com sucesso", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                // Returns after the first file sent through the
                                                // Excel query, so files later in the folder are not
                                                // handled in this call.
                                                return;
                                            }
                                            catch (Exception)
                                            {
                                                // A file that could not be moved has its entries
                                                // undone, so when the undo succeeds the file left in
                                                // the folder again matches what was posted. strRet
                                                // may still hold text from an earlier step when this
                                                // line is logged.
                                                cls.Log_Registra("***\t| ERRO | " + filename + " | " + strRet + " | Não foi possivel mover o arquivo para pasta enviada será necessário move-lo ou exclui-lo manualmente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                if (ws.RecPag_DesfazLancamentos(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, ";velviza;" + filename, ref strRet, tWS))
                                                {
                                                    cls.Log_Registra("\tLançamentos foram desfeitos com sucesso - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                }
                                                else
                                                {
                                                    cls.Log_Registra("***\t| ERRO | " + filename + " | " + strRet + " | Lançamentos não foram desfeitos, entre em contato com suporte passando isso: ;velviza;" + filename + "!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                }
                                                cls.Log_Registra("\tProcesso abortado!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                return;
                                            }
                                        }


                                    }

                                    else if (!erroCP)
                                    {
                                        // This reader-driven loop runs only if the reader reported
                                        // no error. When it did, neither branch runs: nothing is
                                        // sent or undone for this file, it stays in the folder,
                                        // and the foreach moves on after logging Concluido.
                                        for (int i = 0; i < qtdLinhasC; i++)//laço para inclusão de Contas a Pagar
                                        {
                                            // Progress shows entries already processed; for
                                            // example, with 4 entries the label goes 0/4 through
                                            // 3/4.
                                            pgStatus.Maximum = qtdLinhasC;
                                            pgStatus.Value = i;
                                            lblStatus.Text = i.ToString() + "/" + qtdLinhasC.ToString();
                                            Application.DoEvents();

                                            try
                                            {
                                                // A zero payment date is blanked before the date
                                                // checks, so it passes as absent. The try absorbs
                                                // any failure of this lookup.
                                                if (RecPag[i].DataRecebimento_Pagamento == "00/00/0000") { RecPag[i].DataRecebimento_Pagamento = ""; }
                                            }
                                            catch (Exception) { }


                                            try
                                            {
                                                // A null emission date skips the check, since
                                                // Convert.ToDateTime would turn a null string into
                                                // the minimum date and fail it. Empty text makes
                                                // Convert throw, and the catch ignores it because
                                                // its length is zero.
                                                if (RecPag[i].DataEmissao != null)
                                                {
                                                    if (Convert.ToDateTime(RecPag[i].DataEmissao) < Convert.ToDateTime(dt_ini_sinc))
                                                    {
                                                        cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + qtdLinhasC.ToString() + " Data Emissão: " + RecPag[i].DataEmissao + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                        erroCP = true;
                                                        goto b1;
                                                    }
                                                }
                                            }
                                            catch (Exception ex) { if (RecPag[i].DataEmissao.Length > 0) { cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + qtdLinhasC.ToString() + " Data Emissão: " + RecPag[i].DataEmissao + "  | [921kx] " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); erroCP = true; goto b1; } }
                                            // The due date is required here as in the other loops:
                                            // any conversion failure, including one from
                                            // dt_ini_sinc, fails the file and jumps to b1.
                                            try
                                            {
                                                if (Convert.ToDateTime(RecPag[i].DataVencimento) < Convert.ToDateTime(dt_ini_sinc))
                                                {
                                                    cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + qtdLinhasC.ToString() + " Data Vencimento: " + RecPag[i].DataVencimento + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroCP = true;
                                                    goto b1;
                                                }
                                            }
                                            catch (Exception ex) { cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + qtdLinhasC.ToString() + " Data Vencimento: " + RecPag[i].DataVencimento + "  | [923kx] " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); erroCP = true; goto b1; }

                                            try
                                            {
                                                if (Convert.ToDateTime(RecPag[i].DataRecebimento_Pagamento) < Convert.ToDateTime(dt_ini_sinc))
                                                {
                                                    cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + qtdLinhasC.ToString() + " Data Pagamento: " + RecPag[i].DataRecebimento_Pagamento + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroCP = true;
                                                    goto b1;
                                                }
                                            }
                                            catch (Exception ex) { if (RecPag[i].DataRecebimento_Pagamento.Length > 0) { cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + qtdLinhasC.ToString() + " Data Pagamento: " + RecPag[i].DataRecebimento_Pagamento + "  | [923kx] " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); erroCP = true; goto b1; } }

                                            // Defaulting is applied to the record itself, so the
                                            // log lines below show "null" as the account and the
                                            // full value as rateado when a cost centre came
                                            // without an account.
                                            if (RecPag[i].Codigo_de_Centro_de_Custo_Contabil != "" && (RecPag[i].Codigo_da_Conta_Contabil == "" || RecPag[i].Codigo_da_Conta_Contabil == null)) { RecPag[i].Codigo_da_Conta_Contabil = "null"; if (RecPag[i].Valor_Rateado == "" || RecPag[i].Valor_Rateado == null) { RecPag[i].Valor_Rateado = RecPag[i].Valor; } }

                                            bool retCP = false;
                                            // Reset for each entry so that a failure message
                                            // belongs to that entry alone.
                                            strRet = "";

                                            // Here the call is chosen by null tests rather than
                                            // empty-text tests, so what the reader stores for an
                                            // absent field decides between RecPag_Ex, RecPag_Ex1
                                            // and RecPag.
                                            if (RecPag[i].Codigo_da_Conta_Contabil != null && RecPag[i].Valor_Rateado != null)
                                            {
                                                baixaRateio = true;
                                                retCP = ws.RecPag_Ex(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, RecPag[i].CNPJ_CPF, cls.SemFormatacao(RecPag[i].Nome), RecPag[i].Numero, RecPag[i].Serie_Parcela, RecPag[i].DataEmissao, RecPag[i].DataVencimento, RecPag[i].DataRecebimento_Pagamento, RecPag[i].Valor, cls.SemFormatacao(RecPag[i].Historico) + ";velviza;" + filename, RecPag[i].Desconto, RecPag[i].Juro, RecPag[i].Multa, RecPag[i].Banco_Caixa, ref strRet, RecPag[i].Codigo_de_Centro_de_Custo_Contabil, RecPag[i].Codigo_da_Conta_Contabil, RecPag[i].Valor_Rateado, tWS);
                                            }
                                            else
                                            { if (RecPag[i].Codigo_da_Conta_Contabil != null) { retCP = ws.RecPag_Ex1(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, RecPag[i].CNPJ_CPF, cls.SemFormatacao(RecPag[i].Nome), RecPag[i].Numero, RecPag[i].Serie_Parcela, RecPag[i].DataEmissao, RecPag[i].DataVencimento, RecPag[i].DataRecebimento_Pagamento, RecPag[i].Valor, cls.SemFormatacao(RecPag[i].Historico) + ";velviza;" + filename, RecPag[i].Desconto, RecPag[i].Juro, RecPag[i].Multa, RecPag[i].Banco_Caixa, ref strRet, tWS, RecPag[i].Codigo_da_Conta_Contabil); } else { retCP = ws.RecPag(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, RecPag[i].CNPJ_CPF, cls.SemFormatacao(RecPag[i].Nome), RecPag[i].Numero, RecPag[i].Serie_Parcela, RecPag[i].DataEmissao, RecPag[i].DataVencimento, RecPag[i].DataRecebimento_Pagamento, RecPag[i].Valor, cls.SemFormatacao(RecPag[i].Historico) + ";velviza;" + filename, RecPag[i].Desconto, RecPag[i].Juro, RecPag[i].Multa, RecPag[i].Banco_Caixa, ref strRet, tWS); }
                                            }


                                            // The log number is i + 2, so the first record, with i
                                            // at 0, appears as 2 out of qtdLinhasC.
                                            if (retCP)
                                            {
                                                cls.Log_Registra("\t" + (i + 2).ToString() + "/" + qtdLinhasC.ToString() + " |  OK  | " + RecPag[i].CNPJ_CPF + " | " + RecPag[i].Nome + " | " + RecPag[i].Numero + " | " + RecPag[i].Serie_Parcela + " | " + RecPag[i].DataEmissao + " | " + RecPag[i].DataVencimento + " | " + RecPag[i].DataRecebimento_Pagamento + " | " + RecPag[i].Valor + " | " + RecPag[i].Historico + " | " + RecPag[i].Codigo_da_Conta_Contabil + " | " + RecPag[i].Codigo_de_Centro_de_Custo_Contabil + " | " + RecPag[i].Valor_Rateado, ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            else
                                            {
                                                erroCP = true;
                                                cls.Log_Registra("***\t" + (i + 2).ToString() + "/" + qtdLinhasC.ToString() + " | ERRO | " + RecPag[i].CNPJ_CPF + " | " + RecPag[i].Nome + " | " + RecPag[i].Numero + " | " + RecPag[i].Serie_Parcela + " | " + RecPag[i].DataEmissao + " | " + RecPag[i].DataVencimento + " | " + RecPag[i].DataRecebimento_Pagamento + " | " + RecPag[i].Valor + " | " + RecPag[i].Historico + " | " + RecPag[i].Codigo_da_Conta_Contabil + " | " + RecPag[i].Codigo_de_Centro_de_Custo_Contabil + " | " + RecPag[i].Valor_Rateado + " | ERRO: " + strRet, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                goto b1;
                                            }


                                        }
                                        // Runs after every entry of the file was sent without
                                        // error, and only if one of them used RecPag_Ex; a failed
                                        // review undoes the whole file.
                                        if (baixaRateio)
                                        {
                                            cls.Log_Registra("\tVerificando Lançamentos Rateio...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            if (!(ws.RecPag_RevisaLancRateios(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, ref strRet, tWS)))
                                            {
                                                cls.Log_Registra("\t" + strRet + "...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                erroCP = true;
                                                goto b1;
                                            }
                                        }




                                    // This b1 belongs to the reader-driven block only; the gotos
                                    // in the for loop above jump here, past RevisaLancRateios.
                                    b1:
                                        if (erroCP)
                                        {
                                            // Unlike the query branch, this path does not return
                                            // after the undo, so the foreach goes on to the next
                                            // file in the folder.
                                            cls.Log_Registra("Contas a Pagar - desfazendo os lançamentos realizados - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            if (ws.RecPag_DesfazLancamentos(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, ";velviza;" + filename, ref strRet, tWS))
                                            {
                                                cls.Log_Registra("\tLançamentos foram desfeitos com sucesso - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            else
                                            {
                                                cls.Log_Registra("***\t| ERRO | " + filename + " | " + strRet + " | Lançamentos não foram desfeitos, entre em contato com suporte passando isso: ;velviza;" + filename + "!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // The entries are posted before the file is moved,
                                                // so a failed move leads to the catch below, which
                                                // undoes this file's entries.
                                                File.Move(filename, Path.Combine(txtCaminhoCP.Text, "Enviada", Path.GetFileName(filename)));
                                                cls.Log_Registra("\tComunincando com WS e gravando dados...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                // finalizando migração (retirando informações do controle) controle é o nome do arquivo 
                                                cls.Log_Registra("\tRetirando dados controle: ;velviza;" + filename, ref rtLog, ref maksCNPJ, ref lblStatus);

                                                strRet = "";
                                                ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_integracao", "declare @RENTELIO varchar(1000) "
                                                                    + "set @RENTELIO = ';velviza;" + filename.Replace("'", "''") + "' "
                                                                    + "update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' "
                                                                    + "set @RENTELIO = 'velviza" + (cls.SemFormatacao(filename) ?? "").Replace("'", "''") + "' "
                                                                    + "update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' ", ref strRet, tWS);

                                                if (strRet == "")
                                                {
                                                    cls.Log_Registra("\tConcluido retirada dados controle", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                }
                                                else
                                                {
                                                    ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_integracao", "declare @RENTELIO varchar(1000) "
                                                                    + "set @RENTELIO = ';velviza;" + filename.Replace("'", "''") + "' "
                                                                    + "update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' "
                                                                    + "set @RENTELIO = 'velviza" + (cls.SemFormatacao(filename) ?? "").Replace("'", "''") + "' "
                                                                    + "update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' "
                                                                    + "update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' ", ref strRet, tWS);
                                                }
                                                // After success the loop continues with the next
                                                // file, so one call can send several files read by
                                                // the readers.
                                                cls.Log_Registra("\tFinalizado com sucesso", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            catch (Exception)
                                            {
                                                // Same handling as a failed move in the query
                                                // branch, except that there is no return, so the
                                                // remaining files are still processed.
                                                cls.Log_Registra("***\t| ERRO | " + filename + " | " + strRet + " | Não foi possivel mover o arquivo para pasta enviada será necessário move-lo ou exclui-lo manualmente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                if (ws.RecPag_DesfazLancamentos(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, ";velviza;" + filename, ref strRet, tWS))
                                                {
                                                    cls.Log_Registra("\tLançamentos foram desfeitos com sucesso - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                }
                                                else
                                                {
                                                    cls.Log_Registra("***\t| ERRO | " + filename + " | " + strRet + " | Lançamentos não foram desfeitos, entre em contato com suporte passando isso: ;velviza;" + filename + "!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                }
                                                cls.Log_Registra("\tProcesso abortado!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                        }


                                    }


                                }
                                catch (Exception ex)
                                {
                                    // Any exception while handling a file, for example from a
                                    // reader, undoes the entries marked with that file's path and
                                    // stops the method, leaving the remaining files untouched.
                                    cls.Log_Registra("***\t| ERRO | " + nomearquivoCP + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    if (ws.RecPag_DesfazLancamentos(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, ";velviza;" + nomearquivoCP, ref strRet, tWS))
                                    {
                                        cls.Log_Registra("\tLançamentos foram desfeitos com sucesso - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                    else
                                    {
                                        cls.Log_Registra("***\t| ERRO | " + filename + " | " + strRet + " | Lançamentos não foram desfeitos, entre em contato com suporte passando isso: ;velviza;" + filename + "!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                    cls.Log_Registra("\tProcesso abortado!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    return;
                                }

                                // Logged for each file whose handling did not return, including a
                                // file skipped because its reader reported an error.
                                cls.Log_Registra("\tConcluido...", ref rtLog, ref maksCNPJ, ref lblStatus);



                            }//finalizando leitura de arquivos pasta Contas a Pagar
                        }

                    }
                    catch (Exception ex)
                    {
                        // The top-level catch logs the exception message, for example when the
                        // folder does not exist, unless the window has the specific title tested
                        // at the start of the method, in which case the error passes silently.
                        if (Text != "velviza Escritório")
                        {
                            cls.Log_Registra("\t" + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                }
            }
        //// fim - parte sincronizar
        }//sincronizar Contas a pagar
        /// <summary>
        /// Puts the template into the query box in SQL mode, asking first only when the box already
        /// has text. In any other mode it opens the model spreadsheet through clsGeral.Abrir and
        /// leaves the form unchanged.
        /// </summary>
        public void Download(ref ComboBox cboTipoCP, ref TextBox txtCP, ref TextBox txtNome)
        {
            if (cboTipoCP.Text == "SQL:")
            {
                if (txtCP.Text != "")
                {
                    // The question includes txtNome's text. Answering No keeps the current query,
                    // and only Yes replaces it with the template.
                    if (MessageBox.Show("O SQL Padrão ira substituir o existe na tela, tem certeza deseja baixar o SQL Padrão? " + txtNome.Text, "Contas a Pagar|SQL", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        txtCP.Text = new clsContasPagar().PadraoSQLCP();
                    }
                }
                else
                {
                    txtCP.Text = new clsContasPagar().PadraoSQLCP();
                }
            }
            else
            {
                // A fixed address is handed to clsGeral.Abrir; no control or field is changed by
                // this branch.
                clsGeral.Abrir("https://downloads.example/Contas_a_Pagar.xls");
            }
        }//Baixar modelo Excel para contas a pagar
        /// <summary>
        /// Asks the user to confirm a potentially long test, then shows the rows of the query in
        /// txtCP using the server, user, password and database entered on the form.
        /// </summary>
        public void MostrarDados(ref TextBox txtCP, ref TextBox txtServidor, ref TextBox txtSoftUsuario, ref TextBox txtSoftSenha, ref TextBox txtSoftBD)
        {
            // Only an explicit No cancels, because the test is for anything other than No.
            if (MessageBox.Show("Este teste pode levar até 25 minutos, depende muito da quantidade de informações que tem no banco dedados!\nTem certeza deseja continuar e realizar este teste?", "Contas a Pagar | Teste", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
            {
                // An empty query stops here with a notice, before the Dados window is created.
                if (txtCP.Text == "")
                {
                    MessageBox.Show("Primeiro informe o comando SQL", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    string erro = "";
                    try
                    {
                        // The Dados window is shown before it loads, so it is on screen while
                        // carregarTela runs the query. Failures come back either through erro or
                        // as exceptions, and both are shown in a message box.
                        Dados dados = new Dados();
                        dados.Show();
                        dados.carregarTela(txtServidor.Text, txtSoftUsuario.Text, txtSoftSenha.Text, txtSoftBD.Text, txtCP.Text, "Contas a Pagar", ref erro);

                        if (erro != "")
                        {
                            MessageBox.Show(erro, "Erro ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Contas a Pagar | MostrarDados", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }//Mostrar dados de contas a pagar
        /// <summary>
        /// Switches which controls are visible according to the mode text: "SQL:" shows the query
        /// box and its test button, while "Local:" or an empty mode shows the folder, grid,
        /// first-line and help controls. Each group is hidden in the other modes.
        /// </summary>
        public void VerificaContasPagar(ref ComboBox cboTipoCP, ref TextBox txtCP, ref Button btnTestarCP_SQL, ref TextBox txtCaminhoCP, ref Button btnCaminhoCP, ref Button btnAbrirCP, ref DataGridView dgvCP, ref CheckBox chkContasPagarPrimeiraLinha, ref ComboBox cboContasPagarPrimeiraLinha, ref Label lblContasPagarPrimeiraLinha, ref Label lblHelpCP)
        {
            // value is computed twice: first for the SQL controls, then reused for the folder
            // controls.
            bool value = false;
            switch (cboTipoCP.Text)
            {
                case "SQL:":
                    value = true;

                    break;

                default:
                    value = false;
                    break;
            }


            txtCP.Visible = value;
            btnTestarCP_SQL.Visible = value;

            // An empty mode counts as folder mode for these controls, while the query controls
            // stay hidden. Any text other than "SQL:", "Local:" or empty hides both groups; for
            // example, "Web:" shows neither.
            switch (cboTipoCP.Text)
            {
                case "Local:":
                    value = true;
                    break;

                case "":
                    value = true;
                    break;

                default:
                    value = false;
                    break;
            }

            txtCaminhoCP.Visible = value;
            btnCaminhoCP.Visible = value;
            btnAbrirCP.Visible = value;
            dgvCP.Visible = value;


            // The first-line controls belong to folder mode because Sincronizar reads them only
            // when handling spreadsheet files.
            chkContasPagarPrimeiraLinha.Visible = value;
            cboContasPagarPrimeiraLinha.Visible = value;
            lblContasPagarPrimeiraLinha.Visible = value;

            lblHelpCP.Visible = value;
        }//Verificando contas a pagar
#endregion
    }
}
