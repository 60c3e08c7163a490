/*
 * Drives the main window's startup, configuration loading, tray behaviour and shutdown. On load
 * the form hides itself, loads the station key and a three-month date window, then runs
 * CarregarConfiguracao, which first applies the licence row and only then reads the INI sections
 * that the licence flags allow. With a CNPJ filled in it checks the connection, logs in and turns
 * on the sync timer; without one it opens the configuration tab. The form's controls serve as
 * shared state: checkbox flags set by Licenciamento gate later loading and the resize handler, and
 * the interval text sets the sync timer.
 */
using System;
using System.Linq;
using NFe_Util_2G;
using System.Data;
using System.Diagnostics;
using System.Management;
using System.Windows.Forms;

namespace velviza
{
    public partial class frmPrincipal : Form
    {
        /// <summary>
        /// Runs the whole startup sequence while the form is hidden and reports progress through
        /// sp.Status. The date window, licence flags and INI values must be in place before the
        /// CNPJ check decides between the online path and the configuration tab. Any exception is
        /// rethrown to frmPrincipal_Load, which only writes it to the console.
        /// </summary>
        protected void CarregandoDadosLoad() // Called in frmPrincipal_Load
        {
            try
            {
                // Progress text goes to sp.Status at each stage, alongside the current lblStatus
                // text.
                sp.Status("Carregando...", lblStatus.Text);
                // The window stays hidden until one of the two branches below calls Show, so an
                // exception before then leaves it hidden.
                Hide();

                NaoPermiteDuasInstancias();
                CarregarComboDir();

                sp.Status("Obtendo Identificação Maquina!", lblStatus.Text);
                // The station key set here is copied to the status bar below and later sent with
                // the logout call in FecharPrograma.
                lblEstacao.Text = new clsSoftkey().Softkey();

                // The format puts a literal "01" in the day slot, so the start is the first day of
                // the previous month; run in month M, this gives day 1 of month M-1.
                base_dtIni = DateTime.Now.AddMonths(-1).ToString("01/MM/yy");
                // The end is the last day of the month after the current one: UltimoDiaMes gets
                // that month and year, and the result is joined with "/MM/yy". Run in month M, the
                // window ends on the last day of M+1.
                base_dtFin = cls.UltimoDiaMes(DateTime.Now.AddMonths(1).Month, DateTime.Now.AddMonths(1).Year) + "/" + DateTime.Now.AddMonths(1).ToString("MM/yy");

                // Both strings are built day first, so parsing them back with Convert.ToDateTime
                // relies on a day-first current culture.
                dtIni.Value = Convert.ToDateTime(base_dtIni);
                // Both pickers share the same Min and Max, which keeps any chosen range inside the
                // window computed above.
                dtIni.MinDate = Convert.ToDateTime(base_dtIni);
                dtIni.MaxDate = Convert.ToDateTime(base_dtFin);
                dtFin.Value = Convert.ToDateTime(base_dtFin);
                dtFin.MinDate = Convert.ToDateTime(base_dtIni);
                dtFin.MaxDate = Convert.ToDateTime(base_dtFin);

                sp.Status("Carregando Configurações!", lblStatus.Text);
                toolStripStatusVersao.Text = sp.lblVersao.Text;

                toolStripStatusLabeleSTACAO.Text = lblEstacao.Text;

                // The sync menu items stay hidden unless the online branch below shows them after
                // Login.
                toolStripSeparator1.Visible = false;
                sincronizarToolStripMenuItem.Visible = false;
                exibirToolStripMenuItem1.Visible = false;

                lblDiretorio.Text = Environment.CurrentDirectory;
                // This estimate uses the timer's interval as it stands now; CarregarConfiguracao
                // sets the interval and rewrites this label.
                lblSincronizacao.Text = "Proxima Sincronização " + DateTime.Now.AddMilliseconds(t_Sincronizacao.Interval).ToString();

                // Configuration must load before the CNPJ test below, because that test reads
                // maksCNPJ as filled from the INI.
                CarregarConfiguracao();

                sp.Status("Carregando Pastas e Arquivos!", lblStatus.Text);
                CarregarListaArquivos();

                sp.Status("Verificando Usuário...", lblStatus.Text);
                // An empty box and the all-zero mask count as "no CNPJ". The mask is tested with
                // both dot and comma separators because the masked box may render either one.
                if ((maksCNPJ.Text != "") && (maksCNPJ.Text != "00.000.000/0000-00") && maksCNPJ.Text != "00,000,000/0000-00")
                {
                    cls.Log_Registra("Intervalo: " + dtIni.Text + " - " + dtFin.Text, ref rtLog, ref maksCNPJ, ref lblStatus);
                    tabControl1.SelectedTab = tabPrincipal;

                    // The server index is reset to 0 and passed by ref to Login, so Login may
                    // change it.
                    ws_servidor = 0;
                    sp.Status("Verificando Internet...", lblStatus.Text);

                    if (cls.VerificaSeTemInternet() == false)
                    {
                        // Image index 2 marks the offline state and index 1 the online state. In
                        // offline mode the sync timer and sync menu items stay off.
                        notifyIcon1.Icon = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)imgList.Images[2]).GetHicon());
                        cls.Log_Registra("*** Neste momento esta sem internet!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        notifyIcon1.Icon = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)imgList.Images[1]).GetHicon());

                        sp.Status("Login...", lblStatus.Text);
                        // The sync menu items and the sync timer are turned on only after Login
                        // returns on the online path.
                        Login(ref ws_servidor);

                        sincronizarToolStripMenuItem.Visible = true;
                        exibirToolStripMenuItem1.Visible = true;
                        toolStripSeparator1.Visible = true;
                        t_Sincronizacao.Enabled = true;

                    }
                    // sp is closed before the window is shown, so both are never visible at once.
                    sp.Close();
                    WindowState = FormWindowState.Maximized;
                    Show();
                    Focus();
                }
                else
                {
                    // With no CNPJ, the user is sent to the configuration tab and neither login
                    // nor the sync timer is started.
                    tabControl1.SelectedTab = tabConfiguracao;
                    cls.Log_Registra("*** Para continuar conexão, por favor informar seus dados em Configuração!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    sp.Status("Vai ser necessário que informe seus dados!", lblStatus.Text);

                    WindowState = FormWindowState.Maximized;
                    Show();
                    Focus();

                    // sp is closed only if still visible, after a status message and a pause of
                    // cls.Sleep(3).
                    if (sp.Visible == true)
                    {
                        sp.Status("Tudo pronto, bom trabalho!", lblStatus.Text);
                        cls.Sleep(3);
                        sp.Close();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Load handler that runs CarregandoDadosLoad. Any exception it rethrows is swallowed here
        /// and only written to the console, so a failed startup shows no dialog.
        /// </summary>
        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            try
            {
                CarregandoDadosLoad();

            }
            catch (Exception s)
            {
                Console.Write(s.Message);
            }
        }

        /// <summary>
        /// Minimizing sends the app to the tray. The A3 timer is stopped unless A3 sync is checked,
        /// and the SAT timer is stopped while btnSAT is disabled. Licenciamento disables btnSAT in
        /// every case, so the SAT timer always stops here.
        /// </summary>
        private void frmPrincipal_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == WindowState)
            {
                if (!chkSincronizarA3.Checked)
                    t_CertificadoA3.Enabled = false;

                if (!btnSAT.Enabled)
                    t_SAT.Enabled = false;

                notifyIcon1.Visible = true;
                notifyIcon1.ShowBalloonTip(5, Text, "Seu software foi minizado para Systray!", ToolTipIcon.None);
                Hide();
            }
            else if (WindowState == FormWindowState.Normal)
            {
                // Restoring to Normal keeps the tray icon shown. Maximized changes neither the
                // icon nor the timers.
                notifyIcon1.Visible = true;
            }
        }

