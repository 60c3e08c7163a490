/*
 * Holds the main form's configuration and synchronization members. Settings typed on screen are
 * written to the general velviza.ini under %windir%\Bririzo\velviza, and some keys also go to the
 * selected integrated client's own folder. SQL files are read and written with the client's copy
 * taking priority. Synchronization runs over every integrated client one at a time. The selection
 * in listBoxIntegradas is shared state: it decides which company folder cls.Arquivo_Empresa
 * resolves, so changing it changes where reads and writes land. ws_servidor is shared too:
 * CarregarTabelasINI can update it through its ref parameter, and later web service and sync calls
 * read it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace velviza
{
    public partial class frmPrincipal : Form
    {
        /// <summary>
        /// Shared helper for INI writes, company and general file paths, password encoding and
        /// logging into rtLog and lblStatus.
        /// </summary>
        private clsGeral cls = new clsGeral();
        /// <summary>
        /// Web service client that Gravar uses for uploads; Sincronizar passes it by ref to each
        /// sync run.
        /// </summary>
        private clsWS ws = new clsWS();
        private clsRENTELIO RENTELIO = new clsRENTELIO();
        private splash sp;
        private frmBalcao tBalcao;
        /// <summary>
        /// Server selector that starts at 0. CarregarTabelasINI receives it by ref and can replace
        /// it before Gravar and Sincronizar pass it to the web service calls.
        /// </summary>
        private int ws_servidor = 0;
        private string IP_Internet = "";
        private string base_dtIni = "";
        private string base_dtFin = "";

        public frmPrincipal()
        {
            // A tela de abertura fica visível enquanto CarregandoDadosLoad informa cada passo.
            sp = new splash(95, "velviza", "Iniciando...");
            // Builds the designer controls. Every other member reads those controls, so none of
            // them can run before this call.
            InitializeComponent();
        }

        /// <summary>
        /// Parâmetro "offline": abre o Balcão Offline pelo próprio item de menu, que confere a licença do módulo.
        /// </summary>
        internal void AbrirBalcaoOffline()
        {
            // Calling the handler directly, with the item as sender, does not depend on the item's
            // Enabled or Visible state.
            balcãoOffLineToolStripMenuItem_Click(balcãoOffLineToolStripMenuItem, EventArgs.Empty);
        }

        /// <summary>
        /// Grava a configuração da tela no velviza.ini geral, a senha codificada. Com um cliente
        /// selecionado, as chaves que CarregarTabelasINI lê vão também para o velviza.ini da empresa.
        /// As chaves de cada módulo só são gravadas quando o módulo está licenciado, como na leitura.
        /// revisar: revisa as pastas depois de gravar. subir_e_jaldeza: envia os INI da empresa para o
        /// e-jaldeza, de onde CarregarTabelasINI(…, true) os baixa.
        /// </summary>
        protected void Gravar(bool revisar = false, bool subir_e_jaldeza = false)
        {
            // Keys are written one at a time. If an exception occurs, the keys already written
            // stay saved, the rest are skipped, and the message is logged below.
            try
            {
                // Resolved once for the whole save. It is "" when no client is selected, and then
                // every key goes only to the general file.
                string ArquivoEmpresa = listBoxIntegradas.SelectedIndex >= 0 ? cls.Arquivo_Empresa(ref listBoxIntegradas, "velviza.ini") : "";
                // Every key goes to the general file. The company copy is written only when the
                // flag is true and a client is selected. For example, url_jaldeza lands in both
                // files, while CNPJ lands only in the general one.
                void GravarChave(string sessao, string chave, string texto, bool empresa)
                {
                    Gravar_INI(sessao, chave, texto);
                    if (empresa && ArquivoEmpresa != "") cls.WriteINI(ArquivoEmpresa, sessao, chave, texto);
                }

                // Stored inverted: a checked box saves "0" and an unchecked box saves "1".
                GravarChave("Dados_Cliente", "Intervalo", chkIntervalo.Checked ? "0" : "1", false);
                GravarChave("Dados_Cliente", "CNPJ", maksCNPJ.Text, false);
                GravarChave("Dados_Cliente", "Nome", txtNome.Text, false);
                GravarChave("Dados_Cliente", "e_mail", txtemail.Text, false);
                GravarChave("Dados_Cliente", "usuario", txtUsuario.Text, false);
                // The password box text is encoded with Criptografa_WS before saving, so the INI
                // never holds it as typed.
                GravarChave("Dados_Cliente", "senha", cls.Criptografa_WS(txtSenha.Text), false);
                GravarChave("Dados_Cliente", "url_jaldeza", txturljaldeza.Text, true);
                // The key string must stay exactly as written, including its spelling. Renaming it
                // would leave values saved under the old key unread.
                GravarChave("Dados_Cliente", "utimo_login", lblLastLogin.Text, false);
                GravarChave("Dados_Cliente", "InfAd1", txtInfAd1.Text, false);
                GravarChave("Dados_Cliente", "InfAd2", txtInfAd2.Text, false);
                GravarChave("Dados_Cliente", "InfAd3", txtInfAd3.Text, false);
                GravarChave("Dados_Cliente", "InfAd4", txtInfAd4.Text, false);
                GravarChave("Dados_Cliente", "InfAd5", txtInfAd5.Text, false);

                GravarChave("Contabil", "Escritorio", txtEscritorio.Text, false);
                GravarChave("Contabil", "e_mail", txtEmail_Escritorio.Text, false);
                GravarChave("Contabil", "TempoSincronizacao", txtTempoSincronizacao.Text, false);
                GravarChave("Contabil", "Beep", chkBeep.Checked ? "1" : "0", false);
                GravarChave("Contabil", "SoftwareBririzo", chkSoftBririzo.Checked ? "1" : "0", false);
                GravarChave("Contabil", "CertificadoA3", txtCertificadoNFe.Text, false);
                // The validity date is kept only while a certificate is named. Clearing the
                // certificate field writes "" over the date.
                GravarChave("Contabil", "CertificadoA3_DataValidade", txtCertificadoNFe.Text == "" ? "" : txtCertificadoDataValidade.Text, false);
                GravarChave("Contabil", "local_sistema", txtLocalSistema.Text, false);
                GravarChave("Balcao", "Inicia", chkbalcaoInicia.Checked ? "1" : "0", false);
                GravarChave("Balcao", "PrintPreview", chkbalcaoPreview.Checked ? "1" : "0", false);
                // DateTime.Now.ToString() uses the current culture, so the stored format depends
                // on the machine's regional settings.
                GravarChave("Configuracao", "alterado_data", DateTime.Now.ToString(), false);
                GravarChave("Configuracao", "alterado_por", txtUsuario.Text, false);

                // When a module box is unchecked its block is skipped. The keys are not rewritten,
                // so whatever value the files already hold for them stays.
                if (chkContabil.Checked)
                {
                    GravarChave("Dados_Cliente", "Contas_Pagar_Tipo", cboTipoCP.Text, true);
                    GravarChave("Dados_Cliente", "local_arquivos_CP", txtCaminhoCP.Text, true);
                    // The type and path of each import also go to the company file, but the
                    // skip-first-line flag and count stay general only.
                    GravarChave("Dados_Cliente", "Contas_Pagar_DesconsideraPrimeiraLinha", chkContasPagarPrimeiraLinha.Checked ? "1" : "0", false);
                    // Saves the combo's SelectedIndex, not its text. It saves -1 when nothing is
                    // selected.
                    GravarChave("Dados_Cliente", "Contas_Pagar_DesconsideraPrimeiraLinha_Qtd", cboContasPagarPrimeiraLinha.SelectedIndex.ToString(), false);
                    GravarChave("Dados_Cliente", "Contas_Receber_Tipo", cboTipoCR.Text, true);
                    GravarChave("Dados_Cliente", "local_arquivos_CR", txtCaminhoCR.Text, true);
                    GravarChave("Dados_Cliente", "Contas_Receber_DesconsideraPrimeiraLinha", chkContasReceberPrimeiraLinha.Checked ? "1" : "0", false);
                    GravarChave("Dados_Cliente", "Contas_Receber_DesconsideraPrimeiraLinha_Qtd", cboContasReceberPrimeiraLinha.SelectedIndex.ToString(), false);
                    GravarChave("Dados_Cliente", "local_arquivos_PContas", txtCaminhoPContas.Text, true);
                    GravarChave("Dados_Cliente", "Plano_Contas_DesconsideraPrimeiraLinha", chkPlanoContasPrimeiraLinha.Checked ? "1" : "0", false);
                    GravarChave("Dados_Cliente", "Plano_Contas_DesconsideraPrimeiraLinha_Qtd", cboPlanoContasPrimeiraLinha.SelectedIndex.ToString(), false);
                    GravarChave("Dados_Cliente", "local_arquivos_Caixa", txtCaminhoCaixa.Text, true);
                    GravarChave("Configuracao", "OFX_SubstituirCaracteres", chkOFXSubstituirCaracteres.Checked ? "1" : "0", true);
                    GravarChave("Configuracao", "BancoXLS", chkBancoXLS.Checked ? "1" : "0", true);
                    GravarChave("Conexao", "SoftwareCliente", cboSoftwareCliente.Text, true);
                    GravarChave("Conexao", "Servidor", txtServidor.Text, true);
                    GravarChave("Conexao", "BD", txtSoftBD.Text, true);
                    GravarChave("Conexao", "Usuario", txtSoftUsuario.Text, true);
                    // The client software database password is encoded like the login password.
                    // With a client selected, it is also copied into the company file.
                    GravarChave("Conexao", "Senha", cls.Criptografa_WS(txtSoftSenha.Text), true);
                    GravarChave("Conexao", "RevisarLanc", chkRevisarLanc.Checked ? "1" : "0", true);
                }
                if (chkFiscal.Checked)
                {
                    GravarChave("Dados_Cliente", "local_arquivos_XMLNFE", txtCaminhoXMLNFE.Text, true);
                    GravarChave("Dados_Cliente", "local_arquivos_ExtratoBancarioOFX", txtCaminhoExtratoBancarioOFX.Text, true);
                    GravarChave("Dados_Cliente", "local_arquivos_XMLNFS", txtCaminhoXMLNFS.Text, true);
                    GravarChave("Dados_Cliente", "local_arquivos_TXTNFS", txtCaminhoTXTNFS.Text, true);
                }
                if (chkVelviza_ProdRural.Checked)
                {
                    GravarChave("Dados_Cliente", "local_arquivos_ProdutorRural", txtCaminhoProdutorRural.Text, true);
                }
                if (chkDocAnexos.Checked)
                {
                    GravarChave("Dados_Cliente", "local_arquivos_DocAnexos", txtCaminhoDocAnexos.Text, true);
                    // Uses the picker's displayed text, so the stored date follows the control's
                    // display format.
                    GravarChave("Dados_Cliente", "local_arquivos_DocAnexos_data_ini", dtDocAneIni.Text, true);
                }

                // Runs after all writes so the file list is rebuilt from the paths just saved.
                if (revisar)
                {
                    CarregarListaArquivos();
                    cls.Log_Registra("Configuração gravada!", ref rtLog, ref maksCNPJ, ref lblStatus);
                }

                if (subir_e_jaldeza)
                {
                    // This check comes after the writes, so the general file is already saved when
                    // the upload is refused for lack of a selected client.
                    if (listBoxIntegradas.SelectedIndex < 0)
                    {
                        cls.Log_Registra("*** Selecione o cliente integrado para subir as configurações!", ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }
                    // Fixed set of six files taken from the selected client's folder. Each is
                    // uploaded separately, and a failed upload is logged without stopping the next
                    // one.
                    foreach (string arquivo in new string[] { "velviza.ini", "Contas_a_Pagar.ini", "Contas_a_Receber.ini", "Plano_de_Contas.ini", "ProdutorRural.ini", "Caixa.ini" })
                    {
                        string local = cls.Arquivo_Empresa(ref listBoxIntegradas, arquivo);
                        // Files the client doesn't have are skipped without a log line.
                        if (!File.Exists(local)) continue;
                        string protocolo = "";
                        string erro = "";
                        // O download procura o velviza.ini da empresa como '%e_fica.ini'.
                        string nome = arquivo == "velviza.ini" ? "e_fica.ini" : arquivo;
                        // When groupBoxContador is visible, the upload is sent as "Escritorio"
                        // with the office CNPJ. Otherwise it is sent as "Cliente" with an empty
                        // CNPJ. The whole file goes as bytes, together with the selected client's
                        // value.
                        if (ws.Importar_DocAnexos(groupBoxContador.Visible ? "Escritorio" : "Cliente", groupBoxContador.Visible ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, nome, File.ReadAllBytes(local), "Configuração velviza", ref protocolo, ref erro, ws_servidor))
                        {
                            cls.Log_Registra("»" + arquivo + " " + protocolo, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                        else
                        {
                            cls.Log_Registra("*** Erro ao subir " + arquivo + " | " + erro, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                    // Logged after the loop whether or not every upload succeeded.
                    cls.Log_Registra("Concluido Upload Configurações para e-jaldeza...", ref rtLog, ref maksCNPJ, ref lblStatus);
                }
            }
            catch (Exception ex)
            {
                cls.Log_Registra("Erro ao Gravar Configuração | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

        /// <summary>
        /// Grava no velviza.ini geral, como frmLerXML.Gravar_INI.
        /// </summary>
        protected void Gravar_INI(string sessao, string chave, string texto)
        {
            try
            {
                // The base folder comes from the windir environment variable, the same root
                // CarregarComboDir scans for company folders.
                string str = Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\";
                // Any exception is swallowed. Callers such as Gravar get no sign that a key failed
                // to save.
                cls.WriteINI(str + "velviza.ini", sessao, chave, texto);
            }
            catch (Exception)
            {
            }
        }

        protected void Gravar_INI(string sessao, string chave, string texto, ref int tWS)
        {
            // Writes to the general velviza.ini exactly like the three-argument overload.
            Gravar_INI(sessao, chave, texto);
        }

        /// <summary>
        /// Layout dos campos de um arquivo (ex.: "Contas a Receber" → Contas_a_Receber.ini) na pasta do
        /// cliente selecionado, onde LerINI(arquivo, sessao, chave, cnpj) o lê.
        /// </summary>
        protected void Gravar_INI(string arquivo, string sessao, string chave, string texto)
        {
            try
            {
                // Only spaces become underscores; other characters pass into the file name
                // unchanged. As in the general overload, errors are swallowed without a log line.
                cls.WriteINI(cls.Arquivo_Empresa(ref listBoxIntegradas, arquivo.Replace(' ', '_') + ".ini"), sessao, chave, texto);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// SQL_*.sql do cliente selecionado, ou o geral; "" quando não existe.
        /// </summary>
        protected string Carrega_File(string arquivo)
        {
            try
            {
                // Starts from the general file.
                string caminho = cls.Arquivo_Geral(ref listBoxIntegradas, arquivo);
                // The company copy wins only when a client is selected and that file exists.
                // Otherwise the general file is read.
                if (listBoxIntegradas.SelectedIndex >= 0 && File.Exists(cls.Arquivo_Empresa(ref listBoxIntegradas, arquivo)))
                {
                    caminho = cls.Arquivo_Empresa(ref listBoxIntegradas, arquivo);
                }
                // Returns "" when neither file exists. An empty file also gives "", so callers
                // cannot tell the two cases apart.
                return File.Exists(caminho) ? File.ReadAllText(caminho) : "";
            }
            catch (Exception ex)
            {
                // Read errors are logged and also turned into "". The caller continues as if no
                // file existed.
                cls.Log_Registra("*** Erro ao ler " + arquivo + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                return "";
            }
        }

        protected void Gravar_File(string arquivo, string conteudo)
        {
            try
            {
                // With a client selected it writes only the company copy, and never falls back to
                // the general file. After that save, Carrega_File finds the company copy and
                // prefers it. File.WriteAllText overwrites an existing file; a missing folder
                // throws, and the error is logged below.
                File.WriteAllText(listBoxIntegradas.SelectedIndex >= 0 ? cls.Arquivo_Empresa(ref listBoxIntegradas, arquivo) : cls.Arquivo_Geral(ref listBoxIntegradas, arquivo), conteudo);
            }
            catch (Exception ex)
            {
                cls.Log_Registra("*** Erro ao gravar " + arquivo + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

        /// <summary>
        /// Sincroniza todos os clientes integrados (botão, menu da bandeja e t_Sincronizacao), como
        /// button1_Click_2 faz com o selecionado. O texto "Sincronizando..." impede que o timer entre de
        /// novo enquanto roda.
        /// </summary>
        protected void BotaoSincronizar()
        {
            // Saved before the button text changes so finally can restore it on every exit path,
            // including the early returns.
            string TextoBotao = btnSincronizar.Text;
            try
            {
                btnSincronizar.Text = "Sincronizando...";
                btnSincronizar.Enabled = false;
                this.rtLog.Text = "";
                this.lblStatus.Text = "";
                // Reloads the saved settings before the run. ws_servidor is passed by ref, so the
                // server used by the sync calls below can change here.
                this.CarregarTabelasINI(true, false, ref this.ws_servidor);

                // The internet check comes after the reload. On failure, the tray icon switches to
                // image 2 and the method returns, but finally still restores the button.
                if (cls.VerificaSeTemInternet() == false)
                {
                    notifyIcon1.Icon = System.Drawing.Icon.FromHandle((new System.Drawing.Bitmap(this.imgList.Images[2])).GetHicon());
                    cls.Log_Registra("*** Sincronização abortada!", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                    cls.Log_Registra("*** Neste momento esta sem internet!", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                    return;
                }
                // Image 1 marks the tray icon as online for this run.
                notifyIcon1.Icon = System.Drawing.Icon.FromHandle((new System.Drawing.Bitmap(this.imgList.Images[1])).GetHicon());

                // No integrated clients means nothing to loop over, so the method returns here.
                if (listBoxIntegradas.Items.Count == 0)
                {
                    cls.Log_Registra("*** Nenhum cliente integrado para sincronizar!", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                    return;
                }

                // Switches to the log tab. The DoEvents calls let the window repaint the log
                // before the long synchronous run blocks the UI thread.
                this.tabControl1.SelectedTab = tabPrincipal;
                Application.DoEvents();
                cls.Log_Registra("Iniciando Sincronização..", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                Application.DoEvents();
                if (chkBeep.Checked) Console.Beep();

                // Covers the whole list, 0 through Count-1. The base of the client currently
                // selected is passed as the starting value.
                this.Sincronizar(0, listBoxIntegradas.Items.Count - 1, lblBase.Text);

                // One beep marks the start and two mark the end, only when chkBeep is checked.
                if (chkBeep.Checked) { Console.Beep(); Console.Beep(); }
                this.lblStatus.Text = "";
                cls.Log_Registra("Sincronização Finalizada..", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
            }
            catch (Exception Ex)
            {
                this.lblStatus.Text = "";
                cls.Log_Registra("Erro na sincronização: " + Ex.Message, ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
            }
            finally
            {
                btnSincronizar.Text = TextoBotao;
                // Login e CarregarTabelasINI ligam e desligam os dois juntos conforme a validação do CNPJ.
                btnSincronizar.Enabled = sincronizarToolStripMenuItem.Enabled;
                // Next run time is now plus the timer interval in milliseconds. For example, an
                // interval of 600000 shows a time 10 minutes from now.
                lblSincronizacao.Text = "Proxima Sincronização " + DateTime.Now.AddMilliseconds(t_Sincronizacao.Interval);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Um cliente por vez: seleciona o cliente (o que recarrega suas configurações e a base em
        /// lblBase) e chama clsSincronizar.e_eficatus só para ele.
        /// </summary>
        protected void Sincronizar(int ListIni, int ListFin, string strBase)
        {
            // Both bounds are inclusive. With ListIni = ListFin = 2, only the third client is
            // synchronized.
            for (int i = ListIni; i <= ListFin; i++)
            {
                // Selection changes only when needed, because setting SelectedIndex reloads the
                // client's settings and base. When i is already selected, strBase keeps the value
                // the caller passed.
                if (listBoxIntegradas.SelectedIndex != i)
                {
                    listBoxIntegradas.SelectedIndex = i;
                    strBase = lblBase.Text;
                }
                // Local copies are passed by ref, so anything e_eficatus writes to them cannot
                // disturb the loop counter i.
                int Ini = i;
                int Fin = i;
                // A new clsSincronizar is created per client. Controls passed by ref let it read
                // settings and update the log, status and progress bar directly.
                new clsSincronizar().e_eficatus(this.Text, ref cls, ref ws, ref txtCaminhoXMLNFE, ref chkXMLEntrada, ref rtLog, ref maksCNPJ, ref notifyIcon1,
                    ref RENTELIO, ref listBoxIntegradas, ref txtCaminhoXMLNFS, ref chkXMLSaida, ref txtCaminhoExtratoBancarioOFX, ref chkExtrato, ref txtCaminhoCR, ref chkCR,
                    ref chkPContas, ref txtCaminhoPContas, ref cboPlanoContasPrimeiraLinha, ref chkPlanoContasPrimeiraLinha, ref txtCaminhoCP, ref chkCP,
                    ref chkContasReceberPrimeiraLinha, ref cboContasReceberPrimeiraLinha, ref txtCaminhoDocAnexos, ref chkDocAnexos, ref dtDocAneIni, ref Ini, ref Fin,
                    ref txtLocalSistema, ref chkContasPagarPrimeiraLinha, ref cboContasPagarPrimeiraLinha, ref lblStatus, dtIni.Value, dtFin.Value,
                    chkOFXSubstituirCaracteres.Checked, ref chkCaixa, ref chkCaixaPrimeiraLinha, ref chkProdutorRuralPrimeiraLinha, ref cboCaixaPrimeiraLinha,
                    ref txtCaminhoCaixa, ref txtCaminhoProdutorRural, ref chkBancoXLS, txtUsuario.Text, ref groupBoxContador, txtCP.Text, txtCR.Text, txtPContas.Text,
                    cboTipoCP.Text, cboTipoCR.Text, txtServidor.Text, txtSoftUsuario.Text, txtSoftSenha.Text, txtSoftBD.Text, ws_servidor, ref txtCaminhoTXTNFS,
                    ref chkTXTSaidaImp, ref chkVelviza_ProdRural, txtSenha, ref pgStatus,
                    chkVelviza_Empresa, txtEmpresa_NomeArq, txtEmpresaExportarPara, txtEmpresaSQL,
                    chkVelviza_Produtos, txtProdutos_NomeArq, txtProdutosExportarPara, txtProdutosSQL,
                    chkVelviza_Estoque, txtEstoque_NomeArq, txtEstoqueExportarPara, txtEstoqueSQL,
                    chkVelviza_Clientes, txtClientes_NomeArq, txtClientesExportarPara, txtClientesSQL,
                    chkVelviza_Vendas, txtVendas_NomeArq, txtVendasExportarPara, txtVendasSQL,
                    cboSoftwareCliente.Text, ref cboProdutorRuralPrimeiraLinha, strBase, chkBalcao);
            }
        }

        /// <summary>
        /// CNPJ, usuário e senha informados; senão avisa e devolve a tela ao usuário.
        /// </summary>
        protected bool validaLogin()
        {
            // The all-zero masked CNPJ counts as empty in both separator forms, so an untouched
            // mask does not pass as a valid CNPJ.
            if ((maksCNPJ.Text == "") || (maksCNPJ.Text == "00.000.000/0000-00") || (maksCNPJ.Text == "00,000,000/0000-00") || (txtUsuario.Text == "") || (txtSenha.Text == ""))
            {
                cls.Log_Registra("*** Para continuar conexão, por favor informar CNPJ, Usuário e Senha em Configuração!", ref rtLog, ref maksCNPJ, ref lblStatus);
                MessageBox.Show("Informar CNPJ, Usuário e Senha em Configuração!", "velviza | Login", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Re-enables the form so the user can return to Configuração and fill in the
                // fields.
                base.Enabled = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Igual a frmLerXML.NaoPermiteDuasInstancias: das duas cópias, encerra a de menor tempo de processador.
        /// </summary>
        protected void NaoPermiteDuasInstancias()
        {
            // Copies are matched by process name only, so any process with the same executable
            // name counts.
            string processName = Process.GetCurrentProcess().ProcessName;
            Process[] processesByName = Process.GetProcessesByName(processName);
            // Only the first two entries are compared. With three or more copies, the others are
            // left running.
            if (processesByName.Length > 1)
            {
                try
                {
                    // The copy with less processor time is killed, and either of the two may be
                    // this process itself.
                    if (processesByName[0].TotalProcessorTime.TotalSeconds < processesByName[1].TotalProcessorTime.TotalSeconds)
                    {
                        processesByName[0].Kill();
                    }
                    else
                    {
                        processesByName[1].Kill();
                    }
                }
                catch (Exception)
                {
                    // If reading the times or killing fails, this program closes itself instead.
                    this.FecharProgramaAgora("");
                }
            }
        }

        /// <summary>
        /// Preenche maksCNPJ com as pastas de empresa (CNPJ/CPF) de %windir%\Bririzo\velviza.
        /// </summary>
        protected void CarregarComboDir()
        {
            try
            {
                // Cleared first so repeated calls don't duplicate entries.
                maksCNPJ.Items.Clear();
                string pasta = Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\";
                // A missing base folder leaves the list empty without logging.
                if (!Directory.Exists(pasta)) return;
                foreach (string dir in Directory.GetDirectories(pasta))
                {
                    string nome = Path.GetFileName(dir);
                    // The "" check matters because All returns true on an empty string. A folder
                    // named 123 is added; one named 12a or Logs is not.
                    if (nome != "" && nome.All(char.IsDigit)) maksCNPJ.Items.Add(nome);
                }
            }
            catch (Exception ex)
            {
                cls.Log_Registra("*** Erro ao carregar pastas | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
    }
}
