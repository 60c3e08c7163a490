/*
 * Loads a selected company's settings into the main form from INI files and a web service, and
 * handles the form's links, embedded browsers, certificate choice and saving. CarregarTabelasINI
 * does most of the work. It reads the selected entry of listBoxIntegradas and, when asked,
 * validates that entry with the ws client and re-downloads INI files into the company folder. It
 * then fills path boxes and flags, checks licensing limits and finally has helper classes fill the
 * grids. All members share the form's controls, the cls helper and the ws client. Most settings
 * are keyed by listBoxIntegradas.SelectedValue, so an entry must be selected before loading.
 */
using System;
using System.Data;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Diagnostics;
using NFe_Util_2G;
using System.DirectoryServices;
using System.Security.Cryptography;
using System.Resources;
using System.ServiceModel;
using System.Net;
using System.Linq;

namespace velviza
{
    public partial class frmPrincipal : Form
    {
        /// <summary>
        /// Builds a link into the web portal carrying the user, the password and a base identifier
        /// taken from txturljaldeza, then opens it through clsGeral.Abrir.
        /// </summary>
        private void lnkAcessar_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string txtURL = txturljaldeza.Text;
            txtURL = txtURL.ToLower();
            txtURL = txtURL.Replace("https", "");
            txtURL = txtURL.Replace("http", "");
            txtURL = txtURL.Replace("portal-web.example", "");
            txtURL = txtURL.Replace("robot.client.example", "");
            txtURL = txtURL.Replace("site-web.example", "");
            txtURL = txtURL.Replace(":", "");
            txtURL = txtURL.Replace("/", "");
            // The stored password is decrypted from the Dados_Cliente section. Appending an empty
            // string turns a null result into "", so the concatenations below never see null. Both
            // user and password are re-encoded with Criptografa_WS before they go into the query
            // string.
            string senha = cls.Descriptografar(cls.LerINI("Dados_Cliente", "senha", "")) + "";
            string Nome = txtNome.Text + "";
            // The link is rooted at the text currently shown in lnkAcessar, so that label must
            // hold a base address before the click. The name from txtNome is appended as the last
            // parameter without encoding.
            string strLink = lnkAcessar.Text + "/prj/Menu.aspx?u=" + cls.Criptografa_WS(txtUsuario.Text) + "&s=" + cls.Criptografa_WS(senha) + "&cliente_base=" + txtURL + "&cliente_empresa=" + Nome;
            clsGeral.Abrir(strLink + "");
        }

