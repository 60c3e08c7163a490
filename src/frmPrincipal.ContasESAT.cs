/*
 * Handles the main window's events for the Contas a Receber and Contas a Pagar mapping grids, the
 * SAT panel, saving, uploading and downloading settings, login and tray behaviour. Grid rows are
 * checked cell by cell and then written back as one INI section per field, after the old files are
 * deleted, and the whole save ends in Gravar. Settings work is keyed by the entry selected in
 * listBoxIntegradas, whose value feeds both the per-client folder and CarregarTabelasINI.
 * ws_servidor is filled by Login and then passed to the later settings, connection and SAT calls.
 * The SAT code picked in the combo is kept as text in lbliSAT, and the timer and test button parse
 * it back from there.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.Windows.Forms;
namespace velviza
{
    public partial class frmPrincipal : Form

    {

        /// <summary>
        /// Several handlers in this file do nothing but pass a fixed caption to AcessoWeb; the
        /// caption string is the only thing that tells those buttons apart.
        /// </summary>
        private void button72_Click(object sender, EventArgs e)
        {
            AcessoWeb("Parametrização Contábil");
        }

        private void balcãoOffLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The offline counter window opens only when chkBalcao is ticked; otherwise the user
            // gets an information box and the main form stays visible.
            if (chkBalcao.Checked == true)
            {
                this.Hide();
                // A form shown with Show is disposed once the user closes it and cannot be shown
                // again, so the field is reused only while it is still alive; otherwise a fresh
                // frmBalcao replaces it.
                if(tBalcao != null&&!tBalcao.IsDisposed)
                {
                    tBalcao.Show();
                }
                else
                {
                    tBalcao = new frmBalcao();
                    tBalcao.Show();
                }
            }
            else
            {
                MessageBox.Show("Entre em contato com seu representante para adquirir este modulo", "Balcão Offline", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void button73_Click(object sender, EventArgs e)
        {
            AcessoWeb("Produtor Rural");
        }

        private void button74_Click(object sender, EventArgs e)
        {
            AcessoWeb("Produtor Rural - Importação Web");
        }

        private void button75_Click(object sender, EventArgs e)
        {
            AcessoWeb("Caixa - Importação Web");
        }

        private void button19_Click(object sender, EventArgs e)
        {
            AcessoWeb("Contas a Pagar - Importação Web");
        }

        private void sincronizarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BotaoSincronizar();
        }

        private void dgvCR_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void tabCR_Click(object sender, EventArgs e)
        {

        }

        private void frmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // At Windows shutdown the handler returns before setting Cancel, so the close goes
            // ahead and the session can end.
            if (e.CloseReason == CloseReason.WindowsShutDown)
                return;
            // The certificate timer is stopped only when its checkbox is off, and the SAT timer
            // only when btnSAT is disabled, so enabled background work keeps running after the
            // window goes to the tray.
            if (this.chkSincronizarA3.Checked==false)
                this.t_CertificadoA3.Enabled = false;

            if(this.btnSAT.Enabled==false)
                this.t_SAT.Enabled = false;

            this.notifyIcon1.Visible = true;
            this.notifyIcon1.ShowBalloonTip(5, this.Text, "Seu software foi minizado para Systray!", ToolTipIcon.None);
            this.Hide();
            // Cancelling the close keeps the form and its timers alive, so the close box hides the
            // window to the tray on every close reason except shutdown.
            e.Cancel = true;
        }

        private void listBoxIntegradas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of the selected client reloads that client's tables through
            // CarregarTabelasINI, passing ws_servidor by ref; the download loop further down
            // depends on this event firing as it moves the selection.
            this.CarregarTabelasINI(true, false, ref ws_servidor);
        }

        private void listBoxIntegradas_DoubleClick(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = this.tabArquivos;
        }

        private void dgvCP_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvCP_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        private void dgvCP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete removes a row only when the grid is in full-row selection mode, and only
                // after the user answers Yes; in other modes the key press is ignored here.
                if (this.dgvCP.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    if (MessageBox.Show("Deletar esta linha? ", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The row removed is the one holding the current cell, which in full-row
                        // mode is the highlighted row.
                        this.dgvCP.Rows.RemoveAt(this.dgvCP.CurrentCell.RowIndex);
                    }
                }
            }
        }

        private void dgvCR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Same rule as the payables grid: the Delete key, full-row mode and a Yes answer,
                // and then the row under the current cell is removed.
                if (this.dgvCR.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    if (MessageBox.Show("Deletar esta linha? ", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.dgvCR.Rows.RemoveAt(this.dgvCR.CurrentCell.RowIndex);
                    }
                }
            }
        }

        private void bntCR_Click(object sender, EventArgs e)
        {
            // The form is hidden while the splash shows, and the finally block closes the splash
            // and brings the form back even when validation or saving throws.
            this.Visible = false;
            splash splash = new splash(80, "Contas a Receber...", "Momento vou verificar o que foi informado e na sequência gravar!");
            try
            {
            rtLog.Text = "";
            // With the SQL source type, the query text is written to SQL_Contas_Receber.sql first,
            // before validation and whether or not the grid has rows, so it is kept even when the
            // grid check then fails.
            if (cboTipoCR.Text == "SQL:")
            {
                Gravar_File("SQL_Contas_Receber.sql", txtCR.Text);
            }

            // The last entry is treated as the grid's blank input row, so saving needs at least
            // one more row; for example a Count of 3 means two filled rows and proceeds, while a
            // Count of 1 skips both validation and saving.
            if (this.dgvCR.Rows.Count - 1 > 0)
            {
                bool valido = true;
                foreach (DataGridViewRow r in this.dgvCR.Rows)
                {
                    try
                    {
                        // Rows whose first cell is null, such as the blank input row, are skipped
                        // both here and in the write loop below.
                        if (r.Cells[0].Value != null)
                        {
                            if (r.Cells[0].Value.ToString() == "")
                            {
                                MessageBox.Show("Informar Campo");
                                valido = false;
                                break;
                            }

                            // An empty string in any of the other three cells stops the check with
                            // a message naming that cell, and the first failing row ends the loop.
                            if (r.Cells[1].Value.ToString() == "")
                            {
                                MessageBox.Show("Informar Coluna");
                                valido = false;
                                break;
                            }

                            if (r.Cells[2].Value.ToString() == "")
                            {
                                MessageBox.Show("Informar Tamanho");
                                valido = false;
                                break;
                            }

                            if (r.Cells[3].Value.ToString() == "")
                            {
                                MessageBox.Show("Informar Tipo");
                                valido = false;
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // A null in cells 1 to 3 throws on ToString and lands here. For example, a
                        // row with the field name typed but Coluna left untouched shows this
                        // combined message and blocks the save.
                        MessageBox.Show("Informar Coluna, Tamanho e Tipo");
                        valido = false;
                        break;
                    }
                }

                // Nothing is deleted or written unless every row passed, so a failed check leaves
                // the existing INI files as they were.
                if (valido)
                {
                    string ArquivoIni;
                    // The file goes to %windir%\Bririzo\velviza\<CNPJ>\Contas_a_Receber.ini, using
                    // the client selected in listBoxIntegradas. A missing selection throws here.
                    ArquivoIni = Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\" + cls.CNPJ_CPF(listBoxIntegradas.SelectedValue.ToString()) + "\\Contas_a_Receber.ini";

                    // Both the per-client file and the copy directly under velviza are deleted
                    // first. The rewrite then starts empty, so rows removed from the grid leave no
                    // sections behind.
                    cls.DeleteArquivo(ArquivoIni);
                    cls.DeleteArquivo(ArquivoIni.Replace(cls.CNPJ_CPF(listBoxIntegradas.SelectedValue.ToString()) + "\\", ""));

                    // The rows are walked a second time to write them; an exception on a row only
                    // skips that row, and the rows that passed the check above do not reach it.
                    foreach (DataGridViewRow r in this.dgvCR.Rows)
                    {
                        try
                        {
                            if (r.Cells[0].Value != null)
                            {
                                // The field name in cell 0 becomes the section name and is also
                                // stored under the key campo, with coluna, tamanho and tipo taken
                                // from cells 1 to 3.
                                this.Gravar_INI("Contas a Receber", r.Cells[0].Value.ToString(), "campo", r.Cells[0].Value.ToString());
                                this.Gravar_INI("Contas a Receber", r.Cells[0].Value.ToString(), "coluna", r.Cells[1].Value.ToString());
                                this.Gravar_INI("Contas a Receber", r.Cells[0].Value.ToString(), "tamanho", r.Cells[2].Value.ToString());
                                this.Gravar_INI("Contas a Receber", r.Cells[0].Value.ToString(), "tipo", r.Cells[3].Value.ToString());
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // The grid is written first and Gravar runs afterwards, and only on the valid
                    // path.
                    this.Gravar(false, false);
                }
            }
            }
            finally
            {
                splash.Close();
                splash = null;
                this.Visible = true;
            }
        }

        private void cboTipoCR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The type combo and every control tied to it are passed by ref, so
            // VerificaContasReceber can change them and can also replace the form's own references
            // to them.
            clsContasReceber cr = new clsContasReceber();
            cr.VerificaContasReceber(ref cboTipoCR, ref txtCR, ref btnTestarCR_SQL, ref txtCaminhoCR, ref btnAbrirCR, ref dgvCR, ref chkContasReceberPrimeiraLinha, ref cboContasReceberPrimeiraLinha,
            ref lblContasReceberPrimeiraLinha, ref lblHelpCR, ref btnCaminhoCR);
                
        }

        private void btnCaminhoCR_Click(object sender, EventArgs e)
        {
            // The file list and the client folders are refreshed only when SelecionaCaminho
            // reports true, and the list is loaded before the folders are processed.
            if (cls.SelecionaCaminho(ref txtCaminhoCR, "Contas a Receber"))
            {
                this.CarregarListaArquivos();
                this.ProcessaPastasCliente();
            }
        }

        private void btnAbrirCR_Click(object sender, EventArgs e)
        {
            clsGeral.Abrir(txtCaminhoCR.Text);
        }

        private void btnTestarCR_SQL_Click(object sender, EventArgs e)
        {
            clsContasReceber cr = new clsContasReceber();
            // The query box is passed together with the server, user, password and database
            // fields, which are the same connection fields the payables test uses.
            cr.MostrarDados(ref txtCR, ref txtServidor, ref txtSoftUsuario, ref txtSoftSenha, ref txtSoftBD);
        }

        private void chkContasReceberPrimeiraLinha_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cboContasReceberPrimeiraLinha_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void dgvPContas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Same Delete-key rule as the other grids: full-row mode and a Yes answer, and
                // then the row under the current cell is removed.
                if (this.dgvPContas.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    if (MessageBox.Show("Deletar esta linha? ", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.dgvPContas.Rows.RemoveAt(this.dgvPContas.CurrentCell.RowIndex);
                    }
                }
            }
        }

        private void btnCP_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            splash splash = new splash(80, "Contas a Pagar...", "Momento vou verificar o que foi informado e na sequência gravar!");
            try
            {
            rtLog.Text = "";
            if (cboTipoCP.Text == "SQL:")
            {
                // Like the receivables save, the payables query is written to SQL_Contas_Pagar.sql
                // before any row is checked.
                Gravar_File("SQL_Contas_Pagar.sql", txtCP.Text);
            }

            // The same count rule applies: the last entry counts as the input row, so at least two
            // entries are needed before anything is checked or saved.
            if (this.dgvCP.Rows.Count - 1 > 0)
            {
                bool valido = true;
                foreach (DataGridViewRow r in this.dgvCP.Rows)
                {
                    try
                    {
                        if (r.Cells[0].Value != null)
                        {
                            // The checks and messages match the receivables grid, so a change to
                            // one handler usually needs the same change in the other.
                            if (r.Cells[0].Value.ToString() == "")
                            {
                                MessageBox.Show("Informar Campo");
                                valido = false;
                                break;
                            }

                            if (r.Cells[1].Value.ToString() == "")
                            {
                                MessageBox.Show("Informar Coluna");
                                valido = false;
                                break;
                            }

                            if (r.Cells[2].Value.ToString() == "")
                            {
                                MessageBox.Show("Informar Tamanho");
                                valido = false;
                                break;
                            }

                            if (r.Cells[3].Value.ToString() == "")
                            {
                                MessageBox.Show("Informar Tipo");
                                valido = false;
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Informar Coluna, Tamanho e Tipo");
                        valido = false;
                        break;
                    }
                }

                if (valido)
                {
                    string ArquivoIni;
                    // The payables INI sits beside Contas_a_Receber.ini in the same client folder,
                    // named after the client selected in listBoxIntegradas.
                    ArquivoIni = Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\" + cls.CNPJ_CPF(listBoxIntegradas.SelectedValue.ToString()) + "\\Contas_a_Pagar.ini";

                    // Both the per-client file and the shared copy under velviza are removed before
                    // the rewrite.
                    cls.DeleteArquivo(ArquivoIni);
                    cls.DeleteArquivo(ArquivoIni.Replace(cls.CNPJ_CPF(listBoxIntegradas.SelectedValue.ToString()) + "\\", ""));

                    foreach (DataGridViewRow r in this.dgvCP.Rows)
                    {
                        try
                        {
                            if (r.Cells[0].Value != null)
                            {
                                // Each payables row becomes a section named after its field, with
                                // the same four keys as the receivables file, all under the Contas
                                // a Pagar group.
                                this.Gravar_INI("Contas a Pagar", r.Cells[0].Value.ToString(), "campo", r.Cells[0].Value.ToString());
                                this.Gravar_INI("Contas a Pagar", r.Cells[0].Value.ToString(), "coluna", r.Cells[1].Value.ToString());
                                this.Gravar_INI("Contas a Pagar", r.Cells[0].Value.ToString(), "tamanho", r.Cells[2].Value.ToString());
                                this.Gravar_INI("Contas a Pagar", r.Cells[0].Value.ToString(), "tipo", r.Cells[3].Value.ToString());
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    this.Gravar(false, false);
                }
            }
            }
            finally
            {
                splash.Close();
                splash = null;
                this.Visible = true;
            }
        }

        private void cboTipoCP_SelectedIndexChanged(object sender, EventArgs e)
        {
            clsContasPagar cr = new clsContasPagar();
            // As with receivables, the controls go by ref so VerificaContasPagar can change them;
            // here the path button is passed right after the path text box.
            cr.VerificaContasPagar(ref cboTipoCP, ref txtCP, ref btnTestarCP_SQL, ref txtCaminhoCP,ref btnCaminhoCP,
                ref btnAbrirCP, ref dgvCP, ref chkContasPagarPrimeiraLinha, ref cboContasPagarPrimeiraLinha,
                ref lblContasPagarPrimeiraLinha, ref lblHelpCP);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // The payables path picker follows the same steps: reload the file list and the client
            // folders only when a path was chosen.
            if (cls.SelecionaCaminho(ref txtCaminhoCP, "Contas a Pagar"))
            {
                this.CarregarListaArquivos();
                this.ProcessaPastasCliente();
            }
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            clsGeral.Abrir(txtCaminhoCP.Text);
        }

        private void btnTestarCP_SQL_Click(object sender, EventArgs e)
        {
            clsContasPagar cr = new clsContasPagar();
            cr.MostrarDados(ref txtCP, ref txtServidor, ref txtSoftUsuario, ref txtSoftSenha, ref txtSoftBD);
        }

        private void btnContasPagar_Click(object sender, EventArgs e)
        {
            clsContasPagar cp = new clsContasPagar();
            // The type combo, the query box and the name box are passed by ref to Download.
            cp.Download(ref cboTipoCP, ref txtCP, ref txtNome);            
        }

        private void button8_Click_2(object sender, EventArgs e)
        {
            // The help box is shown first, and the query is generated only after the user closes
            // it.
            MessageBox.Show("Para importar os lançamentos pode trabalhar de varias formas, abaixo algumas:\n\r" +
            "\t- Informando apenas campos com * \n\r" +
            "\t- Informando apenas campos com * + Conta Contabil e Valor Rateado\n\r\n\r" +
            "\t- Obs: \t-     Se informado histórico, o mesmo ira para Descrição do Rateio, caso contrario será composto por: Tipo_Documento +  Numero + Serie_Parcela\n\r\n\r" +
            "\t-     Ainda é possivel importar somente titulo e seu recebimento parcial ou total, maiores informações entre em contato com suporte!\n\r\n\r" +
            "\t-     Se selecionar tipo TXT e não tiver , (virgula) para casa decimal nos campos: *Valor, Juros, Multa, Desconto, Valor Rateado -  será considerado 2 casas decimais!\n\r", "Contas a Pagar | Pagas", MessageBoxButtons.OK, MessageBoxIcon.Information);


            // Only the SQL source type fills txtCP; for the other types the handler ends after the
            // help text.
            if (cboTipoCP.Text == "SQL:")
            {
                if (chkIntervalo.Checked == true)
                {
                    // The month-and-year texts get "01/" put in front, so each limit becomes the
                    // first day of its month. The text is then parsed and turned back into a
                    // string with the current culture's date format before SQL_ContasPagar builds
                    // the query.
                    txtCP.Text = new clsMetaposto().SQL_ContasPagar(Convert.ToDateTime("01/" + this.dtIni.Text).ToString(), Convert.ToDateTime("01/" + this.dtFin.Text).ToString(), maksCNPJ.Text);
                }
                else
                {
                    // Without the interval box ticked, empty strings go in place of both limits,
                    // and only the CNPJ combo text is passed.
                    txtCP.Text = new clsMetaposto().SQL_ContasPagar("", "", maksCNPJ.Text);
                }
            }
        }

        private void cboContasPagarPrimeiraLinha_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void btnGravar_1_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            splash splash = new splash(80, "Arquivos...", "Vou revisar suas configurações feitas para os arquivos, isso pode levar varios segundos, na sequencia vou gravar!");


            // Gravar(true, false) is the local save also used by button11; the upload button calls
            // Gravar(false, true).
            this.Gravar(true,false);

            splash.Close();
            splash = null;
            this.Visible = true;
        }

        private void button3_Click_2(object sender, EventArgs e)
        {
            this.ProcessaPastasCliente();
        }



        private void chkContasPagarPrimeiraLinha_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void listBoxDocAnexos_Enviados_SelectedIndexChanged(object sender, EventArgs e)
        {
         
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on the tray icon brings the window back through MostrarTela.
            this.MostrarTela();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            splash splash = new splash(80, "Salvando Configuração...", "Aguarde vou gravar seus dados no seu computador, assim quando acessar novamente será mais rápido!");
            rtLog.Text = "";

            // Moving to the main tab and pumping messages lets the tab change and the cleared log
            // paint before the blocking save starts.
            tabControl1.SelectedTab = this.tabPrincipal;
            Application.DoEvents();

            this.Gravar(true,false);
            splash.Close();
            splash = null;
            this.Visible = true;
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            this.Visible = false;
            splash splash = new splash(80, "Login...", "Aguarde estou validando seus dados junto a nossos servidores!");
            // Login is tried only when validaLogin passes; if it fails, only the splash is closed
            // and the form shown again.
            if (!validaLogin())
            {
            }
            else
            {
                // ws_servidor is reset to 0 and then passed by ref, so whatever Login leaves in it
                // is the value later passed to CarregarTabelasINI, the connection test and the SAT
                // sync.
                ws_servidor = 0;
                if (this.Login(ref ws_servidor))
                {
                    splash.Status("Estou baixando informações da nuvem, mais um instante...", "Login...");
                    // Data and the file list are loaded only after a successful login, and the
                    // splash text is updated before that work starts.
                    CarregarDados();
                    CarregarListaArquivos();
                }
            }

            splash.Close();
            splash = null;
            this.Visible = true;

        }

        private void button3_Click_4(object sender, EventArgs e)
        {
            // Answering No returns before anything is hidden or loaded, because the download
            // replaces the current settings.
            if (MessageBox.Show("Este processo ira substituir as configurações atuais e pode demorar varios segundos, deseja continuar?", "e-jaldeza", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            this.Visible = false;
            splash splash = new splash(80, "Download da Configuração...", "Vou pesquisar na nuvem e verificar se já tem algum backup para baixar suas configurações!");

            try
            {
                rtLog.Text = "";
                tabControl1.SelectedTab = this.tabPrincipal;
                cls.Log_Registra("Fazendo Download Configurações do e-jaldeza...", ref rtLog, ref maksCNPJ, ref lblStatus);
                cls.Log_Registra("", ref rtLog, ref maksCNPJ, ref lblStatus);
                Application.DoEvents();
                // Every client in listBoxIntegradas is visited in order, loading its tables with
                // the second flag set to true and then refreshing the file list, and a log line is
                // written per client.
                for (int i = 0; i <= listBoxIntegradas.Items.Count - 1; i++)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged when the index actually
                    // changes, so for most clients CarregarTabelasINI(true, false) runs first and
                    // the explicit (true, true) call follows it; for the client that was already
                    // selected, no event fires.
                    listBoxIntegradas.SelectedIndex = i;
                    this.CarregarTabelasINI(true, true,ref ws_servidor);
                    this.CarregarListaArquivos();
                    cls.Log_Registra("»" + listBoxIntegradas.SelectedValue + " " + listBoxIntegradas.Text, ref rtLog, ref maksCNPJ, ref lblStatus);
                }
                // The empty catch means an error part way through ends the loop quietly without
                // the closing log lines; the splash is still closed afterwards because that code
                // sits outside the try.
                cls.Log_Registra("", ref rtLog, ref maksCNPJ, ref lblStatus);
                cls.Log_Registra("Concluido Download Configurações do e-jaldeza...", ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            catch (Exception)
            {
            }

            splash.Close();
            splash = null;
            this.Visible = true;
        }

        private void btnSobreConf_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Este processo ira subir para e-jaldeza as configurações atuais, deseja continuar?", "e-jaldeza", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            this.Visible = false;
            splash splash = new splash(80, "Upload da Configuração...", "Aguarde vou gravar suas configurações na nuvem!");
            rtLog.Text = "";

            tabControl1.SelectedTab = this.tabPrincipal;
            cls.Log_Registra("Subindo Configurações para e-jaldeza...", ref rtLog, ref maksCNPJ, ref lblStatus);

            Application.DoEvents();

            // The upload reuses Gravar with the flags reversed from the local save, so it runs
            // through the same code as saving.
            this.Gravar(false, true);

            splash.Close();
            splash = null;
            this.Visible = true;
        }

        private void button4_Click_2(object sender, EventArgs e)
        {
            try
            {
                // The box holds minutes, and anything below 120 is replaced by 1440. For example,
                // 30 becomes 1440, and 180 stays 180, which gives 180 × 60000 = 10,800,000 ms.
                if (Convert.ToInt32(txtTempoSincronizacao.Text) < 120)
                {
                    txtTempoSincronizacao.Text = "1440";
                }
                this.t_Sincronizacao.Interval = (Convert.ToInt32(txtTempoSincronizacao.Text) * 60000);
            }
            catch (Exception)
            {
                // Text that does not parse, or does not fit in an Int32, falls back to 1440
                // minutes, which is the 86,400,000 ms set directly here.
                txtTempoSincronizacao.Text = "1440";
                this.t_Sincronizacao.Interval = 86400000;
            }
            // The label shows the current time plus the new interval, whichever branch set it.
            this.lblSincronizacao.Text = "Proxima Sincronização " + DateTime.Now.AddMilliseconds(t_Sincronizacao.Interval);

        }

        private void lnkAcessar_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The base name is the part of txturljaldeza left once the scheme, the known host
            // names, colons and slashes are removed.
            string cliente_base = this.txturljaldeza.Text;
            // Replace is case-sensitive, so lowering the text first lets an upper-case scheme or
            // host still be stripped.
            cliente_base = cliente_base.ToLower();
            // https is removed before http, because removing http first would leave a stray "s".
            cliente_base = cliente_base.Replace("https", "");
            cliente_base = cliente_base.Replace("http", "");
            // The longer host containing "portal.example" is removed first; the other order would
            // strip only its tail and leave "cloud" in the base name. For example, scheme + "://"
            // + one of the listed hosts + "/abc" ends as "abc".
            cliente_base = cliente_base.Replace("cloudportal.example", "");
            cliente_base = cliente_base.Replace("robot.client.example", "");
            cliente_base = cliente_base.Replace("portal.example", "");
            cliente_base = cliente_base.Replace(":", "");
            cliente_base = cliente_base.Replace("/", "");

            // The saved password is read from the Dados_Cliente section and decrypted, and a null
            // result becomes an empty string before it is encrypted again for the URL.
            string s = cls.Descriptografar(cls.LerINI("Dados_Cliente", "senha", "")) ?? "";
            string empresa = this.txtNome.Text ?? "";
            // The link text is the base address; user and password go through Criptografa_WS,
            // while the base name and company name are added as plain text.
            string url = this.lnkAcessar.Text + "/prj/Menu.aspx?u=" + cls.Criptografa_WS(this.txtUsuario.Text) + "&s=" + cls.Criptografa_WS(s) + "&cliente_base=" + cliente_base + "&cliente_empresa=" + empresa;

            clsGeral.Abrir(url);
        }

        private void button56_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show("Para importar movimentação do Produtor Rural primeiro deve cadastrar Imoveis e Contas, apos isso pode subir o arquivo:\n\r"+
            "\t- Obrigatoriamente precisa informar para todos com* \n\r" +
            "\t- Pode selecionar XLS (Arquivo Excel) ou TXT\n\r\n\r"+
            "\t- Obs: \t-     Caso não tenha informação para *sigla deixe Coluna=0 e Tamanho=0, com isso o sistema ira informar automaticamente sigal=CX verifique no sistema para deixar igual\n\r\n\r" +
            "\t-     Se selecionar tipo TXT e não tiver , (virgula) para casa decimal nos campos: *Valor Credito e *Valor Debito será considerado 2 casas decimais!\n\r", "Produtor Rural", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void button58_Click_1(object sender, EventArgs e)
        {
            clsProdutorRural pr = new clsProdutorRural();
            pr.Download();
        }

        /// <summary>
        /// Maps the manufacturer text from the combo to an integer code and sets the CNPJ label,
        /// the info label and btnSATGravar to match. Every path through the switch assigns the
        /// result, so the initial 99 is never returned. The codes are fixed per entry and do not
        /// follow case order (for example 7 comes before 4 here), so entries cannot be renumbered
        /// by position. The returned code is what lbliSAT stores for the timer and test button.
        /// </summary>
        protected int retSAT(string Fabricante)
        {
            int resultado = 99;
            switch (Fabricante)
            {
                // This first case is the only one that clears the info label and enables
                // btnSATGravar; all the named cases after it disable the button and show the
                // contact-support text.
                case "Daruma (DS-100i)":
                    this.lblSAT_CNPJ.Text = "45.170.289/0001-25";
                    this.lblSAT_Info.Text = "";
                    this.btnSATGravar.Enabled = true;
                    resultado = 0;
                    break;
                case "Dimep (D-SAT e D-SAT2.0)":
                    this.lblSAT_CNPJ.Text = "61.099.008/0001-41";
                    this.lblSAT_Info.Text = "Entre em contato com suporte!";
                    this.btnSATGravar.Enabled = false;
                    resultado = 1;
                    break;
                case "Sweda (SS1000 e SS-2000)":
                    this.lblSAT_CNPJ.Text = "53.485.215/0001-06";
                    this.lblSAT_Info.Text = "Entre em contato com suporte!";
                    this.btnSATGravar.Enabled = false;
                    resultado = 2;
                    break;
                case "Tanca (TS-1000)":
                    this.lblSAT_CNPJ.Text = "08.723.218/0001-86";
                    this.lblSAT_Info.Text = "Entre em contato com suporte!";
                    this.btnSATGravar.Enabled = false;
                    resultado = 3;
                    break;
                case "Bematech (RB-1000 e RB-2000)":
                    this.lblSAT_CNPJ.Text = "27.101.611/0001-82";
                    this.lblSAT_Info.Text = "Entre em contato com suporte!";
                    this.btnSATGravar.Enabled = false;
                    resultado = 7;
                    break;
                case "Gertec (TS-1000)":
                    this.lblSAT_CNPJ.Text = "03.654.119/0001-86";
                    this.lblSAT_Info.Text = "Entre em contato com suporte!";
                    this.btnSATGravar.Enabled = false;
                    resultado = 4;
                    break;
                case "Bematech Hardware (s@t Go)":
                    this.lblSAT_CNPJ.Text = "82.373.077/0001-71";
                    this.lblSAT_Info.Text = "Entre em contato com suporte!";
                    this.btnSATGravar.Enabled = false;
                    resultado = 8;
                    break;
                case "Urano (GerSat e GerSAT-W)":
                    this.lblSAT_CNPJ.Text = "88.979.042/0001-67";
                    this.lblSAT_Info.Text = "Entre em contato com suporte!";
                    resultado = 5;
                    this.btnSATGravar.Enabled = false;
                    break;
                case "Elgin (Linker e LinkerII)":
                    this.lblSAT_CNPJ.Text = "14.200.166/0001-66";
                    this.lblSAT_Info.Text = "Entre em contato com suporte!";
                    this.btnSATGravar.Enabled = false;
                    resultado = 6;
                    break;
                case "ControlID (S@T-iD)":
                    this.lblSAT_CNPJ.Text = "08.238.299/0001-29";
                    this.lblSAT_Info.Text = "Entre em contato com suporte!";
                    this.btnSATGravar.Enabled = false;
                    resultado = 11;
                    break;
                case "Kryptus (EASYS@T)":
                    this.lblSAT_CNPJ.Text = "05.761.098/0001-13";
                    this.lblSAT_Info.Text = "Entre em contato com suporte!";
                    this.btnSATGravar.Enabled = false;
                    resultado = 9;
                    break;
                case "Nitere (NSAT4200)":
                    this.lblSAT_CNPJ.Text = "10.261.693/0001-0";
                    this.lblSAT_Info.Text = "Entre em contato com suporte!";
                    this.btnSATGravar.Enabled = false;
                    resultado = 10;
                    break;
                case "CS Devices (SATCR-A1)":
                    this.lblSAT_CNPJ.Text = "30.832.338/0001-70";
                    this.lblSAT_Info.Text = "Entre em contato com suporte!";
                    this.btnSATGravar.Enabled = false;
                    resultado = 12;
                    break;
                default:
                    // Unknown text gets code 13 and an all-zero placeholder CNPJ, and lblSAT_Info
                    // is left as the previous selection set it.
                    this.lblSAT_CNPJ.Text = "00.000.000/0001-00";
                    this.btnSATGravar.Enabled = false;
                    resultado = 13;
                    break;
            }
            return resultado;
        }

        private void cboSATFabricante_SelectedIndexChanged(object sender, EventArgs e)
        {
                try
                {
                    // The code is kept as text in lbliSAT; with nothing selected, SelectedItem is
                    // null and the resulting exception is reported in a message box.
                    lbliSAT.Text = retSAT(this.cboSATFabricante.SelectedItem.ToString()).ToString() ?? "";
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "SAT",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
        }

        private void button57_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Entre em contato com suporte!");
        }

        private void t_SAT_Tick(object sender, EventArgs e)
        {
            string result = "";

            try
            {
                // A tick does nothing unless btnSAT is enabled, so disabling that button pauses
                // the sync without stopping the timer.
                if (btnSAT.Enabled)
                {
                    int fabricante = 99;
                    try
                    {
                        // If lbliSAT does not hold a number, 99 is used, a value that retSAT never
                        // produces.
                        fabricante = Convert.ToInt32(this.lbliSAT.Text);
                    }
                    catch (Exception)
                    {
                        fabricante = 99;
                    }

                    // The timer is stopped for the length of the sync and restarted afterwards,
                    // also from the catch, so one tick's work finishes before the timer runs
                    // again.
                    t_SAT.Enabled = false;

                    clsSAT clsSAT = new clsSAT(fabricante,ref result);

                    // The tray icon, notification choice, log box, status label, ws_servidor and
                    // the login fields all go to Sincronizar.
                    clsSAT.Sincronizar(ref notifyIcon1, chkSAT_Notificacoes.Checked, ref ws, this.maksCNPJ
                    , this.Text, ref cls, ref rtLog, ref lblStatus,this.ws_servidor,txtUsuario.Text, txtSenha.Text
                    );

                    t_SAT.Enabled = true;
                }
            }
            catch (Exception)
            {
                t_SAT.Enabled = true;
            }
        }

        private void btnSATTestar_Click(object sender, EventArgs e)
        {
            string result = "";
            string result2 = "";

            // Unlike the timer, this handler does not guard the parse, so the label has to hold a
            // number. The constructor can report a message through result2, separately from what
            // Testar returns.
            result = new clsSAT(Convert.ToInt32(this.lbliSAT.Text),ref result2).Testar() ?? "";
            // A message from the constructor is appended after a bar. For example, "X" from Testar
            // and "Y" from the constructor show as "X | Y".
            if (result2 != "")
            {
                result = result + " | " + result2;
            }

            this.lblSAT_Result.Text = result ?? "" ;
        }

        private void maksCNPJ_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void rtLog_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            this.Visible = true;
            splash splash = new splash(95, "Principal / Status", "Só um momento vou excluir informações da tela status, mas se precisar só clicar em [Abrir Pasta dos Logs]!");

            // The splash stays up for cls.Sleep(3) before the log box is cleared.
            cls.Sleep(3);
            rtLog.Text = "";

            splash.Close();
            splash = null;
            this.Visible = true;
        }

        private void button13_Click_1(object sender, EventArgs e)
        {
            clsGeral.Abrir(Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\");
        }

        private void button9_Click(object sender, EventArgs e)
        {
            clsGeral.Abrir("https://cloudportal.example/site/downloads/velviza-2.0/velviza.application");
        }

        private void button10_Click_1(object sender, EventArgs e)
        {
            this.FecharPrograma();
        }

        /// <summary>
        /// Returns the Versao text of NFe_Util_2G.Util, an empty string for null, or "Erro: " plus
        /// the message when creating or calling it throws. If the assembly that defines Util cannot
        /// be loaded, the runtime can raise that failure when this method is first compiled, which
        /// happens in the caller outside this try.
        /// </summary>
        private string InfoNFEUtil()
        {
            try
            {
                NFe_Util_2G.Util util = new NFe_Util_2G.Util();
                return util.Versao() ?? "";
            }
            catch (Exception ex)
            {
                return "Erro: " + ex.Message;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // The catch here handles load failures that surface at the call itself, which is
                // why it asks for the component to be installed.
                lblNFUTil.Text = InfoNFEUtil() ?? "";
            }
            catch (Exception E)
            {
                System.Windows.Forms.MessageBox.Show("Instalar Componente FlexDocs!\n" + E.Message);
            }
            // The certificate tab on the services page is opened whether or not the version lookup
            // worked.
            tabControl1.SelectedTab = this.tabServico;
            tabServicos.SelectedTab = tabCertificado;
        }



        private void btnTestConexao_Click(object sender, EventArgs e)
        {
            // The web service test runs only after the internet check passes; without a connection
            // the handler logs that and returns.
            if (cls.VerificaSeTemInternet())
            {
                cls.Log_Registra("Conexão Internet OK!", ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            else
            {
                cls.Log_Registra("Sem Conexão com Internet!", ref rtLog, ref maksCNPJ, ref lblStatus);
                return;
            }

            // The server value set at login decides which endpoint velviza_TestaConexao tries.
            if (ws.velviza_TestaConexao(this.ws_servidor))
            {
                cls.Log_Registra("Conexão WebService Feita com sucesso!", ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            else
            {
                cls.Log_Registra("*** Não foi possivel conectar!", ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }

        private void button5_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = this.tabArquivos;
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = this.tabServico;
        }

        private void button8_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = this.tabConfiguracao;
        }

        private void lblUrl_Click(object sender, EventArgs e)
        {
            
        }

        private void button57_Click_1(object sender, EventArgs e)
        {
            // The window is hidden and the tray icon removed before a new Login form opens. Hide
            // does not raise FormClosing, so the tray balloon from that handler does not appear.
            this.Hide();
            notifyIcon1.Visible = false;
            new Login().Show();
        }
    }
}
