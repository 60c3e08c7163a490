/*
 * Imports receivables and manages the screen that configures the import. The screen side shows or
 * hides controls for the chosen source and fills the command box, either with a SQL template or
 * with a column map read from INI settings. Sincronizar reads records from one of three sources: a
 * query on a partner database, an Excel sheet queried with the user's SELECT, or Excel and TXT
 * files parsed by clsGeral into RecPag entries. It posts each record through clsWS with a marker
 * appended to the history text. On the first failure it undoes every posting that carries that
 * marker. On success it moves the file to an Enviada subfolder and strips the marker.
 */
namespace velviza {
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.ServiceModel;
    using System.Windows.Forms;

    /// <summary>
    /// Holds no fields. Every method works only on the controls and values passed in, so an
    /// instance can be created freely, as Download does with new clsContasReceber().
    /// </summary>
    internal class clsContasReceber {
        /// <summary>
        /// Returns the template shown when the source is SQL. Each alias in it is the exact column
        /// name that Sincronizar looks up with row[...], asterisk and accents included. A user
        /// query must keep these aliases: a column whose alias differs is read as empty, because
        /// the lookup throws and that exception is swallowed. The first line starts with --, so it
        /// is a SQL comment and the statement itself begins at select.
        /// </summary>
        public string PadraoSQLCR() {
            // clsGeral.NewLine is called on a fresh clsGeral for every line, so the line breaks
            // follow whatever that method returns. The asterisks belong to the alias text itself
            // and must appear in query results exactly as written here.
            return "--Exemplo SQL, os campos que tem * são obrigatorios " + new clsGeral().NewLine() + 
                                          new clsGeral().NewLine() +
                                          "select '' as [*CNPJ / CPF], " + new clsGeral().NewLine() +
                                          " \t   '' as [*Data Vencimento], " + new clsGeral().NewLine() +
                                          " \t   '' as [*Numero], " + new clsGeral().NewLine() +
                                          " \t   '' as [*Valor], " + new clsGeral().NewLine() +
                                          " \t   '' as [Caixa/Banco Recebimento], " + new clsGeral().NewLine() +
                                          "\t   '' as [Código da Conta Contábil], " + new clsGeral().NewLine() +
                                          "\t   '' as [Código de Centro de Custo Contábil], " + new clsGeral().NewLine() +
                                          "\t   '' as [Data Emissão], " + new clsGeral().NewLine() +
                                          "\t   '' as [Data Recebimento], " + new clsGeral().NewLine() +
                                          "\t   '' as [Desconto], " + new clsGeral().NewLine() +
                                          "\t   '' as [Histórico], " + new clsGeral().NewLine() +
                                          "\t   '' as [Histórico Complemento], " + new clsGeral().NewLine() +
                                          "\t   '' as [Juros], " + new clsGeral().NewLine() +
                                          "\t   '' as [Multa], " + new clsGeral().NewLine() +
                                          "\t   '' as [Nome], " + new clsGeral().NewLine() +
                                          "\t   '' as [Nome Complemento], " + new clsGeral().NewLine() +
                                          "\t   '' as [Numero Complemento], " + new clsGeral().NewLine() +
                                          "\t   '' as [Serie/Parcela], " + new clsGeral().NewLine() +
                                          "\t   '' as [Valor Rateado]" + new clsGeral().NewLine() +
                                          "      ";
        }
        /// <summary>
        /// Fills the command box and the column grid for the chosen source. In SQL mode it only
        /// fills an empty box with the template. Otherwise it reads four settings per known column
        /// through cls.LerINI for the selected integration and adds every fully configured column
        /// to dgvCR. For XLS or XLSX types it also builds a SELECT over the sheet. An item must be
        /// selected in listBoxIntegradas, since SelectedValue.ToString() is called for every
        /// column. Rows are appended to whatever dgvCR already holds.
        /// </summary>
        public void Carregar(ref ComboBox cboTipoCR, ref TextBox txtCR, ref clsGeral cls, ref ListBox listBoxIntegradas, ref DataGridView dgvCR) {
            if (cboTipoCR.Text == "SQL:")
            {
                if (txtCR.Text == "")
                {
                    // Only an empty box is filled, so switching back to SQL mode keeps a command
                    // the user has edited.
                    txtCR.Text = PadraoSQLCR();
                }
            }
            else
            {
                // Clearing first means that, outside SQL mode, the column list is rebuilt from the
                // settings on every call and any hand edits in the box are discarded.
                txtCR.Text = "";
                // Splitting the section text on ';' gives two entries: the section name and an
                // empty string. The empty pass still calls LerINI for every column but adds
                // nothing, because the dbTipo test further down only matches the section name.
                string[] strA = "Contas a Receber;".Split(new char[] { ';' });
                foreach (string dbTipo in strA)
                {
                    // Nineteen column names, in the same spelling and order as the template's
                    // aliases. They are the keys looked up in the INI section.
                    string[] strB = "*CNPJ / CPF;*Data Vencimento;*Numero;*Valor;Caixa/Banco Recebimento;Código da Conta Contábil;Código de Centro de Custo Contábil;Data Emissão;Data Recebimento;Desconto;Histórico;Histórico Complemento;Juros;Multa;Nome;Nome Complemento;Numero Complemento;Serie/Parcela;Valor Rateado".Split(new char[] { ';' });
                    foreach (string coluna in strB)
                    {
                        string[] linha = new string[4];
                        int i = 0;
                        // linha receives the values for the keys campo, coluna, tamanho and tipo,
                        // in that order. linha[0] becomes the alias, linha[1] is handed to
                        // cls.EquivalenciaCampo for the select expression, and linha[3] is the
                        // type. Rows.Add fills the grid cells by position, so the grid columns
                        // follow the same order.
                        string[] strDados = "campo;coluna;tamanho;tipo".Split(new char[] { ';' });
                        foreach (string dados in strDados)
                        {
                            linha[i++] = cls.LerINI(dbTipo, coluna, dados, listBoxIntegradas.SelectedValue.ToString());
                        }
                        // A column is used only when all four settings are non-empty. One missing
                        // value leaves it out of both the grid and the SELECT.
                        if (linha[0] != "" && linha[1] != "" && linha[2] != "" && linha[3] != "")
                        {
                            if (dbTipo == "Contas a Receber")
                            {
                                dgvCR.Rows.Add(linha);
                                // The type is compared upper-cased, so xls, XLS and Xlsx all
                                // qualify. Example: campo '*Valor' with tipo 'xls' gives 'select
                                // <expr> as [*Valor]' on the first qualifying column, and each
                                // later one appends ', <expr> as [name]'. Here <expr> is whatever
                                // EquivalenciaCampo returns for linha[1].
                                if (linha[3].ToUpper() == "XLS" || linha[3].ToUpper() == "XLSX")
                                {
                                    if (txtCR.Text == "")
                                    {
                                        txtCR.Text = "select " + cls.EquivalenciaCampo(linha[1]) + " as [" + linha[0] + "]";
                                    }
                                    else
                                    {
                                        txtCR.Text = txtCR.Text + ", " + cls.EquivalenciaCampo(linha[1]) + " as [" + linha[0] + "]";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The FROM clause is added only when a column list was built, and [???$] is written
            // literally as the sheet reference. Nothing is appended in SQL mode, or when no column
            // qualified; in that case the box stays empty.
            if (txtCR.Text != "" && cboTipoCR.Text != "SQL:")
                txtCR.Text = txtCR.Text + " from [???$]";
        }
        /// <summary>
        /// Runs one receivables sync when a folder is set or SQL mode is chosen, and chkCR is
        /// checked. Records are posted one at a time. The first rejected record, or the first date
        /// earlier than dt_ini_sinc, ends the loop, and every posting tagged with that source's
        /// marker is then handed to the undo call. Text carries the caller's title; for the one
        /// title the code tests, the start notice and the final exception message are not logged.
        /// </summary>
        public void Sincronizar(string dt_ini_sinc, ref TextBox txtCaminhoCR, ref CheckBox chkCR, string Text, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref NotifyIcon notifyIcon1, ref CheckBox chkContasReceberPrimeiraLinha, ref ComboBox cboContasReceberPrimeiraLinha, ref ListBox listBoxIntegradas, string usuario, string senha, ref clsWS ws, ref Label lblStatus, ref GroupBox groupBoxContador, string txtCR_Text, string cboTipoCR_Text, string servidor, string usuarioBD, string senhaBD, string BD, int tWS, ref ProgressBar pgStatus) {
            // With neither a folder nor SQL mode, or with chkCR unchecked, the method returns
            // without logging anything.
            if (txtCaminhoCR.Text != "" || cboTipoCR_Text == "SQL:")
            {
                if (chkCR.Checked == true)
                {
                    if (Text != "velviza Escritório")
                    {
                        cls.Log_Registra("Contas a Receber - aguarde, em processamento...", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    // erro1 is the ref error text shared by every web-service call below. Each
                    // call can overwrite it, so a message logged after a call describes that call,
                    // not an earlier one.
                    string erro1 = "";
                    try
                    {
                        // SQL mode never reads the folder. The file branch uses txtCR_Text only as
                        // the SELECT run against each Excel file.
                        if (cboTipoCR_Text == "SQL:")
                        {
                            if (txtCR_Text != "")
                            {
                                string erro_sql = "";
                                DataTable tabela_sql = new DataTable();
                                int total = 0;
                                cls.Log_Registra("\t\tLendo Banco de Dados Parceiro...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                // SQL_SelectDT runs the user's command with the database settings
                                // from the form. It reports the row count through total and any
                                // failure through erro_sql. A non-empty erro_sql returns before
                                // anything is posted, so there is nothing to undo.
                                tabela_sql = new clsConexao().SQL_SelectDT(servidor, usuarioBD, senhaBD, BD, txtCR_Text, ref total, ref erro_sql);
                                if (erro_sql != "")
                                {
                                    cls.Log_Registra("***\tErro ao Ler Banco de Dados Parceiro - Erro: " + erro_sql, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    return;
                                }
                                cls.Log_Registra("\t\tEncontrados " + total + " Registros...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                bool erroEnviaWS = false;
                                int i = 0;
                                bool erroBancoDados = false;
                                // Fixed marker suffix for this branch. In the file branch the
                                // marker contains the file path, but here every SQL run tags its
                                // postings with the same text. The cleanup script below therefore
                                // strips it from every remote row that still contains it, not only
                                // rows from this run.
                                string descricao2 = "SELECT_BD_CR_PARCEIRO";
                                // When SQL_SelectDT returns null without an error, nothing is
                                // posted and nothing further is logged in this branch.
                                if (tabela_sql != null)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Tables.Add(tabela_sql);
                                    int i2 = 0;
                                    // i holds the total row count and is the denominator in every
                                    // log line; i2 counts the rows already accepted. Positions are
                                    // logged as i2 + 2: the first row appears as 2/total and the
                                    // fifth as 6/total.
                                    i = tabela_sql.Rows.Count;
                                    foreach (DataRow row in tabela_sql.Rows)
                                    {
                                        // Maximum is reset on every pass. Value lags one row
                                        // behind, because i2 is increased only after a row is
                                        // accepted.
                                        pgStatus.Maximum = tabela_sql.Rows.Count;
                                        pgStatus.Value = i2;
                                        lblStatus.Text = i2.ToString() + "/" + tabela_sql.Rows.Count.ToString();
                                        // The loop runs on the UI thread, so Application.DoEvents
                                        // lets the progress bar and label repaint between the
                                        // blocking web-service calls.
                                        Application.DoEvents();
                                        // Every field starts as an empty string. A column missing
                                        // from the query makes row[...] throw, the empty catch
                                        // swallows that, and the field is posted empty. Example: a
                                        // query without a [Juros] alias sends Juros as "".
                                        bool baseSolicitaSenha = false;
                                        string CNPJ_CPF = "";
                                        string Nome = "";
                                        string Numero = "";
                                        string Serie_Parcela = "";
                                        string DataEmissao = "";
                                        string DataVencimento = "";
                                        string DataPagamento = "";
                                        string Valor = "";
                                        string Historico = "";
                                        string Desconto = "";
                                        string Juros = "";
                                        string Multa = "";
                                        string Centro_de_Custo = "";
                                        string Banco_Caixa = "";
                                        string Conta_Contabil = "";
                                        string Valor_Rateado = "";
                                        // Only the CNPJ/CPF is cleaned with cls.SemFormatacao at
                                        // read time. Nome and Historico are cleaned only inside
                                        // the posting call, so the log lines show their raw text.
                                        try { CNPJ_CPF = cls.SemFormatacao(row["*CNPJ / CPF"].ToString()); } catch (System.Exception) { };
                                        try { Nome = row["Nome"].ToString(); } catch (System.Exception) { };
                                        // The complement is joined with a space only when its
                                        // column exists. With Nome 'ABC' and no complement column
                                        // the result stays 'ABC'. An empty complement column gives
                                        // 'ABC ', and a missing Nome with complement 'X' gives '
                                        // X'. Numero and Historico are built the same way.
                                        try { Nome = Nome + " " + row["Nome Complemento"].ToString(); } catch (System.Exception) { };
                                        try { Numero = row["*Numero"].ToString(); } catch (System.Exception) { };
                                        try { Numero = Numero + " " + row["Numero Complemento"].ToString(); } catch (System.Exception) { };
                                        try { Serie_Parcela = row["Serie/Parcela"].ToString(); } catch (System.Exception) { };
                                        try { DataEmissao = row["Data Emissão"].ToString(); } catch (System.Exception) { };
                                        // Emission-date check. A value that Convert.ToDateTime
                                        // parses with the current culture is compared with
                                        // dt_ini_sinc, which is parsed the same way, and is passed
                                        // on unchanged. An earlier date logs the row, sets the
                                        // error flag and leaves the loop, which leads to the undo
                                        // further down.
                                        try {
                                            if (DataEmissao != null)
                                                if (Convert.ToDateTime(DataEmissao) < Convert.ToDateTime(dt_ini_sinc))
                                                {
                                                    cls.Log_Registra("\tErro " + (i2 + 2).ToString() + "/" + i.ToString() + " Data Emissão: " + DataEmissao + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroBancoDados = true;
                                                    break;
                                                }
                                        } catch (System.Exception erro33) {
                                            //Convertendo data Excel
                                            try {
                                                 // Fallback for spreadsheet serial numbers. A value
                                                 // such as 45000 fails ToDateTime, so it is read as a
                                                 // double and turned into a date by
                                                 // DateTime.FromOADate. It is then compared with
                                                 // dt_ini_sinc and rewritten as dd/MM/yyyy for
                                                 // posting.
                                                 DateTime dt_Src2 = DateTime.FromOADate(Convert.ToDouble(DataEmissao));
                                                if (Convert.ToDateTime(dt_Src2) < Convert.ToDateTime(dt_ini_sinc))
                                                {
                                                    cls.Log_Registra("\tErro " + (i2 + 2).ToString() + "/" + i.ToString() + " Data Emissão: " + dt_Src2 + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroBancoDados = true;
                                                    break;
                                                }
                                                DataEmissao = dt_Src2.ToString("dd/MM/yyyy");
                                             } catch (System.Exception) {
                                                if (DataEmissao.Length > 0)
                                                {
                                                    cls.Log_Registra("\tErro " + (i2 + 2).ToString() + "/" + i.ToString() + " Data Emissão: " + DataEmissao + "  | [128kx] " + erro33.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroBancoDados = true;
                                                    break;
                                                }
                                            }
                                        } ;
                                        try { DataVencimento = row["*Data Vencimento"].ToString(); } catch (System.Exception) { };
                                        try {
                                            // The due date goes through the same two parses, but
                                            // the final catch has no length test. An empty or
                                            // missing due date fails both parses and always stops
                                            // the loop with an error.
                                            if (Convert.ToDateTime(DataVencimento) < Convert.ToDateTime(dt_ini_sinc))
                                            {
                                                cls.Log_Registra("\tErro " + (i2 + 2).ToString() + "/" + i.ToString() + " Data Vencimento: " + DataVencimento + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                erroBancoDados = true;
                                                break;
                                            }
                                        } catch (System.Exception erro33) {
                                            //Convertendo data Excel
                                            try {
                                                DateTime dt_Src2 = DateTime.FromOADate(Convert.ToDouble(DataVencimento));
                                                if (Convert.ToDateTime(dt_Src2) < Convert.ToDateTime(dt_ini_sinc))
                                                {
                                                    cls.Log_Registra("\tErro " + (i2 + 2).ToString() + "/" + i.ToString() + " Data Vencimento: " + dt_Src2 + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroBancoDados = true;
                                                    break;
                                                } 
                                                DataVencimento = dt_Src2.ToString("dd/MM/yyyy");
                                            } catch (System.Exception) {
                                                cls.Log_Registra("\tErro " + (i2 + 2).ToString() + "/" + i.ToString() + " Data Vencimento: " + DataVencimento + "  | [927kx] "+erro33.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                erroBancoDados = true;
                                                break;
                                            }
                                        };
                                        try { DataPagamento = row["Data Recebimento"].ToString(); } catch (System.Exception) { };
                                        try {
                                            // The receipt date follows the emission-date rules. An
                                            // empty value fails both parses and is accepted, so
                                            // the row is posted with an empty receipt date.
                                            if (Convert.ToDateTime(DataPagamento) < Convert.ToDateTime(dt_ini_sinc))
                                            {
                                                cls.Log_Registra("\tErro " + (i2 + 2).ToString() + "/" + i.ToString() + " Data Recebimento: " + DataPagamento + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                erroBancoDados = true;
                                                break;
                                            }
                                        } catch (System.Exception erro23) {
                                            //Convertendo data Excel
                                            try {
                                                DateTime dt_Src2 = DateTime.FromOADate(Convert.ToDouble(DataPagamento));
                                                if (Convert.ToDateTime(dt_Src2) < Convert.ToDateTime(dt_ini_sinc))
                                                {
                                                    cls.Log_Registra("\tErro " + (i2 + 2).ToString() + "/" + i.ToString() + " Data Recebimento: " + dt_Src2 + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroBancoDados = true;
                                                    break;
                                                } 
                                                DataPagamento = dt_Src2.ToString("dd/MM/yyyy");
                                            } catch (System.Exception) {
                                                if (DataPagamento.Length > 0)
                                                {
                                                    cls.Log_Registra("\tErro " + (i2 + 2).ToString() + "/" + i.ToString() + " Data Recebimento: " + DataPagamento + "  | [925kx] " + erro23.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroBancoDados = true;
                                                    break;
                                                }
                                            }
                                        };
                                        // The amount is passed on as the raw text read from the
                                        // row; nothing here parses or reformats it.
                                        try { Valor = row["*Valor"].ToString(); } catch (System.Exception) { };
                                        try { Historico = row["Histórico"].ToString(); } catch (System.Exception) { };
                                        try { Historico = Historico + " " + row["Histórico Complemento"].ToString(); } catch (System.Exception) { };
                                        try { Desconto = row["Desconto"].ToString(); } catch (System.Exception) { };
                                        try { Juros = row["Juros"].ToString(); } catch (System.Exception) { };
                                        try { Multa = row["Multa"].ToString(); } catch (System.Exception) { };
                                        try { Centro_de_Custo = row["Código de Centro de Custo Contábil"].ToString(); } catch (System.Exception) { };
                                        try { Banco_Caixa = row["Caixa/Banco Recebimento"].ToString(); } catch (System.Exception) { };
                                        try { Conta_Contabil = row["Código da Conta Contábil"].ToString(); } catch (System.Exception) { };
                                        try { Valor_Rateado = row["Valor Rateado"].ToString(); } catch (System.Exception) { };

                                        // Checked before every record. When the WCF communication
                                        // state that ws reports for tWS is anything other than
                                        // Opened, it is logged and handed to cls.wsRestart before
                                        // the posting call.
                                        if (ws.State(tWS) != CommunicationState.Opened)
                                        {
                                            cls.Log_Registra("\t\t |  VERIFICANDO WebService... " + ws.State(tWS).ToString(), ref rtLog, ref maksCNPJ, ref lblStatus);
                                            cls.wsRestart(ref ws, tWS);
                                        }
                                        // A cost centre without an account is sent through the
                                        // apportionment call, with the account set to the literal
                                        // text 'null'. The full value becomes the apportioned
                                        // amount when none was given. Example: Centro '12', Conta
                                        // '', Valor '100.00', Rateado '' becomes Conta 'null',
                                        // Rateado '100.00', which takes the RecPag_Ex branch.
                                        if (Centro_de_Custo != "" && Conta_Contabil == "")
                                        {
                                            Conta_Contabil = "null";
                                            if (Valor_Rateado == "") { Valor_Rateado = Valor; };
                                        }

                                        // Chooses the call. An account together with an
                                        // apportioned value goes to RecPag_Ex, which also receives
                                        // the cost centre; an account alone goes to RecPag_Ex1;
                                        // neither goes to RecPag. erroEnviaWS records that at
                                        // least one RecPag_Ex call was made, and that is what
                                        // triggers the apportionment review after the loop.
                                        if (Conta_Contabil != "" && Valor_Rateado != "")
                                        {
                                            erroEnviaWS = true;
                                            // The history sent is SemFormatacao(Historico)
                                            // followed by the fixed marker prefix and descricao2.
                                            // The undo call and the cleanup script below receive
                                            // that same prefix and suffix, so this appended text
                                            // is what links each posting to them. Every posting
                                            // call passes true, false as its two flag arguments.
                                            baseSolicitaSenha = ws.RecPag_Ex(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, true, false, CNPJ_CPF, cls.SemFormatacao(Nome), Numero, Serie_Parcela, DataEmissao, DataVencimento, DataPagamento, Valor, cls.SemFormatacao(Historico) + ";velviza;" + descricao2, Desconto, Juros, Multa, Banco_Caixa, ref erro1, Centro_de_Custo, Conta_Contabil, Valor_Rateado, tWS);
                                        }
                                        else if (Conta_Contabil != "")
                                        {
                                            // The argument order differs between the calls.
                                            // RecPag_Ex takes cost centre, account and apportioned
                                            // value before tWS, while RecPag_Ex1 takes only the
                                            // account, after tWS.
                                            baseSolicitaSenha = ws.RecPag_Ex1(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, true, false, CNPJ_CPF, cls.SemFormatacao(Nome), Numero, Serie_Parcela, DataEmissao, DataVencimento, DataPagamento, Valor, cls.SemFormatacao(Historico) + ";velviza;" + descricao2, Desconto, Juros, Multa, Banco_Caixa, ref erro1, tWS, Conta_Contabil);
                                        }
                                        else
                                        {
                                            // RecPag receives neither account nor cost centre. A
                                            // cost centre on its own never reaches this call,
                                            // because the rule above has already given it the
                                            // account 'null'.
                                            baseSolicitaSenha = ws.RecPag(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, true, false, CNPJ_CPF, cls.SemFormatacao(Nome), Numero, Serie_Parcela, DataEmissao, DataVencimento, DataPagamento, Valor, cls.SemFormatacao(Historico) + ";velviza;" + descricao2, Desconto, Juros, Multa, Banco_Caixa, ref erro1, tWS);
                                        }
                                        // The boolean result decides the row's outcome. True logs
                                        // an OK line with the posted values. False logs the row
                                        // with erro1, sets the error flag and breaks, so rows
                                        // after the first rejected one are never sent.
                                        if (baseSolicitaSenha)
                                        {
                                            cls.Log_Registra("\t\t" + (i2 + 2).ToString() + "/" + i.ToString() + " |  OK  | " + CNPJ_CPF + " | " + Nome + " | " + Numero + " | " + Serie_Parcela + " | " + DataEmissao + " | " + DataVencimento + " | " + DataPagamento + " | " + Valor + " | " + Historico + " | " + Conta_Contabil + " | " + Centro_de_Custo + " | " + Valor_Rateado, ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                        else
                                        {
                                            erroBancoDados = true;
                                            cls.Log_Registra("\t\t" + (i2 + 2).ToString() + "/" + i.ToString() + " | ERRO | " + CNPJ_CPF + " | " + Nome + " | " + Numero + " | " + Serie_Parcela + " | " + DataEmissao + " | " + DataVencimento + " | " + DataPagamento + " | " + Valor + " | " + Historico + " | " + Conta_Contabil + " | " + Centro_de_Custo + " | " + Valor_Rateado + " | ERRO: " + erro1, ref rtLog, ref maksCNPJ, ref lblStatus);
                                            break;
                                        }
                                        i2++;
                                    }
                                    // The apportionment review runs only when every row was
                                    // accepted and at least one went through RecPag_Ex. If
                                    // RecPag_RevisaLancRateios returns false, the error flag is
                                    // raised and the undo below runs even though every row was
                                    // accepted.
                                    if (erroBancoDados == false)
                                    {
                                        if (erroEnviaWS == true)
                                        {
                                            cls.Log_Registra("\tVerificando Lançamentos Rateio...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            if (!ws.RecPag_RevisaLancRateios(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, ref erro1, tWS))
                                            {
                                                cls.Log_Registra("\t" + erro1 + "...", ref rtLog, ref maksCNPJ, ref lblStatus); erroBancoDados = true;
                                            }
                                        }
                                    }
                                    if (erroBancoDados == false)
                                    {
                                        cls.Log_Registra("\tComunincando com WS e gravando dados...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        cls.Log_Registra("\tRetirando dados controle: ;velviza;" + descricao2, ref rtLog, ref maksCNPJ, ref lblStatus);
                                        erro1 = "";
                                        // Strips the marker from the observation and description
                                        // columns of the three remote tables. It removes two
                                        // forms: the marker as appended, and "velviza" followed by
                                        // the tag after SemFormatacao. Once this has run, undo can
                                        // no longer find these entries by marker.
                                        ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_integracao", "declare @RENTELIO varchar(1000) set @RENTELIO = ';velviza;" + descricao2 + "' update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' set @RENTELIO = 'velviza" + cls.SemFormatacao(descricao2) + "' update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' ", ref erro1, tWS);
                                        // erro1 is cleared just before the script is sent, so a
                                        // non-empty value here comes from Mobile_SQL itself. On
                                        // failure the identical script is sent once more and its
                                        // result is not checked. Either way the run ends with the
                                        // success message.
                                        if (erro1 == "")
                                        {
                                            cls.Log_Registra("\tConcluido retirada dados controle", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                        else
                                        {
                                            ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_integracao", "declare @RENTELIO varchar(1000) set @RENTELIO = ';velviza;" + descricao2 + "' update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' set @RENTELIO = 'velviza" + cls.SemFormatacao(descricao2) + "' update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' ", ref erro1, tWS);
                                        }
                                    }
                                    // Undo path for any failure in this branch: the marker is
                                    // handed to RecPag_DesfazLancamentos with false, true, the
                                    // reverse of the flags used by the posting calls. When the
                                    // undo also fails, the log line includes the full marker text.
                                    if (erroBancoDados == true)
                                    {
                                        cls.Log_Registra("\tDesfazendo os lançamentos realizados!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        if (ws.RecPag_DesfazLancamentos(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, ";velviza;" + descricao2, ref erro1, tWS))
                                        {
                                            cls.Log_Registra("\tLançamentos foram desfeitos com sucesso - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                        else
                                        {
                                            cls.Log_Registra("***\t| ERRO | " + descricao2 + " | " + erro1 + " | Lançamentos não foram desfeitos, entre em contato com suporte passando isso: ;velviza;" + descricao2 + "!", ref rtLog, ref maksCNPJ, ref lblStatus);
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
                                cls.Log_Registra("\tProcesso abortado, primeiro precisa configurar comando Select para Contas a Receber!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                return;
                            }
                        }
                        else
                        {
                            // arquivo mirrors the file being handled, so the outer catch can name
                            // that file and undo its marker.
                            string arquivo = "";
                            // Directory.GetFiles searches only the top folder, so files already
                            // moved into the Enviada subfolder are not read again. EndsWith is
                            // case-sensitive here: a.xls and A.XLS match, a.Xls does not, and
                            // every other extension is ignored. An exception while handling one
                            // file ends the whole method once that file's marker has been undone.
                            foreach (string arquivoLido in Directory.GetFiles(txtCaminhoCR.Text, "*.*").Where(s => s.EndsWith(".txt") || s.EndsWith(".xls") || s.EndsWith(".xlsx") || s.EndsWith(".TXT") || s.EndsWith(".XLS") || s.EndsWith(".XLSX")))
                            {
                                arquivo = arquivoLido;
                                bool forcaSelectManual = false;
                                try
                                {
                                    bool excel = false;
                                    // Excel is decided by extension alone, compared upper-cased.
                                    // Every other matched file, meaning .txt or .TXT, is read as
                                    // text.
                                    if (Path.GetExtension(arquivoLido).ToUpper() == ".XLS" || Path.GetExtension(arquivoLido).ToUpper() == ".XLSX")
                                    {
                                        excel = true;
                                    }
                                    // The name relative to the folder is padded with 80 spaces
                                    // before Substring(0, 63). A short name therefore never makes
                                    // Substring throw, and a long one is cut to 63 characters for
                                    // the tray icon text.
                                    notifyIcon1.Text = ("velviza | Sinc... " + arquivoLido.Replace(txtCaminhoCR.Text, "") + "                                                                                ").Substring(0, 63);
                                    // notas starts with one slot and registros at 1. Both go by
                                    // reference to LerXLSEX or LerTXTEX, and the posting loop
                                    // further down reads registros entries from notas. erroEnembed
                                    // is the failure flag for this file; the reader's result and
                                    // both posting loops set it.
                                    clsGeral.RecPag[] notas = new clsGeral.RecPag[1];
                                    bool erroEnembed = false;
                                    int registros = 1;
                                    // erro1 is reset for each file, so a SELECT failure on one
                                    // file does not divert the next one.
                                    erro1 = "";
                                    DataTable tabela_excel_ex = new DataTable();


                                    if (excel == true)
                                    {

                                        // When the first-line option is checked with any value
                                        // other than '01', the user's SELECT is skipped. The sheet
                                        // is then read by LerXLSEX, which receives that value and
                                        // the checkbox state.
                                        if (chkContasReceberPrimeiraLinha.Checked == true && cboContasReceberPrimeiraLinha.Text != "01")
                                        {
                                            cls.Log_Registra("Desconsiderando " + cboContasReceberPrimeiraLinha.Text + " Linhas da Planilha, e realizando leitura manual.", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            forcaSelectManual = true;
                                        }
                                        if (txtCR_Text != "" && forcaSelectManual == false)
                                        {
                                            // Excel_Select_DTEX runs txtCR_Text against the file
                                            // itself. A failure only logs a warning. erro1 stays
                                            // non-empty, which sends the file to LerXLSEX next and
                                            // keeps the DataTable branch below from running.
                                            tabela_excel_ex = cls.Excel_Select_DTEX(arquivoLido, txtCR_Text, ref erro1, ref pgStatus);
                                            if (erro1 != "")
                                            {
                                                cls.Log_Registra("\tErro ao ler Planilha Excel... Erro: " + erro1, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                cls.Log_Registra("Continuando Leitura Excel forma anterior... (Recomendamos salvar arquivo com extensão xlsx)", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                        }
                                        // The row reader is used in three cases: the SELECT
                                        // failed, the first-line option forced manual reading, or
                                        // no SELECT is configured. Its return value becomes
                                        // erroEnembed, and true skips posting for this file.
                                        if (erro1 != "" || forcaSelectManual == true || txtCR_Text == "")
                                        {
                                            cls.Log_Registra("\t\tLendo dados Planilha Excel...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            erroEnembed = cls.LerXLSEX(dt_ini_sinc, arquivoLido, ref notas, ref registros, "Contas a Receber", chkContasReceberPrimeiraLinha.Checked, ref listBoxIntegradas, ref cls, ref rtLog, ref maksCNPJ, ref lblStatus, cboContasReceberPrimeiraLinha.Text, ref pgStatus);
                                        }
                                    }
                                    else
                                    {
                                        cls.Log_Registra("\t\tLendo dados Arquivo TXT...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        // TXT files always go through LerTXTEX, with no SELECT and
                                        // no first-line option.
                                        erroEnembed = cls.LerTXTEX(dt_ini_sinc, arquivoLido, ref notas, ref registros, "Contas a Receber", ref listBoxIntegradas, ref cls, ref rtLog, ref maksCNPJ, ref lblStatus, ref pgStatus);
                                    }
                                    bool erroEnviaWS = false;
                                    // The DataTable branch runs only when the SELECT returned a
                                    // table without error. It posts rows as the database branch
                                    // does, with the file path as marker suffix. It returns after
                                    // an undo and after a successful move, so later files in the
                                    // folder are left for another run.
                                    if (excel && erro1 == "" && tabela_excel_ex != null && forcaSelectManual == false && txtCR_Text != "")
                                    {
                                        DataSet ds = new DataSet();
                                        ds.Tables.Add(tabela_excel_ex);
                                        int i = 0;
                                        // registros is replaced by the table's row count and is
                                        // the denominator in this branch's log lines; i counts
                                        // accepted rows.
                                        registros = tabela_excel_ex.Rows.Count;
                                        foreach (DataRow row in tabela_excel_ex.Rows)
                                        {
                                            pgStatus.Maximum = tabela_excel_ex.Rows.Count;
                                            pgStatus.Value = i;
                                            lblStatus.Text = i.ToString() + "/" + tabela_excel_ex.Rows.Count.ToString();
                                            Application.DoEvents();
                                            bool baseSolicitaSenha = false;
                                            string CNPJ_CPF = "";
                                            string Nome = "";
                                            string Numero = "";
                                            string Serie_Parcela = "";
                                            string DataEmissao = "";
                                            string DataVencimento = "";
                                            string DataPagamento = "";
                                            string Valor = "";
                                            string Historico = "";
                                            string Desconto = "";
                                            string Juros = "";
                                            string Multa = "";
                                            string Centro_de_Custo = "";
                                            string Banco_Caixa = "";
                                            string Conta_Contabil = "";
                                            string Valor_Rateado = "";
                                            try { CNPJ_CPF = cls.SemFormatacao(row["*CNPJ / CPF"].ToString()); } catch (System.Exception) { };
                                            try { Nome = row["Nome"].ToString(); } catch (System.Exception) { };
                                            try { Nome = Nome + " " + row["Nome Complemento"].ToString(); } catch (System.Exception) { };
                                            try { Numero = row["*Numero"].ToString(); } catch (System.Exception) { };
                                            try { Numero = Numero + " " + row["Numero Complemento"].ToString(); } catch (System.Exception) { };
                                            try { Serie_Parcela = row["Serie/Parcela"].ToString(); } catch (System.Exception) { };
                                            try { DataEmissao = row["Data Emissão"].ToString(); } catch (System.Exception) { };
                                            try
                                            {
                                                if (DataEmissao != null)
                                                    if (Convert.ToDateTime(DataEmissao) < Convert.ToDateTime(dt_ini_sinc))
                                                    {
                                                        cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Emissão: " + DataEmissao + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                        erroEnembed = true;
                                                        break;
                                                    }
                                                // Unlike the database branch, a text date that
                                                // parses here is also rewritten as dd/MM/yyyy, so
                                                // every date that parses leaves this branch in that
                                                // format.
                                                DataEmissao = Convert.ToDateTime(DataEmissao).ToString("dd/MM/yyyy");
                                            }
                                            catch (System.Exception erro30)
                                            {
                                                try
                                                {
                                                    DateTime dt_Src2 = DateTime.FromOADate(Convert.ToDouble(DataEmissao));
                                                    if (Convert.ToDateTime(dt_Src2) < Convert.ToDateTime(dt_ini_sinc))
                                                    {
                                                        cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Emissão: " + dt_Src2 + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                        erroEnembed = true;
                                                        break;
                                                    }
                                                    DataEmissao = dt_Src2.ToString("dd/MM/yyyy");
                                                }
                                                catch (System.Exception)
                                                {
                                                    if (DataEmissao.Length > 0)
                                                    {
                                                        cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Emissão: " + DataEmissao + "  | [328kx] " + erro30.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                        erroEnembed = true;
                                                        break;
                                                    }
                                                }
                                            };
                                            try { DataVencimento = row["*Data Vencimento"].ToString(); } catch (System.Exception) { };
                                            try
                                            {
                                                // As in the database branch, an empty or unparseable
                                                // due date always ends the loop, here through the
                                                // catch with its own code.
                                                if (Convert.ToDateTime(DataVencimento) < Convert.ToDateTime(dt_ini_sinc))
                                                {
                                                    cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Vencimento: " + DataVencimento + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroEnembed = true;
                                                    break;
                                                }
                                                DataVencimento = Convert.ToDateTime(DataVencimento).ToString("dd/MM/yyyy");
                                            }
                                            catch (System.Exception erro32)
                                            {
                                                try
                                                {
                                                    DateTime dt_Src2 = DateTime.FromOADate(Convert.ToDouble(DataVencimento));
                                                    if (Convert.ToDateTime(dt_Src2) < Convert.ToDateTime(dt_ini_sinc))
                                                    {
                                                        cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Vencimento: " + dt_Src2 + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                        erroEnembed = true;
                                                        break;
                                                    }
                                                    DataVencimento = dt_Src2.ToString("dd/MM/yyyy");
                                                }
                                                catch (System.Exception)
                                                {
                                                    cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Vencimento: " + DataVencimento + "  | [228kx] " + erro32.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroEnembed = true;
                                                    break;
                                                }
                                            };
                                            try { DataPagamento = row["Data Recebimento"].ToString(); } catch (System.Exception) { };
                                            try
                                            {
                                                // Receipt dates keep the lenient rule: the final
                                                // catch logs only when text remains, so an empty
                                                // value is posted empty.
                                                if (Convert.ToDateTime(DataPagamento) < Convert.ToDateTime(dt_ini_sinc))
                                                {
                                                    cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Recebimento: " + DataPagamento + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroEnembed = true;
                                                    break;
                                                }
                                                DataPagamento = Convert.ToDateTime(DataPagamento).ToString("dd/MM/yyyy");
                                            }
                                            catch (System.Exception erro31)
                                            {
                                                try
                                                {
                                                    DateTime dt_Src2 = DateTime.FromOADate(Convert.ToDouble(DataPagamento));
                                                    if (Convert.ToDateTime(dt_Src2) < Convert.ToDateTime(dt_ini_sinc))
                                                    {
                                                        cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Recebimento: " + dt_Src2 + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                        erroEnembed = true;
                                                        break;
                                                    }
                                                    DataPagamento = dt_Src2.ToString("dd/MM/yyyy");
                                                }
                                                catch (System.Exception)
                                                {
                                                    if (DataPagamento.Length > 0)
                                                    {
                                                        cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Recebimento: " + DataPagamento + "  | [298kx] " + erro31.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                        erroEnembed = true;
                                                        break;
                                                    }
                                                }
                                            };
                                            try { Valor = row["*Valor"].ToString(); } catch (System.Exception) { };
                                            try { Historico = row["Histórico"].ToString(); } catch (System.Exception) { };
                                            try { Historico = Historico + " " + row["Histórico Complemento"].ToString(); } catch (System.Exception) { };
                                            try { Desconto = row["Desconto"].ToString(); } catch (System.Exception) { };
                                            try { Juros = row["Juros"].ToString(); } catch (System.Exception) { };
                                            try { Multa = row["Multa"].ToString(); } catch (System.Exception) { };
                                            try { Centro_de_Custo = row["Código de Centro de Custo Contábil"].ToString(); } catch (System.Exception) { };
                                            try { Banco_Caixa = row["Caixa/Banco Recebimento"].ToString(); } catch (System.Exception) { };
                                            try { Conta_Contabil = row["Código da Conta Contábil"].ToString(); } catch (System.Exception) { };
                                            try { Valor_Rateado = row["Valor Rateado"].ToString(); } catch (System.Exception) { };

                                            if (ws.State(tWS) != CommunicationState.Opened)
                                            {
                                                cls.Log_Registra("\t\t |  VERIFICANDO WebService... " + ws.State(tWS).ToString(), ref rtLog, ref maksCNPJ, ref lblStatus);
                                                cls.wsRestart(ref ws, tWS);
                                            }
                                            // Same account and cost-centre rules as the database
                                            // branch. erroEnviaWS here is declared once per file,
                                            // so the review below follows any RecPag_Ex call made
                                            // for this file.
                                            if (Centro_de_Custo != "" && Conta_Contabil == "")
                                            {
                                                Conta_Contabil = "null";
                                                if (Valor_Rateado == "") { Valor_Rateado = Valor; };
                                            }

                                            if (Conta_Contabil != "" && Valor_Rateado != "")
                                            {
                                                erroEnviaWS = true;
                                                // The marker suffix is the full path arquivoLido, so
                                                // each file's postings carry a distinct marker: the
                                                // fixed prefix followed by the folder path and file
                                                // name.
                                                baseSolicitaSenha = ws.RecPag_Ex(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, true, false, CNPJ_CPF, cls.SemFormatacao(Nome), Numero, Serie_Parcela, DataEmissao, DataVencimento, DataPagamento, Valor, cls.SemFormatacao(Historico) + ";velviza;" + arquivoLido, Desconto, Juros, Multa, Banco_Caixa, ref erro1, Centro_de_Custo, Conta_Contabil, Valor_Rateado, tWS);
                                            }
                                            else if (Conta_Contabil != "")
                                            {
                                                baseSolicitaSenha = ws.RecPag_Ex1(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, true, false, CNPJ_CPF, cls.SemFormatacao(Nome), Numero, Serie_Parcela, DataEmissao, DataVencimento, DataPagamento, Valor, cls.SemFormatacao(Historico) + ";velviza;" + arquivoLido, Desconto, Juros, Multa, Banco_Caixa, ref erro1, tWS, Conta_Contabil);
                                            }
                                            else
                                            {
                                                baseSolicitaSenha = ws.RecPag(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, true, false, CNPJ_CPF, cls.SemFormatacao(Nome), Numero, Serie_Parcela, DataEmissao, DataVencimento, DataPagamento, Valor, cls.SemFormatacao(Historico) + ";velviza;" + arquivoLido, Desconto, Juros, Multa, Banco_Caixa, ref erro1, tWS);
                                            }
                                            if (baseSolicitaSenha)
                                            {
                                                cls.Log_Registra("\t\t" + (i + 2).ToString() + "/" + registros.ToString() + " |  OK  | " + CNPJ_CPF + " | " + Nome + " | " + Numero + " | " + Serie_Parcela + " | " + DataEmissao + " | " + DataVencimento + " | " + DataPagamento + " | " + Valor + " | " + Historico + " | " + Conta_Contabil + " | " + Centro_de_Custo + " | " + Valor_Rateado, ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            else
                                            {
                                                erroEnembed = true;
                                                cls.Log_Registra("\t\t" + (i + 2).ToString() + "/" + registros.ToString() + " | ERRO | " + CNPJ_CPF + " | " + Nome + " | " + Numero + " | " + Serie_Parcela + " | " + DataEmissao + " | " + DataVencimento + " | " + DataPagamento + " | " + Valor + " | " + Historico + " | " + Conta_Contabil + " | " + Centro_de_Custo + " | " + Valor_Rateado + " | ERRO: " + erro1, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                break;
                                            }
                                            i++;
                                        }
                                        if (erroEnembed == false)
                                        {
                                            if (erroEnviaWS == true)
                                            {
                                                cls.Log_Registra("\tVerificando Lançamentos Rateio...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                // A failed apportionment review sets the file's
                                                // error flag, so the undo below runs even after
                                                // every row was accepted.
                                                if (!ws.RecPag_RevisaLancRateios(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, ref erro1, tWS))
                                                {
                                                    cls.Log_Registra("\t" + erro1 + "...", ref rtLog, ref maksCNPJ, ref lblStatus); erroEnembed = true;
                                                }
                                            }
                                        }
                                        // Undo for any failure in this branch, followed by a
                                        // return that also ends the folder loop.
                                        if (erroEnembed == true)
                                        {
                                            cls.Log_Registra("\tDesfazendo os lançamentos realizados!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            if (ws.RecPag_DesfazLancamentos(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, ";velviza;" + arquivoLido, ref erro1, tWS))
                                            {
                                                cls.Log_Registra("\tLançamentos foram desfeitos com sucesso - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            else
                                            {
                                                cls.Log_Registra("***\t| ERRO | " + arquivoLido + " | " + erro1 + " | Lançamentos não foram desfeitos, entre em contato com suporte passando isso: ;velviza;" + arquivoLido + "!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            return;
                                        }
                                        try
                                        {
                                            // The destination is the base folder's "Enviada"
                                            // subfolder, for example
                                            // base\a.xls → base\Enviada\a.xls. That subfolder must
                                            // already exist, and no file of the same name may be
                                            // there, or File.Move throws.
                                            File.Move(arquivoLido, Path.Combine(txtCaminhoCR.Text, "Enviada", Path.GetFileName(arquivoLido)));
                                            cls.Log_Registra("\tComunincando com WS e gravando dados...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            cls.Log_Registra("\tRetirando dados controle: ;velviza;" + arquivoLido, ref rtLog, ref maksCNPJ, ref lblStatus);
                                            erro1 = "";
                                            // The path is embedded in a SQL string literal, so
                                            // single quotes are doubled first: a path containing
                                            // O'B is sent as O''B. The SemFormatacao form used for
                                            // the second marker gets the same doubling.
                                            ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_integracao", "declare @RENTELIO varchar(1000) set @RENTELIO = ';velviza;" + arquivoLido.Replace("'", "''") + "' update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' set @RENTELIO = 'velviza" + cls.SemFormatacao(arquivoLido).Replace("'", "''") + "' update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' ", ref erro1, tWS);
                                            if (erro1 == "")
                                            {
                                                cls.Log_Registra("\tConcluido retirada dados controle", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            else
                                            {
                                                // The same single retry as in the database branch,
                                                // with its result not checked.
                                                ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_integracao", "declare @RENTELIO varchar(1000) set @RENTELIO = ';velviza;" + arquivoLido.Replace("'", "''") + "' update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' set @RENTELIO = 'velviza" + cls.SemFormatacao(arquivoLido).Replace("'", "''") + "' update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' ", ref erro1, tWS);
                                            }
                                            cls.Log_Registra("\tFinalizado com sucesso", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            return;
                                        }
                                        catch (System.Exception)
                                        {
                                            // Reached when the move throws, for example because
                                            // the Enviada folder is missing or already holds the
                                            // name. The move comes before the cleanup, so the
                                            // marker is still on the postings and the undo can
                                            // find them.
                                            cls.Log_Registra("\t\t| ERRO | " + arquivoLido + " | " + erro1 + " | Não foi possivel mover o arquivo para pasta enviada será necessário move-lo ou exclui-lo manualmente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            if (ws.RecPag_DesfazLancamentos(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, ";velviza;" + arquivoLido, ref erro1, tWS))
                                            {
                                                cls.Log_Registra("\tLançamentos foram desfeitos com sucesso - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            else
                                            {
                                                cls.Log_Registra("\t\t| ERRO | " + arquivoLido + " | " + erro1 + " | Lançamentos não foram desfeitos, entre em contato com suporte passando isso: ;velviza;" + arquivoLido + "!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            cls.Log_Registra("\tProcesso abortado!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                    }
                                    // Posting loop for records filled by LerXLSEX or LerTXTEX. It
                                    // checks the dates again on the RecPag entries and chooses
                                    // among the same three calls. On the first failure it breaks,
                                    // undoes the file's marker and goes on to the next file
                                    // without returning.
                                    if (erroEnembed == false)
                                    {
                                        // The bound is registros as left by the reader; messages
                                        // number the first record as i + 2, that is 2.
                                        for (int i = 0; i < registros; i++)
                                        {
                                            pgStatus.Maximum = registros;
                                            pgStatus.Value = i;
                                            lblStatus.Text = i.ToString() + "/" + registros.ToString();
                                            Application.DoEvents();

                                            // A receipt date of '00/00/0000' is cleared to an
                                            // empty string first, so later it counts as absent
                                            // instead of failing to parse. Exceptions here are
                                            // swallowed.
                                            try { if (notas[i].DataRecebimento_Pagamento == "00/00/0000") { notas[i].DataRecebimento_Pagamento = ""; }; } catch (System.Exception) { };
                                            try
                                            {
                                                // A null emission date is skipped by this test and
                                                // passes, and an empty one fails ToDateTime and
                                                // passes the length test in the catch. There is no
                                                // serial-number fallback in this loop, so numeric
                                                // text such as 45000 is rejected with code [921kx].
                                                if (notas[i].DataEmissao != null)
                                                    if (Convert.ToDateTime(notas[i].DataEmissao) < Convert.ToDateTime(dt_ini_sinc))
                                                    {
                                                        cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Emissão: " + notas[i].DataEmissao + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                        erroEnembed = true;
                                                        break;
                                                    }
                                            }
                                            catch (System.Exception erro31)
                                            {
                                                if (notas[i].DataEmissao.Length > 0)
                                                {
                                                    cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Emissão: " + notas[i].DataEmissao + "  | [921kx] " + erro31.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroEnembed = true;
                                                    break;
                                                }
                                            };
                                            try
                                            {
                                                // Convert.ToDateTime(null) returns
                                                // DateTime.MinValue, which is earlier than any start
                                                // date, so a null due date is rejected here just
                                                // like an early one. An empty or unparseable due
                                                // date is rejected in the catch.
                                                if (Convert.ToDateTime(notas[i].DataVencimento) < Convert.ToDateTime(dt_ini_sinc))
                                                {
                                                    cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Vencimento: " + notas[i].DataVencimento + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroEnembed = true;
                                                    break;
                                                }
                                            }
                                            catch (System.Exception erro31)
                                            {
                                                cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Vencimento: " + notas[i].DataVencimento + "  | [923kx] " + erro31.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                erroEnembed = true;
                                                break;
                                            };
                                            try
                                            {
                                                // A null receipt date also becomes DateTime.MinValue
                                                // and the comparison is true, but the inner test
                                                // keeps it from being reported. An empty one throws
                                                // and is let through by the length test in the
                                                // catch.
                                                if (Convert.ToDateTime(notas[i].DataRecebimento_Pagamento) < Convert.ToDateTime(dt_ini_sinc))
                                                {
                                                    if (notas[i].DataRecebimento_Pagamento != "" && notas[i].DataRecebimento_Pagamento != null)
                                                    {
                                                        cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Recebimento: " + notas[i].DataRecebimento_Pagamento + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                        erroEnembed = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            catch (System.Exception er)
                                            {
                                                if (notas[i].DataRecebimento_Pagamento.Length > 0)
                                                {
                                                    cls.Log_Registra("\tErro " + (i + 2).ToString() + "/" + registros.ToString() + " Data Recebimento: " + notas[i].DataRecebimento_Pagamento + "  | [923kx] " + er.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                    erroEnembed = true;
                                                    break;
                                                }
                                            };
                                            if (notas[i].Codigo_de_Centro_de_Custo_Contabil != "" && notas[i].Codigo_da_Conta_Contabil == "")
                                            {
                                                notas[i].Codigo_da_Conta_Contabil = "null";
                                                if (notas[i].Valor_Rateado == "") { notas[i].Valor_Rateado = notas[i].Valor; };
                                            }
                                            bool baseSolicitaSenha = false;
                                            // Here the call is chosen by null tests, not
                                            // empty-string tests. Which call is made depends on
                                            // whether the reader left Codigo_da_Conta_Contabil and
                                            // Valor_Rateado null or set them to text; both being
                                            // non-null, even as empty strings, selects RecPag_Ex.
                                            if (notas[i].Codigo_da_Conta_Contabil != null && notas[i].Valor_Rateado != null)
                                            {
                                                erroEnviaWS = true;
                                                baseSolicitaSenha = ws.RecPag_Ex(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, true, false, notas[i].CNPJ_CPF, cls.SemFormatacao(notas[i].Nome), notas[i].Numero, notas[i].Serie_Parcela, notas[i].DataEmissao, notas[i].DataVencimento, notas[i].DataRecebimento_Pagamento, notas[i].Valor, cls.SemFormatacao(notas[i].Historico) + ";velviza;" + arquivoLido, notas[i].Desconto, notas[i].Juro, notas[i].Multa, notas[i].Banco_Caixa, ref erro1, notas[i].Codigo_de_Centro_de_Custo_Contabil, notas[i].Codigo_da_Conta_Contabil, notas[i].Valor_Rateado, tWS);
                                            }
                                            else if (notas[i].Codigo_da_Conta_Contabil != null)
                                            {
                                                baseSolicitaSenha = ws.RecPag_Ex1(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, true, false, notas[i].CNPJ_CPF, cls.SemFormatacao(notas[i].Nome), notas[i].Numero, notas[i].Serie_Parcela, notas[i].DataEmissao, notas[i].DataVencimento, notas[i].DataRecebimento_Pagamento, notas[i].Valor, cls.SemFormatacao(notas[i].Historico) + ";velviza;" + arquivoLido, notas[i].Desconto, notas[i].Juro, notas[i].Multa, notas[i].Banco_Caixa, ref erro1, tWS, notas[i].Codigo_da_Conta_Contabil);
                                            }
                                            else
                                            {
                                                baseSolicitaSenha = ws.RecPag(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, true, false, notas[i].CNPJ_CPF, cls.SemFormatacao(notas[i].Nome), notas[i].Numero, notas[i].Serie_Parcela, notas[i].DataEmissao, notas[i].DataVencimento, notas[i].DataRecebimento_Pagamento, notas[i].Valor, cls.SemFormatacao(notas[i].Historico) + ";velviza;" + arquivoLido, notas[i].Desconto, notas[i].Juro, notas[i].Multa, notas[i].Banco_Caixa, ref erro1, tWS);
                                            }
                                            if (baseSolicitaSenha)
                                            {
                                                cls.Log_Registra("\t\t" + (i + 2).ToString() + "/" + registros.ToString() + " |  OK  | " + notas[i].CNPJ_CPF + " | " + notas[i].Nome + " | " + notas[i].Numero + " | " + notas[i].Serie_Parcela + " | " + notas[i].DataEmissao + " | " + notas[i].DataVencimento + " | " + notas[i].DataRecebimento_Pagamento + " | " + notas[i].Valor + " | " + notas[i].Historico + " | " + notas[i].Codigo_da_Conta_Contabil + " | " + notas[i].Codigo_de_Centro_de_Custo_Contabil + " | " + notas[i].Valor_Rateado, ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            else
                                            {
                                                erroEnembed = true;
                                                cls.Log_Registra("\t\t" + (i + 2).ToString() + "/" + registros.ToString() + " | ERRO | " + notas[i].CNPJ_CPF + " | " + notas[i].Nome + " | " + notas[i].Numero + " | " + notas[i].Serie_Parcela + " | " + notas[i].DataEmissao + " | " + notas[i].DataVencimento + " | " + notas[i].DataRecebimento_Pagamento + " | " + notas[i].Valor + " | " + notas[i].Historico + " | " + notas[i].Codigo_da_Conta_Contabil + " | " + notas[i].Codigo_de_Centro_de_Custo_Contabil + " | " + notas[i].Valor_Rateado + " | ERRO: " + erro1, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                break;
                                            }
                                        }
                                        if (erroEnembed == false)
                                        {
                                            if (erroEnviaWS == true)
                                            {
                                                cls.Log_Registra("\tVerificando Lançamentos Rateio...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                if (!ws.RecPag_RevisaLancRateios(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, ref erro1, tWS))
                                                {
                                                    cls.Log_Registra("\t" + erro1 + "...", ref rtLog, ref maksCNPJ, ref lblStatus); erroEnembed = true;
                                                }
                                            }
                                        }
                                        // Undo for this file. Unlike the DataTable branch, no
                                        // return follows, so the folder loop goes on to the next
                                        // file.
                                        if (erroEnembed == true)
                                        {
                                            cls.Log_Registra("Contas a Receber - desfazendo os lançamentos realizados - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            if (ws.RecPag_DesfazLancamentos(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, ";velviza;" + arquivoLido, ref erro1, tWS))
                                            {
                                                cls.Log_Registra("\tLançamentos foram desfeitos com sucesso - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            else
                                            {
                                                cls.Log_Registra("***\t| ERRO | " + arquivoLido + " | " + erro1 + " | Lançamentos não foram desfeitos, entre em contato com suporte passando isso: ;velviza;" + arquivoLido + "!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // Reached only when every record was accepted. The
                                                // move marks the file as sent; the marker is
                                                // stripped only after it.
                                                File.Move(arquivoLido, Path.Combine(txtCaminhoCR.Text, "Enviada", Path.GetFileName(arquivoLido)));
                                                cls.Log_Registra("\tComunincando com WS e gravando dados...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                cls.Log_Registra("\tRetirando dados controle: ;velviza;" + arquivoLido, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                erro1 = "";
                                                ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_integracao", "declare @RENTELIO varchar(1000) set @RENTELIO = ';velviza;" + arquivoLido.Replace("'", "''") + "' update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' set @RENTELIO = 'velviza" + cls.SemFormatacao(arquivoLido).Replace("'", "''") + "' update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' ", ref erro1, tWS);
                                                if (erro1 == "")
                                                {
                                                    cls.Log_Registra("\tConcluido retirada dados controle", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                }
                                                else
                                                {
                                                    ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_integracao", "declare @RENTELIO varchar(1000) set @RENTELIO = ';velviza;" + arquivoLido.Replace("'", "''") + "' update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' set @RENTELIO = 'velviza" + cls.SemFormatacao(arquivoLido).Replace("'", "''") + "' update RENTELIO.dbo.recpag_rateio set descricao=REPLACE(descricao,@RENTELIO,'') where descricao like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag_itens set rpi_obs=REPLACE(rpi_obs,@RENTELIO,'') where rpi_obs like '%' + @RENTELIO + '%' update RENTELIO.dbo.recpag set rp_obs=replace(rp_obs,@RENTELIO,'') where rp_obs like '%' + @RENTELIO + '%' ", ref erro1, tWS);
                                                }
                                                cls.Log_Registra("\tFinalizado com sucesso", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                            catch (System.Exception)
                                            {
                                                // The file stays in the folder and its postings are
                                                // undone by marker. The move precedes the cleanup,
                                                // so the marker is still present when the undo runs.
                                                cls.Log_Registra("\t\t| ERRO | " + arquivoLido + " | " + erro1 + " | Não foi possivel mover o arquivo para pasta enviada será necessário move-lo ou exclui-lo manualmente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                if (ws.RecPag_DesfazLancamentos(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, ";velviza;" + arquivoLido, ref erro1, tWS))
                                                {
                                                    cls.Log_Registra("\tLançamentos foram desfeitos com sucesso - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                }
                                                else
                                                {
                                                    cls.Log_Registra("\t\t| ERRO | " + arquivoLido + " | " + erro1 + " | Lançamentos não foram desfeitos, entre em contato com suporte passando isso: ;velviza;" + arquivoLido + "!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                }
                                                cls.Log_Registra("\tProcesso abortado!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            }
                                        }
                                    }
                                }
                                catch (System.Exception erro)
                                {
                                    // Catches anything thrown while handling a file, including
                                    // inside the readers and posting loops. It undoes by the
                                    // marker built from arquivo, logs, and returns, so later files
                                    // are not read.
                                    cls.Log_Registra("\t\t| ERRO | " + arquivo + " | " + erro.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    if (ws.RecPag_DesfazLancamentos(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, false, true, ";velviza;" + arquivo, ref erro1, tWS))
                                    {
                                        cls.Log_Registra("\tLançamentos foram desfeitos com sucesso - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                    else
                                    {
                                        cls.Log_Registra("\t\t| ERRO | " + arquivoLido + " | " + erro1 + " | Lançamentos não foram desfeitos, entre em contato com suporte passando isso: ;velviza;" + arquivo + "!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                    cls.Log_Registra("\tProcesso abortado!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    return;
                                }
                                // Logged after each file that did not return early, whether its
                                // records were posted, undone, or skipped because the reader
                                // reported an error.
                                cls.Log_Registra("\tConcluido...", ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                        }
                    }
                    catch (System.Exception erro)
                    {
                        // Errors that escape the whole sync, such as DirectoryNotFoundException
                        // from Directory.GetFiles on a missing folder, are logged only when Text
                        // is not the title tested here. For that title they are dropped.
                        if (Text != "velviza Escritório")
                        {
                            cls.Log_Registra("\t" + erro.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// In SQL mode it puts the template into txtCR, asking first when the box already holds
        /// text; a No answer leaves the text as it is. In any other mode it opens a fixed address
        /// through clsGeral.Abrir.
        /// </summary>
        public void Download(ref ComboBox cboTipoCR, ref TextBox txtCR, ref TextBox txtNome) {
            if (cboTipoCR.Text == "SQL:")
            {
                if (txtCR.Text != "")
                {
                    // txtNome.Text is appended to the question text and plays no other part in the
                    // decision.
                    if (MessageBox.Show("O SQL Padrão ira substituir o existe na tela, tem certeza deseja baixar o SQL Padrão? " + txtNome.Text, "Contas a Receber|SQL", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        txtCR.Text = new clsContasReceber().PadraoSQLCR();
                    }
                }
                else
                {
                    txtCR.Text = new clsContasReceber().PadraoSQLCR();
                }
            }
            else
            {
                clsGeral.Abrir("https://downloads.example/Contas_a_Receber.xls");
            }
        }
        /// <summary>
        /// Opens a Dados window that runs txtCR's command against the database named in the four
        /// connection boxes. Only a No answer cancels, since the result is compared with
        /// DialogResult.No. An empty command shows a notice, but execution continues and the window
        /// still opens with the empty text.
        /// </summary>
        public void MostrarDados(ref TextBox txtCR, ref TextBox txtServidor, ref TextBox txtSoftUsuario, ref TextBox txtSoftSenha, ref TextBox txtSoftBD) {
            if (MessageBox.Show("Este teste pode levar até 25 minutos, depende muito da quantidade de informações que tem no banco dedados!\nTem certeza deseja continuar e realizar este teste?", "Contas a Receber | Teste", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
            {
                if (txtCR.Text == "")
                {
                    MessageBox.Show("Primeiro informe o comando SQL", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                string erro1 = "";
                try
                {
                    Dados telas = new Dados();
                    // The window is shown before carregarTela runs, so after an error it is still
                    // open behind the message box. Errors arrive either as text in erro1 or as an
                    // exception caught below.
                    telas.Show();
                    telas.carregarTela(txtServidor.Text, txtSoftUsuario.Text, txtSoftSenha.Text, txtSoftBD.Text, txtCR.Text, "Contas a Receber", ref erro1);
                    if (erro1 != "")
                    {
                        MessageBox.Show(erro1, "Erro ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (System.Exception erro)
                {
                    MessageBox.Show(erro.Message, "Contas a Receber | Mostrar Dados", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Shows the controls for the chosen source. 'SQL:' shows the command box and its test
        /// button and hides the file controls. 'Local:' or an empty selection does the reverse, and
        /// any other text hides both groups. Example: 'SQL:' sets visivel true for txtCR and
        /// btnTestarCR_SQL, then false for the eight folder, grid and first-line controls.
        /// </summary>
        public void VerificaContasReceber(ref ComboBox cboTipoCR, ref TextBox txtCR, ref Button btnTestarCR_SQL, ref TextBox txtCaminhoCR, ref Button btnAbrirCR, ref DataGridView dgvCR, ref CheckBox chkContasReceberPrimeiraLinha, ref ComboBox cboContasReceberPrimeiraLinha, ref Label lblContasReceberPrimeiraLinha, ref Label lblHelpCR, ref Button btnCaminhoCR) {
            bool visivel = false;
            if (cboTipoCR.Text == "SQL:")
            {
                visivel = true;
            }
            txtCR.Visible = visivel;
            btnTestarCR_SQL.Visible = visivel;
            // visivel is assigned again from scratch, so the second group depends only on this
            // test and not on the first result.
            if (cboTipoCR.Text == "Local:" || cboTipoCR.Text == "")
            {
                visivel = true;
            }
            else
            {
                visivel = false;
            }
            txtCaminhoCR.Visible = visivel;
            btnCaminhoCR.Visible = visivel;
            btnAbrirCR.Visible = visivel;
            dgvCR.Visible = visivel;
            chkContasReceberPrimeiraLinha.Visible = visivel;
            cboContasReceberPrimeiraLinha.Visible = visivel;
            lblContasReceberPrimeiraLinha.Visible = visivel;
            lblHelpCR.Visible = visivel;
        }
    }
}
