/*
 * Holds part of the main form: a login routine, a launcher that opens web pages, and event
 * handlers wired to the form's controls. Login disables the form and may replace a short CNPJ
 * entry with a looked-up value. It then runs a chain of ws calls; a failure logs a message, shows
 * the disconnected picture and returns false, while full success loads the file list and shows the
 * connected picture. Its tWS argument is passed by reference, and a retry may switch it from 0 to
 * 1, so the caller sees that change. AcessoWeb builds a URL from the link label, the stored
 * password, the user box and the selected list entry, then hands it to clsGeral.Abrir; the button
 * handlers only pass it a screen name.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace velviza
{
	public partial class frmPrincipal : Form
	{
		/// <summary>
		/// Returns true only when validaLogin, ws.Valida_velviza_ex, ws.velviza_Busca_DadosCliente
		/// (possibly retried) and clsRENTELIO.ValidaEstacao all succeed, in that order. tWS is ref
		/// because the retry loop below may change it from 0 to 1.
		/// </summary>
		protected bool Login(ref int tWS)
		{
			// The form stays disabled while the calls run. The failure branches that log a
			// message, the success branch and the outer catch each set it back to true.
			base.Enabled = false;
			// Receives messages from the ws calls through ref parameters; the outer catch logs it
			// as an extra line when it is not empty.
			string text = "";
			bool result;
			try
			{
				// Any exception in the CNPJ lookup is swallowed here, so login goes on with the
				// text as typed.
				try
				{
					if (this.maksCNPJ.Text.Length > 2)
					{
						string CNPJ = cls.SemFormatacao(this.maksCNPJ.Text);
						// Only a value that still has at most 8 characters after cls.SemFormatacao
						// is looked up; a 14-character value skips the lookup entirely.
						if (CNPJ.Length <= 8)
						{
							string Msg = "";
							CNPJ = (new clsRENTELIO().RetEmpresa(ref this.ws, CNPJ, ref Msg, tWS) ?? "");
							// Removing "anyType{}" turns that reply into an empty string, so the
							// check below keeps the typed text.
							CNPJ = CNPJ.Replace("anyType{}", "");
							// The reply replaces the mask text only when it is non-empty and
							// contains no "Erro"; otherwise the typed value stays.
							if (CNPJ != "" && CNPJ.IndexOf("Erro") == -1)
							{
								this.maksCNPJ.Text = CNPJ;
							}
							else
							{
								CNPJ = this.maksCNPJ.Text;
							}
							// Runs after every lookup that did not throw, whether or not the reply
							// was accepted.
							cls.wsRestart(ref this.ws, tWS);
						}
					}
				}
				catch (Exception)
				{
				}
				if (!this.validaLogin())
				{
					result = false;
				}
				else
				{
					this.rtLog.Text = "";
					// On failure the sync button and menu item stay disabled, and text carries the
					// reason into the log line.
					bool flag3 = !this.ws.Valida_velviza_ex(this.maksCNPJ.Text, ref text, tWS);
					if (flag3)
					{
						cls.Log_Registra("Erro ao Conectar ao WebService | Validação CNPJ - " + text, ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
						this.btnSincronizar.Enabled = false;
						this.sincronizarToolStripMenuItem.Enabled = false;
						base.Enabled = true;
						result = false;
					}
					else
					{
						this.btnSincronizar.Enabled = true;
						this.sincronizarToolStripMenuItem.Enabled = true;
						// Exact match on this marker string picks the branch. The red ForeColor
						// set below is the only thing that carries this result down to the check
						// after the client data loads.
						bool flag4 = text == "*** EM TESTE ***";
						if (flag4)
						{
							this.chkIntervalo.Enabled = false;
							// The log line is written only when the list already has items,
							// because it reads SelectedValue and Text from the current selection.
							if (this.listBoxIntegradas.Items.Count > 0)
							{
								cls.Log_Registra(string.Concat(new string[]
								{
									"*** ",
									this.listBoxIntegradas.SelectedValue.ToString(),
									" ",
									this.listBoxIntegradas.Text,
									" [Providenciar Contrato] *** EM TESTE *** No Periodo de teste são permitidos 10 lançamentos do mês atual! "
								}), ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
							}
							this.lblefica.ForeColor = Color.Red;
							if (this.chkBeep.Checked)
							{
								Console.Beep();
								Console.Beep();
								Console.Beep();
								Console.Beep();
							}
						}
						else
						{
							this.chkIntervalo.Enabled = true;
							this.lblefica.ForeColor = Color.Black;
						}
						sp.Status("Registrando seu acesso em nossos servidores!", this.lblStatus.Text);
						// Exceptions from the registration call are ignored. IP_Internet is passed
						// by ref, and the status label shows whatever value it holds afterwards.
						try
						{
							cls.Registro_ws("Login", this.maksCNPJ.Text, this.txtUsuario.Text, this.txtSenha.Text, this.toolStripStatusLabeleSTACAO.Text + ";" + this.txtTempoSincronizacao.Text + ";", ref this.ws, tWS, ref this.IP_Internet);
						}
						catch (Exception)
						{
						}
						this.toolStripStatusIP.Text = this.IP_Internet;
						sp.Status("Para sua segurança estamos obtendo IP deste computador e da Internet!", this.lblStatus.Text);
						string nome = "";
						string email = "";
						string UrlJaldeza = "";
						string endereco = "";
						string email_escritorio = "";
						DataSet dadosempresa = new DataSet();
						// These two boxes show which tWS value is in use: the first is checked for
						// the initial attempt, and the loop swaps them when it moves to 1.
						this.chkejaldeza.Checked = true;
						this.chkjaldeza.Checked = false;
						bool flag7;
						// Retries at most once. With tWS 0, a failed call sets tWS to 1, swaps the
						// boxes and calls again; if that also fails, tWS is no longer 0 and the
						// loop breaks with flag7 false. With tWS already non-zero, the first
						// failure breaks at once.
						while (!(flag7 = this.ws.velviza_Busca_DadosCliente(this.maksCNPJ.Text, this.txtUsuario.Text, this.txtSenha.Text, ref nome, ref email, ref UrlJaldeza, ref endereco, ref email_escritorio, ref dadosempresa, ref text, tWS)))
						{
							if (tWS != 0)
							{
								break;
							}
							tWS = 1;
							this.chkejaldeza.Checked = false;
							this.chkjaldeza.Checked = true;
						}
						if (!flag7)
						{
							// The user sees the service message in a box, and the same text is
							// also logged.
							MessageBox.Show(text, "velviza | Falha no Login", MessageBoxButtons.OK);
							cls.Log_Registra("Erro ao Conectar ao WebService | Falha no Login - " + text, ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
							base.Enabled = true;
							this.picDesconectado.Visible = true;
							this.picConectado.Visible = false;
							result = false;
						}
						else
						{
							this.lblLastLogin.Text = "Último Login: " + DateTime.Now.ToString();
							this.txtNome.Text = nome;
							this.txtemail.Text = email;
							this.txturljaldeza.Text = UrlJaldeza;
							this.txtEscritorio.Text = endereco;
							this.txtEmail_Escritorio.Text = email_escritorio;
							// The first table of the returned DataSet becomes the list source. If
							// the DataSet has no table, the indexer throws and control goes to the
							// outer catch.
							this.listBoxIntegradas.DataSource = dadosempresa.Tables[0];
							this.groupBoxContador.Visible = true;
							// The group box was made visible on the line above, so this picks the
							// first title.
							this.Text = ((this.groupBoxContador.Visible == true) ? "velviza Escritório" : "velviza Cliente");
							this.lblefica.Text = this.txtNome.Text;
							// Red here means the exact-marker branch ran earlier in this call;
							// black came from the other branch.
							bool flag8 = this.lblefica.ForeColor == Color.Red;
							if (flag8)
							{
								// The trial notice is added to the name label, and with beeping on
								// this path beeps eight times instead of the four beeps given
								// earlier.
								this.lblefica.Text += " [Providenciar Contrato] *** EM TESTE *** No Periodo de teste são permitidos 10 lançamentos do mês atual! ";
								if (this.chkBeep.Checked)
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
							// Selects the list entry whose value equals cls.CNPJ_CPF of the mask
							// text; the later INI read uses this selection.
							this.listBoxIntegradas.SelectedValue = cls.CNPJ_CPF(this.maksCNPJ.Text);
							// Stores the last-login text before Gravar runs.
							this.Gravar_INI("Dados_Cliente", "utimo_login", this.lblLastLogin.Text, ref this.ws_servidor);
							this.Gravar(false, false);
							// When the list box shows the row type name rather than a display
							// value, the application is restarted.
							if (this.listBoxIntegradas.Text == "System.Data.DataRowView")
							{
								Application.Restart();
							}
							string text2 = "";
							// Reads the URL stored under the selected value and forces the https
							// scheme.
							this.lblUrl.Text = cls.LerINI("Dados_Cliente", "url_jaldeza", this.listBoxIntegradas.SelectedValue.ToString()).Replace("http://", "https://");
							string ws_servidor = this.lblUrl.Text.Replace("http://", "").Replace("https://", "").Replace("ejaldeza.com.br/", "").Replace("jaldeza.com.br/", "");
							// The returned text names the station, and text2 receives any error
							// message through ref.
							this.lblEstacaoNome.Text = new clsRENTELIO().ValidaEstacao(ref this.ws, this.maksCNPJ.Text, ws_servidor, this.lblEstacao.Text, ref text2, this.ws_servidor);
							// Either a message in text2 or an empty station name counts as a
							// failed equipment check.
							bool flag10 = text2 != "" || this.lblEstacaoNome.Text == "";
							if (flag10)
							{
								bool flag11 = MessageBox.Show("Falha ao Validar este equipamento, deseja solicitar ao administrador via e-mail? ", "velviza | Equipamento " + this.lblEstacao.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
								if (flag11)
								{
									// Asks the service to request authorization for this station;
									// the reply is checked after "anyType{}" is stripped.
									string text3 = this.ws.SolicitaAutorizacao(this.maksCNPJ.Text, this.txtUsuario.Text, this.txtSenha.Text, "RENTELIO_integracao", this.lblEstacao.Text, this.ws_servidor, "");
									text3 = text3.Replace("anyType{}", "");
									// An empty reply is taken as the request having been sent, so
									// both log lines and the confirmation box appear; any other
									// reply is shown as a failure.
									bool flag12 = text3 == "";
									if (flag12)
									{
										cls.Log_Registra(string.Concat(new string[]
										{
											"Erro ao Validar Equipamento ",
											this.lblEstacao.Text,
											"| ",
											text2,
											" | Acesse Sistema pela Web e Cadastre este equipamento Menu e-jaldeza / Comunicação"
										}), ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
										cls.Log_Registra("Solicitação enviada por e-mail ao(s) administrador(es), aguarde o retorno no e-mail cadastrado neste usuário: " + this.txtUsuario.Text, ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
										MessageBox.Show("Solicitação enviada por e-mail ao(s) administrador(es), aguarde o retorno no e-mail cadastrado neste usuário: " + this.txtUsuario.Text, "velviza | Equipamento " + this.lblEstacao.Text, MessageBoxButtons.OK);
									}
									else
									{
										MessageBox.Show("Falha ao Validar este equipamento!", "velviza | Equipamento " + this.lblEstacao.Text, MessageBoxButtons.OK);
										cls.Log_Registra(string.Concat(new string[]
										{
											"Erro ao Validar Equipamento ",
											this.lblEstacao.Text,
											"| ",
											text2,
											" | Acesse Sistema pela Web e Cadastre este equipamento Menu e-jaldeza / Comunicação"
										}), ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
									}
								}
								else
								{
									MessageBox.Show("Falha ao Validar este equipamento!", "velviza | Equipamento " + this.lblEstacao.Text, MessageBoxButtons.OK);
									cls.Log_Registra(string.Concat(new string[]
									{
										"Erro ao Validar Equipamento ",
										this.lblEstacao.Text,
										"| ",
										text2,
										" | Acesse Sistema pela Web e Cadastre este equipamento Menu e-jaldeza / Comunicação"
									}), ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
								}
								// Whatever the user chose, a failed equipment check ends the login
								// as disconnected and returns false.
								base.Enabled = true;
								this.picDesconectado.Visible = true;
								this.picConectado.Visible = false;
								result = false;
							}
							else
							{
								// Loads the file list only after every check has passed, then logs
								// the connection and switches the icons.
								this.CarregarListaArquivos();
								cls.Log_Registra("Conectado com Sucesso ao WebService!", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
								base.Enabled = true;
								this.picDesconectado.Visible = false;
								this.picConectado.Visible = true;
								result = true;
							}
						}
					}
				}
			}
			catch (Exception ex4)
			{
				// Any exception from the steps after the inner try ends here. The exception
				// message is logged first, then any service text collected so far.
				cls.Log_Registra("Erro ao Conectar ao WebService | Falha no Login [2] - " + ex4.Message, ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
				if (text != "")
				{
					cls.Log_Registra("\t" + text, ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
				}
				base.Enabled = true;
				this.picDesconectado.Visible = true;
				this.picConectado.Visible = false;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Does nothing when strForm is null or matches no known screen name. Otherwise it opens
		/// one page built from the same set of query values.
		/// </summary>
		protected void AcessoWeb(string strForm)
		{
			// Derives the cliente_base value from the link label. It lower-cases the text, removes
			// the scheme and the listed host names, then drops every colon and slash.
			string text = this.lnkAcessoWebArqCad.Text;
			text = text.ToLower();
			text = text.Replace("https", "");
			text = text.Replace("http", "");
			text = text.Replace("portal-web.example", "");
			// Same ordering rule as the scheme: the longer host name that contains
			// "jaldeza.com.br" is removed before it.
			text = text.Replace("ejaldeza.com.br", "");
			text = text.Replace("robocoop.jalredor.com.br", "");
			text = text.Replace("jaldeza.com.br", "");
			text = text.Replace(":", "");
			text = text.Replace("/", "");
			// The stored password is read from the INI file and passed through
			// cls.Descriptografar; a null result becomes an empty string before it is re-encoded
			// for the URL.
			string text2 = cls.Descriptografar(cls.LerINI("Dados_Cliente", "senha", "")) ?? "";
			string str = "";
			string str2 = "";
			string text3 = "";
			string tela;
			if ((tela = strForm) != null)
			{
				// Branches on length first, then on one character, and confirms with a full string
				// comparison; a name that passes the first two tests but not the last opens
				// nothing.
				switch (tela.Length)
				{
				case 5:
					switch (tela[0])
					{
					case 'B':
						if (tela == "Banco")
						{
							str = "/Formularios/FRMLSCAIXAEBANCO.ASPX";
							str2 = "Sistema%20Vip/Financeiro/Cadastro/Caixa%20e%20Banco";
							// Query order is u, s, cliente_base, cliente_empresa and nome_tela.
							// The user and password go through cls.Criptografa_WS, cliente_base
							// and cliente_empresa are appended as they are, and nome_tela is
							// already percent-encoded.
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/prj",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					case 'C':
						if (tela == "Caixa")
						{
							// "Caixa" builds exactly the same page and parameters as "Banco".
							str = "/Formularios/FRMLSCAIXAEBANCO.ASPX";
							str2 = "Sistema%20Vip/Financeiro/Cadastro/Caixa%20e%20Banco";
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/prj",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					}
					break;
				case 9:
					if (tela == "XML Saída")
					{
						// "XML Saída" opens the same receivables page as "Contas a Receber" but
						// adds t=2.
						str = "/Formularios/FRMLSCONTASARECEBER.ASPX";
						str2 = "Sistema%20Vip/Financeiro/Movimenta%C3%A7%C3%A3o/Contas%20a%20Receber";
						text3 = string.Concat(new string[]
						{
							this.lnkAcessoWebArqCad.Text.ToString(),
							"/prj",
							str,
							"?u=",
							cls.Criptografa_WS(this.txtUsuario.Text),
							"&s=",
							cls.Criptografa_WS(text2),
							"&cliente_base=",
							text,
							"&cliente_empresa=",
							this.listBoxIntegradas.Text,
							"&t=2",
							"&nome_tela=",
							str2
						});
						clsGeral.Abrir(text3.ToString());
					}
					break;
				case 11:
					switch (tela[0])
					{
					case 'B':
						if (tela == "Busca SEFAZ")
						{
							str = "/Formularios/frmdeImportarNotaFiscalEntradaSefaz.aspx";
							str2 = "Sistema%20Vip/Compras/Movimenta%C3%A7%C3%A3o/Importa%C3%A7%C3%A3o%20NFe%20-%20Sefaz";
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/prj",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					case 'X':
						if (tela == "XML Entrada")
						{
							str = "/Formularios/FRMLSNOTAFISCAL.ASPX";
							str2 = "Sistema%20Vip/Compras/Movimenta%C3%A7%C3%A3o/Nota%20Fiscal%20de%20Entrada";
							// Adds t=1 between cliente_base and cliente_empresa; the page is the
							// entry-invoice list.
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/prj",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&t=1",
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					}
					break;
				case 14:
					switch (tela[0])
					{
					case 'C':
						if (tela == "Contas a Pagar")
						{
							str = "/Formularios/FRMLSCONTASAPAGAR.ASPX";
							str2 = "Sistema%20Vip/Financeiro/Movimenta%C3%A7%C3%A3o/Contas%20a%20Pagar";
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/prj",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					case 'P':
						if (tela == "Produtor Rural")
						{
							// The path already starts with "prj/", so the separator is a single
							// "/" instead of "/prj". The resulting URL has the same shape as the
							// other cases.
							str = "prj/produtor_rural_lcd.aspx";
							str2 = "Sistema%20Vip/Contador/PRODUTOR%20RURAL%20LCD";
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					case 'R':
						if (tela == "Regra Contábil")
						{
							str = "/Formularios/frmHistoricoPadrao.aspx";
							str2 = "Sistema%20Vip/Financeiro/Cadastro/Regra%20Cont%C3%A1bil";
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/prj",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					}
					break;
				case 15:
					if (tela == "Plano de Contas")
					{
						str = "/Formularios/FRMLSPLANODECONTAS.ASPX";
						str2 = "Sistema%20Vip/Financeiro/Cadastro/Forma/Planos%20de%20Contas";
						text3 = string.Concat(new string[]
						{
							this.lnkAcessoWebArqCad.Text.ToString(),
							"/prj",
							str,
							"?u=",
							cls.Criptografa_WS(this.txtUsuario.Text),
							"&s=",
							cls.Criptografa_WS(text2),
							"&cliente_base=",
							text,
							"&cliente_empresa=",
							this.listBoxIntegradas.Text,
							"&nome_tela=",
							str2
						});
						clsGeral.Abrir(text3.ToString());
					}
					break;
				case 16:
					if (tela == "Contas a Receber")
					{
						str = "/Formularios/FRMLSCONTASARECEBER.ASPX";
						str2 = "Sistema%20Vip/Financeiro/Movimenta%C3%A7%C3%A3o/Contas%20a%20Receber";
						text3 = string.Concat(new string[]
						{
							this.lnkAcessoWebArqCad.Text.ToString(),
							"/prj",
							str,
							"?u=",
							cls.Criptografa_WS(this.txtUsuario.Text),
							"&s=",
							cls.Criptografa_WS(text2),
							"&cliente_base=",
							text,
							"&cliente_empresa=",
							this.listBoxIntegradas.Text,
							"&nome_tela=",
							str2
						});
						clsGeral.Abrir(text3.ToString());
					}
					break;
				case 17:
					// For 17-character names the character at index 12 tells them apart. In
					// "Conciliação Banco" it is 'B' after the space at index 11, in "Conciliação
					// Caixa" it is 'C', and in "Lista de Clientes" it is the 'e' of "Cli-e-ntes".
					switch (tela[12])
					{
					case 'B':
						if (tela == "Conciliação Banco")
						{
							str = "/Formularios/frmConciliacaoBancaria.aspx";
							str2 = "Sistema%20Vip/Financeiro/Concilia%C3%A7%C3%A3o%20Bancaria";
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/prj",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					case 'C':
						if (tela == "Conciliação Caixa")
						{
							str = "/Formularios/frmConciliacaoCaixa.aspx";
							str2 = "Sistema%20Vip/Financeiro/Concilia%C3%A7%C3%A3o%20Caixa";
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/prj",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					case 'e':
						if (tela == "Lista de Clientes")
						{
							str = "/Formularios/FRMLSENTIDADE.ASPX";
							str2 = "Sistema%20Vip/Financeiro/Cadastro/Cliente";
							// The entity list page receives TIPO=CLIENTE; the supplier case below
							// uses the same page with TIPO=FORNECEDOR.
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/prj",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&TIPO=CLIENTE",
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					}
					break;
				case 18:
					if (tela == "Histórico Contábil")
					{
						str = "/Formularios/frmDeHistoricoContabil.aspx";
						str2 = "Sistema%20Vip/Contador/Hist%C3%B3rico%20Cont%C3%A1bil";
						text3 = string.Concat(new string[]
						{
							this.lnkAcessoWebArqCad.Text.ToString(),
							"/prj",
							str,
							"?u=",
							cls.Criptografa_WS(this.txtUsuario.Text),
							"&s=",
							cls.Criptografa_WS(text2),
							"&cliente_base=",
							text,
							"&cliente_empresa=",
							this.listBoxIntegradas.Text,
							"&nome_tela=",
							str2
						});
						clsGeral.Abrir(text3.ToString());
					}
					break;
				case 20:
					if (tela == "Conciliação Contábil")
					{
						str = "/Formularios/frmConciliacaoContabil.aspx";
						str2 = "Sistema%20Vip/Contador/Concilia%C3%A7%C3%A3o%20Contabil";
						text3 = string.Concat(new string[]
						{
							this.lnkAcessoWebArqCad.Text.ToString(),
							"/prj",
							str,
							"?u=",
							cls.Criptografa_WS(this.txtUsuario.Text),
							"&s=",
							cls.Criptografa_WS(text2),
							"&cliente_base=",
							text,
							"&cliente_empresa=",
							this.listBoxIntegradas.Text,
							"&nome_tela=",
							str2
						});
						clsGeral.Abrir(text3.ToString());
					}
					break;
				case 21:
					if (tela == "Lista de Fornecedores")
					{
						str = "/Formularios/FRMLSENTIDADE.ASPX";
						str2 = "Sistema%20Vip/Financeiro/Cadastro/Fornecedor";
						// Same page as "Lista de Clientes"; only TIPO and nome_tela differ.
						text3 = string.Concat(new string[]
						{
							this.lnkAcessoWebArqCad.Text.ToString(),
							"/prj",
							str,
							"?u=",
							cls.Criptografa_WS(this.txtUsuario.Text),
							"&s=",
							cls.Criptografa_WS(text2),
							"&cliente_base=",
							text,
							"&TIPO=FORNECEDOR",
							"&cliente_empresa=",
							this.listBoxIntegradas.Text,
							"&nome_tela=",
							str2
						});
						clsGeral.Abrir(text3.ToString());
					}
					break;
				case 22:
					switch (tela[0])
					{
					case 'B':
						if (tela == "Banco - Importação Web")
						{
							// Import pages use the "prj/Formularios/..." form of the path with a
							// "/" separator.
							str = "prj/Formularios/frmImportarBANCO.aspx";
							str2 = "Configura%C3%A7%C3%A3o/Banco%20de%20Dados/Importar%20CAIXA";
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					case 'C':
						if (tela == "Caixa - Importação Web")
						{
							str = "prj/Formularios/frmImportarCAIXA.aspx";
							str2 = "Configura%C3%A7%C3%A3o/Banco%20de%20Dados/Importar%20CAIXA";
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					}
					break;
				case 23:
					if (tela == "Parametrização Contábil")
					{
						str = "/Formularios/Parametrizacao/Contabil.aspx";
						str2 = "Sistema%20Vip/Administracao/Parametrizacao";
						text3 = string.Concat(new string[]
						{
							this.lnkAcessoWebArqCad.Text.ToString(),
							"/prj",
							str,
							"?u=",
							cls.Criptografa_WS(this.txtUsuario.Text),
							"&s=",
							cls.Criptografa_WS(text2),
							"&cliente_base=",
							text,
							"&cliente_empresa=",
							this.listBoxIntegradas.Text,
							"&nome_tela=",
							str2
						});
						clsGeral.Abrir(text3.ToString());
					}
					break;
				case 29:
					if (tela == "Manuntenção Cadastro Contábil")
					{
						str = "/Formularios/frmManutencaoCadastroContabil.aspx";
						str2 = "Sistema%20Vip/Contador/Manuten%C3%A7%C3%A3o/Cadastro%20Cont%C3%A1bil";
						text3 = string.Concat(new string[]
						{
							this.lnkAcessoWebArqCad.Text.ToString(),
							"/prj",
							str,
							"?u=",
							cls.Criptografa_WS(this.txtUsuario.Text),
							"&s=",
							cls.Criptografa_WS(text2),
							"&cliente_base=",
							text,
							"&cliente_empresa=",
							this.listBoxIntegradas.Text,
							"&nome_tela=",
							str2
						});
						clsGeral.Abrir(text3.ToString());
					}
					break;
				case 31:
					switch (tela[0])
					{
					case 'P':
						if (tela == "Produtor Rural - Importação Web")
						{
							str = "prj/Formularios/frmImportarLCDPR.aspx";
							str2 = "Configura%C3%A7%C3%A3o/Banco%20de%20Dados/Importar%20LCDPR";
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					case 'C':
						if (tela == "Contas a Pagar - Importação Web")
						{
							str = "prj/Formularios/frmImportarCP.aspx";
							str2 = "Configura%C3%A7%C3%A3o/Banco%20de%20Dados/Importar%20Contas%20a%20Pagar";
							text3 = string.Concat(new string[]
							{
								this.lnkAcessoWebArqCad.Text.ToString(),
								"/",
								str,
								"?u=",
								cls.Criptografa_WS(this.txtUsuario.Text),
								"&s=",
								cls.Criptografa_WS(text2),
								"&cliente_base=",
								text,
								"&cliente_empresa=",
								this.listBoxIntegradas.Text,
								"&nome_tela=",
								str2
							});
							clsGeral.Abrir(text3.ToString());
						}
						break;
					}
					break;
				case 33:
					if (tela == "Contas a Receber - Importação Web")
					{
						str = "prj/Formularios/frmImportarCR.aspx";
						str2 = "Configura%C3%A7%C3%A3o/Banco%20de%20Dados/Importar%20Contas%20a%20Receber";
						text3 = string.Concat(new string[]
						{
							this.lnkAcessoWebArqCad.Text.ToString(),
							"/",
							str,
							"?u=",
							cls.Criptografa_WS(this.txtUsuario.Text),
							"&s=",
							cls.Criptografa_WS(text2),
							"&cliente_base=",
							text,
							"&cliente_empresa=",
							this.listBoxIntegradas.Text,
							"&nome_tela=",
							str2
						});
						clsGeral.Abrir(text3.ToString());
					}
					// A name of any other length falls through here without opening a page.
					break;
				}
			}
		}

		private void toolStripStatusLabel6_Click(object sender, EventArgs e)
		{
		}

		private void toolStripStatusLabeleSTACAO_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Only shows a fixed informational message; nothing is changed.
		/// </summary>
		private void button54_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Pode usar esta opção se caso software já tiver lançamentos contabeis só Acesse Administração / Cadastro Empresa / Parametrização / Contabil para marcar esta opção e informar o comando SQL!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void button55_Click(object sender, EventArgs e)
		{
			// Opens whatever text txtLocalSistema holds through clsGeral.Abrir.
			clsGeral.Abrir(this.txtLocalSistema.Text);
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
			// Shows fixed help text about the rural producer import file format.
			MessageBox.Show("Para importar movimentação do Produtor Rural primeiro deve cadastrar Imoveis e Contas, apos isso pode subir o arquivo:\n\r\t- Obrigatoriamente precisa informar para todos com* \n\r\t- Pode selecionar XLS (Arquivo Excel) ou TXT\n\r\n\r\t- Obs: \t-     Caso não tenha informação para *sigla deixe Coluna=0 e Tamanho=0, com isso o sistema ira informar automaticamente sigal=CX verifique no sistema para deixar igual\n\r\n\r\t-     Se selecionar tipo TXT e não tiver , (virgula) para casa decimal nos campos: *Valor Credito e *Valor Debito será considerado 2 casas decimais!\n\r", "Produtor Rural", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void button58_Click(object sender, EventArgs e)
		{
			// Starts the clsProdutorRural download; no form state is read or changed here.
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
			// The file list is reloaded and the client folders are processed only when
			// cls.SelecionaCaminho returns true.
			if (cls.SelecionaCaminho(ref this.txtCaminhoProdutorRural, "Produtor Rural"))
			{
				this.CarregarListaArquivos();
				this.ProcessaPastasCliente();
			}
		}

		private void btnAbrirLocalProdRural_Click_1(object sender, EventArgs e)
		{
			// Passes the path box by ref to clsPlanoContas.AbrirCaminho.
			new clsPlanoContas().AbrirCaminho(ref this.txtCaminhoProdutorRural);
		}

		private void txtCaminhoProdutorRural_TextChanged(object sender, EventArgs e)
		{
		}

		private void timer3_Tick(object sender, EventArgs e)
		{
			try
			{
				// The button text acts as a busy flag: while it reads "Sincronizando...", a tick
				// does nothing, so ticks do not start a second sync.
				if (this.btnSincronizar.Text != "Sincronizando...")
				{
					this.BotaoSincronizar();
				}
			}
			catch (Exception)
			{
				// A failed sync only makes the log box visible; the exception itself is not
				// recorded here.
				this.rtLog.Visible = true;
			}
		}

		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void notifyIcon1_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking the tray icon brings the window back through MostrarTela.
			this.MostrarTela();
		}

		private void tabArquivos_Click(object sender, EventArgs e)
		{
		}

		private void button57_Click_2(object sender, EventArgs e)
		{
			// Each of these handlers passes a literal that must match a case label in AcessoWeb
			// character for character, including its length and accents.
			this.AcessoWeb("Plano de Contas");
		}

		private void button62_Click(object sender, EventArgs e)
		{
			// Opens the same page as the "Banco" button.
			this.AcessoWeb("Caixa");
		}

		private void button63_Click(object sender, EventArgs e)
		{
			this.AcessoWeb("Banco");
		}

		private void button60_Click(object sender, EventArgs e)
		{
			this.AcessoWeb("Contas a Receber");
		}

		private void button61_Click(object sender, EventArgs e)
		{
			this.AcessoWeb("Contas a Pagar");
		}

		private void button64_Click(object sender, EventArgs e)
		{
			this.AcessoWeb("XML Entrada");
		}

		private void button65_Click(object sender, EventArgs e)
		{
			// Opens the receivables page with t=2, not a separate XML page.
			this.AcessoWeb("XML Saída");
		}

		private void button66_Click(object sender, EventArgs e)
		{
			this.AcessoWeb("Regra Contábil");
		}

		private void button67_Click(object sender, EventArgs e)
		{
			// The name is spelled as AcessoWeb expects ("Manuntenção", 29 characters); changing
			// either side alone makes the button open nothing.
			this.AcessoWeb("Manuntenção Cadastro Contábil");
		}

		private void button69_Click(object sender, EventArgs e)
		{
			this.AcessoWeb("Conciliação Contábil");
		}

		private void button68_Click(object sender, EventArgs e)
		{
			this.AcessoWeb("Histórico Contábil");
		}

		private void button71_Click(object sender, EventArgs e)
		{
			// Reaches the 17-character branch and is chosen by the 'e' at index 12.
			this.AcessoWeb("Lista de Clientes");
		}

		private void button70_Click(object sender, EventArgs e)
		{
			// Reaches the 21-character branch, which checks only this one name.
			this.AcessoWeb("Lista de Fornecedores");
		}
	}
}