        /// <summary>
        /// Loads the selected company's settings into the form. With recarregar false it only
        /// reloads the grids, and only when they look empty. With recarregar true it validates the
        /// company, optionally re-downloads INI files (baixar_e_jaldeza), reads every path and flag
        /// from INI and checks licensing before loading the grids. tWS is passed on to the service
        /// calls and is not reassigned here.
        /// </summary>
        private void CarregarTabelasINI(bool recarregar, bool baixar_e_jaldeza, ref int tWS)
        {
            // Nothing happens with an empty list or no selection, because every later step reads
            // listBoxIntegradas.SelectedValue.
            if (((listBoxIntegradas.Items.Count) - 1) < 0 || listBoxIntegradas.SelectedIndex == -1)
                return;
            // Licenciamento runs before any of the early returns below, so it runs on every call
            // that has a selection.
            this.Licenciamento(listBoxIntegradas.SelectedValue.ToString());
            lblEmp.Text = "CNPJ/CPF: " + listBoxIntegradas.SelectedValue.ToString() + " - " + listBoxIntegradas.Text;
            lblEmp1.Text = "CNPJ/CPF: " + listBoxIntegradas.SelectedValue.ToString() + " - " + listBoxIntegradas.Text;

            try
            {
                // Derives the portal path from the bracketed part of the list text. Example: "Loja
                // [a - b - c]" loses "]", is lowercased and stripped of spaces to "loja[a-b-c".
                // The part after "[" is "a-b-c", and its third dash-separated piece "c" ends the
                // link. Text without a bracket or with fewer than three pieces throws, and the
                // catch shows the exception message in the link instead.
                string[] param_lnk = listBoxIntegradas.Text.Replace("]", "").ToLower().Replace(" ", "").Split('[')[1].Split('-');
                string link = "https://portal-web.example/" + param_lnk[2];
                lnkAcessoWebArqCad.Text = link;
            }
            catch (Exception ex)
            {
                lnkAcessoWebArqCad.Text = ex.Message;
            }

            // Without recarregar, the grids are left alone when dgvCR, dgvCP or dgvPContas has
            // data. Rows.Count minus one is tested, so a grid holding a single row still counts as
            // empty and the load at the end of the method proceeds.
            if (!recarregar)
            {
                if ((dgvCR.Rows.Count - 1) > 0 || (dgvCP.Rows.Count - 1) > 0 || (dgvPContas.Rows.Count - 1) > 0)
                {
                    return;
                }
            }
            else
            {
                // vMensagemErro and vDS are reused by every service call in this branch, so each
                // call may overwrite what the previous one left.
                string vMensagemErro = "";
                DataSet vDS = new DataSet();

                // A failed validation logs the reason, disables both sync controls and stops here;
                // nothing below runs and the grids keep their contents. On success both controls
                // are re-enabled, since a previous selection that failed may have disabled them.
                if (ws.Valida_velviza_ex(listBoxIntegradas.SelectedValue.ToString(), ref vMensagemErro, tWS) == false)
                {
                    cls.Log_Registra("Erro ao Conectar ao WebService | Validação CNPJ - " + vMensagemErro, ref rtLog, ref maksCNPJ, ref lblStatus);
                    btnSincronizar.Enabled = false;
                    sincronizarToolStripMenuItem.Enabled = false;
                    return;
                }
                btnSincronizar.Enabled = true;
                sincronizarToolStripMenuItem.Enabled = true;
                // Trial mode is reported through vMensagemErro rather than through the return
                // value, and only this exact marker string turns the labels red.
                if (vMensagemErro == "*** EM TESTE ***")
                {
                    cls.Log_Registra("*** " + listBoxIntegradas.SelectedValue.ToString() + " " + listBoxIntegradas.Text + " [Providenciar Contrato] *** EM TESTE *** No Periodo de teste são permitidos 10 lançamentos do mês atual! ",
                        ref rtLog, ref maksCNPJ, ref lblStatus);
                    lblEmp.ForeColor = Color.Red;
                    lblEmp1.ForeColor = Color.Red;
                    if (chkBeep.Checked)
                    {
                        Console.Beep(); Console.Beep(); Console.Beep(); Console.Beep();
                    }
                }
                else
                {
                    lblEmp.ForeColor = System.Drawing.Color.Black;
                    lblEmp1.ForeColor = System.Drawing.Color.Black;
                }
                // This test follows directly from the branch above, so it is true exactly in the
                // trial case. The labels then get the trial notice appended and, with chkBeep
                // checked, four more beeps sound, eight in total.
                if (lblEmp.ForeColor == System.Drawing.Color.Red)
                {
                    lblEmp.Text = lblEmp.Text + " [Providenciar Contrato] *** EM TESTE *** No Periodo de teste são permitidos 10 lançamentos do mês atual! ";
                    lblEmp1.Text = lblEmp1.Text + " [Providenciar Contrato] *** EM TESTE *** No Periodo de teste são permitidos 10 lançamentos do mês atual! ";

                    if (chkBeep.Checked)
                    {
                        Console.Beep(); Console.Beep(); Console.Beep(); Console.Beep();
                    }
                }
                // Each download below follows the same pattern. It deletes the general and the
                // company copy of the file, queries DocAnexos with a LIKE filter on enta_file and
                // a "1" argument, and takes the first returned row's file name. It then fetches
                // that file's bytes and writes them to the company path. When groupBoxContador is
                // visible the call is made as "Escritorio" with maksCNPJ; otherwise it is made as
                // "Cliente" with an empty string.
                if (baixar_e_jaldeza)
                {
                    cls.DeleteArquivo(cls.Arquivo_Geral(ref listBoxIntegradas, "velviza.ini"));
                    cls.DeleteArquivo(cls.Arquivo_Empresa(ref listBoxIntegradas, "velviza.ini"));
                    try
                    {
                        vDS = ws.DocAnexos(groupBoxContador.Visible ? "Escritorio" : "Cliente", groupBoxContador.Visible ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, " enta_file like '%e_fica.ini' ", "1", ref vMensagemErro, tWS);
                        if (vDS != null)
                        {
                            // A returned dataset with no rows makes Rows[0] throw. The catch
                            // handles that together with network and write failures, so the file
                            // simply stays absent after the deletes above.
                            DataTable vDT = vDS.Tables[0];
                            byte[] vById = ws.Baixar_DocAnexos(groupBoxContador.Visible ? "Escritorio" : "Cliente", groupBoxContador.Visible ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, vDT.Rows[0]["enta_file"].ToString(), ref vMensagemErro, tWS);
                            if (vById != null)
                            {
                                File.WriteAllBytes(cls.Arquivo_Empresa(ref listBoxIntegradas, "velviza.ini"), vById);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures are logged only when txtCaminhoCP is non-empty. At this point
                        // that box still holds the value it had before this call, because it is
                        // reloaded further down.
                        if (txtCaminhoCP.Text != "")
                        {
                            cls.Log_Registra("*** Verifique se o se tem permissão na pasta " + System.Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\, erro ao buscar arquivo velviza.ini!",
                                ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                }

                // The type combo is read before VerificaContasPagar runs, because that method
                // receives it by reference together with the related controls. An exception while
                // reading falls back to "Local:".
                if (chkContabil.Checked)
                {
                    try
                    {
                        cboTipoCP.Text = cls.LerINI("Dados_Cliente", "Contas_Pagar_Tipo", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        cboTipoCP.Text = "Local:";
                    }
                    try
                    {
                        // The SQL text is loaded only for the "SQL:" type. The empty catch leaves
                        // txtCP unchanged if the file cannot be read.
                        if (cboTipoCP.Text == "SQL:") txtCP.Text = Carrega_File("SQL_Contas_Pagar.sql");
                    }
                    catch { }

                    clsContasPagar c = new clsContasPagar();
                    c.VerificaContasPagar(ref cboTipoCP, ref txtCP, ref btnTestarCP_SQL, ref txtCaminhoCP, ref btnCaminhoCP, ref btnAbrirCP, ref dgvCP, ref chkContasPagarPrimeiraLinha, ref cboContasPagarPrimeiraLinha, ref lblContasPagarPrimeiraLinha, ref lblHelpCP);
                    try
                    {
                        txtCaminhoCP.Text = cls.LerINI("Dados_Cliente", "local_arquivos_CP", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        txtCaminhoCP.Text = "";
                    }
                    // Clearing the grid here means the Carregar call at the end of the method
                    // fills it from empty.
                    dgvCP.Rows.Clear();
                    if (baixar_e_jaldeza)
                    {
                        cls.DeleteArquivo(cls.Arquivo_Geral(ref listBoxIntegradas, "Contas_a_Pagar.ini"));
                        cls.DeleteArquivo(cls.Arquivo_Empresa(ref listBoxIntegradas, "Contas_a_Pagar.ini"));
                        try
                        {
                            vDS = ws.DocAnexos(groupBoxContador.Visible ? "Escritorio" : "Cliente", groupBoxContador.Visible ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, " enta_file like '%Contas_a_Pagar.ini' ", "1", ref vMensagemErro, tWS);
                            if (vDS != null)
                            {
                                DataTable vDT = vDS.Tables[0];
                                byte[] vById = ws.Baixar_DocAnexos(groupBoxContador.Visible ? "Escritorio" : "Cliente", groupBoxContador.Visible ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, vDT.Rows[0]["enta_file"].ToString(), ref vMensagemErro, tWS);
                                if (vById != null)
                                {
                                    File.WriteAllBytes(cls.Arquivo_Empresa(ref listBoxIntegradas, "Contas_a_Pagar.ini"), vById);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (txtCaminhoCP.Text != "")
                            {
                                cls.Log_Registra("*** Verifique se o se tem permissão na pasta " + txtCaminhoCP.Text + ", erro ao buscar arquivo Contas a Pagar!",
                                    ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                        }
                    }
                }


                // Same sequence for the CR controls, using SQL_Contas_Receber.sql and
                // Contas_a_Receber.ini. Here the company copy is deleted before the general one,
                // which has the same result.
                if (chkContabil.Checked)
                {
                    try
                    {
                        cboTipoCR.Text = cls.LerINI("Dados_Cliente", "Contas_Receber_Tipo", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        cboTipoCR.Text = "Local:";
                    }
                    try
                    {
                        if (cboTipoCR.Text == "SQL:") txtCR.Text = Carrega_File("SQL_Contas_Receber.sql");
                    }
                    catch { }

                    clsContasReceber crr = new clsContasReceber();
                    crr.VerificaContasReceber(ref cboTipoCR, ref txtCR, ref btnTestarCR_SQL, ref txtCaminhoCR, ref btnAbrirCR, ref dgvCR, ref chkContasReceberPrimeiraLinha, ref cboContasReceberPrimeiraLinha, ref lblContasReceberPrimeiraLinha, ref lblHelpCR,
                        ref btnCaminhoCR);
                    try
                    {
                        txtCaminhoCR.Text = cls.LerINI("Dados_Cliente", "local_arquivos_CR", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        txtCaminhoCR.Text = "";
                    }
                    dgvCR.Rows.Clear();
                    if (baixar_e_jaldeza)
                    {
                        cls.DeleteArquivo(cls.Arquivo_Empresa(ref listBoxIntegradas, "Contas_a_Receber.ini"));
                        cls.DeleteArquivo(cls.Arquivo_Geral(ref listBoxIntegradas, "Contas_a_Receber.ini"));
                        try
                        {
                            vDS = ws.DocAnexos(groupBoxContador.Visible ? "Escritorio" : "Cliente", groupBoxContador.Visible ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, " enta_file like '%Contas_a_Receber.ini' ", "1", ref vMensagemErro, ws_servidor);
                            if (vDS != null)
                            {
                                DataTable vDT = vDS.Tables[0];
                                byte[] vById = ws.Baixar_DocAnexos(groupBoxContador.Visible ? "Escritorio" : "Cliente", groupBoxContador.Visible ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, vDT.Rows[0]["enta_file"].ToString(), ref vMensagemErro, tWS);
                                if (vById != null)
                                {
                                    File.WriteAllBytes(cls.Arquivo_Empresa(ref listBoxIntegradas, "Contas_a_Receber.ini"), vById);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (txtCaminhoCR.Text != "")
                            {
                                cls.Log_Registra("*** Verifique se o se tem permissão na pasta " + txtCaminhoCR.Text + ", erro ao buscar arquivo Contas a Receber!",
                                    ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                        }
                    }
                }

                // Plano_de_Contas.ini is downloaded without any existing copy being deleted first.
                // A failed download therefore leaves the previous file in place for the later load
                // by clsPlanoContas.
                if (chkContabil.Checked)
                {
                    try
                    {
                        txtCaminhoPContas.Text = cls.LerINI("Dados_Cliente", "local_arquivos_PContas", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        txtCaminhoPContas.Text = "";
                    }
                    dgvPContas.Rows.Clear();
                    if (baixar_e_jaldeza)
                    {
                        try
                        {
                            vDS = ws.DocAnexos(groupBoxContador.Visible ? "Escritorio" : "Cliente", groupBoxContador.Visible ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, " enta_file like '%Plano_de_Contas.ini' ", "1", ref vMensagemErro, tWS);
                            if (vDS != null)
                            {
                                DataTable vDT = vDS.Tables[0];
                                byte[] vById = ws.Baixar_DocAnexos(groupBoxContador.Visible ? "Escritorio" : "Cliente", groupBoxContador.Visible ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, vDT.Rows[0]["enta_file"].ToString(), ref vMensagemErro, tWS);
                                if (vById != null)
                                {
                                    File.WriteAllBytes(cls.Arquivo_Empresa(ref listBoxIntegradas, "Plano_de_Contas.ini"), vById);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (txtCaminhoPContas.Text != "")
                            {
                                cls.Log_Registra("*** Verifique se o se tem permissão na pasta " + txtCaminhoPContas.Text + ", erro ao buscar arquivo Contas a Receber!",
                                    ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                        }
                    }
                }

                // Each path below is read only when its module checkbox is checked. A failed read
                // clears the box, while an unchecked module leaves the box's previous value
                // untouched.
                if (chkFiscal.Checked)
                {
                    try
                    {
                        txtCaminhoXMLNFS.Text = cls.LerINI("Dados_Cliente", "local_arquivos_XMLNFS", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        txtCaminhoXMLNFS.Text = "";
                    }
                }
                if (chkVelviza_txtNFe.Checked)
                {
                    try
                    {
                        txtCaminhoTXTNFS.Text = cls.LerINI("Dados_Cliente", "local_arquivos_TXTNFS", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        txtCaminhoTXTNFS.Text = "";
                    }
                }
                if (chkFiscal.Checked)
                {
                    try
                    {
                        txtCaminhoXMLNFE.Text = cls.LerINI("Dados_Cliente", "local_arquivos_XMLNFE", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        txtCaminhoXMLNFE.Text = "";
                    }
                }
                if (chkContabil.Checked)
                {
                    try
                    {
                        txtCaminhoExtratoBancarioOFX.Text = cls.LerINI("Dados_Cliente", "local_arquivos_ExtratoBancarioOFX", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        txtCaminhoExtratoBancarioOFX.Text = "";
                    }
                    try
                    {
                        // Flags are stored as text. Only the exact value "1" checks the box; any
                        // other value leaves it unchecked, and an exception also clears it.
                        chkOFXSubstituirCaracteres.Checked = cls.LerINI("Configuracao", "OFX_SubstituirCaracteres", listBoxIntegradas.SelectedValue.ToString()) == "1";
                    }
                    catch (Exception ex)
                    {
                        chkOFXSubstituirCaracteres.Checked = false;
                    }
                    try
                    {
                        chkBancoXLS.Checked = cls.LerINI("Configuracao", "BancoXLS", listBoxIntegradas.SelectedValue.ToString()) == "1";
                    }
                    catch (Exception ex)
                    {
                        chkBancoXLS.Checked = false;
                    }
                }
                // Same read, clear and download sequence for ProdutorRural.ini, gated by
                // chkVelviza_ProdRural instead of chkContabil.
                if (chkVelviza_ProdRural.Checked)
                {
                    try
                    {
                        txtCaminhoProdutorRural.Text = cls.LerINI("Dados_Cliente", "local_arquivos_ProdutorRural", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        txtCaminhoProdutorRural.Text = "";
                    }
                    dgvProdutorRural.Rows.Clear();
                    if (baixar_e_jaldeza)
                    {
                        cls.DeleteArquivo(cls.Arquivo_Empresa(ref listBoxIntegradas, "ProdutorRural.ini"));
                        cls.DeleteArquivo(cls.Arquivo_Geral(ref listBoxIntegradas, "ProdutorRural.ini"));
                        try
                        {
                            vDS = ws.DocAnexos(groupBoxContador.Visible ? "Escritorio" : "Cliente", groupBoxContador.Visible ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, " enta_file like '%ProdutorRural.ini' ", "1", ref vMensagemErro, tWS);
                            if (vDS != null)
                            {
                                DataTable vDT = vDS.Tables[0];
                                byte[] vById = ws.Baixar_DocAnexos(groupBoxContador.Visible ? "Escritorio" : "Cliente", groupBoxContador.Visible ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, vDT.Rows[0]["enta_file"].ToString(), ref vMensagemErro, ws_servidor);
                                if (vById != null)
                                {
                                    File.WriteAllBytes(cls.Arquivo_Empresa(ref listBoxIntegradas, "ProdutorRural.ini"), vById);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (txtCaminhoProdutorRural.Text != "")
                            {
                                cls.Log_Registra("*** Verifique se o se tem permissão na pasta " + txtCaminhoProdutorRural.Text + ", erro ao buscar arquivo ProdutorRural!",
                                    ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                        }
                    }
                }

                if (chkContabil.Checked)
                {
                    try
                    {
                        txtCaminhoCaixa.Text = cls.LerINI("Dados_Cliente", "local_arquivos_Caixa", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        txtCaminhoCaixa.Text = "";
                    }
                    // cboTipoCaixa is not read from INI in this method, so whether the SQL file
                    // loads depends on the value the combo already holds. A failure clears
                    // txtCaixa.
                    try
                    {
                        if (cboTipoCaixa.Text == "SQL:") txtCaixa.Text = Carrega_File("SQL_Caixa.sql");
                    }
                    catch (Exception ex)
                    {
                        txtCaixa.Text = "";
                    }

                    dgvCaixa.Rows.Clear();
                    if (baixar_e_jaldeza)
                    {
                        cls.DeleteArquivo(cls.Arquivo_Empresa(ref listBoxIntegradas, "Caixa.ini"));
                        cls.DeleteArquivo(cls.Arquivo_Geral(ref listBoxIntegradas, "Caixa.ini"));
                        try
                        {
                            vDS = ws.DocAnexos(groupBoxContador.Visible ? "Escritorio" : "Cliente", groupBoxContador.Visible ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, " enta_file like '%Caixa.ini' ", "1", ref vMensagemErro, tWS);
                            if (vDS != null)
                            {
                                DataTable vDT = vDS.Tables[0];
                                byte[] vById = ws.Baixar_DocAnexos(groupBoxContador.Visible ? "Escritorio" : "Cliente", groupBoxContador.Visible ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, vDT.Rows[0]["enta_file"].ToString(), ref vMensagemErro, ws_servidor);
                                if (vById != null)
                                {
                                    File.WriteAllBytes(cls.Arquivo_Empresa(ref listBoxIntegradas, "Caixa.ini"), vById);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (txtCaminhoCaixa.Text != "")
                            {
                                cls.Log_Registra("*** Verifique se o se tem permissão na pasta " + txtCaminhoCaixa.Text + ", erro ao buscar arquivo Caixa!",
                                    ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                        }
                    }
                }

                if (chkDocAnexos.Checked)
                {
                    try
                    {
                        txtCaminhoDocAnexos.Text = cls.LerINI("Dados_Cliente", "local_arquivos_DocAnexos", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        txtCaminhoDocAnexos.Text = "";
                    }
                    try
                    {
                        dtDocAneIni.Text = cls.LerINI("Dados_Cliente", "local_arquivos_DocAnexos_data_ini", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        // When the start date cannot be read, the picker falls back to today's
                        // short date.
                        dtDocAneIni.Text = DateTime.Now.ToShortDateString();
                    }
                }



                // Reads the client-software connection settings. The password is stored encrypted
                // and is decrypted before display. After all values are set, ValidaSoftwareCliente
                // refreshes gSoftwareConexao and the picture for the chosen software.
                if (chkContabil.Checked)
                {
                    try
                    {
                        cboSoftwareCliente.Text = cls.LerINI("Conexao", "SoftwareCliente", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        cboSoftwareCliente.Text = "Jaldeza";
                    }
                    try
                    {
                        txtServidor.Text = cls.LerINI("Conexao", "Servidor", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        txtServidor.Text = "";
                    }
                    try
                    {
                        // As with the other flags, only "1" checks chkRevisarLanc.
                        chkRevisarLanc.Checked = cls.LerINI("Conexao", "RevisarLanc", listBoxIntegradas.SelectedValue.ToString()) == "1";
                    }
                    catch (Exception ex)
                    {
                        chkRevisarLanc.Checked = false;
                    }
                    try
                    {
                        txtSoftBD.Text = cls.LerINI("Conexao", "BD", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        txtSoftBD.Text = "";
                    }
                    try
                    {
                        txtSoftUsuario.Text = cls.LerINI("Conexao", "Usuario", listBoxIntegradas.SelectedValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        txtSoftUsuario.Text = "";
                    }
                    try
                    {
                        txtSoftSenha.Text = cls.Descriptografar(cls.LerINI("Conexao", "Senha", listBoxIntegradas.SelectedValue.ToString()));
                    }
                    catch (Exception ex)
                    {
                        txtSoftSenha.Text = "";
                    }
                    clsConexao o = new clsConexao();
                    o.ValidaSoftwareCliente(ref cboSoftwareCliente, ref gSoftwareConexao, ref picImgSoftwareCliente, ref imgListSoftwareCliente);
                }

                try
                {
                    // The first licensing date becomes the lower bound of both dtIni and dtFin
                    // through MinDate. If the service call or the date conversion throws, the
                    // catch logs the label's current text, which this call has not updated, and
                    // loading continues.
                    base_dtIni = cls.DataPrimeiroLicenciamento(lblBase.Text, ref ws, ws_servidor);
                    lblSincronizacao_a_Partir.Text = " Liberada para Sincronização a partir de: " + base_dtIni;
                    dtIni.MinDate = Convert.ToDateTime(base_dtIni);
                    dtFin.MinDate = Convert.ToDateTime(base_dtIni);
                    cls.Log_Registra("Base: " + lblBase.Text + " Liberada para Sincronização a partir de: " + base_dtIni,
                        ref rtLog, ref maksCNPJ, ref lblStatus);
                }
                catch (Exception ex)
                {
                    cls.Log_Registra(lblSincronizacao_a_Partir.Text,
                    ref rtLog, ref maksCNPJ, ref lblStatus);
                }
                // Unlike the date step, a failure here ends the method, so the grids below are not
                // loaded. The logged count is empty when the service call itself threw.
                string vQtdLancamentos = "";
                try
                {
                    vQtdLancamentos = cls.QuantidadeLancamentos(lblBase.Text, ref ws, ws_servidor);
                    cls.Log_Registra(vQtdLancamentos + " Lançamentos Contábeis Contratados",
                        ref rtLog, ref maksCNPJ, ref lblStatus);
                }
                catch (Exception ex)
                {
                    cls.Log_Registra("*** Quantidade Lançamentos Contratados:" + vQtdLancamentos,
                        ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }
            }


            // Grid loading is reached on both paths. That happens when recarregar is true and
            // every step above succeeded, or when it is false and the grids were found empty. Each
            // helper receives the controls it needs by reference and fills its grid.
            if (chkContabil.Checked)
            {
                clsContasPagar o = new clsContasPagar();
                o.Carregar(ref cboTipoCP, ref txtCP, ref cls, ref listBoxIntegradas, ref dgvCP);
            }

            if (chkContabil.Checked)
            {
                clsContasReceber o = new clsContasReceber();
                o.Carregar(ref cboTipoCR, ref txtCR, ref cls, ref listBoxIntegradas, ref dgvCR);
            }

            if (chkContabil.Checked)
            {
                clsCaixa o = new clsCaixa();
                o.Carregar(ref cboTipoCaixa, ref txtCaixa, ref cls, ref listBoxIntegradas, ref dgvCaixa);
            }

            if (chkContabil.Checked)
            {
                clsPlanoContas o = new clsPlanoContas();
                o.Carregar(ref txtPContas, ref cls, ref listBoxIntegradas, ref dgvPContas);
            }

            if (chkVelviza_ProdRural.Checked)
            {
                clsProdutorRural o = new clsProdutorRural();
                o.Carregar(ref cls, ref listBoxIntegradas, ref dgvProdutorRural);
            }

            // For one specific client software, the two integration flags are read from the
            // parametrizacao table through Mobile_Select. Appending "" lets a null result compare
            // unequal to "1" instead of throwing. The review checkbox is then reset and shown, as
            // cboSoftwareCliente_SelectedIndexChanged does for the same value.
            if (chkContabil.Checked)
            {
                if (cboSoftwareCliente.Text == "Metaposto")
                {
                    string vMensagemErro = "";
                    Importacao_Lanc_Cont.Checked = (ws.Mobile_Select(listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, "RENTELIO_integracao", "select Importacao_Lanc_Cont from RENTELIO.dbo.parametrizacao", "Importacao_Lanc_Cont", ref vMensagemErro, ws_servidor) + "" == "1");
                    Exportacao_Contabil_DePara.Checked = (ws.Mobile_Select(listBoxIntegradas.SelectedValue.ToString(), txtUsuario.Text, txtSenha.Text, "RENTELIO_integracao", "select Exportacao_Contabil_DePara from RENTELIO.dbo.parametrizacao", "Exportacao_Contabil_DePara", ref vMensagemErro, ws_servidor) + "" == "1");
                    chkRevisarLanc.Checked = false;
                    chkRevisarLanc.Visible = true;
                }
            }
        }

        /// <summary>
        /// When the embedded browser finishes a page containing either error text, it navigates to
        /// a fixed support page instead. A result of zero or more from intStr is treated as a
        /// match.
        /// </summary>
        private void webImportaNFeSefaz_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser a = sender as WebBrowser;
            string txtHTML = a.DocumentText;

            if (cls.intStr(txtHTML, "Não é possível acessar esta página") >= 0 ||
                cls.intStr(txtHTML, "Erro de Servidor no Aplicativo") >= 0)
            {
                a.Navigate("http://site-web.example/app/prj/Formularios/Suporte.aspx");
            }
        }

        /// <summary>
        /// Same fallback, but only the first error text is checked, and it redirects to a fixed
        /// portal page.
        /// </summary>
        private void webRecursosHumanos_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser a = sender as WebBrowser;
            string txtHTML = a.DocumentText;
            if (cls.intStr(txtHTML, "Não é possível acessar esta página") >= 0)
            {
                a.Navigate("https://www.vendor-site.example/e-portal");
            }
        }

        /// <summary>
        /// Same check and redirect as webRecursosHumanos_DocumentCompleted, applied to the protocol
        /// browser.
        /// </summary>
        private void webProtocolo_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser a = sender as WebBrowser;
            string txtHTML = a.DocumentText;
            if (cls.intStr(txtHTML, "Não é possível acessar esta página") >= 0)
            {
                a.Navigate("https://www.vendor-site.example/e-portal");
            }
        }

        /// <summary>
        /// Refreshes the time and date in the status strip on every timer tick.
        /// </summary>
        private void timer1_Tick_1(object sender, EventArgs e)
        {
            toolStripStatusHora.Text = DateTime.Now.ToShortTimeString();
            toolStripDate.Text = DateTime.Now.ToShortDateString();
        }

        private void btnGravaSoftwareCliente_Click(object sender, EventArgs e)
        {
            // Saves with both Gravar flags false, while btnSalvarParametrizacao_Click_1 passes
            // true as the first flag.
            Gravar(false, false);
        }

        private void cboSoftwareCliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change unchecks the review checkbox, and it is visible only for one specific
            // software. For three specific values the connection tab is hidden. For any other
            // value the tab is shown and the software picture is refreshed.
            if (cboSoftwareCliente.Text == "Metaposto")
            {
                chkRevisarLanc.Checked = false;
                chkRevisarLanc.Visible = true;
            }
            else
            {
                chkRevisarLanc.Checked = false;
                chkRevisarLanc.Visible = false;
            }
            if (cboSoftwareCliente.Text == "Outro" || cboSoftwareCliente.Text == "Jaldeza" || cboSoftwareCliente.Text == "SAP")
            {
                tabConexao.Visible = false;
            }
            else
            {
                tabConexao.Visible = true;
                clsConexao o = new clsConexao();
                o.ValidaSoftwareCliente(ref cboSoftwareCliente, ref gSoftwareConexao, ref picImgSoftwareCliente, ref imgListSoftwareCliente);
            }
        }

        private void btnMensagemParceiros_Click(object sender, EventArgs e)
        {
            clsConexao o = new clsConexao();
            o.MensagemParceiros();
        }

        private void btnMensagemServidor_Click(object sender, EventArgs e)
        {
            clsConexao o = new clsConexao();
            o.MensagemServidor();
        }

        /// <summary>
        /// Tests the connection with the server, user, password and database currently typed in the
        /// boxes, not with the values saved in INI.
        /// </summary>
        private void btnVerificaConexao_Click(object sender, EventArgs e)
        {
            clsConexao o = new clsConexao();
            o.VerificaConexao(ref cboSoftwareCliente, ref txtServidor, ref txtSoftUsuario, ref txtSoftSenha, ref txtSoftBD, ref gSoftwareConexao);
        }

        private void label43_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Delegates to BotaoSincronizar.
            BotaoSincronizar();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Any change to the checkbox recalculates the interval through Intervalo.
            Intervalo();
        }

        private void button8_Click_1(object sender, EventArgs e)
        {
            string txtErro = "";
            System.Net.WebClient a = new System.Net.WebClient();
            // The existence checks use the bare file name, resolved against the process's current
            // directory, while the download target is built from lblDiretorio. A file already
            // present there skips the download and goes straight to the success message.
            if (!System.IO.File.Exists("Contrato_e_jaldeza.doc"))
            {
                a.DownloadFile("https://portal-web.example/Contrato_e_jaldeza.doc", lblDiretorio.Text + "\\Contrato_e_jaldeza.doc");
                if (System.IO.File.Exists("Contrato_e_jaldeza.doc"))
                {
                    txtErro = "";
                }
                else
                {
                    txtErro = "Download Contrato_e_jaldeza.doc não foi feito, tente novamnete apos alguns minutos, se ainda não conseguir entre em contato com Suporte!\n";
                }
            }
            else
            {
                txtErro = "";
            }

            // An empty txtErro means the document is treated as available, whether just downloaded
            // or already present, so it is opened from lblDiretorio.
            if (txtErro != "")
            {
                MessageBox.Show(txtErro);
            }
            else
            {
                MessageBox.Show("Download Contrato_e_jaldeza.doc feito com sucesso!" + "\n" + "\n" +
                    "Será aberto na sequencia, depois de preencher enviar para e-mail: contratos@vendor-mail.example");
                clsGeral.Abrir(lblDiretorio.Text + "\\Contrato_e_jaldeza.doc");
            }
        }

        private void button1_Click_3(object sender, EventArgs e)
        {
        }

        private void button6_Click_3(object sender, EventArgs e)
        {
            // Only shows a reminder and opens the installation folder taken from lblDiretorio.
            MessageBox.Show("Será aberto na sequencia pasta onde sistema esta instalado, não esqueça clicar passo 1 e 2, " +
                "este botão que clicou foi incluido apenas para que possa ir diretamente na pasta!\n");
            clsGeral.Abrir(lblDiretorio.Text + "");
        }

        /// <summary>
        /// Returns true unconditionally, so btnSalvarParametrizacao_Click_1 never stops at this
        /// check.
        /// </summary>
        private bool ValidacaoCertificado()
        {
            return true;
        }

        /// <summary>
        /// Lets the user pick a certificate through the utility object, then copies its name to the
        /// clipboard and to txtCertificadoNFe. It then reads the certificate details to show the
        /// expiry date. An empty name returns before any box changes, and any exception is both
        /// shown and logged.
        /// </summary>
        private void SelecionaCertificado()
        {
            try
            {
                string txtCN = "";
                string txtMensagemErro = "";
                NFe_Util_2G.Util o = new NFe_Util_2G.Util();
                int codigo = o.PegaNomeCertificado(ref txtCN, ref txtMensagemErro);
                if (txtCN == "")
                {
                    return;
                }
                Clipboard.SetText(txtCN);
                txtCertificadoNFe.Text = txtCN;


                string issuer_cn = "";
                string issuer_dn = "";
                string serialnumber = "";
                string thumbprint = "";
                string signaturealgorithm = "";
                string pubkeyoid = "";
                string validto = "";
                // Only validto is used from the returned details; the other out values are
                // discarded.
                codigo = o.PegaDadosCertificado(ref txtCN, ref issuer_cn, ref issuer_dn, ref serialnumber, ref thumbprint, ref signaturealgorithm, ref pubkeyoid, ref validto);
                txtCertificadoDataValidade.Text = validto;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                cls.Log_Registra(ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

        private void btnSalvarParametrizacao_Click_1(object sender, EventArgs e)
        {
            if (!ValidacaoCertificado())
            {
                return;
            }
            else
            {
                // Clears the log and switches to the main tab. Application.DoEvents lets that
                // repaint before Gravar(true, false) runs synchronously on the UI thread.
                rtLog.Text = "";
                tabControl1.SelectedTab = tabPrincipal;
                Application.DoEvents();
                Gravar(true, false);
                string vMensagemErro = "";
                string txtok = "";

                // The certificate name is also written on the server through Mobile_SQL. Single
                // quotes are doubled to keep the SQL literal intact, so a'b becomes a''b. The
                // statement has no WHERE clause and therefore sets pm_nomeCertificado on every row
                // of the parametrizacao table. The log line below is written whatever the call
                // returned.
                txtok = ws.Mobile_SQL(maksCNPJ.Text, txtUsuario.Text, txtSenha.Text, "RENTELIO_integracao", "update RENTELIO.dbo.parametrizacao set pm_nomeCertificado='" + txtCertificadoNFe.Text.Replace("'", "''") + "'", ref vMensagemErro, ws_servidor);

                cls.Log_Registra("CONFIGURAÇÃO CERTIFICADO SALVO TAMBÉM " + txturljaldeza.Text + "...", ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
    }
}
