/*
 * Handles the cash-book import for a WinForms screen. Carregar and VerificaCaixa set up the form
 * for either SQL mode or local-file mode, while Download and MostarDados supply the default query
 * and preview its results. Sincronizar does the import itself. It first loads three lookup tables
 * through the web service: accounts, existing reconciliation keys and known history texts. It then
 * reads each .txt/.xls/.xlsx file in the chosen folder, inserts only entries whose key is not
 * already known, and moves each fully successful file into an Enviada subfolder. Controls are
 * passed by ref and updated in place, with Application.DoEvents keeping the window responsive
 * during the long loops.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Data;
using System.Globalization;

namespace velviza
{
    class clsCaixa
    {

        #region Funções relacionadas a Caixa

        /// <summary>
        /// Builds the default query shown in SQL mode: a commented header, then a select with one
        /// empty column for each required field, each line ending with clsGeral's line separator.
        /// </summary>
        public string PadraoSQL()
        {
            return " --Exemplo SQL, os campos que tem * são obrigatorios " + new clsGeral().NewLine() + new clsGeral().NewLine() +
                        " select '' as [*Data], " + new clsGeral().NewLine() +
                        "  	    '' as [*Documento], " + new clsGeral().NewLine() +
                        " 	    '' as [*Historico], " + new clsGeral().NewLine() +
                        " 	    '' as [*Sigla], " + new clsGeral().NewLine() +
                        " 	    '' as [*Valor Credito], " + new clsGeral().NewLine() +
                        " 	    '' as [*Valor Debito] " + new clsGeral().NewLine();
        }

        /// <summary>
        /// In SQL mode it fills the editor only when it is empty, so user text is kept. In any
        /// other mode it rebuilds the field grid from INI settings for the integration selected in
        /// listBoxIntegradas, and SelectedValue must therefore be non-null. Grid rows are added
        /// without clearing the grid first.
        /// </summary>
        public void Carregar(ref ComboBox cboTipoCaixa, ref TextBox txtCaixa, ref clsGeral cls, ref ListBox listBoxIntegradas, ref DataGridView dgvCaixa)
        {
            if (cboTipoCaixa.Text == "SQL:")
            {
                if (txtCaixa.Text == "")
                {
                    txtCaixa.Text = PadraoSQL();
                }
            }
            else
            {
                txtCaixa.Text = "";
                // These field names must match the INI keys under the "Caixa" section. Debit comes
                // before credit here, the reverse of the order in PadraoSQL.
                foreach (string camp in "*Data;*Documento;*Historico;*Sigla;*Valor Debito;*Valor Credito".Split(';'))
                {
                    string[] ddbb = new String[4];
                    int p = 0;
                    // Reads the four settings for one field in a fixed order, so ddbb[0..3] are
                    // name, column, size and type.
                    foreach (string coluna in "campo;coluna;tamanho;tipo".Split(';'))
                    {
                        ddbb[p++] = cls.LerINI("Caixa", camp, coluna, listBoxIntegradas.SelectedValue.ToString());
                    }
                    // Skips a field unless all four settings are present, so a partly configured
                    // field is left out of the grid.
                    if (ddbb[0] != "" && ddbb[1] != "" && ddbb[2] != "" && ddbb[3] != "")
                    {
                        dgvCaixa.Rows.Add(ddbb);
                        if (ddbb[3].ToUpper() == "XLS" || ddbb[3].ToUpper() == "XLSX")
                        {
                            // The assignment replaces the text rather than appending, so after the
                            // loop the text holds only the last field whose type is XLS or XLSX.
                            txtCaixa.Text = "select " + cls.EquivalenciaCampo(ddbb[1]) + " as [" + ddbb[0] + "]";
                        }
                    }
                }
                if (txtCaixa.Text != "" && cboTipoCaixa.Text != "SQL:")
                    txtCaixa.Text = txtCaixa.Text + " from [???$]";
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal and inside a
        /// DataTable.Select filter. For example, O'Neil becomes O''Neil, and null becomes an empty
        /// string.
        /// </summary>
        internal string EscapaAspas(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-decimal value into an invariant SQL number. Thousands dots are removed
        /// first and the comma then becomes the decimal point: "1.234,56" gives "1234.56" and
        /// "-12,50" gives "-12.50". Non-numeric text makes decimal.Parse throw.
        /// </summary>
        internal string ValorNumericoSQL(string valor)
        {
            return decimal.Parse(valor.Replace(".", "").Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Imports every cash file in the folder through the web service. It does nothing unless a
        /// folder path is set and the checkbox is ticked. If any of the three lookup queries fails,
        /// it returns before any file is read.
        /// </summary>
        public void Sincronizar(string dt_ini_sinc, string Text, ref TextBox txtCaminhoCaixa, ref CheckBox chkCaixa, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref NotifyIcon notifyIcon1, string usuario, string senha, ref CheckBox chkCaixaPrimeiraLinha, ref ComboBox cboCaixaPrimeiraLinha, ref ListBox listBoxIntegradas, ref clsWS ws, ref Label lblStatus, int tWS, ref ProgressBar pgStatus)
        {
            if (txtCaminhoCaixa.Text != "")
            {
                if (chkCaixa.Checked)
                {
                    // Status messages are suppressed when the calling form's title matches this
                    // text. The same rule applies to the outer error message.
                    if (Text != "velviza Escritório")
                    {
                        cls.Log_Registra("Caixa - aguarde, em processamento...", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    try
                    {
                        // Lists only the top level of the folder, so files already moved into the
                        // Enviada subfolder are not picked up again. A missing folder throws,
                        // which the outer catch logs.
                        string[] arquivos = Directory.GetFiles(txtCaminhoCaixa.Text, "*.*");

                        int t = 0;
                        pgStatus.Maximum = arquivos.Length;
                        pgStatus.Value = t;
                        Application.DoEvents();
                        #region Carregar Caixa
                        DataSet ds;
                        DataSet ds_conciliacao_caixa;
                        DataSet ds_Caixa_HistoricoExtrato;
                        string msgCaixa = "";
                        try
                        {
                            cls.Log_Registra("Consultando Caixa!", ref rtLog, ref maksCNPJ, ref lblStatus);
                            // Each lookup reports service errors through msgCaixa and reports
                            // transport failures as exceptions. Both cases end the whole run.
                            ds = ws.Mobile_Select_DS(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_velviza", "select * from RENTELIO.dbo.caixa", ref msgCaixa, tWS);
                            if (msgCaixa != "")
                            {
                                cls.Log_Registra("Erro ao Consultar Caixa! | Erro: " + msgCaixa, ref rtLog, ref maksCNPJ, ref lblStatus);
                                return;
                            }
                        }
                        catch (Exception erComando)
                        {
                            cls.Log_Registra("Erro ao Consultar Caixa! | Erro: " + msgCaixa + " | " + erComando.Message, ref rtLog, ref maksCNPJ, ref lblStatus); return;
                        }
                        Application.DoEvents();
                        try
                        {
                            cls.Log_Registra("Consultando Conciliação Caixa!", ref rtLog, ref maksCNPJ, ref lblStatus);
                            // This snapshot of existing keys is loaded once and is not updated
                            // after inserts in this run.
                            ds_conciliacao_caixa = ws.Mobile_Select_DS(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_velviza", "select chave FROM RENTELIO.dbo.conciliacao_caixa ", ref msgCaixa, tWS);
                            if (msgCaixa != "")
                            {
                                cls.Log_Registra("Erro ao Conciliação Caixa! | Erro: " + msgCaixa, ref rtLog, ref maksCNPJ, ref lblStatus);
                                return;
                            }
                        }
                        catch (Exception erComando)
                        {
                            cls.Log_Registra("Erro ao Conciliação Caixa! | Erro: " + msgCaixa + " | " + erComando.Message, ref rtLog, ref maksCNPJ, ref lblStatus); return;
                        }
                        Application.DoEvents();
                        try
                        {
                            cls.Log_Registra("Consultando Historico Extrato Caixa!", ref rtLog, ref maksCNPJ, ref lblStatus);
                            // The column order id, id_caixa, historico must match the Rows.Add
                            // call further down.
                            ds_Caixa_HistoricoExtrato = ws.Mobile_Select_DS(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_velviza", "select id, id_caixa, historico FROM RENTELIO.dbo.Caixa_HistoricoExtrato ", ref msgCaixa, tWS);
                            if (msgCaixa != "")
                            {
                                cls.Log_Registra("Erro ao Historico Extrato Caixa! | Erro: " + msgCaixa, ref rtLog, ref maksCNPJ, ref lblStatus);
                                return;
                            }
                        }
                        catch (Exception erComando)
                        {
                            cls.Log_Registra("Erro ao Historico Extrato Caixa! | Erro: " + msgCaixa + " | " + erComando.Message, ref rtLog, ref maksCNPJ, ref lblStatus); return;
                        }
                        #endregion

                        // The extension test is case-sensitive and accepts only all-lowercase or
                        // all-uppercase endings, so a file ending in ".Txt" is skipped.
                        foreach (string file in arquivos.Where(s => s.EndsWith(".txt") || s.EndsWith(".xls") || s.EndsWith(".xlsx") || s.EndsWith(".TXT") || s.EndsWith(".XLS") || s.EndsWith(".XLSX")))
                        {
                            try
                            {
                                #region Iniciando Registros
                                // Maximum is restored on every file because the entry loop below
                                // sets it to the entry count. The post-increment leaves the bar
                                // one step behind the file being processed.
                                pgStatus.Maximum = arquivos.Length;
                                pgStatus.Value = t++;
                                Application.DoEvents();

                                bool TipoArquivoXLS = (Path.GetExtension(file).ToUpper() == ".XLS" || Path.GetExtension(file).ToUpper() == ".XLSX");

                                // Padding with spaces guarantees at least 63 characters, so
                                // Substring(0, 63) never runs past the end. The cut keeps the
                                // tooltip within NotifyIcon's text length limit.
                                notifyIcon1.Text = ("velviza | Sinc... " + file.Replace(txtCaminhoCaixa.Text, "") + "                                                                                ").Substring(0, 63);

                                // The array and Qtde are passed by ref so the reader can replace
                                // them. Qtde then gives how many entries the loop below visits.
                                clsGeral.Caixa[] itemCaixa = new clsGeral.Caixa[1];

                                bool houveErro = false;
                                int Qtde = 1;
                                msgCaixa = "";

                                if (TipoArquivoXLS)
                                {
                                    // A true result from either reader means the file could not be
                                    // read. The file is then skipped, left in place, and retried
                                    // on the next run.
                                    houveErro = cls.LerCaixaXLS(dt_ini_sinc, file, ref itemCaixa, ref Qtde, "Caixa", chkCaixaPrimeiraLinha.Checked, ref listBoxIntegradas, ref cls, ref rtLog, ref maksCNPJ, ref lblStatus, cboCaixaPrimeiraLinha.Text, ref pgStatus);
                                }
                                else
                                {
                                    cls.Log_Registra("\t\tLendo dados Arquivo TXT...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    houveErro = cls.LerTXTCaixa(dt_ini_sinc, file, ref itemCaixa, ref Qtde, "Caixa", ref listBoxIntegradas, ref cls, ref rtLog, ref maksCNPJ, ref lblStatus);
                                }
                                #endregion

                                if (!houveErro)
                                {

                                    string cx_id = "";

                                    #region Enviar para o BD
                                    for (int i = 0; i < Qtde; i++)
                                    {
                                        lblStatus.Text = (i.ToString() + "/" + Qtde.ToString());
                                        pgStatus.Maximum = Qtde;
                                        pgStatus.Value = i;
                                        Application.DoEvents();

                                        string ob = "", valor = "0,00", tipo_ext = "";

                                        if (Convert.ToDouble(itemCaixa[i].Valor_Credito) > 0)
                                        {
                                            valor = itemCaixa[i].Valor_Credito;
                                            tipo_ext = "CREDIT";
                                        }
                                        else
                                        {
                                            valor = "-" + itemCaixa[i].Valor_Debito.Replace("-", "");
                                            tipo_ext = "DEBIT";
                                        }
                                        msgCaixa = "";

                                        #region id do Caixa
                                        // Resolves the account id by matching Sigla against either
                                        // the description or the code. With several matches the
                                        // last row wins. With no match, or if the filter throws,
                                        // cx_id stays empty.
                                        cx_id = "";
                                        try
                                        {
                                            DataRow[] dRows;
                                            dRows = ds.Tables[0].Select(" cx_descricao='" + EscapaAspas(itemCaixa[i].Sigla) + "' or sigla='" + EscapaAspas(itemCaixa[i].Sigla) + "' ");
                                            for (int x = 0; x < dRows.Length; x++)
                                            {
                                                cx_id = dRows[x]["cx_id"].ToString();
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        #endregion

                                        // The deduplication key joins account id, sigla,
                                        // direction, date, signed value, history and document. Two
                                        // file lines that agree on all of these are treated as the
                                        // same entry.
                                        string chave = cx_id + itemCaixa[i].Sigla + tipo_ext + itemCaixa[i].Data + valor + itemCaixa[i].Historico + itemCaixa[i].Documento;
                                        #region ID Chave
                                        string chave_atual = "";

                                        try
                                        {
                                            DataRow[] dRows;
                                            // A non-empty chave_atual means this key was already
                                            // recorded in the database when the run began.
                                            dRows = ds_conciliacao_caixa.Tables[0].Select(" chave='" + EscapaAspas(chave) + "' ");
                                            for (int x = 0; x < dRows.Length; x++)
                                            {
                                                chave_atual = dRows[x]["chave"].ToString();
                                            }
                                        }
                                        catch (Exception) { }
                                        #endregion

                                        if (chave_atual == "")
                                        {
                                            // Date style 103 makes SQL Server read Data as
                                            // day/month/year. The inserted row is stamped with the
                                            // current server time and marked not yet reconciled.
                                            ob = ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_velviza", "insert into RENTELIO.dbo.conciliacao_caixa (chave, caixa, AgenciaConta, tipo, data, valor, historico, usuario, registro, conciliado, documento) VALUES ('" + EscapaAspas(chave) + "', " + cx_id + ", '" + EscapaAspas(itemCaixa[i].Sigla) + "', '" + tipo_ext + "', convert(datetime,'" + EscapaAspas(itemCaixa[i].Data) + "',103), " + ValorNumericoSQL(valor) + ", '" + EscapaAspas(itemCaixa[i].Historico) + "', 1, getdate(), 0, '" + EscapaAspas(itemCaixa[i].Documento) + "')", ref msgCaixa, tWS);
                                        }
                                        else
                                        {
                                            // Already-known entries are skipped silently. They
                                            // neither log nor set houveErro, so a re-run over the
                                            // same file can still succeed and move it.
                                            continue;
                                        }

                                        // Success needs both an empty service reply and no error
                                        // message. Anything else marks the file as failed.
                                        if (ob == "" && msgCaixa == "")
                                        {
                                            cls.Log_Registra("Caixa |  OK  | " + itemCaixa[i].Data + " | " + itemCaixa[i].Documento + " | " + itemCaixa[i].Sigla + " | " + itemCaixa[i].Historico + " | " + itemCaixa[i].Valor_Credito + " | " + itemCaixa[i].Valor_Debito, ref rtLog, ref maksCNPJ, ref lblStatus);

                                            #region ID Historico Extrato
                                            string id_atual = "";

                                            try
                                            {
                                                DataRow[] dRows;
                                                // Checks whether this history text is already
                                                // registered for the account, so each account and
                                                // history pair is inserted at most once.
                                                dRows = ds_Caixa_HistoricoExtrato.Tables[0].Select(" id_caixa='" + cx_id + "' and historico='" + EscapaAspas(itemCaixa[i].Historico) + "' ");
                                                for (int x = 0; x < dRows.Length; x++)
                                                {
                                                    id_atual = dRows[x]["id"].ToString();
                                                }
                                            }
                                            catch (Exception) { }
                                            #endregion

                                            if (id_atual == "")
                                            {
                                                ob = ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_velviza", "insert into RENTELIO.dbo.Caixa_HistoricoExtrato (id_caixa, historico, regra_contabil, coringa, regra_contabil_negativa) VALUES ('" + EscapaAspas(cx_id) + "', '" + EscapaAspas(itemCaixa[i].Historico) + "', 0, 0, 0)", ref msgCaixa, tWS);
                                                // Mirrors the insert in the cached table, using 0 as
                                                // a placeholder id. A repeated history later in the
                                                // same run then finds this row and is not inserted
                                                // again.
                                                ds_Caixa_HistoricoExtrato.Tables[0].Rows.Add(0, cx_id, itemCaixa[i].Historico);
                                            }
                                        }
                                        else
                                        {
                                            // The loop goes on with the remaining entries, but the
                                            // flag stops the file from being moved afterwards.
                                            houveErro = true;
                                            cls.Log_Registra("Caixa | ERRO | " + itemCaixa[i].Data + " | " + itemCaixa[i].Documento + " | " + itemCaixa[i].Sigla + " | " + itemCaixa[i].Historico + " | " + itemCaixa[i].Valor_Credito + " | " + itemCaixa[i].Valor_Debito + " | ERRO: " + msgCaixa + " | " + ob, ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                    }
                                    #endregion

                                    cls.Log_Registra("Caixa - comunincando com WS e gravando dados...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    if (houveErro)
                                    {
                                        cls.Log_Registra("Caixa - desfazendo os lançamentos realizados - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // Only a file with no errors is moved. File.Move
                                            // throws if the Enviada subfolder is missing or a file
                                            // with the same name is already there, and the catch
                                            // logs that the file must be handled by hand.
                                            System.IO.File.Move(file, Path.Combine(txtCaminhoCaixa.Text, "Enviada", Path.GetFileName(file)));
                                            cls.Log_Registra("Caixa - finalizado com sucesso", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                        catch (Exception)
                                        {
                                            cls.Log_Registra("Caixa | ERRO | " + file + " | " + msgCaixa + " | Não foi possivel mover o arquivo para pasta enviada será necessário move-lo ou exclui-lo manualmente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                            cls.Log_Registra("Caixa - processo abortado!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                    }
                                }
                            }
                            catch (Exception erro)
                            {
                                // A failure in one file is logged, and processing goes on with the
                                // next file.
                                cls.Log_Registra(file + " " + erro.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                            }

                            // This is logged after every file, whether it succeeded or not.
                            cls.Log_Registra("Caixa - Concluido...", ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                    catch (Exception erro)
                    {
                        if (Text != "velviza Escritório")
                        {
                            cls.Log_Registra("Caixa - " + erro.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                    // Resets the bar to its idle range once the run ends, including after the
                    // outer catch.
                    pgStatus.Maximum = 100;
                    pgStatus.Value = 0;
                    Application.DoEvents();
                }
            }
            Application.DoEvents();
        }

        /// <summary>
        /// In SQL mode it restores the default query, asking first only when the editor already has
        /// text. In file mode it opens a fixed download address through clsGeral.Abrir.
        /// </summary>
        public void Download(ref ComboBox cboTipoCaixa, ref TextBox txtCaixa, ref TextBox txtNome)
        {
            if (cboTipoCaixa.Text == "SQL:")
            {
                if (txtCaixa.Text != "")
                {
                    if (MessageBox.Show("O SQL Padrão ira substituir o existe na tela, tem certeza deseja baixar o SQL Padrão? " + txtNome.Text, "Caixa | SQL", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        txtCaixa.Text = new clsCaixa().PadraoSQL();
                    }
                }
                else
                {
                    txtCaixa.Text = new clsCaixa().PadraoSQL();
                }
            }
            else
            {
                clsGeral.Abrir("https://downloads.example/Caixa.xls");
            }
        }

        /// <summary>
        /// Runs the editor's query against the typed connection details in a Dados window. It asks
        /// for confirmation first and requires non-empty query text.
        /// </summary>
        public void MostarDados(ref TextBox txtCaixa, ref TextBox txtServidor, ref TextBox txtSoftUsuario, ref TextBox txtSoftSenha, ref TextBox txtSoftBD)
        {
            if (MessageBox.Show("Este teste pode levar até 25 minutos, depende muito da quantidade de informações que tem no banco dedados!" +
                       "\nTem certeza deseja continuar e realizar este teste?", "Caixa | Teste", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            if (txtCaixa.Text == "")
            {
                MessageBox.Show("Primeiro informe o comando SQL"
                    , "Aviso", MessageBoxButtons.OK
                    , MessageBoxIcon.Information);
                return;
            }

            string err = "";

            try
            {
                Dados dados = new Dados();
                // The window is shown before loading, so an error reported through err appears
                // over the open window.
                dados.Show();
                dados.carregarTela(txtServidor.Text, txtSoftUsuario.Text, txtSoftSenha.Text, txtSoftBD.Text, txtCaixa.Text, "Caixa", ref err);
                if (err != "")
                {
                    MessageBox.Show(err, "Erro ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Caixa | Mostrar Dados", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the query editor and test button only in SQL mode. File-path, grid and first-line
        /// controls show only for "Local:" or an empty choice, so any other choice hides both
        /// groups.
        /// </summary>
        public void VerificaCaixa(ref ComboBox cboTipoCaixa, ref TextBox txtCaixa, ref Button btnTestaCaixa, ref TextBox txtCaminhoCaixa, ref Button btnCaixaSelecionaLocal, ref Button btnAbrirCaixa, ref DataGridView dgvCaixa, ref CheckBox chkCaixaPrimeiraLinha, ref ComboBox cboCaixaPrimeiraLinha, ref Label lblCaixaPrimeiraLinha, ref Label lblCaixamsgObrigatorio)
        {
            bool onof = false;

            if (cboTipoCaixa.Text == "SQL:") onof = true; else onof = false;
            txtCaixa.Visible = onof;
            btnTestaCaixa.Visible = onof;

            if (cboTipoCaixa.Text == "Local:" || cboTipoCaixa.Text == "") onof = true; else onof = false;
            txtCaminhoCaixa.Visible = onof;
            btnCaixaSelecionaLocal.Visible = onof;
            btnAbrirCaixa.Visible = onof;
            dgvCaixa.Visible = onof;
            chkCaixaPrimeiraLinha.Visible = onof;
            cboCaixaPrimeiraLinha.Visible = onof;
            lblCaixaPrimeiraLinha.Visible = onof;
            lblCaixamsgObrigatorio.Visible = onof;
        }
        #endregion
    }
}
