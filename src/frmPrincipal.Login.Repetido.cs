/*
 * Handles login, web-page shortcuts and several form events for the main window. Login chains the
 * steps in order: it expands a short company code, checks the required fields, validates the
 * company with the web service, registers the access, then loads the client data with one fallback
 * retry on the other service mode and validates this workstation. A failure at any step ends the
 * method early. AcessoWeb turns a page name into a URL that carries the user, the encrypted
 * password and the selected company, and opens it through the shell. Most button handlers only
 * pass a fixed page name to AcessoWeb. The form-closing handler hides the window to the tray
 * instead of closing it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace velviza
{
    public partial class frmPrincipal : Form
    {
        /// <summary>
        /// Returns true only when every step passes: company validation, client data load and
        /// workstation validation. tWS is passed by ref because the data-load loop can switch it
        /// from 0 to 1, so the caller sees which mode finally worked.
        /// </summary>
        protected bool Login(ref int tWS)
        {
            // The whole form is disabled while the remote calls run, and every return path,
            // including the outer catch, sets Enabled back to true before returning.
            this.Enabled = false;

            // sErro is shared by the validation call, the data-load loop and the outer catch,
            // which logs it as a second line when it is not empty.
            String sErro = "";

            try
            {
                // Any exception in the short-code lookup is swallowed, and login goes on with the
                // company field exactly as typed.
                try
                {
                    // The lookup runs only for input longer than 2 characters whose unformatted
                    // form is at most 8 characters. For example, "12345" goes to RetEmpresa, while
                    // a full 14-digit number skips it.
                    if (maksCNPJ.Text.Length > 2)
                    {
                        String CNPJ = cls.SemFormatacao(maksCNPJ.Text);
                        if (CNPJ.Length <= 8)
                        {
                            String Msg = "";
                            // Appending "" turns a null reply into an empty string, so the Replace
                            // and IndexOf calls below cannot meet null.
                            CNPJ = new clsRENTELIO().RetEmpresa(ref ws, CNPJ, ref Msg, tWS) + "";

                            // The literal "anyType{}" marker is removed, so a reply holding only
                            // that marker becomes "" and falls into the else branch.
                            CNPJ = CNPJ.Replace("anyType{}", "");

                            // The field is overwritten only by a non-empty reply that does not
                            // contain "Erro". Otherwise the typed text stays.
                            if (CNPJ != "" && CNPJ.IndexOf("Erro") == -1)
                            {
                                maksCNPJ.Text = CNPJ;
                            }
                            else
                            {
                                CNPJ = maksCNPJ.Text;
                            }
                            // The service object is restarted after the lookup whether the lookup
                            // succeeded or not.
                            cls.wsRestart(ref ws, tWS);
                        }

                    }
                }
                catch
                {

                }

                // validaLogin runs after the possible field rewrite, so it checks the expanded
                // company value.
                if (!validaLogin())
                {
                    this.Enabled = true;
                    return false;
                }

                rtLog.Text = "";

                // If the company does not validate, both sync controls are disabled, so a later
                // sync cannot start without a successful login.
                if (!ws.Valida_velviza_ex(maksCNPJ.Text, ref sErro, tWS))
                {
                    cls.Log_Registra("Erro ao Conectar ao WebService | Validação CNPJ - " + sErro, ref rtLog, ref maksCNPJ, ref lblStatus);

                    btnSincronizar.Enabled = false;
                    sincronizarToolStripMenuItem.Enabled = false;

                    this.Enabled = true;

                    return false;
                }

                btnSincronizar.Enabled = true;
                sincronizarToolStripMenuItem.Enabled = true;

                // A successful validation can still leave a text in sErro. This exact text
                // switches the UI to trial mode.
                if (sErro == "*** EM TESTE ***")
                {
                    // In trial mode the interval checkbox is disabled, and the red colour of
                    // lblefica marks trial mode for the client-data step below.
                    chkIntervalo.Enabled = false;
                    // The trial notice is logged only when the company list already has items,
                    // because it reads the current selection.
                    if (listBoxIntegradas.Items.Count > 0) cls.Log_Registra("*** " + listBoxIntegradas.SelectedValue.ToString() + " " + listBoxIntegradas.Text + " [Providenciar Contrato] *** EM TESTE *** No Periodo de teste são permitidos 10 lançamentos do mês atual! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                    lblefica.ForeColor = Color.Red;

                    // Beeping is optional and depends on the user's chkBeep setting.
                    if (chkBeep.Checked)
                    {
                        Console.Beep();
                        Console.Beep();
                        Console.Beep();
                        Console.Beep();
                    }
                }
                else
                {
                    chkIntervalo.Enabled = true;
                    lblefica.ForeColor = Color.Black;
                }

                sp.Status("Registrando seu acesso em nossos servidores!", lblStatus.Text);
                // A failure to register the access is ignored. IP_Internet is filled by ref, so
                // after an exception the status bar shows whatever value it held before.
                try
                {
                    cls.Registro_ws("Login", maksCNPJ.Text, txtUsuario.Text, txtSenha.Text, toolStripStatusLabeleSTACAO.Text + ";" + txtTempoSincronizacao.Text + ";", ref ws, tWS, ref IP_Internet);
                }
                catch (Exception)
                {

                }
                toolStripStatusIP.Text = IP_Internet;

                sp.Status("Para sua segurança estamos obtendo IP deste computador e da Internet!", lblStatus.Text);

                string sNome = "";
                string sEmail = "";
                string surleficaweb = "";
                string sEscritorio = "";
                string sEmail_Escritorio = "";


                DataSet dt = new DataSet();

                // This checkbox pair mirrors the service mode in use: it starts on the first mode
                // and is swapped at the fallback below.
                chkejaldeza.Checked = true;
                chkjaldeza.Checked = false;

                bool bLogado = false;

                // The loop makes at most two attempts. A failure with tWS 0 switches to tWS 1 and
                // retries once, while a failure with any other tWS value stops. A call that starts
                // with tWS 1 therefore gets a single attempt.
                while (true)
                {
                    // On success the service fills the name, e-mails, URL, office data and the
                    // DataSet by ref, and these are copied into the form fields.
                    if (ws.velviza_Busca_DadosCliente(maksCNPJ.Text, txtUsuario.Text, txtSenha.Text, ref sNome, ref sEmail, ref surleficaweb, ref sEscritorio, ref sEmail_Escritorio, ref dt, ref sErro, tWS))
                    {
                        lblLastLogin.Text = "Último Login: " + DateTime.Now.ToString();
                        txtNome.Text = sNome;
                        txtemail.Text = sEmail;
                        txturljaldeza.Text = surleficaweb;
                        txtEscritorio.Text = sEscritorio;
                        txtEmail_Escritorio.Text = sEmail_Escritorio;
                        // The first table of the returned DataSet becomes the source of the
                        // company list. Binding it can raise the list's SelectedIndexChanged
                        // handler, which reloads the INI tables.
                        listBoxIntegradas.DataSource = dt.Tables[0];

                        String Query = " select top 1 ent_escritorio from exactus.dbo.entidade " +
                                       " where replace(replace(replace(replace(replace(ent_cpf_cnpj,'.',''),' ',''),'/',''),'-',''),',','')='"
                                       + maksCNPJ.Text.Replace(",", "")
                                       .Replace(" ", "")
                                       .Replace("-", "")
                                       .Replace("/", "")
                                       .Replace(".", "") + "'"
                                       ;

                        groupBoxContador.Visible = true;

                        this.Text = groupBoxContador.Visible ? "velviza Escritório" : "velviza Cliente";

                        lblefica.Text = txtNome.Text;

                        // The red colour set during validation is read here to add the trial
                        // notice to the client name label.
                        if (lblefica.ForeColor == Color.Red)
                        {
                            lblefica.Text = lblefica.Text + " [Providenciar Contrato] *** EM TESTE *** No Periodo de teste são permitidos 10 lançamentos do mês atual! ";

                            if (chkBeep.Checked)
                            {
                                Console.Beep();
                                Console.Beep();
                                Console.Beep();
                                Console.Beep();
                                Console.Beep();
                                Console.Beep();
                                Console.Beep();
                                Console.Beep();
                            }
                        }
                        // The company just logged in is selected in the list by its CNPJ_CPF form,
                        // so later steps read this company's INI values.
                        listBoxIntegradas.SelectedValue = cls.CNPJ_CPF(maksCNPJ.Text);

                        // The last-login text is written to the INI before Gravar saves the rest
                        // of the settings.
                        Gravar_INI("Dados_Cliente", "utimo_login", lblLastLogin.Text, ref ws_servidor);
                        Gravar(false, false);

                        // When the list shows the row type name instead of a display value, the
                        // binding did not resolve a display field, and the application restarts.
                        if (listBoxIntegradas.Text == "System.Data.DataRowView")
                        {
                            Application.Restart();
                        }

                        bLogado = true;
                        break;
                    }
                    else
                    {
                        // The fallback is taken only from mode 0. The checkbox swap keeps the UI
                        // in step with the new tWS value before the retry.
                        if (tWS == 0)
                        {
                            tWS = 1;
                            chkejaldeza.Checked = false;
                            chkjaldeza.Checked = true;

                            continue;
                        }
                        else
                        {
                            break;

                        }
                    }
                }

                // When both attempts fail, the message shown is the sErro from the last attempt,
                // and the connection icons switch to the disconnected state.
                if (!bLogado)
                {
                    MessageBox.Show(sErro, "velviza | Falha no Login", MessageBoxButtons.OK);

                    cls.Log_Registra("Erro ao Conectar ao WebService | Falha no Login - " + sErro, ref rtLog, ref maksCNPJ, ref lblStatus);

                    this.Enabled = true;

                    picDesconectado.Visible = true;
                    picConectado.Visible = false;

                    return false;
                }

                String ReturnAcesso = "";

                // Validar Estacao Cliente
                lblUrl.Text = cls.LerINI("Dados_Cliente", "url_jaldeza", listBoxIntegradas.SelectedValue.ToString()).Replace("http://", "https://");

                String url = lblUrl.Text.Replace("http://", "")
                                        .Replace("https://", "")
                                        .Replace("web.provedor.example/", "")
                                        .Replace("provedor.example/", "");

                // The workstation counts as valid only when ReturnAcesso stays empty and a station
                // name comes back. This call passes ws_servidor instead of tWS.
                lblEstacaoNome.Text = new clsRENTELIO().ValidaEstacao(ref ws, maksCNPJ.Text, url, lblEstacao.Text, ref ReturnAcesso, ws_servidor);

                // On failure the user may ask the administrators for authorisation by e-mail.
                // Every branch then ends the login with false.
                if (ReturnAcesso != "" || lblEstacaoNome.Text == "")
                {
                    if (MessageBox.Show("Falha ao Validar este equipamento, deseja solicitar ao administrador via e-mail? ", "velviza | Equipamento " + lblEstacao.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        String AutorizRetorno = ws.SolicitaAutorizacao(maksCNPJ.Text, txtUsuario.Text, txtSenha.Text, "RENTELIO_velviza", lblEstacao.Text, ws_servidor, "");

                        // As with the company lookup, the empty-value marker is removed, and an
                        // empty reply means the request was sent.
                        AutorizRetorno = AutorizRetorno.Replace("anyType{}", "");

                        if (AutorizRetorno == "")
                        {
                            cls.Log_Registra("Erro ao Validar Equipamento " + lblEstacao.Text + "| " + ReturnAcesso + " | Acesse Sistema pela Web e Cadastre este equipamento Menu e-jaldeza / Comunicação", ref rtLog, ref maksCNPJ, ref lblStatus);
                            cls.Log_Registra("Solicitação enviada por e-mail ao(s) administrador(es), aguarde o retorno no e-mail cadastrado neste usuário: " + txtUsuario.Text, ref rtLog, ref maksCNPJ, ref lblStatus);

                            MessageBox.Show("Solicitação enviada por e-mail ao(s) administrador(es), aguarde o retorno no e-mail cadastrado neste usuário: " + txtUsuario.Text, "velviza | Equipamento " + lblEstacao.Text, MessageBoxButtons.OK);
                        }
                        else
                        {
                            MessageBox.Show("Falha ao Validar este equipamento!", "velviza | Equipamento " + lblEstacao.Text, MessageBoxButtons.OK);

                            cls.Log_Registra("Erro ao Validar Equipamento " + lblEstacao.Text + "| " + ReturnAcesso + " | Acesse Sistema pela Web e Cadastre este equipamento Menu e-jaldeza / Comunicação", ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Falha ao Validar este equipamento!", "velviza | Equipamento " + lblEstacao.Text, MessageBoxButtons.OK);

                        cls.Log_Registra("Erro ao Validar Equipamento " + lblEstacao.Text + "| " + ReturnAcesso + " | Acesse Sistema pela Web e Cadastre este equipamento Menu e-jaldeza / Comunicação", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }

                    this.Enabled = true;

                    picDesconectado.Visible = true;
                    picConectado.Visible = false;

                    return false;
                }

                // The file list is loaded only after all validations pass, just before the success
                // is logged and the connected icon is shown.
                CarregarListaArquivos();

                cls.Log_Registra("Conectado com Sucesso ao WebService!", ref rtLog, ref maksCNPJ, ref lblStatus);

                this.Enabled = true;

                picDesconectado.Visible = false;
                picConectado.Visible = true;

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the steps above lands here. It is logged with the marker [2]
                // so it can be told apart from the other failure messages.
                cls.Log_Registra("Erro ao Conectar ao WebService | Falha no Login [2] - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);

                if (sErro != "")
                {
                    cls.Log_Registra("\t" + sErro, ref rtLog, ref maksCNPJ, ref lblStatus);
                }

                this.Enabled = true;

                picDesconectado.Visible = true;
                picConectado.Visible = false;

                return false;
            }
        }

        /// <summary>
        /// Each case sets the page path and a pre-encoded screen path, then builds the same query
        /// string: the encrypted user and password, cliente_base, cliente_empresa and nome_tela.
        /// Some cases add an extra parameter. A name that matches no case does nothing.
        /// </summary>
        protected void AcessoWeb(String strForm)
        {
            String cliente = lnkAcessoWebArqCad.Text;
            cliente = cliente.ToLower();
            cliente = cliente.Replace("https", "");
            cliente = cliente.Replace("http", "");
            cliente = cliente.Replace("web.provedor.example", "");
            cliente = cliente.Replace("portal.cliente.example", "");
            cliente = cliente.Replace("provedor.example", "");
            cliente = cliente.Replace(":", "");
            cliente = cliente.Replace("/", "");

            // The stored password is decrypted from the INI, and each case re-encrypts it with
            // Criptografa_WS for the query string. Appending "" turns a null result into an empty
            // string.
            String sSenha = cls.Descriptografar(cls.LerINI("Dados_Cliente", "senha", "")) + "";
            String aspx_page = "";
            String nome_tela = "";
            String url = "";

            switch (strForm)
            {
                case "Caixa - Importação Web":
                    // The first three cases put "prj/" inside aspx_page, while the later cases add
                    // "/prj" in the URL. Both forms produce a path under link/prj/.
                    aspx_page = "prj/Formularios/frmImportarCAIXA.aspx";
                    nome_tela = "Configura%C3%A7%C3%A3o/Banco%20de%20Dados/Importar%20CAIXA";

                    url = lnkAcessoWebArqCad.Text + "/" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    // Process.Start with a URL hands it to the shell, which opens it in the
                    // default browser.
                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Produtor Rural - Importação Web":
                    aspx_page = "prj/Formularios/frmImportarLCDPR.aspx";
                    nome_tela = "Configura%C3%A7%C3%A3o/Banco%20de%20Dados/Importar%20LCDPR";

                    url = lnkAcessoWebArqCad.Text + "/" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Produtor Rural":
                    aspx_page = "prj/produtor_rural_lcd.aspx";
                    nome_tela = "Sistema%20Vip/Contador/PRODUTOR%20RURAL%20LCD";

                    url = lnkAcessoWebArqCad.Text + "/" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;


                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Conciliação Caixa":
                    aspx_page = "/Formularios/frmConciliacaoCaixa.aspx";
                    nome_tela = "Sistema%20Vip/Financeiro/Concilia%C3%A7%C3%A3o%20Caixa";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;


                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Conciliação Banco":
                    aspx_page = "/Formularios/frmConciliacaoBancaria.aspx";
                    nome_tela = "Sistema%20Vip/Financeiro/Concilia%C3%A7%C3%A3o%20Bancaria";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Regra Contábil":
                    aspx_page = "/Formularios/frmHistoricoPadrao.aspx";
                    nome_tela = "Sistema%20Vip/Financeiro/Cadastro/Regra%20Cont%C3%A1bil";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Manuntenção Cadastro Contábil":
                    aspx_page = "/Formularios/frmManutencaoCadastroContabil.aspx";
                    nome_tela = "Sistema%20Vip/Contador/Manuten%C3%A7%C3%A3o/Cadastro%20Cont%C3%A1bil";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Conciliação Contábil":
                    aspx_page = "/Formularios/frmConciliacaoContabil.aspx";
                    nome_tela = "Sistema%20Vip/Contador/Concilia%C3%A7%C3%A3o%20Contabil";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Histórico Contábil":
                    aspx_page = "/Formularios/frmDeHistoricoContabil.aspx";
                    nome_tela = "Sistema%20Vip/Contador/Hist%C3%B3rico%20Cont%C3%A1bil";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Lista de Clientes":
                    aspx_page = "/Formularios/FRMLSENTIDADE.ASPX";
                    nome_tela = "Sistema%20Vip/Financeiro/Cadastro/Cliente";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&TIPO=CLIENTE"
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Lista de Fornecedores":
                    aspx_page = "/Formularios/FRMLSENTIDADE.ASPX";
                    nome_tela = "Sistema%20Vip/Financeiro/Cadastro/Fornecedor";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&TIPO=FORNECEDOR"
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Parametrização Contábil":
                    aspx_page = "/Formularios/Parametrizacao/Contabil.aspx";
                    nome_tela = "Sistema%20Vip/Administracao/Parametrizacao";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Plano de Contas":
                    aspx_page = "/Formularios/FRMLSPLANODECONTAS.ASPX";
                    nome_tela = "Sistema%20Vip/Financeiro/Cadastro/Forma/Planos%20de%20Contas";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "XML Entrada":
                    aspx_page = "/Formularios/FRMLSNOTAFISCAL.ASPX";
                    nome_tela = "Sistema%20Vip/Compras/Movimenta%C3%A7%C3%A3o/Nota%20Fiscal%20de%20Entrada";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&t=1"
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "XML Saída":
                    aspx_page = "/Formularios/FRMLSCONTASARECEBER.ASPX";
                    nome_tela = "Sistema%20Vip/Financeiro/Movimenta%C3%A7%C3%A3o/Contas%20a%20Receber";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&t=2"
                        + "&nome_tela=" + nome_tela;


                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Contas a Receber":
                    aspx_page = "/Formularios/FRMLSCONTASARECEBER.ASPX";
                    nome_tela = "Sistema%20Vip/Financeiro/Movimenta%C3%A7%C3%A3o/Contas%20a%20Receber";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Contas a Pagar":
                    aspx_page = "/Formularios/FRMLSCONTASAPAGAR.ASPX";
                    nome_tela = "Sistema%20Vip/Financeiro/Movimenta%C3%A7%C3%A3o/Contas%20a%20Pagar";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Caixa":
                    // "Caixa" and "Banco" build identical URLs, so both buttons open the same
                    // page.
                    aspx_page = "/Formularios/FRMLSCAIXAEBANCO.ASPX";
                    nome_tela = "Sistema%20Vip/Financeiro/Cadastro/Caixa%20e%20Banco";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Banco":
                    aspx_page = "/Formularios/FRMLSCAIXAEBANCO.ASPX";
                    nome_tela = "Sistema%20Vip/Financeiro/Cadastro/Caixa%20e%20Banco";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;

                case "Busca SEFAZ":
                    aspx_page = "/Formularios/frmdeImportarNotaFiscalEntradaSefaz.aspx";
                    nome_tela = "Sistema%20Vip/Compras/Movimenta%C3%A7%C3%A3o/Importa%C3%A7%C3%A3o%20NFe%20-%20Sefaz";

                    url = lnkAcessoWebArqCad.Text + "/prj" + aspx_page + "?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(sSenha)
                        + "&cliente_base=" + cliente
                        + "&cliente_empresa=" + listBoxIntegradas.Text
                        + "&nome_tela=" + nome_tela;

                    System.Diagnostics.Process.Start(url + "");

                    break;
            }
        }
        private void toolStripStatusLabel6_Click(object sender, EventArgs e)
        {

        }

        private void toolStripStatusLabeleSTACAO_Click(object sender, EventArgs e)
        {

        }

        private void button54_Click(object sender, EventArgs e)
        {
            // Shows only an informational notice about the parametrisation screen. Nothing else
            // changes.
            MessageBox.Show("Pode usar esta opção se caso software já tiver lançamentos contabeis só Acesse Administração / Cadastro Empresa / Parametrização / Contabil para marcar esta opção e informar o comando SQL!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void button55_Click(object sender, EventArgs e)
        {
            // Opens the system folder or path typed in txtLocalSistema through the shell. The ??
            // only guards against null.
            Process.Start(txtLocalSistema.Text ?? "");
        }
        private void chkVelviza_Empresa_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnSelecionaLocalProdRural_Click(object sender, EventArgs e)
        {

        }

        private void btnAbrirLocalProdRural_Click(object sender, EventArgs e)
        {

        }

        private void button56_Click(object sender, EventArgs e)
        {
            // Shows the import rules for rural producer files: required columns, XLS or TXT input,
            // the CX default for the abbreviation, and the two implied decimals for TXT values
            // without a comma.
            MessageBox.Show("Para importar movimentação do Produtor Rural primeiro deve cadastrar Imoveis e Contas, apos isso pode subir o arquivo:\n\r\t" +
                "- Obrigatoriamente precisa informar para todos com* \n\r" +
                "\t- Pode selecionar XLS (Arquivo Excel) ou TXT\n\r" +
                "\n\r" +
                "\t- Obs: \t-     Caso não tenha informação para *sigla deixe Coluna=0 e Tamanho=0, " +
                "com isso o sistema ira informar automaticamente sigal=CX verifique no sistema para deixar igual\n\r" +
                "\n\r" +
                "\t-     Se selecionar tipo TXT e não tiver , (virgula) para casa decimal nos campos: *Valor Credito e *Valor Debito será considerado" +
                " 2 casas decimais!\n\r", "Produtor Rural", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void button58_Click(object sender, EventArgs e)
        {
            // The download is handled entirely by clsProdutorRural.
            new clsProdutorRural().Download();
        }

        private void btnGravaProdRural_Click(object sender, EventArgs e)
        {

        }

        private void chkVelviza_ProdRural_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnSelecionaLocalProdRural_Click_1(object sender, EventArgs e)
        {
            // Both lists are refreshed only when SelecionaCaminho reports a path was chosen. The
            // file list loads before the client folders are processed.
            if (cls.SelecionaCaminho(ref txtCaminhoProdutorRural, "Produtor Rural"))
            {
                CarregaListaArquivos();
                ProcessaPastasCliente();
            }
        }

        private void btnAbrirLocalProdRural_Click_1(object sender, EventArgs e)
        {
            // The path box is passed by ref to AbrirCaminho on a clsPlanoContas instance.
            new clsPlanoContas().AbrirCaminho(ref txtCaminhoProdutorRural);
        }

        private void txtCaminhoProdutorRural_TextChanged(object sender, EventArgs e)
        {

        }
        private void timer3_Tick(object sender, EventArgs e)
        {
            try
            {
                // The button caption doubles as a busy flag. While it reads "Sincronizando...",
                // the tick is skipped so a second sync does not start on top of a running one.
                if (btnSincronizar.Text == "Sincronizando...")
                    return;

                BotaoSincronizar();
            }
            catch (Exception)
            {
                // A sync exception is not rethrown. Making the log visible is the only reaction,
                // so the error text there can be seen.
                rtLog.Visible = true;
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the tray icon brings the hidden window back through MostrarTela.
            MostrarTela();
        }

        private void tabArquivos_Click(object sender, EventArgs e)
        {

        }

        private void button57_Click_2(object sender, EventArgs e)
        {
            AcessoWeb("Plano de Contas");
        }

        private void button62_Click(object sender, EventArgs e)
        {
            AcessoWeb("Caixa");
        }
        private void button63_Click(object sender, EventArgs e)
        {
            AcessoWeb("Banco");
        }

        private void button60_Click(object sender, EventArgs e)
        {
            AcessoWeb("Contas a Receber");
        }

        private void button61_Click(object sender, EventArgs e)
        {
            AcessoWeb("Contas a Pagar");
        }

        private void button64_Click(object sender, EventArgs e)
        {
            AcessoWeb("XML Entrada");
        }

        private void button65_Click(object sender, EventArgs e)
        {
            AcessoWeb("XML Saída");
        }

        private void button66_Click(object sender, EventArgs e)
        {
            AcessoWeb("Regra Contábil");
        }

        private void button67_Click(object sender, EventArgs e)
        {
            AcessoWeb("Manuntenção Cadastro Contábil");
        }

        private void button69_Click(object sender, EventArgs e)
        {
            AcessoWeb("Conciliação Contábil");
        }

        private void button68_Click(object sender, EventArgs e)
        {
            AcessoWeb("Histórico Contábil");
        }

        private void button71_Click(object sender, EventArgs e)
        {
            AcessoWeb("Lista de Clientes");
        }

        private void button70_Click(object sender, EventArgs e)
        {
            AcessoWeb("Lista de Fornecedores");
        }

        private void button72_Click(object sender, EventArgs e)
        {
            AcessoWeb("Parametrização Contábil");
        }

        /// <summary>
        /// The offline counter module opens only when chkBalcao is checked. The main form hides,
        /// and a single frmBalcao instance is reused until it is disposed, when a new one replaces
        /// it.
        /// </summary>
        private void balcãoOffLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkBalcao.Checked)
            {
                this.Hide();
                
                if(tBalcao != null && !tBalcao.IsDisposed)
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
                MessageBox.Show("Entre em contato com seu representante para adquirir este modulo", "Balcão Offline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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

        private void sincronizarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item runs the same sync routine as the sync button. Login enables and
            // disables it together with the button.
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
            // Only a user-initiated close is intercepted. Other close reasons, such as a shutdown
            // or a programmatic exit, let the form close normally.
            if (e.CloseReason != CloseReason.UserClosing) return;

            // Before the window hides, the A3 certificate timer stops unless A3 sync is checked,
            // and the SAT timer stops when the SAT button is disabled. The other timers keep
            // running in the tray.
            if(!chkSincronizarA3.Checked) t_CertificadoA3.Enabled = false;
            if(!btnSAT.Enabled) t_SAT.Enabled = false;

            notifyIcon1.Visible = true;
            notifyIcon1.ShowBalloonTip(5, this.Text, "Seu software foi minizado para Systray!", ToolTipIcon.None);            
            this.Hide();
            // Cancelling the close keeps the process alive, with the window hidden and reachable
            // from the tray icon.
            e.Cancel = true;
        }

        private void listBoxIntegradas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of the selected company reloads its INI tables. Login sets DataSource
            // and SelectedValue on this list, so these reloads also happen during login.
            CarregarTabelasINI( true, false, ref ws_servidor);
        }

        private void listBoxIntegradas_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a company jumps to the files tab.
            tabControl1.SelectedTab = tabArquivos;
        }

        private void dgvCP_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        private void dgvCP_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        private void dgvCP_KeyDown(object sender, KeyEventArgs e)
        {
            // Deletion needs both the Delete key and full-row selection, plus a confirmation. It
            // removes the row of the current cell, which may differ from the other selected rows.
            if (e.KeyCode == Keys.Delete && dgvCP.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                if (MessageBox.Show("Deletar esta linha? ", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    dgvCP.Rows.RemoveAt(dgvCP.CurrentCell.RowIndex);
                }
            }
        }

        private void dgvCR_KeyDown(object sender, KeyEventArgs e)
        {
            // This mirrors the payables grid handler for the receivables grid: the same key,
            // selection mode and confirmation rules apply.
            if (e.KeyCode == Keys.Delete && dgvCR.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                if (MessageBox.Show("Deletar esta linha? ", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    dgvCR.Rows.RemoveAt(dgvCR.CurrentCell.RowIndex);
                }
            }
        }
    }
}