        private void frmPrincipal_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void frmPrincipal_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void frmPrincipal_KeyDown(object sender, KeyEventArgs e)
        {
            // F10 is matched and returns with no action; all other keys fall through unchanged.
            switch (e.KeyCode)
            {
                case Keys.F10:

                    return;
            }
        }

        private void button15_Click(object sender, EventArgs e)
        {
            // Help text only. It explains the status panel's buttons and lists the two
            // command-line arguments the user may pass.
            MessageBox.Show("Neste quadro ao lado ira mostrar o status de tudo que ocorre nesta ferramenta!" + cls.NewLine() +
                            cls.NewLine() +
                            "🗑 - Limpar Status da tela" + cls.NewLine() +
                            "🔍 - Abrir Pasta dos Logs, neste local ira encontrar todos os logs separados por dia." + cls.NewLine() +
                            "⚙️ - Parametros também podem ser usados para abrir veja: " + cls.NewLine() +
                            "1️⃣ - velviza.exe offline" + cls.NewLine() +
                            "2️⃣ - velviza.exe sinc_xml"
                            , "Principal | Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void sairToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FecharPrograma();
        }

        /// <summary>
        /// Closes without asking: the reason is logged, then Application.Exit runs, then every
        /// process sharing this process's name is killed, this one included. Errors are swallowed,
        /// so the caller gets no sign of failure.
        /// </summary>
        protected void FecharProgramaAgora(string Motivo)
        {
            try
            {
                cls.Log_Registra("*** Fechou Programa Motivo: " + Motivo, ref rtLog, ref maksCNPJ, ref lblStatus);
                Application.Exit();
                string processo = Process.GetCurrentProcess().ProcessName;
                Process[] control = Process.GetProcessesByName(processo);
                foreach (Process proximo in control)
                {
                    proximo.Kill();
                    proximo.Close();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Asks for confirmation before shutting down. On Yes it hides the tray icon, logs, tries a
        /// logout and kills all same-named processes; on No it shows the tray icon again and
        /// returns false. Any exception also returns false.
        /// </summary>
        protected bool FecharPrograma()
        {
            try
            {
                if (MessageBox.Show("Tem certeza deseja sair?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    notifyIcon1.Visible = false;

                    cls.Log_Registra("*** Fechou Programa", ref rtLog, ref maksCNPJ, ref lblStatus);
                    try
                    {
                        // The logout sends the station key and the sync time joined as
                        // "station;minutes;". A station "ABC" with 1440 minutes sends "ABC;1440;".
                        // Errors here are ignored so they cannot block the exit.
                        cls.Registro_ws("Logout", maksCNPJ.Text, txtUsuario.Text, txtSenha.Text, toolStripStatusLabeleSTACAO.Text + ";" + txtTempoSincronizacao.Text + ";", ref ws, ws_servidor, ref IP_Internet);
                    }
                    catch (System.Exception)
                    {
                    }

                    Application.Exit();

                    // The loop also kills the current process, so the process ends inside it.
                    string processo = Process.GetCurrentProcess().ProcessName;
                    Process[] control = Process.GetProcessesByName(processo);
                    foreach (Process proximo in control)
                    {
                        proximo.Kill();
                        proximo.Close();
                    }

                    return true;
                }
                else
                    notifyIcon1.Visible = true;
                return false;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The date pickers are editable only while the interval box is checked. On load that box
        /// is checked when the INI stores "0" under Intervalo.
        /// </summary>
        private void Intervalo()
        {
            dtIni.Enabled = chkIntervalo.Checked;
            dtFin.Enabled = chkIntervalo.Checked;
        }

        #region Configuração
        /// <summary>
        /// Licenciamento runs first because the chkFiscal, chkContabil, chkVelviza_ProdRural and
        /// chkDocAnexos flags it sets decide which blocks below read their INI keys. Blocks for
        /// unlicensed modules are skipped, so their controls keep their current values. Any
        /// exception is logged, and the remaining steps after the failing one are skipped.
        /// </summary>
        protected void CarregarConfiguracao()
        {
            try
            {
                sp.Status("Verificando Licenciamento!", lblStatus.Text);
                // At this point maksCNPJ still holds its value from before the INI read below.
                Licenciamento(maksCNPJ.Text);

                sp.Status("Carregando Configurações! .", lblStatus.Text);
                // The mapping is inverted: "0" checks the box and any other value, including an
                // empty one, unchecks it.
                chkIntervalo.Checked = cls.LerINI("Dados_Cliente", "Intervalo", "") == "0" ? true : false;
                maksCNPJ.Text = cls.LerINI("Dados_Cliente", "CNPJ", "");
                txtNome.Text = cls.LerINI("Dados_Cliente", "Nome", "");
                txtemail.Text = cls.LerINI("Dados_Cliente", "e_mail", "");
                txtUsuario.Text = cls.LerINI("Dados_Cliente", "usuario", "");
                txturljaldeza.Text = cls.LerINI("Dados_Cliente", "url_jaldeza", "");
                // The INI holds the password in encrypted form and cls.Descriptografar turns it
                // back before it reaches the text box.
                txtSenha.Text = cls.Descriptografar(cls.LerINI("Dados_Cliente", "senha", ""));
                lblLastLogin.Text = cls.LerINI("Dados_Cliente", "utimo_login", "");
                txtInfAd1.Text = cls.LerINI("Dados_Cliente", "InfAd1", "");
                txtInfAd2.Text = cls.LerINI("Dados_Cliente", "InfAd2", "");
                txtInfAd3.Text = cls.LerINI("Dados_Cliente", "InfAd3", "");
                txtInfAd4.Text = cls.LerINI("Dados_Cliente", "InfAd4", "");
                txtInfAd5.Text = cls.LerINI("Dados_Cliente", "InfAd5", "");

                txtEscritorio.Text = cls.LerINI("Contabil", "Escritorio", "");
                txtEmail_Escritorio.Text = cls.LerINI("Contabil", "e_mail", "");
                txtTempoSincronizacao.Text = cls.LerINI("Contabil", "TempoSincronizacao", "");
                // In most of these flags only the exact string "1" counts as checked; an empty or
                // missing value leaves the box unchecked.
                chkBeep.Checked = cls.LerINI("Contabil", "Beep", "") == "1" ? true : false;

                chkbalcaoInicia.Checked = cls.LerINI("Balcao", "Inicia", "") == "1" ? true : false;
                chkbalcaoPreview.Checked = cls.LerINI("Balcao", "PrintPreview", "") == "1" ? true : false;

                // This flag works the other way: only "0" unchecks it, so an empty or missing
                // value leaves it checked.
                chkSoftBririzo.Checked = cls.LerINI("Contabil", "SoftwareBririzo", "") == "0" ? false : true;
                txtCertificadoNFe.Text = cls.LerINI("Contabil", "CertificadoA3", "");
                try
                {
                    // An empty or unparsable date throws; the catch leaves the picker on its
                    // previous value.
                    txtCertificadoDataValidade.Value = Convert.ToDateTime(cls.LerINI("Contabil", "CertificadoA3_DataValidade", ""));
                }
                catch (Exception) { }
                txtLocalSistema.Text = cls.LerINI("Contabil", "local_sistema", "");

                // Concatenates two INI values; if both are missing the label shows just "Salvo em
                // - ".
                lblUltimoAcesso.Text = "Salvo em " + cls.LerINI("Configuracao", "alterado_data", "") + " - " + cls.LerINI("Configuracao", "alterado_por", "");





                lblefica.Text = txtNome.Text;

                sp.Status("Carregando Configurações! ..", lblStatus.Text);
                //Contas a Pagar
                if (chkContabil.Checked)
                {
                    // An empty type falls back to "Local:". The "SQL:" type also loads the query
                    // text from SQL_Contas_Pagar.sql further down.
                    cboTipoCP.Text = cls.LerINI("Dados_Cliente", "Contas_Pagar_Tipo", "");
                    txtCaminhoCP.Text = cls.LerINI("Dados_Cliente", "local_arquivos_CP", "");
                    if (cboTipoCP.Text == "")
                        cboTipoCP.Text = "Local:";

                    clsContasPagar ContPag = new clsContasPagar();
                    // VerificaContasPagar runs before the first-line settings below are read, so
                    // it sees those two controls as they were before this load.
                    ContPag.VerificaContasPagar(ref cboTipoCP, ref txtCP, ref btnTestarCP_SQL, ref txtCaminhoCP, ref btnCaminhoCP, ref btnAbrirCP, ref dgvCP, ref chkContasPagarPrimeiraLinha, ref cboContasPagarPrimeiraLinha, ref lblContasPagarPrimeiraLinha, ref lblHelpCP);

                    try
                    {
                        chkContasPagarPrimeiraLinha.Checked = cls.LerINI("Dados_Cliente", "Contas_Pagar_DesconsideraPrimeiraLinha", "") == "1" ? true : false;
                    }
                    catch (Exception)
                    {
                        chkContasPagarPrimeiraLinha.Checked = false;
                    }
                    try
                    {
                        // An empty value fails Convert.ToInt32 and an out-of-range index fails the
                        // setter; both land in the catch, which selects index 1.
                        cboContasPagarPrimeiraLinha.SelectedIndex = Convert.ToInt32(cls.LerINI("Dados_Cliente", "Contas_Pagar_DesconsideraPrimeiraLinha_Qtd", ""));
                    }
                    catch (Exception)
                    {
                        cboContasPagarPrimeiraLinha.SelectedIndex = 1;
                    }

                    if (cboTipoCP.Text == "SQL:")
                        txtCP.Text = Carrega_File("SQL_Contas_Pagar.sql");
                }
                if (chkContabil.Checked)
                {
                    //Contas a Receber
                    txtCaminhoCR.Text = cls.LerINI("Dados_Cliente", "local_arquivos_CR", "");
                    cboTipoCR.Text = cls.LerINI("Dados_Cliente", "Contas_Receber_Tipo", "");
                    if (cboTipoCR.Text == "")
                        cboTipoCR.Text = "Local:";
                    clsContasReceber Cont_Rec = new clsContasReceber();
                    Cont_Rec.VerificaContasReceber(ref cboTipoCR, ref txtCR, ref btnTestarCR_SQL, ref txtCaminhoCR, ref btnAbrirCR, ref dgvCR, ref chkContasReceberPrimeiraLinha, ref cboContasReceberPrimeiraLinha, ref lblContasReceberPrimeiraLinha, ref lblHelpCR, ref btnCaminhoCR);
                    try
                    {
                        chkContasReceberPrimeiraLinha.Checked = cls.LerINI("Dados_Cliente", "Contas_Receber_DesconsideraPrimeiraLinha", "") == "1" ? true : false;
                    }
                    catch (Exception)
                    {
                        chkContasReceberPrimeiraLinha.Checked = false;
                    }
                    try
                    {
                        cboContasReceberPrimeiraLinha.SelectedIndex = Convert.ToInt32(cls.LerINI("Dados_Cliente", "Contas_Receber_DesconsideraPrimeiraLinha_Qtd", ""));
                    }
                    catch (Exception)
                    {
                        cboContasReceberPrimeiraLinha.SelectedIndex = 1;
                    }
                    if (cboTipoCR.Text == "SQL:")
                        txtCR.Text = Carrega_File("SQL_Contas_Receber.sql");
                }
                if (chkContabil.Checked)
                {
                    // The chart-of-accounts block uses the same first-line flag and count
                    // fallbacks as the blocks above.
                    txtCaminhoPContas.Text = cls.LerINI("Dados_Cliente", "local_arquivos_PContas", "");
                    try
                    {
                        chkPlanoContasPrimeiraLinha.Checked = cls.LerINI("Dados_Cliente", "Plano_Contas_DesconsideraPrimeiraLinha", "") == "1" ? true : false;
                    }
                    catch (Exception)
                    {
                        chkPlanoContasPrimeiraLinha.Checked = false;
                    }
                    try
                    {
                        cboPlanoContasPrimeiraLinha.SelectedIndex = Convert.ToInt32(cls.LerINI("Dados_Cliente", "Plano_Contas_DesconsideraPrimeiraLinha_Qtd", ""));
                    }
                    catch (Exception)
                    {
                        cboPlanoContasPrimeiraLinha.SelectedIndex = 1;
                    }
                }

                // Two separate chkFiscal blocks load the NF-e XML and OFX folders, then the NFS
                // XML and TXT folders.
                if (chkFiscal.Checked)
                {
                    txtCaminhoXMLNFE.Text = cls.LerINI("Dados_Cliente", "local_arquivos_XMLNFE", "");
                    txtCaminhoExtratoBancarioOFX.Text = cls.LerINI("Dados_Cliente", "local_arquivos_ExtratoBancarioOFX", "");
                }
                if (chkFiscal.Checked)
                {
                    txtCaminhoXMLNFS.Text = cls.LerINI("Dados_Cliente", "local_arquivos_XMLNFS", "");
                    txtCaminhoTXTNFS.Text = cls.LerINI("Dados_Cliente", "local_arquivos_TXTNFS", "");
                }
                if (chkContabil.Checked)
                {
                    // Unlike the payable and receivable blocks, VerificaCaixa runs after the
                    // first-line settings and the SQL_Caixa.sql text are loaded, so it sees the
                    // loaded values.
                    txtCaminhoCaixa.Text = cls.LerINI("Dados_Cliente", "local_arquivos_Caixa", "");
                    cboTipoCaixa.Text = cls.LerINI("Dados_Cliente", "Caixa_Tipo", "");
                    if (cboTipoCaixa.Text == "")
                        cboTipoCaixa.Text = "Local:";
                    try
                    {
                        chkCaixaPrimeiraLinha.Checked = cls.LerINI("Dados_Cliente", "Caixa_DesconsideraPrimeiraLinha", "") == "1" ? true : false;
                    }
                    catch (Exception)
                    {
                        chkCaixaPrimeiraLinha.Checked = false;
                    }
                    try
                    {
                        cboCaixaPrimeiraLinha.SelectedIndex = Convert.ToInt32(cls.LerINI("Dados_Cliente", "Caixa_DesconsideraPrimeiraLinha_Qtd", ""));
                    }
                    catch (Exception)
                    {
                        cboCaixaPrimeiraLinha.SelectedIndex = 1;
                    }
                    if (cboTipoCaixa.Text == "SQL:")
                        txtCaixa.Text = Carrega_File("SQL_Caixa.sql");
                    clsCaixa Caixa = new clsCaixa();
                    Caixa.VerificaCaixa(ref cboTipoCaixa, ref txtCaixa, ref btnTestaCaixa, ref txtCaminhoCaixa, ref btnCaixaSelecionaLocal, ref btnAbrirCaixa, ref dgvCaixa, ref chkCaixaPrimeiraLinha, ref cboCaixaPrimeiraLinha, ref lblCaixaPrimeiraLinha, ref lblCaixamsgObrigatorio);
                }
                if (chkVelviza_ProdRural.Checked)
                {
                    // The rural-producer folder and first-line settings are read only when that
                    // licence flag is on, with index 1 as the count fallback.
                    txtCaminhoProdutorRural.Text = cls.LerINI("Dados_Cliente", "local_arquivos_ProdutorRural", "");
                    try
                    {
                        chkProdutorRuralPrimeiraLinha.Checked = cls.LerINI("Dados_Cliente", "ProdutorRural_DesconsideraPrimeiraLinha", "") == "1" ? true : false;
                    }
                    catch (Exception)
                    {
                        chkProdutorRuralPrimeiraLinha.Checked = false;
                    }
                    try
                    {
                        cboProdutorRuralPrimeiraLinha.SelectedIndex = Convert.ToInt32(cls.LerINI("Dados_Cliente", "ProdutoRural_DesconsideraPrimeiraLinha_Qtd", ""));
                    }
                    catch (Exception)
                    {
                        cboProdutorRuralPrimeiraLinha.SelectedIndex = 1;
                    }
                }
                if (chkContabil.Checked)
                {
                    chkOFXSubstituirCaracteres.Checked = cls.LerINI("Configuracao", "OFX_SubstituirCaracteres", "") == "1" ? true : false;
                    chkBancoXLS.Checked = cls.LerINI("Configuracao", "BancoXLS", "") == "1" ? true : false;
                }
                if (chkContabil.Checked)
                {
                    // An empty software choice falls back to "Jaldeza". "Outro" and "Jaldeza" both
                    // hide tabConexao before ValidaSoftwareCliente runs.
                    cboSoftwareCliente.Text = cls.LerINI("Conexao", "SoftwareCliente", "");
                    if (cboSoftwareCliente.Text == "")
                        cboSoftwareCliente.Text = "Jaldeza";

                    if ((cboSoftwareCliente.Text == "Outro") || (cboSoftwareCliente.Text == "Jaldeza"))
                        tabConexao.Visible = false;

                    clsConexao Conn = new clsConexao();
                    Conn.ValidaSoftwareCliente(ref cboSoftwareCliente, ref gSoftwareConexao, ref picImgSoftwareCliente, ref imgListSoftwareCliente);

                    txtServidor.Text = cls.LerINI("Conexao", "Servidor", "");
                    txtSoftBD.Text = cls.LerINI("Conexao", "BD", "");
                    txtSoftUsuario.Text = cls.LerINI("Conexao", "Usuario", "");
                    // The client database password is stored encrypted in the INI, the same way as
                    // the user password above.
                    txtSoftSenha.Text = cls.Descriptografar(cls.LerINI("Conexao", "Senha", ""));
                }
                if (chkDocAnexos.Checked)
                {
                    txtCaminhoDocAnexos.Text = cls.LerINI("Dados_Cliente", "local_arquivos_DocAnexos", "");
                    // Today's short date is passed as the third argument, so a missing key falls
                    // back to the current day.
                    dtDocAneIni.Text = cls.LerINI("Dados_Cliente", "local_arquivos_DocAnexos_data_ini", DateTime.Now.ToShortDateString());
                }

                sp.Status("Carregando Configurações! ...", lblStatus.Text);
                // The interval box was set at the top of this method, so the pickers can now be
                // enabled or disabled to match it.
                Intervalo();
                // The URL is lowercased before the replace, so an address beginning with "HTTPS"
                // still ends up beginning with "http".
                lnkAcessar.Text = txturljaldeza.Text.ToLower().Replace("https", "http");
                toolStripStatusLabel2.Text = maksCNPJ.Text;
                toolStripStatusLabel4.Text = txtNome.Text;
                toolStripStatusLabel1.Text = txtUsuario.Text;

                try
                {
                    // The box holds minutes. Empty or below 120 becomes 1440, and the timer gets
                    // minutes × 60000 ms: 1440 gives 86,400,000 ms, 90 is raised to 1440, and 180
                    // gives 10,800,000 ms.
                    if (txtTempoSincronizacao.Text == "")
                    {
                        txtTempoSincronizacao.Text = "1440";
                    }
                    if (Convert.ToInt32(txtTempoSincronizacao.Text) < 120)
                    {
                        txtTempoSincronizacao.Text = "1440";
                    }
                    t_Sincronizacao.Interval = Convert.ToInt32(txtTempoSincronizacao.Text) * 60000;
                }
                catch (Exception)
                {
                    // Text that does not parse as a number lands here: the timer gets the
                    // 1440-minute value, but the box keeps the text it had.
                    t_Sincronizacao.Interval = 86400000; //1440
                }
                // A stored certificate name turns on A3 sync only if Valida_velviza_CertificadoA3
                // accepts this CNPJ. Otherwise the msg it fills is shown and logged, and both
                // certificate fields are cleared.
                if (txtCertificadoNFe.Text != "")
                {
                    string msg = "";
                    if (ws.Valida_velviza_CertificadoA3(maksCNPJ.Text, ref msg, 1))
                    {
                        chkSincronizarA3.Checked = true;
                        t_CertificadoA3.Enabled = true;
                        picUSB.Visible = true;
                    }
                    else
                    {
                        MessageBox.Show(msg, "velviza | Validação CNPJ | Certificado A3", MessageBoxButtons.OK);
                        cls.Log_Registra("Erro ao Conectar ao WebService | Validação CNPJ | Certificado A3- " + msg, ref rtLog, ref maksCNPJ, ref lblStatus);
                        txtCertificadoDataValidade.Text = "";
                        txtCertificadoNFe.Text = "";
                    }

                }

                // The label is recomputed here because the timer interval may have changed above.
                lblSincronizacao.Text = "Proxima Sincronização " + DateTime.Now.AddMilliseconds(t_Sincronizacao.Interval).ToString();

            }
            catch (Exception e)
            {
                cls.Log_Registra("Erro ao Carregar Configuração | " + e.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

        /// <summary>
        /// Loads the newest licence row (highest sn_id) for the entity whose stored CPF/CNPJ, with
        /// dots, spaces, slashes, dashes and commas removed, equals the given CNPJ reduced to
        /// letters and digits; "12.345.678/0001-99" becomes "12345678000199". The row's "1" columns
        /// set the module checkboxes, and these in turn show or hide the tabs.
        /// </summary>
        private void Licenciamento(string cnpj)
        {
            string msg = "";
            DataSet ds = ws.Mobile_Select_DS(cnpj, txtUsuario.Text, txtSenha.Text, "RENTELIO_velviza",
                                             " select top 1 sn_base, " +
                                             " sn_velviza_XML_Entrada, " +
                                             " sn_velviza_XML_Saida, " +
                                             " sn_velviza_CR, " +
                                             " sn_velviza_CP, " +
                                             " sn_velviza_OFX, " +
                                             " sn_velviza_Caixa, " +
                                             " sn_velviza_DocAnexo, " +
                                             " sn_velviza_PLanoContas," +
                                             " sn_velviza_txtNFe," +
                                             " sn_velviza_Empresa," +
                                             " sn_velviza_Produtos," +
                                             " sn_velviza_Estoque," +
                                             " sn_velviza_Clientes," +
                                             " sn_velviza_Vendas," +
                                             " sn_velviza_ProdutorRural_LCD, " +
                                             " sn_SAT, " +
                                             " sn_NFCe_Balcao " +
                                             " from bririzo.dbo.senha " +
                                             " inner join bririzo.dbo.entidade on ent_id=sn_ent_id " +
                                             " where replace(replace(replace(replace(replace(ent_cpf_cnpj, '.', ''), ' ', ''), '/', ''), '-', ''), ',', '') = '" + new string(cnpj.Where(char.IsLetterOrDigit).ToArray()) + "' " +
                                             " order by sn_id desc",
                                             ref msg, ws_servidor);

            // A null result turns every module off. A DataSet with an empty first table instead
            // throws at Rows[0], and CarregarConfiguracao's catch logs it.
            if (ds == null)//Sem Licença 
            {
                lblBase.Text = "Não Definida";
                chkFiscal.Checked = false;
                chkContabil.Checked = false;
                chkDocAnexos.Checked = false;
                chkDocAnexos.Visible = false; //Desabilitado visibilidade
                chkVelviza_txtNFe.Checked = false;
                chkVelviza_ProdRural.Checked = false;
                btnSAT.Enabled = false;
                chkBalcao.Checked = false;
            }
            else
            {
                lblBase.Text = ds.Tables[0].Rows[0]["sn_base"].ToString();
                // Fiscal is on if either XML column is "1". Contabil is on if any of the CR, CP,
                // OFX, Caixa or PLanoContas columns is "1".
                chkFiscal.Checked = ((ds.Tables[0].Rows[0]["sn_velviza_XML_Entrada"].ToString() == "1") || (ds.Tables[0].Rows[0]["sn_velviza_XML_Saida"].ToString() == "1"));
                chkContabil.Checked = ((ds.Tables[0].Rows[0]["sn_velviza_CR"].ToString() == "1") || (ds.Tables[0].Rows[0]["sn_velviza_CP"].ToString() == "1") || (ds.Tables[0].Rows[0]["sn_velviza_OFX"].ToString() == "1") || (ds.Tables[0].Rows[0]["sn_velviza_Caixa"].ToString() == "1")) || (ds.Tables[0].Rows[0]["sn_velviza_PLanoContas"].ToString() == "1");
                chkDocAnexos.Checked = (ds.Tables[0].Rows[0]["sn_velviza_DocAnexo"].ToString() == "1");
                chkDocAnexos.Visible = false; //Desabilitado visibilidade
                chkBalcao.Checked = (ds.Tables[0].Rows[0]["sn_NFCe_Balcao"].ToString() == "1");
                chkVelviza_txtNFe.Checked = (ds.Tables[0].Rows[0]["sn_velviza_txtNFe"].ToString() == "1");
                chkVelviza_ProdRural.Checked = (ds.Tables[0].Rows[0]["sn_velviza_ProdutorRural_LCD"].ToString() == "1");
                btnSAT.Enabled = false;//NÃO IMPLEMENTADO
            }

            // Each tab below follows its module flag; fiscal controls both NF tabs, and contabil
            // controls CR, CP, Banco, Caixa, PContas and the client-software tab.
            if (chkFiscal.Checked == true)
            {
                TabShow(ref tabNFEntrada, true);
            }
            else
            {
                TabShow(ref tabNFEntrada, false);
            }
            if (chkFiscal.Checked == true)
            {
                TabShow(ref tabNFSaida, true);
            }
            else
            {
                TabShow(ref tabNFSaida, false);
            }
            if (chkContabil.Checked == true)
            {
                TabShow(ref tabCR, true);
            }
            else
            {
                TabShow(ref tabCR, false);
            }
            if (chkContabil.Checked == true)
            {
                TabShow(ref tabCP, true);
            }
            else
            {
                TabShow(ref tabCP, false);
            }
            if (chkContabil.Checked == true)
            {
                TabShow(ref tabBanco, true);
            }
            else
            {
                TabShow(ref tabBanco, false);
            }
            if (chkContabil.Checked == true)
            {
                TabShow(ref tabCaixa, true);
            }
            else
            {
                TabShow(ref tabCaixa, false);
            }
            if (chkContabil.Checked == true)
            {
                TabShow(ref tabPContas, true);
            }
            else
            {
                TabShow(ref tabPContas, false);
            }
            if (chkDocAnexos.Checked == true)
            {
                TabShow(ref tabDocAnexos, true);
            }
            else
            {
                TabShow(ref tabDocAnexos, false);
            }
            if (chkBalcao.Checked == true)
            {
                balcãoOffLineToolStripMenuItem.Enabled = true;
            }
            else
            {
                balcãoOffLineToolStripMenuItem.Enabled = true;
            }
            if (chkVelviza_txtNFe.Checked == true)
            {
                TabShow(ref tabTXTparaNFe, true);
            }
            else
            {
                TabShow(ref tabTXTparaNFe, false);
            }
            if (chkVelviza_ProdRural.Checked == true)
            {
                TabShow(ref tabProdRural, true);
            }
            else
            {
                TabShow(ref tabProdRural, false);
            }
            // These two calls run last, so the SAT and attachments tabs end hidden whatever the
            // licence row held.
            TabShow(ref tabSAT, false);
            TabShow(ref tabDocAnexos, false);

            if (chkContabil.Checked == true)
            {
                TabShow(ref tabSoftCliente, true);
            }
            else
            {
                TabShow(ref tabSoftCliente, false);
            }
        }

        /// <summary>
        /// Shows and enables a tab, or hides and disables it, with one flag so the two states
        /// always match.
        /// </summary>
        private void TabShow(ref TabPage tabAux, bool Visivel)
        {
            try
            {
                tabAux.Visible = Visivel;
                tabAux.Enabled = Visivel;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Reloads configuration through CarregarConfiguracao and logs any exception that escapes
        /// it.
        /// </summary>
        private void CarregarDados()
        {
            try
            {
                CarregarConfiguracao();
            }
            catch (Exception e)
            {
                cls.Log_Registra("Erro ao Carregar Dados | " + e.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }

        /// <summary>
        /// Brings the hidden or minimized window back maximized and closes sp if it is still
        /// visible.
        /// </summary>
        private void MostrarTela()
        {
            WindowState = FormWindowState.Maximized;
            Show();
            Focus();
            if (sp.Visible == true)
            {
                sp.Status("Tudo pronto, bom trabalho!", lblStatus.Text);
                sp.Close();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {

                // Ticks with A3 sync unchecked do nothing and leave the timer state unchanged.
                if (chkSincronizarA3.Checked == true)
                {
                    // The timer is paused during sync so ticks cannot overlap while the call is
                    // still running. If Sincronizar throws, the catch logs the error and turns the
                    // A3 timer back on.
                    t_CertificadoA3.Enabled = false;
                    clsCertificadoA3 cert = new clsCertificadoA3();
                    cert.Sincronizar(ref notifyIcon1, chkA3Notificacoes.Checked, ref ws, maksCNPJ, txtCertificadoNFe.Text, Text, ref cls, ref rtLog, ref lblStatus, 1, txtUsuario.Text, txtSenha.Text);
                    t_CertificadoA3.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                cls.Log_Registra("Erro ao Sincronizar Certificado A3 | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                // Re-enabling follows the checkbox, so an error while the box is unchecked leaves
                // the timer off.
                t_CertificadoA3.Enabled = chkSincronizarA3.Checked;
            }
        }

        private void exibirToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {

            // When tBalcao is set, InfAd4 is reread from the INI before the window is shown again.
            if (tBalcao != null)
            {
                txtInfAd4.Text = cls.LerINI("Dados_Cliente", "InfAd4", "");


            }

            MostrarTela();
        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {

        }
    }

}
