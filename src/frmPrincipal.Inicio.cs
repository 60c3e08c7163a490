/*
 * Starts up, configures and shuts down the main window. frmPrincipal_Load calls
 * CarregandoDadosLoad, which hides the form behind the splash `sp` and builds the default date
 * window. It then calls CarregarConfiguracao, which runs Licenciamento before reading the INI
 * file, because the license flags it sets decide which INI sections are loaded. Finally it either
 * sends the user to the configuration tab, when no CNPJ is set, or checks the internet, logs in
 * and starts the sync timer. Minimizing hides the window to the tray. Both exit paths kill every
 * process that shares this program's name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.ServiceModel;
using System.IO.Ports;
using System.DirectoryServices.ActiveDirectory;

namespace velviza
{
    public partial class frmPrincipal : Form
    {
        /// <summary>
        /// Startup sequence; the order matters. The single-instance check and directory combo come
        /// first, then the station id and date range, then the configuration, then the file lists.
        /// The CNPJ check must come after CarregarConfiguracao, because that is where maksCNPJ is
        /// filled from the INI file.
        /// </summary>
        protected void CarregandoDadosLoad()
        {
            try
            {
                //Carregando Telas
                sp.Status("Carregando...", lblStatus.Text);
                // The form is shown again only at the end of either branch below. After an
                // exception past this point, frmPrincipal_Load shows the form and the message.
                this.Hide();

                //Não Permite Duas Instacias de Programa
                NaoPermiteDuasInstancias();

                //Carregar Combo com Diretórios
                CarregarComboDir();

                // The station id from clsSoftkey is shown in lblEstacao and later copied to the
                // status bar and sent with the logout call.
                sp.Status("Obtendo Identificação Maquina!", lblStatus.Text);
                lblEstacao.Text = new clsSoftkey().Softkey();

                //Pegando Intervalo Padrão
                base_dtIni = DateTime.Now.AddMonths(-1).ToString("01/MM/yy");
                // Default window: base_dtIni is the first day of the previous month and base_dtFin
                // is the day from cls.UltimoDiaMes for next month plus next month's MM/yy. In
                // March 2024 this gives "01/02/24" and "<day>/04/24". Convert.ToDateTime parses
                // these strings with the current culture, so it relies on a day-first date order.
                base_dtFin = cls.UltimoDiaMes(DateTime.Now.AddMonths(1).Month, DateTime.Now.AddMonths(1).Year) + "/" + DateTime.Now.AddMonths(1).ToString("MM/yy");
                // Value is set before MinDate and MaxDate, while the picker still has its wide
                // default range. Both pickers end up limited to the same window, so the user can
                // only move inside it.
                dtIni.Value = Convert.ToDateTime(base_dtIni);
                dtIni.MinDate = Convert.ToDateTime(base_dtIni);
                dtIni.MaxDate = Convert.ToDateTime(base_dtFin);
                dtFin.Value = Convert.ToDateTime(base_dtFin);
                dtFin.MinDate = Convert.ToDateTime(base_dtIni);
                dtFin.MaxDate = Convert.ToDateTime(base_dtFin);

                sp.Status("Carregando Configurações!", lblStatus.Text);
                //Preenchendo Tela
                toolStripStatusVersao.Text = sp.lblVersao.Text;
                // The status bar shows the same station id as lblEstacao.
                toolStripStatusLabeleSTACAO.Text = lblEstacao.Text;
                //Deixa Invisivel Alguns Labels
                toolStripSeparator1.Visible = false;
                // The sync menu items and their separator stay hidden unless the online branch
                // below succeeds in calling Login.
                sincronizarToolStripMenuItem.Visible = false;
                exibirToolStripMenuItem1.Visible = false;
                //Carregando Diretórios
                lblDiretorio.Text = Environment.CurrentDirectory;
                //Carregando Sincronizacão Proxima
                lblSincronizacao.Text = "Proxima Sincronização " + DateTime.Now.AddMilliseconds(t_Sincronizacao.Interval).ToString();

                //Carregando Configurações
                CarregarConfiguracao();

                // The splash text is updated before each slow step so the user can see where
                // startup is.
                sp.Status("Carregando Pastas e Arquivos!", lblStatus.Text);
                //Carregando Arquivos e Pastas
                CarregarListaArquivos();

                // Entering this branch or the else branch decides whether the app starts in
                // configuration mode or in working mode.
                sp.Status("Verificando Usuário...", lblStatus.Text);
                //Verificando se  Dados Einformado, caso não leva para configurações
                if ((maksCNPJ.Text == "") || (maksCNPJ.Text == "00.000.000/0000-00") || (maksCNPJ.Text == "00,000,000/0000-00"))
                {
                    // An empty CNPJ, or either zero-filled mask text, counts as not configured:
                    // the Configuration tab is opened, a log line asks for data, and no login or
                    // sync timer is started.
                    tabControl1.SelectedTab = tabConfiguracao;
                    cls.Log_Registra("*** Para continuar conexão, por favor informar seus dados em Configuração!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    sp.Status("Vai ser necessário que informe seus dados!", lblStatus.Text);
                    // The form was hidden at the start, so it is shown maximized here; otherwise
                    // it would stay invisible behind the splash.
                    this.WindowState = FormWindowState.Maximized;
                    this.Show();
                    this.Focus();
                    //Informa Sucesso
                    if (sp.Visible) { sp.Status("Tudo pronto, bom trabalho!", lblStatus.Text); cls.Sleep(3); sp.Close(); }                    
                }
                else
                {
                    //Log de Intervalo
                    cls.Log_Registra("Intervalo: " + dtIni.Text + " - " + dtFin.Text, ref rtLog, ref maksCNPJ, ref lblStatus);

                    // ws_servidor is reset to 0 before Login, which takes it by ref and may change
                    // the server index that later web service calls use.
                    tabControl1.SelectedTab = tabPrincipal;
                    ws_servidor = 0;

                    sp.Status("Verificando Internet...", lblStatus.Text);
                    //Verifica Internet
                    if (cls.VerificaSeTemInternet() == false)
                    {
                        // Offline: the tray icon is set from imgList image 2 and the sync timer
                        // stays off, so nothing syncs until the app is restarted with a
                        // connection.
                        notifyIcon1.Icon = Icon.FromHandle(((Bitmap)imgList.Images[2]).GetHicon());
                        cls.Log_Registra("*** Neste momento esta sem internet!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        //Icone Online
                        notifyIcon1.Icon = Icon.FromHandle(((Bitmap)imgList.Images[1]).GetHicon());
                        //Login
                        sp.Status("Login...", lblStatus.Text);
                        // Only after Login are the sync menu entries shown and t_Sincronizacao
                        // started. Its Interval was set from the INI value in
                        // CarregarConfiguracao.
                        Login(ref ws_servidor);
                        sincronizarToolStripMenuItem.Visible = true;
                        exibirToolStripMenuItem1.Visible = true;
                        toolStripSeparator1.Visible = true;
                        t_Sincronizacao.Enabled = true;
                    }

                    //Informa Sucesso
                    sp.Close();
                    // Same reveal as the configuration branch, but here the splash is closed right
                    // away without the closing message.
                    this.WindowState = FormWindowState.Maximized;
                    this.Show();
                    this.Focus();
                }
            }
            catch (Exception)
            {
                // Rethrows so that frmPrincipal_Load can show the hidden form and report the
                // error.
                throw;
            }
            
        }

        /// <summary>
        /// Any exception from startup is caught here. MostrarTela makes the form visible and closes
        /// the splash, so the error box is not left behind a hidden window.
        /// </summary>
        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            try
            {
                CarregandoDadosLoad();
            }
            catch (Exception ex)
            {
                // The message goes to the console and to a message box; startup is not retried.
                Console.Write(ex.Message);
                MostrarTela();
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Minimizing sends the app to the tray. The A3 timer is stopped unless A3 sync is checked,
        /// and the SAT timer is stopped when btnSAT is disabled, which Licenciamento always leaves
        /// it. The window is restored later through exibirToolStripMenuItem1 and MostrarTela.
        /// </summary>
        private void frmPrincipal_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                if (chkSincronizarA3.Checked == false) t_CertificadoA3.Enabled = false;
                if (btnSAT.Enabled == false) t_SAT.Enabled = false;
                notifyIcon1.Visible = true;
                // The balloon timeout is in milliseconds; Windows applies its own minimum display
                // time.
                notifyIcon1.ShowBalloonTip(5, this.Text, "Seu software foi minizado para Systray!", ToolTipIcon.None);
                Hide();
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                // Returning to Normal keeps the tray icon visible, so it stays once the window has
                // been minimized.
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
            switch (e.KeyCode)
            {
                case Keys.F10: return;
            }
        }

        /// <summary>
        /// Help text for the log panel, listing the log buttons and the two startup parameters
        /// offline and sinc_xml.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Neste quadro ao lado ira mostrar o status de tudo que ocorre nesta ferramenta!" + cls.NewLine() + cls.NewLine() + "🗑 - Limpar Status da tela" + cls.NewLine() + "🔍 - Abrir Pasta dos Logs, neste local ira encontrar todos os logs separados por dia." + cls.NewLine() + "⚙️ - Parametros também podem ser usados para abrir veja: " + cls.NewLine() + "1️⃣ - velviza.exe offline" + cls.NewLine() + "2️⃣ - velviza.exe sinc_xml", "Principal | Status", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        private void sairToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exit from the tray or menu goes through the confirmation in FecharPrograma.
            FecharPrograma();
        }

        /// <summary>
        /// Exits without asking: it logs the given reason, calls Application.Exit, and then kills
        /// every process whose name matches this one, the current process included. Any exception
        /// is swallowed.
        /// </summary>
        protected void FecharProgramaAgora(string Motivo)
        {
            try
            {
                cls.Log_Registra("*** Fechou Programa Motivo: " + Motivo, ref rtLog, ref maksCNPJ, ref lblStatus);
 
                // Application.Exit only asks the message loops to close. The Kill loop after it
                // ends this process and any other instance running under the same name.
                Application.Exit();
                String processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                System.Diagnostics.Process[] processList = System.Diagnostics.Process.GetProcessesByName(processName);
                foreach (var process in processList)
                {
                    process.Kill();
                    process.Close();
                }

            }
            catch (Exception)
            {
                //Não Mostra Msg
            }
        }

        /// <summary>
        /// Asks for confirmation. On Yes it hides the tray icon, logs, sends a Logout record and
        /// kills every process with this name. It returns false when the user declines or an
        /// exception occurs.
        /// </summary>
        protected bool FecharPrograma()
        {
            try
            {
                if (MessageBox.Show("Tem certeza deseja sair?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The tray icon is hidden before the process is killed so that no stale icon
                    // is left in the notification area.
                    notifyIcon1.Visible = false;
                    cls.Log_Registra("*** Fechou Programa", ref rtLog, ref maksCNPJ, ref lblStatus);
                    //Logo
                    try
                    {
                        // The Logout record carries the CNPJ, user and password, and the station
                        // id and sync minutes joined with ';'. A failure here is ignored so that
                        // closing still goes ahead.
                        cls.Registro_ws("Logout", maksCNPJ.Text, txtUsuario.Text, txtSenha.Text, toolStripStatusLabeleSTACAO.Text + ";" + txtTempoSincronizacao.Text + ";", ref ws, ws_servidor, ref IP_Internet);
                    }
                    catch (Exception)
                    { 
                        //Não Mostra Msg
                    }
                   
                    Application.Exit();
                    String processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                    System.Diagnostics.Process[] processList = System.Diagnostics.Process.GetProcessesByName(processName);
                    foreach (var process in processList)
                    {
                        process.Kill();
                        process.Close();
                    }

                    return true;
                }
                else
                {
                    // Declining leaves the app running in the tray with its icon visible.
                    notifyIcon1.Visible = true;
                    return false;
                }

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The date pickers can be edited only while chkIntervalo is checked. CarregarConfiguracao
        /// checks that box when the INI value Intervalo is "0".
        /// </summary>
        private void Intervalo()
        {
            dtIni.Enabled = chkIntervalo.Checked;
            dtFin.Enabled = chkIntervalo.Checked;

        }

        /// <summary>
        /// Loads the license, then the INI values into the controls, then the sync interval and the
        /// A3 certificate state. Any exception is logged and swallowed, so startup continues with
        /// whatever was loaded up to that point.
        /// </summary>
        protected void CarregarConfiguracao()
        {
            try
            {
                sp.Status("Verificando Licenciamento!", lblStatus.Text);
                // Licenciamento must run first: the chkContabil, chkFiscal, chkDocAnexos and
                // chkVelviza_ProdRural flags it sets decide which INI sections below are read. It
                // uses the CNPJ, user and password the controls hold before this method reads them
                // from the INI file.
                Licenciamento(maksCNPJ.Text);

                sp.Status("Carregando Configurações! .", lblStatus.Text);
                // The INI value "0" means checked; any other value, including a missing key,
                // leaves the box unchecked.
                chkIntervalo.Checked = (cls.LerINI("Dados_Cliente", "Intervalo", "") == "0" ? true : false);
                maksCNPJ.Text = cls.LerINI("Dados_Cliente", "CNPJ", "");
                txtNome.Text = cls.LerINI("Dados_Cliente", "Nome", "");
                txtemail.Text = cls.LerINI("Dados_Cliente", "e_mail", "");
                txtUsuario.Text = cls.LerINI("Dados_Cliente", "usuario", "");
                txturljaldeza.Text = cls.LerINI("Dados_Cliente", "url_jaldeza", "");
                // The password is stored encrypted in the INI file and decrypted into the text box
                // here.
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
                chkBeep.Checked = (cls.LerINI("Contabil", "Beep", "") == "1" ? true : false);
                chkbalcaoInicia.Checked = (cls.LerINI("Balcao", "Inicia", "") == "1" ? true : false);
                chkbalcaoPreview.Checked = (cls.LerINI("Balcao", "PrintPreview", "") == "1" ? true : false);
                // This flag works the other way round: only "0" unchecks it, so a missing key
                // (empty string) leaves it checked.
                chkSoftBririzo.Checked = (cls.LerINI("Contabil", "SoftwareBririzo", "") == "0" ? false : true);

                txtCertificadoNFe.Text = cls.LerINI("Contabil", "CertificadoA3", "");

                try
                {
                    // An empty or unparsable stored date makes Convert.ToDateTime throw, and the
                    // picker keeps its current value.
                    txtCertificadoDataValidade.Value = Convert.ToDateTime(cls.LerINI("Contabil", "CertificadoA3_DataValidade", ""));
                    
                }
                catch (Exception)
                {
                }
                
                txtLocalSistema.Text = cls.LerINI("Contabil", "local_sistema", "");

                // Shows when the settings were last saved and by whom, as stored in the
                // Configuracao section.
                lblUltimoAcesso.Text = "Salvo em " + cls.LerINI("Configuracao", "alterado_data", "") + " - " + cls.LerINI("Configuracao", "alterado_por", "");

                lblefica.Text = txtNome.Text;

                sp.Status("Carregando Configurações! ..", lblStatus.Text);
                //Contabil
                if (chkContabil.Checked == true)
                {
                    //Contas Pagar
                    cboTipoCP.Text = cls.LerINI("Dados_Cliente", "Contas_Pagar_Tipo", "");
                    txtCaminhoCP.Text = cls.LerINI("Dados_Cliente", "local_arquivos_CP", "");
                    // An unset type defaults to "Local:" before VerificaContasPagar, which
                    // receives the controls by ref and adjusts them for the selected type.
                    if (cboTipoCP.Text == "") cboTipoCP.Text = "Local:";
                    new clsContasPagar().VerificaContasPagar(ref cboTipoCP, ref txtCP, ref btnTestarCP_SQL, ref txtCaminhoCP, ref btnCaminhoCP, ref btnAbrirCP, ref dgvCP, ref chkContasPagarPrimeiraLinha, ref cboContasPagarPrimeiraLinha, ref lblContasPagarPrimeiraLinha, ref lblHelpCP);
                    try
                    {
                        chkContasPagarPrimeiraLinha.Checked = (cls.LerINI("Dados_Cliente", "Contas_Pagar_DesconsideraPrimeiraLinha", "") == "1" ? true : false);
                    }
                    catch (Exception)
                    {
                        chkContasPagarPrimeiraLinha.Checked = false;
                    }
                    // A missing or non-numeric count makes Convert.ToInt32 throw, and an
                    // out-of-range index also throws; either case falls back to index 1.
                    try
                    { cboContasPagarPrimeiraLinha.SelectedIndex = Convert.ToInt32(cls.LerINI("Dados_Cliente", "Contas_Pagar_DesconsideraPrimeiraLinha_Qtd", "")); }
                    catch (Exception) { cboContasPagarPrimeiraLinha.SelectedIndex = 1; }
                    // Se for definifo como SQL CARREGA LOCTO
                    if (cboTipoCP.Text == "SQL:") txtCP.Text = Carrega_File("SQL_Contas_Pagar.sql");
                }

                //Contabil
                if (chkContabil.Checked == true)
                {
                    //Caminho Contas Receber Padrão
                    txtCaminhoCR.Text = cls.LerINI("Dados_Cliente", "local_arquivos_CR", "");
                    // Same pattern as the payables block: type defaults to "Local:", the controls
                    // are adjusted by type, and the SQL text is loaded from file when the type is
                    // "SQL:".
                    cboTipoCR.Text = cls.LerINI("Dados_Cliente", "Contas_Receber_Tipo", "");
                    if (cboTipoCR.Text == "") cboTipoCR.Text = "Local:";
                    new clsContasReceber().VerificaContasReceber(ref cboTipoCR, ref txtCR, ref btnTestarCR_SQL, ref txtCaminhoCR, ref btnAbrirCR, ref dgvCR, ref chkContasReceberPrimeiraLinha, ref cboContasReceberPrimeiraLinha, ref lblContasReceberPrimeiraLinha, ref lblHelpCR, ref btnCaminhoCR);
                    try
                    {
                        chkContasReceberPrimeiraLinha.Checked = (cls.LerINI("Dados_Cliente", "Contas_Receber_DesconsideraPrimeiraLinha", "") == "1" ? true : false);
                    }
                    catch (Exception)
                    {
                        chkContasReceberPrimeiraLinha.Checked = false;
                    }
                    try
                    { cboContasReceberPrimeiraLinha.SelectedIndex = Convert.ToInt32(cls.LerINI("Dados_Cliente", "Contas_Receber_DesconsideraPrimeiraLinha_Qtd", "")); }
                    catch (Exception) { cboContasReceberPrimeiraLinha.SelectedIndex = 1; }
                    // Se for definifo como SQL CARREGA LOCTO
                    if (cboTipoCR.Text == "SQL:") txtCR.Text = Carrega_File("SQL_Contas_Receber.sql");
                }

                //Contabil
                if (chkContabil.Checked == true)
                {
                    //Caminho Plano de Contas Padrão
                    txtCaminhoPContas.Text = cls.LerINI("Dados_Cliente", "local_arquivos_PContas", "");
                    try
                    {
                        chkPlanoContasPrimeiraLinha.Checked = (cls.LerINI("Dados_Cliente", "Plano_Contas_DesconsideraPrimeiraLinha", "") == "1" ? true : false);
                    }
                    catch (Exception)
                    {
                        chkPlanoContasPrimeiraLinha.Checked = false;
                    }
                    try
                    { cboPlanoContasPrimeiraLinha.SelectedIndex = Convert.ToInt32(cls.LerINI("Dados_Cliente", "Plano_Contas_DesconsideraPrimeiraLinha_Qtd", "")); }
                    catch (Exception) { cboPlanoContasPrimeiraLinha.SelectedIndex = 1; }
                }

                //Fiscal
                if (chkFiscal.Checked == true)
                {
                    //Caminho XML Entrada
                    txtCaminhoXMLNFE.Text = cls.LerINI("Dados_Cliente", "local_arquivos_XMLNFE", ""); 
                    //Caminho Extrato Bancario OFX
                    txtCaminhoExtratoBancarioOFX.Text = cls.LerINI("Dados_Cliente", "local_arquivos_ExtratoBancarioOFX", "");
                }

                //Fiscal NFS
                if (chkFiscal.Checked == true)
                {
                    //Caminho XML NFS
                    txtCaminhoXMLNFS.Text = cls.LerINI("Dados_Cliente", "local_arquivos_XMLNFS", "");
                    //Caminho TXT NFS
                    txtCaminhoTXTNFS.Text = cls.LerINI("Dados_Cliente", "local_arquivos_TXTNFS", "");
                }


                //Contabil
                if (chkContabil.Checked == true)
                {
                    // With the accounting license, every control on the cash panel is hidden.
                    btnTestaCaixa.Visible = false;
                    bntCaixa.Visible = false;
                    cboTipoCaixa.Visible = false;
                    txtCaminhoCaixa.Visible = false;
                    btnCaixaSelecionaLocal.Visible = false;
                    btnAbrirCaixa.Visible = false;
                    btnTestaCaixa.Visible = false;
                    dgvCaixa.Visible = false;
                    chkCaixaPrimeiraLinha.Visible = false;
                    cboCaixaPrimeiraLinha.Visible = false;
                    lblCaixaPrimeiraLinha.Visible = false;
                    button17.Visible = false;
                    txtCaixa.Visible = false;
                }

                //Conectando Produtor Rural Diretorio
                if (chkVelviza_ProdRural.Checked == true)
                {
                    // The rural producer panel controls are hidden when that license flag is set.
                    txtCaminhoProdutorRural.Visible = false;
                    btnSelecionaLocalProdRural.Visible = false;
                    btnAbrirLocalProdRural.Visible = false;
                    dgvProdutorRural.Visible = false;
                    chkProdutorRuralPrimeiraLinha.Visible = false;
                    cboProdutorRuralPrimeiraLinha.Visible = false;
                    label53.Visible = false;
                    btnGravaProdRural.Visible = false;
                    label54.Visible = false;
                    button56.Visible = false;
                    button58.Visible = false;

                }

                //***** Configuraçãoes Gerais
                //Contabil
                if (chkContabil.Checked == true)
                {
                    // Both bank options are read only with the accounting license; otherwise they
                    // keep their designer defaults.
                    chkOFXSubstituirCaracteres.Checked = (cls.LerINI("Configuracao", "OFX_SubstituirCaracteres", "") == "1" ? true : false);
                    chkBancoXLS.Checked = (cls.LerINI("Configuracao", "BancoXLS", "") == "1" ? true : false);
                }

                //Contabil
                if (chkContabil.Checked == true)
                {
                    // An empty client software value is replaced by a default. For that default
                    // and for "Outro", tabConexao is hidden before ValidaSoftwareCliente updates
                    // the connection group and picture.
                    cboSoftwareCliente.Text = cls.LerINI("Conexao", "SoftwareCliente", "");
                    if (cboSoftwareCliente.Text == "") cboSoftwareCliente.Text = "Jaldeza";
                    if ((cboSoftwareCliente.Text == "Outro") || (cboSoftwareCliente.Text == "Jaldeza")) tabConexao.Visible = false;
                    new clsConexao().ValidaSoftwareCliente(ref cboSoftwareCliente, ref gSoftwareConexao, ref picImgSoftwareCliente, ref imgListSoftwareCliente);
                    txtServidor.Text = cls.LerINI("Conexao", "Servidor", "");
                    txtSoftBD.Text = cls.LerINI("Conexao", "BD", "");
                    txtSoftUsuario.Text = cls.LerINI("Conexao", "Usuario", "");
                    // The database password is stored encrypted, like the user password above.
                    txtSoftSenha.Text = cls.Descriptografar(cls.LerINI("Conexao", "Senha", ""));
                }

                //Documentos Anexos
                if (chkDocAnexos.Checked == true)
                {
                    //Caminho Doc Anexos
                    txtCaminhoDocAnexos.Text = cls.LerINI("Dados_Cliente", "local_arquivos_DocAnexos", "");
                    //Data Padrao Doc Anexo
                    dtDocAneIni.Text = cls.LerINI("Dados_Cliente", "local_arquivos_DocAnexos_data_ini", DateTime.Now.ToShortDateString());
                }

                //Carrega Intervalo Novamente
                sp.Status("Carregando Configurações! ...", lblStatus.Text);
                // Intervalo is called again because chkIntervalo was changed from the INI value
                // above.
                Intervalo();

                lnkAcessar.Text = txturljaldeza.Text.ToLower().Replace("https", "http");
                toolStripStatusLabel2.Text = maksCNPJ.Text;
                toolStripStatusLabel4.Text = txtNome.Text;
                toolStripStatusLabel1.Text = txtUsuario.Text;

                try
                {
                    // The sync time is in minutes. Empty or below 120 becomes 1440. For example,
                    // "90" becomes 1440, and "180" gives 180 × 60000 = 10,800,000 ms.
                    if (txtTempoSincronizacao.Text == "")
                    {
                        txtTempoSincronizacao.Text = "1440";
                    }
                    // Non-numeric text makes Convert.ToInt32 throw, so the catch sets 86,400,000
                    // ms (1440 minutes) and the text box keeps its text.
                    if (Convert.ToInt32(txtTempoSincronizacao.Text) < 120)
                    {
                        txtTempoSincronizacao.Text = "1440";
                    }

                    // The multiplication is unchecked. A value like 50000 overflows to a negative
                    // number, the Interval setter throws, and the catch applies the 1440-minute
                    // default.
                    t_Sincronizacao.Interval = Convert.ToInt32(txtTempoSincronizacao.Text) * 60000;

                }
                catch (Exception)
                {
                    t_Sincronizacao.Interval = 86400000;
                }

                // A stored A3 certificate is re-validated with the web service. On success, A3
                // sync and its timer are turned on; on failure, the message is shown and logged
                // and both certificate fields are cleared.
                if (txtCertificadoNFe.Text != "")
                {
                    string Message = "";
                    if (ws.Valida_velviza_CertificadoA3(maksCNPJ.Text, ref Message,1) == true)
                    {
                        chkSincronizarA3.Checked = true;
                        t_CertificadoA3.Enabled = true;
                        picUSB.Visible = true;
                    }
                    else
                    {
                        MessageBox.Show(Message, "velviza | Validação CNPJ | Certificado A3", MessageBoxButtons.OK);
                        cls.Log_Registra("Erro ao Conectar ao WebService | Validação CNPJ | Certificado A3- " + Message , ref rtLog, ref maksCNPJ, ref lblStatus);
                        txtCertificadoDataValidade.Text = "";
                        txtCertificadoNFe.Text = "";
                    }
                }

                //Carregando Sincronizacão Proxima
                lblSincronizacao.Text = "Proxima Sincronização " + DateTime.Now.AddMilliseconds(t_Sincronizacao.Interval).ToString();

            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so CarregandoDadosLoad continues with
                // whatever configuration had already been applied.
                cls.Log_Registra("Erro ao Carregar Configuração | "+ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        
        }

        /// <summary>
        /// Reads the newest license row for this CNPJ and shows or hides the module tabs from its
        /// flags. Both strings are reduced to letters and digits before comparing, so "12.345/6-7"
        /// is matched as "1234567".
        /// </summary>
        private void Licenciamento(string cnpj)
        {
            string RetornoAux = "";
            DataSet ds = ws.Mobile_Select_DS(cnpj, txtUsuario.Text, txtSenha.Text, "RENTELIO_integracao", " select top 1 sn_base, sn_velviza_XML_Entrada, sn_velviza_XML_Saida, sn_velviza_CR, sn_velviza_CP, sn_velviza_OFX, sn_velviza_Caixa, sn_velviza_DocAnexo, sn_velviza_PLanoContas, sn_velviza_txtNFe, sn_velviza_Empresa, sn_velviza_Produtos, sn_velviza_Estoque, sn_velviza_Clientes, sn_velviza_Vendas, sn_velviza_ProdutorRural_LCD, sn_SAT, sn_NFCe_Balcao from bririzo.dbo.senha  inner join bririzo.dbo.entidade on ent_id=sn_ent_id where replace(replace(replace(replace(replace(ent_cpf_cnpj, '.', ''), ' ', ''), '/', ''), '-', ''), ',', '') = '" + new string(cnpj.Where(char.IsLetterOrDigit).ToArray()) + "' order by sn_id desc", ref RetornoAux, ws_servidor);

            // With no dataset, every module flag is turned off and the base is shown as not
            // defined.
            if (ds == null)
            {
                lblBase.Text = "Não Definida";
                chkFiscal.Checked = false;
                chkContabil.Checked = false;
                chkDocAnexos.Checked = false;
                chkDocAnexos.Visible = false;
                chkVelviza_txtNFe.Checked = false;
                chkVelviza_ProdRural.Checked = false;
                btnSAT.Enabled = false;
                chkBalcao.Checked = false;
            }
            else
            {
                lblBase.Text = ds.Tables[0].Rows[0]["sn_base"].ToString();
                // Flags are compared as the string "1". Fiscal is on if either XML flag is set;
                // accounting is on if any of the CR, CP, OFX, Caixa or PLanoContas flags is set.
                chkFiscal.Checked = (ds.Tables[0].Rows[0]["sn_velviza_XML_Entrada"].ToString() == "1" || ds.Tables[0].Rows[0]["sn_velviza_XML_Saida"].ToString() == "1") ? true: false;
                chkContabil.Checked =  (ds.Tables[0].Rows[0]["sn_velviza_CR"].ToString() == "1" || ds.Tables[0].Rows[0]["sn_velviza_CP"].ToString() == "1" || ds.Tables[0].Rows[0]["sn_velviza_OFX"].ToString() == "1" || ds.Tables[0].Rows[0]["sn_velviza_Caixa"].ToString() == "1") || ds.Tables[0].Rows[0]["sn_velviza_PLanoContas"].ToString() == "1"? true: false;
                chkDocAnexos.Checked = ds.Tables[0].Rows[0]["sn_velviza_DocAnexo"].ToString() == "1" ? true : false;
                chkDocAnexos.Visible = false;
                chkBalcao.Checked = ds.Tables[0].Rows[0]["sn_NFCe_Balcao"].ToString() == "1" ? true : false;
                chkVelviza_txtNFe.Checked = ds.Tables[0].Rows[0]["sn_velviza_txtNFe"].ToString() == "1" ? true : false;
                chkVelviza_ProdRural.Checked = ds.Tables[0].Rows[0]["sn_velviza_ProdutorRural_LCD"].ToString() == "1" ? true : false;
                // btnSAT is disabled in both branches, which also makes frmPrincipal_Resize stop
                // t_SAT on minimize.
                btnSAT.Enabled = false;

            }


            //NFe
            if (chkFiscal.Checked == true)
            {
                // Each tab follows its license flag, and TabShow sets both Visible and Enabled.
                TabShow(ref tabNFEntrada, true);
            }
            else
            {
                TabShow(ref tabNFEntrada, false);
            }

            //NFe
            if (chkFiscal.Checked == true)
            {
                TabShow(ref tabNFSaida, true);
            }
            else
            {
                TabShow(ref tabNFSaida, false);
            }

            //Contas a Receber
            if (chkContabil.Checked == true)
            {
                TabShow(ref tabCR, true);
            }
            else
            {
                TabShow(ref tabCR, false);
            }

            //Contas a Pagar
            if (chkContabil.Checked == true)
            {
                TabShow(ref tabCP, true);
            }
            else
            {
                TabShow(ref tabCP, false);
            }

            //Banco
            if (chkContabil.Checked == true)
            {
                TabShow(ref tabBanco, true);
            }
            else
            {
                TabShow(ref tabBanco, false);
            }

            //Contabil
            if (chkContabil.Checked == true)
            {
                TabShow(ref tabCaixa, true);
            }
            else
            {
                TabShow(ref tabCaixa, false);
            }

            //Contabil
            if (chkContabil.Checked == true)
            {
                TabShow(ref tabPContas, true);
            }
            else
            {
                TabShow(ref tabPContas, false);
            }

            //Documentos Anexos
            if (chkDocAnexos.Checked == true)
            {
                TabShow(ref tabDocAnexos, true);
            }
            else
            {
                TabShow(ref tabDocAnexos, false);
            }

            //Doc Balcão
            if (chkBalcao.Checked == true)
            {
                balcãoOffLineToolStripMenuItem.Enabled = true;
            }
            else
            {
                balcãoOffLineToolStripMenuItem.Enabled = true;
            }

            //TXT para NFe
            if (chkVelviza_txtNFe.Checked == true)
            {
                TabShow(ref tabTXTparaNFe, true);
            }
            else
            {
                TabShow(ref tabTXTparaNFe, false);
            }

            //Produtor Rural
            if (chkVelviza_ProdRural.Checked == true)
            {
                TabShow(ref tabProdRural, true);
            }
            else
            {
                TabShow(ref tabProdRural, false);
            }

            // The SAT tab is hidden whatever the license says.
            TabShow(ref tabSAT, false);

            // This call runs after the flag-based one above, so tabDocAnexos always ends up
            // hidden.
            TabShow(ref tabDocAnexos, false);

            //Software Cliente Conexão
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
        /// Sets Visible and Enabled together so a tab is never shown but disabled, or hidden but
        /// enabled.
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
        
        /// <summary>
        /// Reloads the whole configuration, license check included, and logs any error that
        /// escapes.
        /// </summary>
        private void CarregarDados()
        {
            try
            {
                CarregarConfiguracao();
            }
            catch (Exception ex)
            {
                cls.Log_Registra("Erro ao Carregar Dados | "+ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            
        }

        /// <summary>
        /// Brings the window back maximized. If the splash is still open, it shows the closing
        /// message and closes it; this is the path used after a startup error and from the tray
        /// menu.
        /// </summary>
        private void MostrarTela()
        {
            this.WindowState = FormWindowState.Maximized;
            this.Show();
            this.Focus();

            //Informa Sucesso
            if (sp.Visible) { sp.Status("Tudo pronto, bom trabalho!", lblStatus.Text); sp.Close(); }
        }

        /// <summary>
        /// The A3 timer is stopped while Sincronizar runs, so another tick cannot start during a
        /// slow run. If Sincronizar throws, the catch logs the error and turns the timer back on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // When A3 sync is unchecked, the tick does nothing and the timer keeps running.
                if (chkSincronizarA3.Checked == true)
                {
                    t_CertificadoA3.Enabled = false;
                    //Verifica Certificado A3
                    new clsCertificadoA3().Sincronizar(ref notifyIcon1, chkA3Notificacoes.Checked, ref ws, maksCNPJ, txtCertificadoNFe.Text, this.Text, ref cls, ref rtLog, ref lblStatus, 1, txtUsuario.Text, txtSenha.Text);
                    t_CertificadoA3.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                cls.Log_Registra("Erro ao Sincronizar Certificado A3 | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                t_CertificadoA3.Enabled = chkSincronizarA3.Checked;
            }
            
            
        }

        /// <summary>
        /// Restores the window from the tray. While tBalcao is set, InfAd4 is first reloaded from
        /// the INI file so the box shows the value last saved.
        /// </summary>
        private void exibirToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            if (tBalcao != null)
            {
                //Atualiza Informações Balcão Salvas Correntemente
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
