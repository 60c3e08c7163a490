/*
 * Saves receivables and payables column mappings to per-company INI files, switches tabs, logs in,
 * downloads and uploads configuration, sets the sync interval, opens the web portal with encoded
 * credentials and drives a fiscal device chosen by a manufacturer index. Each mapping save hides
 * the form behind a splash, validates every grid row, deletes the old INI files, writes four keys
 * per row through Gravar_INI, then calls Gravar. The handlers share the helper object cls, the
 * web-service object ws and the server index ws_servidor. Login sets ws_servidor, and the
 * connection test, configuration download and device sync reuse it. retSAT picks the manufacturer
 * index, which is kept as text in lbliSAT and read back by the timer and test handlers.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.Security.Principal;
using System.Windows.Forms;
using NFe_Util_2G;
namespace velviza
{
    public partial class frmPrincipal : Form
    {
        #region botões_enviar_receber_sql
        /// <summary>
        /// Saves the receivables mapping. In SQL mode the query text goes to SQL_Contas_Receber.sql
        /// first. The grid is then checked row by row, and only if every checked row passes are the
        /// INI files rebuilt and Gravar called.
        /// </summary>
        private void bntCR_Click(object sender, EventArgs e)
        {
            //Contas_Receber
            this.Visible = false;
            splash s = new splash(80, "Contas a Receber...", "Momento vou verificar o que foi informado e na sequência gravar!");
            try
            {
            rtLog.Text = "";
            // The match on the exact text "SQL:" decides whether the query file is written. That
            // write happens before, and regardless of, the grid validation below, so a failed
            // validation still leaves the new query on disk.
            if (cboTipoCR.Text == "SQL:")
            {
                Gravar_File("SQL_Contas_Receber.sql", txtCR.Text);
            }
            // Rows.Count minus one must be positive, so a grid with zero or one row writes no INI
            // and does not call Gravar.
            if (dgvCR.Rows.Count - 1 > 0)
            {
                bool informado = true;
                // First pass, validation only. Rows whose first cell is null are not checked. Any
                // exception inside a row is swallowed, so that row counts as valid.
                foreach (DataGridViewRow linha in dgvCR.Rows)
                {
                    try
                    {
                        if (linha.Cells[0].Value != null)
                        {
                            // The first empty or null cell found stops validation and blocks the
                            // whole save.
                            if (Convert.ToString(linha.Cells[0].Value) == "") { MessageBox.Show("Informar Campo"); informado = false; break; }
                            if (Convert.ToString(linha.Cells[1].Value) == "") { MessageBox.Show("Informar Coluna"); informado = false; break; }
                            if (Convert.ToString(linha.Cells[2].Value) == "") { MessageBox.Show("Informar Tamanho"); informado = false; break; }
                            if (Convert.ToString(linha.Cells[3].Value) == "") { MessageBox.Show("Informar Tipo"); informado = false; break; }
                        }
                    }
                    catch (Exception) { }
                }
                if (informado)
                {
                    // The INI path is %windir%\Bririzo\velviza\<CNPJ_CPF of the selected
                    // company>\Contas_a_Receber.ini; SelectedValue must be set or this throws and
                    // is not caught.
                    String caminhoIni = Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\" + cls.CNPJ_CPF(listBoxIntegradas.SelectedValue.ToString()) + "\\Contas_a_Receber.ini";
                    // Both the company's INI and the file of the same name directly under velviza
                    // are deleted first, so the sections written below replace the old mapping
                    // instead of merging with it.
                    cls.DeleteArquivo(caminhoIni);
                    // The Replace strips "<CNPJ_CPF>\" from the path. With CNPJ_CPF returning 123,
                    // ...\velviza\123\Contas_a_Receber.ini becomes
                    // ...\velviza\Contas_a_Receber.ini.
                    cls.DeleteArquivo(caminhoIni.Replace(cls.CNPJ_CPF(listBoxIntegradas.SelectedValue.ToString()) + "\\", ""));
                    // Second pass, writing. Every row whose first cell is non-null produces four
                    // Gravar_INI calls keyed by that first cell. The keys are campo (the first
                    // cell itself), coluna, tamanho and tipo, taken from cells 0 to 3.
                    foreach (DataGridViewRow linha in dgvCR.Rows)
                    {
                        try
                        {
                            // A null in cells 1 to 3 makes ToString throw. The empty catch then
                            // skips the rest of that row, keeping only the keys already written
                            // for it, and the loop goes on with the next row.
                            if (linha.Cells[0].Value != null)
                            {
                                Gravar_INI("Contas a Receber", linha.Cells[0].Value.ToString(), "campo", linha.Cells[0].Value.ToString());
                                Gravar_INI("Contas a Receber", linha.Cells[0].Value.ToString(), "coluna", linha.Cells[1].Value.ToString());
                                Gravar_INI("Contas a Receber", linha.Cells[0].Value.ToString(), "tamanho", linha.Cells[2].Value.ToString());
                                Gravar_INI("Contas a Receber", linha.Cells[0].Value.ToString(), "tipo", linha.Cells[3].Value.ToString());
                            }
                        }
                        catch (Exception) { }

                    }
                    // Reached only after both loops. Gravar runs only when validation set no
                    // failure.
                    Gravar();
                }
            }
            }
            finally
            {
            // The splash is closed and the form shown again on every path, including when
            // validation fails.
            s.Close();
            s = null;
            this.Visible = true;
            }
        }

        /// <summary>
        /// Hands the receivables controls by ref to clsContasReceber.VerificaContasReceber whenever
        /// the source type changes. The argument order differs from the payables call: here the
        /// path button comes last, after the help label.
        /// </summary>
        private void cboTipoCR_SelectedIndexChanged(object sender, EventArgs e)
        {
            new clsContasReceber().VerificaContasReceber(ref cboTipoCR, ref txtCR, ref btnTestarCR_SQL, ref txtCaminhoCR, ref btnAbrirCR, ref dgvCR, ref chkContasReceberPrimeiraLinha, ref cboContasReceberPrimeiraLinha, ref lblContasReceberPrimeiraLinha, ref lblHelpCR, ref btnCaminhoCR);
        }

        private void btnCaminhoCR_Click(object sender, EventArgs e)
        {
            // The file lists and client folders are reprocessed only when SelecionaCaminho reports
            // that a path was chosen.
            if (cls.SelecionaCaminho(ref txtCaminhoCR, "Contas a Receber"))
            {
                CarregaListaArquivos();
                ProcessaPastasCliente();
            }
        }

        private void btnAbrirCR_Click(object sender, EventArgs e)
        {
            // Opens the path text with the shell's default handler. No exception handling wraps
            // this call.
            System.Diagnostics.Process.Start(txtCaminhoCR.Text);
        }
        private void btnTestarCR_SQL_Click(object sender, EventArgs e)
        {
            new clsContasReceber().MostrarDados(ref txtCR, ref txtServidor, ref txtSoftUsuario, ref txtSoftSenha, ref txtSoftBD);
        }
        private void chkContasReceberPrimeiraLinha_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cboContasReceberPrimeiraLinha_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Delete removes a row only when full-row selection is on and the user answers Yes. Only
        /// the row of the current cell goes, even if several rows are selected.
        /// </summary>
        private void dgvPContas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (dgvPContas.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    if (MessageBox.Show("Deletar esta linha? ", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        dgvPContas.Rows.RemoveAt(dgvPContas.CurrentCell.RowIndex);
                    }
                }
            }
        }
        /// <summary>
        /// Saves the payables mapping in the same order as the receivables save: optional SQL file,
        /// validation pass, deletion of the old INI files, writing pass, then Gravar.
        /// </summary>
        private void btnCP_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            splash s = new splash(80, "Contas a Pagar...", "Momento vou verificar o que foi informado e na sequência gravar!");
            try
            {
            rtLog.Text = "";
            if (cboTipoCP.Text == "SQL:")
            {
                Gravar_File("SQL_Contas_Pagar.sql", txtCP.Text);
            }
            if (dgvCP.Rows.Count - 1 > 0)
            {
                bool informado = true;
                foreach (DataGridViewRow linha in dgvCP.Rows)
                {
                    try
                    {
                        if (linha.Cells[0].Value != null)
                        {
                            // Unlike the receivables check, these lines call ToString directly. A
                            // null in cells 1 to 3 throws, the per-row catch swallows it, and that
                            // row passes validation instead of showing a message.
                            if (linha.Cells[0].Value.ToString() == "") { MessageBox.Show("Informar Campo"); informado = false; break; }
                            if (linha.Cells[1].Value.ToString() == "") { MessageBox.Show("Informar Coluna"); informado = false; break; }
                            if (linha.Cells[2].Value.ToString() == "") { MessageBox.Show("Informar Tamanho"); informado = false; break; }
                            if (linha.Cells[3].Value.ToString() == "") { MessageBox.Show("Informar Tipo"); informado = false; break; }
                        }
                    }
                    catch (Exception) { }

                }
                if (informado)
                {
                    // The path is built per company from CNPJ_CPF of the selected item; both this
                    // file and the one of the same name under velviza are removed before rewriting.
                    String caminhoIni = Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\" + cls.CNPJ_CPF(listBoxIntegradas.SelectedValue.ToString()) + "\\Contas_a_Pagar.ini";
                    cls.DeleteArquivo(caminhoIni);
                    cls.DeleteArquivo(caminhoIni.Replace(cls.CNPJ_CPF(listBoxIntegradas.SelectedValue.ToString()) + "\\", ""));
                    foreach (DataGridViewRow linha in dgvCP.Rows)
                    {
                        try
                        {

                            // As in the receivables writing loop, a null in cells 1 to 3 ends the
                            // row's writes at that key through the empty catch.
                            if (linha.Cells[0].Value != null)
                            {
                                Gravar_INI("Contas a Pagar", linha.Cells[0].Value.ToString(), "campo", linha.Cells[0].Value.ToString());
                                Gravar_INI("Contas a Pagar", linha.Cells[0].Value.ToString(), "coluna", linha.Cells[1].Value.ToString());
                                Gravar_INI("Contas a Pagar", linha.Cells[0].Value.ToString(), "tamanho", linha.Cells[2].Value.ToString());
                                Gravar_INI("Contas a Pagar", linha.Cells[0].Value.ToString(), "tipo", linha.Cells[3].Value.ToString());
                            }
                        }
                        catch (Exception) { }
                    }
                    Gravar();
                }
            }
            }
            finally
            {
            s.Close();
            s = null;
            this.Visible = true;
            }

        }
        /// <summary>
        /// Hands the payables controls by ref to clsContasPagar.VerificaContasPagar when the source
        /// type changes.
        /// </summary>
        private void cboTipoCP_SelectedIndexChanged(object sender, EventArgs e)
        {
            new clsContasPagar().VerificaContasPagar(ref cboTipoCP, ref txtCP, ref btnTestarCP_SQL, ref txtCaminhoCP, ref btnCaminhoCP, ref btnAbrirCP, ref dgvCP, ref chkContasPagarPrimeiraLinha, ref cboContasPagarPrimeiraLinha, ref lblContasPagarPrimeiraLinha, ref lblHelpCP);
        }

        /// <summary>
        /// Chooses the payables path. The lists are refreshed only when a path was chosen.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (cls.SelecionaCaminho(ref txtCaminhoCP, "Contas a Pagar"))
            {
                CarregaListaArquivos();
                ProcessaPastasCliente();
            }
        }
        /// <summary>
        /// Opens the payables path with the shell's default handler.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(txtCaminhoCP.Text);
        }
        private void btnTestarCP_SQL_Click(object sender, EventArgs e)
        {
            new clsContasPagar().MostrarDados(ref txtCP, ref txtServidor, ref txtSoftUsuario, ref txtSoftSenha, ref txtSoftBD);
        }
        /// <summary>
        /// Starts the payables download through clsContasPagar.Download, passing the type box, the
        /// query box and the company name box by ref.
        /// </summary>
        private void btnContasPagar_Click(object sender, EventArgs e)
        {
            new clsContasPagar().Download(ref cboTipoCP, ref txtCP, ref txtNome);
        }
        /// <summary>
        /// Shows the payables import help. In SQL mode it then replaces the whole query box with
        /// SQL built by clsMetaposto, for the CNPJ in maksCNPJ.
        /// </summary>
        private void button8_Click_2(object sender, EventArgs e)
        {
            MessageBox.Show(@"Para importar os lançamentos pode trabalhar de varias formas, abaixo algumas:
	- Informando apenas campos com * 
	- Informando apenas campos com * + Conta Contabil e Valor Rateado

	- Obs: 	-     Se informado histórico, o mesmo ira para Descrição do Rateio, caso contrario será composto por: Tipo_Documento +  Numero + Serie_Parcela

	-     Ainda é possivel importar somente titulo e seu recebimento parcial ou total, maiores informações entre em contato com suporte!

	-     Se selecionar tipo TXT e não tiver , (virgula) para casa decimal nos campos: *Valor, Juros, Multa, Desconto, Valor Rateado -  será considerado 2 casas decimais!
", "Contas a Pagar | Pagas", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (cboTipoCP.Text == "SQL:")
            {
                if (chkIntervalo.Checked)
                {
                    // Each picker's text is prefixed with "01/" so it parses as the first day of
                    // the month it shows. The result is turned back into text in the current
                    // culture before being passed on.
                    txtCP.Text = new clsMetaposto().SQL_ContasPagar(Convert.ToDateTime("01/" + dtIni.Text).ToString(), Convert.ToDateTime("01/" + dtFin.Text).ToString(), maksCNPJ.Text);
                }
                else
                {
                    // Without the interval box ticked, empty strings are passed for both bounds.
                    txtCP.Text = new clsMetaposto().SQL_ContasPagar("", "", maksCNPJ.Text);
                }
            }
        }

        private void cboContasPagarPrimeiraLinha_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Saves through Gravar(true) while the splash is shown. No try/finally wraps it, unlike
        /// the grid saves.
        /// </summary>
        private void btnGravar_1_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            splash s = new splash(80, "Arquivos...", "Vou revisar suas configurações feitas para os arquivos, isso pode levar varios segundos, na sequencia vou gravar!");
            Gravar(true);
            s.Close();
            s = null;
            this.Visible = true;
        }

        private void button3_Click_2(object sender, EventArgs e)
        {
            ProcessaPastasCliente();
        }

        private void chkContasPagarPrimeiraLinha_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void listBoxDocAnexos_Enviados_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion 
        #region Principal
        /// <summary>
        /// Double-clicking the tray icon brings the window back through MostrarTela.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MostrarTela();
        }
        /// <summary>
        /// Selects the main tab and pumps messages so the switch is painted before Gravar(true)
        /// blocks the UI thread.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            //Salvar Configuração
            this.Visible = false;
            splash s = new splash(80, "Salvando Configuração...", "Aguarde vou gravar seus dados no seu computador, assim quando acessar novamente será mais rápido!");
            rtLog.Text = "";
            tabControl1.SelectedTab = tabPrincipal; //Carregar a aba principal
            Application.DoEvents();
            Gravar(true);
            s.Close();
            s = null;
            this.Visible = true;
        }

        /// <summary>
        /// Login runs only after validaLogin passes. ws_servidor is reset to 0 and passed by ref,
        /// so Login can change it, and the other handlers then reuse that value. Cloud data and the
        /// file list load only when Login returns true.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            //Login
            this.Visible = false;
            splash s = new splash(80, "Login...", "Aguarde estou validando seus dados junto a nossos servidores!");
            if (validaLogin())
            {
                ws_servidor = 0;
                if (this.Login(ref ws_servidor))
                {
                    s.Status("Estou baixando informações da nuvem, mais um instante...", "Login...");
                    CarregarDados();
                    CarregarListaArquivos();
                }
            }
            s.Close();
            s = null;
            this.Visible = true;
        }

        /// <summary>
        /// Downloads configuration for every company. Each one is selected by index so that
        /// CarregarTabelasINI and CarregarListaArquivos act on it, and the last company stays
        /// selected. The first exception ends the loop silently, and the splash is still closed
        /// afterwards.
        /// </summary>
        private void button3_Click_4(object sender, EventArgs e)
        {
            //Download Configuração Inteira
            if (MessageBox.Show("Este processo ira substituir as configurações atuais e pode demorar varios segundos, deseja continuar?", "e-jaldeza", MessageBoxButtons.YesNo) == DialogResult.No) { return; }
            this.Visible = false;
            splash s = new splash(80, "Download da Configuração...", "Vou pesquisar na nuvem e verificar se já tem algum backup para baixar suas configurações!");
            try
            {
                rtLog.Text = "";
                tabControl1.SelectedTab = tabPrincipal; //Carregar a aba principal
                cls.Log_Registra("Fazendo Download Configurações do e-jaldeza...", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                cls.Log_Registra("", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                Application.DoEvents();
                for (int i = 0; i <= listBoxIntegradas.Items.Count - 1; i = i + 1)
                {
                    listBoxIntegradas.SelectedIndex = i;
                    CarregarTabelasINI(true, true, ref ws_servidor);
                    CarregarListaArquivos();
                    cls.Log_Registra("»" + listBoxIntegradas.SelectedValue?.ToString() + " " + listBoxIntegradas.Text, ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                }
                cls.Log_Registra("", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                cls.Log_Registra("Concluido Download Configurações do e-jaldeza...", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
            }
            catch (Exception)
            {
            }
            s.Close();
            s = null;
            this.Visible = true;
        }

        /// <summary>
        /// Uploads the current configuration through Gravar(false, true), after the user confirms.
        /// </summary>
        private void btnSobreConf_Click(object sender, EventArgs e)
        {
            //velviza  upload de configuração
            if (MessageBox.Show("Este processo ira subir para e-jaldeza as configurações atuais, deseja continuar?", "e-jaldeza", MessageBoxButtons.YesNo) == DialogResult.No) { return; }
            this.Visible = false;
            splash s = new splash(80, "Upload da Configuração...", "Aguarde vou gravar suas configurações na nuvem!");
            rtLog.Text = "";
            tabControl1.SelectedTab = tabPrincipal; //Carregar a aba principal
            cls.Log_Registra("Subindo Configurações para e-jaldeza...", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
            Application.DoEvents();
            Gravar(false, true);
            s.Close();
            s = null;
            this.Visible = true;
        }

        /// <summary>
        /// Sets the sync timer from a number of minutes. Values under 120 become 1440. For example,
        /// "30" becomes 1440 minutes, which is 86,400,000 ms, and "180" gives 10,800,000 ms. Text
        /// that is not an integer reaches the catch, which also sets 24 hours.
        /// </summary>
        private void button4_Click_2(object sender, EventArgs e)
        {
            //btnAtualizarTempo
            try
            {
                if (Convert.ToInt32(txtTempoSincronizacao.Text) < 120)
                {
                    txtTempoSincronizacao.Text = "1440";//1440 minutos = 24h
                }
                this.t_Sincronizacao.Interval = (Convert.ToInt32(txtTempoSincronizacao.Text) * 60000);
            }
            catch (Exception)
            {
                txtTempoSincronizacao.Text = "1440";//1440 minutos = 24h
                this.t_Sincronizacao.Interval = 24 * 3600000;
            }
            // The next sync time shown is now plus the new interval.
            lblSincronizacao.Text = "Proxima Sincronização " + DateTime.Now.AddMilliseconds(this.t_Sincronizacao.Interval).ToString() + "";
        }

        private void lnkAcessar_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //Acessar ejaldeza principal
            string cBase = txturljaldeza.Text;
            cBase = cBase.ToLower();
            // "https" is removed before "http"; in the other order an "s" would be left over.
            cBase = cBase.Replace("https", "");
            cBase = cBase.Replace("http", "");
            // "ejaldeza.com.br" must be stripped before "jaldeza.com.br"; the other order would
            // leave a stray "e" in front of the base name.
            cBase = cBase.Replace("ejaldeza.com.br", "");
            cBase = cBase.Replace("robocoop.jalredor.com.br", "");
            cBase = cBase.Replace("jaldeza.com.br", "");
            cBase = cBase.Replace(":", "");
            cBase = cBase.Replace(@"/", "");
            // The stored password is decrypted from the Dados_Cliente section and re-encoded with
            // Criptografa_WS. The user name is encoded the same way, while the company name goes
            // into the query string as typed.
            string xSenha = cls.Descriptografar(cls.LerINI("Dados_Cliente", "senha", "")) ?? "";
            string xEmpresa = txtNome.Text ?? "";

            // The placeholder indexes are out of order: {3} is the encoded user, {1} the encoded
            // password, {2} the base name and {4} the company. lnkAcessar's own text is the
            // address prefix.
            string comandoURL = string.Format("{0}/prj/Menu.aspx?u={3}&s={1}&cliente_base={2}&cliente_empresa={4}", lnkAcessar.Text, cls.Criptografa_WS(xSenha), cBase, cls.Criptografa_WS(txtUsuario.Text), xEmpresa);
            Process.Start(comandoURL);
        }
        #endregion
        /// <summary>
        /// Only shows the import help for the rural producer layout.
        /// </summary>
        private void button56_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show(@"Para importar movimentação do Produtor Rural primeiro deve cadastrar Imoveis e Contas, apos isso pode subir o arquivo:
	- Obrigatoriamente precisa informar para todos com* 
	- Pode selecionar XLS (Arquivo Excel) ou TXT

	- Obs: 	-     Caso não tenha informação para *sigla deixe Coluna=0 e Tamanho=0, com isso o sistema ira informar automaticamente sigal=CX verifique no sistema para deixar igual

	-     Se selecionar tipo TXT e não tiver , (virgula) para casa decimal nos campos: *Valor Credito e *Valor Debito será considerado 2 casas decimais!
", "Produtor Rural", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// Starts the rural producer download through clsProdutorRural.Download.
        /// </summary>
        private void button58_Click_1(object sender, EventArgs e)
        {
            new clsProdutorRural().Download();
        }
        #region SAT
        /// <summary>
        /// Maps the manufacturer text from the combo box to an index from 0 to 12, or 13 for any
        /// unlisted text. As side effects it fills the CNPJ label and sets whether saving is
        /// allowed. The starting value 99 is always overwritten.
        /// </summary>
        protected int retSAT(string Fabricante)
        {
            int i = 99;
            switch (Fabricante)
            {
                // Only this first case enables btnSATGravar and clears the info label. Every other
                // named case disables saving and shows the support message.
                case "Daruma (DS-100i)":
                    lblSAT_CNPJ.Text = "45.170.289/0001-25";
                    lblSAT_Info.Text = "";
                    btnSATGravar.Enabled = true;
                    i = 0;
                    break;
                case "Dimep (D-SAT e D-SAT2.0)":
                    lblSAT_CNPJ.Text = "61.099.008/0001-41";
                    lblSAT_Info.Text = "Entre em contato com suporte!";
                    btnSATGravar.Enabled = false;
                    i = 1;
                    break;
                case "Sweda (SS1000 e SS-2000)":
                    lblSAT_CNPJ.Text = "53.485.215/0001-06";
                    lblSAT_Info.Text = "Entre em contato com suporte!";
                    btnSATGravar.Enabled = false;
                    i = 2;
                    break;
                case "Tanca (TS-1000)":
                    lblSAT_CNPJ.Text = "08.723.218/0001-86";
                    lblSAT_Info.Text = "Entre em contato com suporte!";
                    btnSATGravar.Enabled = false;
                    i = 3;
                    break;
                case "Gertec (TS-1000)":
                    lblSAT_CNPJ.Text = "03.654.119/0001-86";
                    lblSAT_Info.Text = "Entre em contato com suporte!";
                    btnSATGravar.Enabled = false;
                    i = 4;
                    break;
                case "Urano (GerSat e GerSAT-W)":
                    lblSAT_CNPJ.Text = "88.979.042/0001-67";
                    lblSAT_Info.Text = "Entre em contato com suporte!";
                    i = 5;
                    btnSATGravar.Enabled = false;
                    break;
                case "Elgin (Linker e LinkerII)":
                    lblSAT_CNPJ.Text = "14.200.166/0001-66";
                    lblSAT_Info.Text = "Entre em contato com suporte!";
                    btnSATGravar.Enabled = false;
                    i = 6;
                    break;
                case "Bematech (RB-1000 e RB-2000)":
                    lblSAT_CNPJ.Text = "27.101.611/0001-82";
                    lblSAT_Info.Text = "Entre em contato com suporte!";
                    btnSATGravar.Enabled = false;
                    i = 7;
                    break;
                case "Bematech Hardware (s@t Go)":
                    lblSAT_CNPJ.Text = "82.373.077/0001-71";
                    lblSAT_Info.Text = "Entre em contato com suporte!";
                    btnSATGravar.Enabled = false;
                    i = 8;
                    break;
                case "Kryptus (EASYS@T)":
                    lblSAT_CNPJ.Text = "05.761.098/0001-13";
                    lblSAT_Info.Text = "Entre em contato com suporte!";
                    btnSATGravar.Enabled = false;
                    i = 9;
                    break;
                case "Nitere (NSAT4200)":
                    lblSAT_CNPJ.Text = "10.261.693/0001-0";
                    lblSAT_Info.Text = "Entre em contato com suporte!";
                    btnSATGravar.Enabled = false;
                    i = 10;
                    break;
                case "ControlID (S@T-iD)":
                    lblSAT_CNPJ.Text = "08.238.299/0001-29";
                    lblSAT_Info.Text = "Entre em contato com suporte!";
                    btnSATGravar.Enabled = false;
                    i = 11;
                    break;
                case "CS Devices (SATCR-A1)":
                    lblSAT_CNPJ.Text = "30.832.338/0001-70";
                    lblSAT_Info.Text = "Entre em contato com suporte!";
                    btnSATGravar.Enabled = false;
                    i = 12;
                    break;
                // Unlisted text disables saving and shows a zero CNPJ. It does not touch
                // lblSAT_Info, so the previous message stays.
                default:
                    lblSAT_CNPJ.Text = "00.000.000/0001-00";
                    btnSATGravar.Enabled = false;
                    i = 13;
                    break;
            }
            return i;
        }
        /// <summary>
        /// Stores the index from retSAT as text in lbliSAT, which the timer and test handlers
        /// convert back. A null SelectedItem throws, and the error message is shown.
        /// </summary>
        private void cboSATFabricante_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.lbliSAT.Text = retSAT(cboSATFabricante.SelectedItem.ToString()).ToString() ?? "";
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "SAT", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void button57_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Entre em contato com suporte!");
        }

        /// <summary>
        /// On each tick, sync runs only while btnSAT is enabled. If lbliSAT does not hold an
        /// integer, 99 is used, which retSAT never returns. Any exception, including one from the
        /// clsSAT constructor, is swallowed.
        /// </summary>
        private void t_SAT_Tick(object sender, EventArgs e)
        {
            String msg = "";
            try
            {
                if (btnSAT.Enabled == true)
                {
                    int xiSAT = 99;
                    try { xiSAT = Convert.ToInt32(this.lbliSAT.Text); } catch (Exception) { xiSAT = 99; }
                    // The timer is stopped during sync so a long sync is not entered again by the
                    // next tick; it is restarted afterwards even if Sincronizar throws.
                    this.t_SAT.Enabled = false;
                    try
                    {
                        // The login text boxes, the tray icon and the server index from login are
                        // handed to the sync. msg is filled by the constructor but not read in
                        // this handler.
                        new clsSAT(xiSAT, ref msg).Sincronizar(ref this.notifyIcon1, this.chkSAT_Notificacoes.Checked, ref ws, maksCNPJ, this.Text, ref cls, ref rtLog, ref lblStatus, ws_servidor, this.txtUsuario.Text, this.txtSenha.Text);
                    }
                    finally
                    {
                        this.t_SAT.Enabled = true;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Unlike the timer, this does not guard the conversion of lbliSAT. If Testar returns "OK"
        /// and msg holds "x", the label shows "OK | x".
        /// </summary>
        private void btnSATTestar_Click(object sender, EventArgs e)
        {
            String msg = "";
            String Result = "";
            Result = new clsSAT(Convert.ToInt32(this.lbliSAT.Text), ref msg).Testar() ?? "";
            if (msg != "") { Result += " | " + msg; }
            lblSAT_Result.Text = Result ?? "";
        }
        #endregion


        private void maksCNPJ_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void rtLog_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the splash for cls.Sleep(3) before clearing the log. The form is kept visible
        /// here, unlike the other splash handlers.
        /// </summary>
        private void btnLimpar_Click(object sender, EventArgs e)
        {
            this.Visible = true;
            splash s = new splash(95, "Principal / Status", "Só um momento vou excluir informações da tela status, mas se precisar só clicar em [Abrir Pasta dos Logs]!");
            cls.Sleep(3);
            this.rtLog.Text = "";
            s.Close();
            s = null;
            this.Visible = true;
        }

        /// <summary>
        /// Opens the shared folder under %windir% that holds the per-company INI folders.
        /// </summary>
        private void button13_Click_1(object sender, EventArgs e)
        {
            //Abrir caminho logs
            Process.Start(Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\");
        }

        /// <summary>
        /// Opens the fixed download address with the shell's default handler.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            Process.Start("https://ejaldeza.com.br/site/downloads/velviza-2.0/velviza.application");
        }

        private void button10_Click_1(object sender, EventArgs e)
        {
            FecharPrograma();
        }
        /// <summary>
        /// Returns the component's version text, or "Erro: " plus the message when creating or
        /// querying it throws.
        /// </summary>
        private string InfoNFEUtil()
        {
            try
            {
                NFe_Util_2G.Util util = new NFe_Util_2G.Util();
                return util.Versao() ?? "";
            }
            catch (Exception ex) { return "Erro: " + ex.Message; }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            //nota util
            try
            {
                // The caller's catch still matters. An interop assembly that cannot be loaded
                // fails when InfoNFEUtil is compiled, before its own try runs.
                lblNFUTil.Text = InfoNFEUtil() ?? "";
            }
            catch (Exception er)
            {
                MessageBox.Show("Instalar Componente FlexDocs!\n" + er.Message);
            }
            // Whatever the result, the view then moves to the certificate sub-tab of the service
            // tab.
            tabControl1.SelectedTab = tabServico;
            tabServicos.SelectedTab = tabCertificado;
        }

        /// <summary>
        /// Checks the internet first and stops there if there is none. Only then is the web service
        /// tested with the ws_servidor index from login.
        /// </summary>
        private void btnTestConexao_Click(object sender, EventArgs e)
        {
            if (cls.VerificaSeTemInternet())
            {
                cls.Log_Registra("Conexão Internet OK!", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
            }
            else
            {
                cls.Log_Registra("Sem Conexão com Internet!", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                return;
            }
            if (ws.velviza_TestaConexao(ws_servidor))
            {
                cls.Log_Registra("Conexão WebService Feita com sucesso!", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
            }
            else
            {
                cls.Log_Registra("*** Não foi possivel conectar!", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            //Arquivos
            tabControl1.SelectedTab = tabArquivos;
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            //Serviço
            tabControl1.SelectedTab = tabServico;
        }

        private void button8_Click(object sender, EventArgs e)
        {
            //Configuração
            tabControl1.SelectedTab = tabConfiguracao;
        }

        private void lblUrl_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Hides this form and its tray icon and opens a new Login form. This form is hidden but
        /// not closed.
        /// </summary>
        private void button57_Click_1(object sender, EventArgs e)
        {
            //Sair
            this.Hide();
            notifyIcon1.Visible = false;
            var newForm = new Login();
            newForm.Show();
        }

        /// <summary>
        /// Same steps as lnkAcessar_LinkClicked, so any change to the URL building has to be made
        /// in both handlers.
        /// </summary>
        private void lnkAcessar_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string cBase = txturljaldeza.Text;
            cBase = cBase.ToLower();
            cBase = cBase.Replace("https", "");
            cBase = cBase.Replace("http", "");
            cBase = cBase.Replace("ejaldeza.com.br", "");
            cBase = cBase.Replace("robocoop.jalredor.com.br", "");
            cBase = cBase.Replace("jaldeza.com.br", "");
            cBase = cBase.Replace(":", "");
            cBase = cBase.Replace(@"/", "");
            string xSenha = cls.Descriptografar(cls.LerINI("Dados_Cliente", "senha", "")) ?? "";
            string xEmpresa = txtNome.Text ?? "";

            string comandoURL = string.Format("{0}/prj/Menu.aspx?u={3}&s={1}&cliente_base={2}&cliente_empresa={4}", lnkAcessar.Text, cls.Criptografa_WS(xSenha), cBase, cls.Criptografa_WS(txtUsuario.Text), xEmpresa);
            Process.Start(comandoURL);
        }
    }
}
