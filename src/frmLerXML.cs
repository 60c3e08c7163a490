/*
 * Runs a Windows Forms tool that scans a configured folder tree for fiscal XML files (NF-e, MDF-e,
 * CT-e) and lists those not yet recorded in a text log. On start-up, on a timer or on request, it
 * inserts each listed file into a table for its document type through ws.Mobile_SQL, once
 * ws.Mobile_Select has matched the destination CNPJ or CPF to a database. The log file is both
 * output and state: a file whose full path is written to it drops out of later scans, so both the
 * load handler and Sincronizar reload the log before rescanning. Each outcome (imported,
 * discarded, no database, error) is logged, counted and mailed as a summary through ws.SendMail,
 * and a separate heartbeat mail reports the machine's state. Closing the window only minimizes it.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic.CompilerServices;

namespace velviza
{
	/// <summary>
	/// Form holding all scan and sync state. Windows Forms timers tick on the UI thread, so a sync
	/// and a tick never run at the same time; Application.DoEvents calls inside the long loops keep
	/// the window painting meanwhile.
	/// </summary>
	public class frmLerXML : Form
	{
		/// <summary>
		/// Looks up processes with this process's name and, when there are two or more, ends one of
		/// them.
		/// </summary>
		protected void NaoPermiteDuasInstancias()
		{
			try
			{
				string processName = Process.GetCurrentProcess().ProcessName;
				Process[] processesByName = Process.GetProcessesByName(processName);
				if (processesByName.Length > 1)
				{
					try
					{
						// Only the first two entries are compared, and the one with less
						// accumulated processor time is killed, which can be this process itself;
						// with three or more copies the others are left running.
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
						// If Kill throws (for example the process has already exited or access is
						// denied), every process with this name is ended, this one included.
						this.FecharProgramaAgora("");
					}
				}
			}
			catch (Exception)
			{
				// The rethrown exception reaches the Load handler's catch, which mails it and
				// shows it as "Erro 214".
				throw;
			}
		}
		/// <summary>
		/// Ends every process sharing this process's name, the current one included; any exception
		/// is swallowed.
		/// </summary>
		protected void FecharProgramaAgora(string Motivo)
		{
			try
			{
				// Application.Exit alone can be held back by this form's FormClosing handler,
				// which cancels each close request, so the kill loop that follows is what actually
				// ends the processes.
				Application.Exit();
				string processName = Process.GetCurrentProcess().ProcessName;
				Process[] processesByName = Process.GetProcessesByName(processName);
				foreach (Process process in processesByName)
				{
					process.Kill();
					process.Close();
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Helper used for folder selection and INI reading and writing; its behaviour is not shown
		/// here.
		/// </summary>
		private clsGeral cls = new clsGeral();

		private clsWS ws = new clsWS();

		/// <summary>
		/// Count of scanned files not yet found in the log, i.e. the ones added to lbsListFile;
		/// reset by CarregaListaPastas.
		/// </summary>
		private int ArqSincronizar = 0;

		/// <summary>
		/// Count of all XML files visited by the scan, synced or not; reset by CarregaListaPastas.
		/// </summary>
		private int ArqSincronizados = 0;

		/// <summary>
		/// Main log: its text is loaded into strSincronizados, so any path written here is skipped
		/// by later scans. The folder is not created by this code, and GravaFileSinc ignores the
		/// write failure when it is missing.
		/// </summary>
		private string ArquivoSincXML = Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\SincXML.txt";

		/// <summary>
		/// Error log. Entries written only here, and not to the main log, leave the file listed, so
		/// it is retried on the next run.
		/// </summary>
		private string ArquivoSincXMLErro = Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\SincXMLErro.txt";

		/// <summary>
		/// Discard log, written beside the main log for discards and files with no matching
		/// database.
		/// </summary>
		private string ArquivoSincXMLDescartado = Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\SincXMLDescartado.txt";

		/// <summary>
		/// Cap on listed files. The check runs before each file is added, so up to 1001 entries can
		/// be listed.
		/// </summary>
		private int qMax = 1000;

		/// <summary>
		/// Whole text of the main log, searched as one string by ArquivoSincronizado; refreshed
		/// only by CarregarListaSincronizados.
		/// </summary>
		private string strSincronizados = "";
        private ToolTip toolTip1;
        private GroupBox gpSinc;
        private Button btnSincronizar;
        private Button btnPContas;
        private TextBox txtCaminhoXML;
        private Button btnAbrirPContas;
        private Button btnCaminhoPContas;
        private Label label26;
        private GroupBox gpGrava;
        private GroupBox groupBox3;
        private Timer t_Sincronizacao;
        private Label lblSincronizacao;
        private TextBox txtemailsuporte;
        private Label label2;
        private TextBox txtemailTI;
        private Label label1;
        private ListBox lbsListFile;
        private Label label3;
        private Label label4;
        private Label label5;
        private PictureBox pictureBox1;
        private Timer taberto;
        private TextBox txtminutos;
        private IContainer components = null;

		/// <summary>
		/// Designer initialisation errors are shown in a message box and the form is still
		/// constructed.
		/// </summary>
		public frmLerXML()
		{
			try
			{
				this.InitializeComponent();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Erro: " + ex.Message, "Bririzo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void btnAbrirPContas_Click(object sender, EventArgs e)
		{
			// The textbox is passed by reference, so AbrirCaminho can read or change its path.
			new clsPlanoContas().AbrirCaminho(ref this.txtCaminhoXML);
		}

		private void btnCaminhoPContas_Click(object sender, EventArgs e)
		{
			// The list is rebuilt only when a folder was chosen. strSincronizados is not reloaded
			// here, so the scan filters against the log text read at the last reload.
			if (this.cls.SelecionaCaminho(ref this.txtCaminhoXML, "Pasta XML"))
			{
				this.CarregaListaPastas(this.txtCaminhoXML.Text);
			}
		}

		/// <summary>
		/// Rebuilds lbsListFile from scratch: it resets both counters, adds files from the root
		/// folder, then recurses into subfolders, and finally sets the window title from the
		/// counters.
		/// </summary>
		private void CarregaListaPastas(string diretorio)
		{
			this.ArqSincronizar = 0;
			this.ArqSincronizados = 0;
			this.lbsListFile.Items.Clear();
			try
			{
				// An empty or missing path leaves the list empty and both counters at zero, so the
				// title shows "[0 / 0] » TOTAL XML: 0".
				if (this.txtCaminhoXML.Text != "" && Directory.Exists(this.txtCaminhoXML.Text))
				{
					DirectoryInfo directoryInfo = new DirectoryInfo(diretorio);
					// Root files are added before descending into subfolders, so the listing order
					// (and the sync order) is depth-first by folder.
					this.CarregaArquivos(diretorio);
					this.CarregaSubDiretorios(diretorio);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			try
			{
				// The middle figure is the number of files already in the log. For example, 10
				// files scanned with 3 of them not yet logged gives "[3 / 7] » TOTAL XML: 10".
				base.Text = string.Concat(new string[]
				{
					"EFICATUS - SINC XML [",
					this.ArqSincronizar.ToString(),
					" / ",
					(this.ArqSincronizados - this.ArqSincronizar).ToString(),
					"] » TOTAL XML: ",
					this.ArqSincronizados.ToString()
				});
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Adds every XML file in one folder (not its subfolders) that is not in the log, and
		/// counts every file it visits.
		/// </summary>
		private void CarregaArquivos(string diretorio)
		{
			// Windows matched the pattern "*.XML" regardless of case; Mono matches it by case, so
			// the extension is compared here without case.
			string[] files = Directory.GetFiles(diretorio).Where(f => string.Equals(Path.GetExtension(f), ".XML", StringComparison.OrdinalIgnoreCase)).ToArray();
			for (int i = 0; i < files.Length; i++)
			{
				FileInfo fileInfo = new FileInfo(files[i]);
				// Checked on each call as well, so once the cap is reached every later folder
				// stops at its first file, while the subfolder recursion still walks the whole
				// tree.
				if (this.lbsListFile.Items.Count > this.qMax)
				{
					break;
				}
				// Files already in the log are still counted in ArqSincronizados but are not
				// listed.
				if (!this.ArquivoSincronizado(fileInfo.FullName))
				{
					this.lbsListFile.Items.Add(fileInfo.FullName);
					this.ArqSincronizar++;
				}
				// Progress title during the scan, showing listed files against files visited so
				// far; CarregaListaPastas replaces it once the scan ends.
				this.Text = "EFICATUS - SINC XML | " + this.lbsListFile.Items.Count.ToString() + "/" + this.ArqSincronizados.ToString() + " XML LOCALIZADOS ";
				this.ArqSincronizados++;
				// Lets the window repaint and handle input between files, because the scan runs on
				// the UI thread.
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Plain substring search of the full path in the log text. Each log line starts with its
		/// type word, so a logged path never sits at index 0, and the test only needs a match after
		/// the first character. Any logged line containing the path counts, CARGA lines aside.
		/// </summary>
		private bool ArquivoSincronizado(string arquivo)
		{
			if (this.strSincronizados.IndexOf(arquivo) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Recurses into every subfolder. GetDirectories and GetFiles exceptions are not caught
		/// here and propagate to CarregaListaPastas, which shows the message and ends the scan
		/// early.
		/// </summary>
		private void CarregaSubDiretorios(string dir)
		{
			string[] directories = Directory.GetDirectories(dir);
			foreach (string subDiretorio in directories)
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(subDiretorio);
				this.CarregaArquivos(subDiretorio);
				this.CarregaSubDiretorios(subDiretorio);
			}
		}

		/// <summary>
		/// Manual sync behind a Yes/No prompt. It mails a start notice, runs Sincronizar and mails
		/// its upper-cased summary, each to the fixed monitoring address and the support address.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			Application.DoEvents();
			if (MessageBox.Show("Deseja realizar sincronização agora?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				string mensagem = "velviza [INICIANDO SINCRONIZAÇÃO MANUALMENTE] DataHora: " + DateTime.Now.ToString() + "<br>Local: " + this.txtCaminhoXML.Text + "<br>email_TI: " + this.txtemailTI.Text + "<br>email_suporte: " + this.txtemailsuporte.Text + "<br><br>";
				this.ws.SendMail("velviza sinc_xml [Sincronizando Manualmente]", mensagem, "monitoramento@suporte.example");
				this.ws.SendMail("velviza sinc_xml [Sincronizando Manualmente]", mensagem, this.txtemailsuporte.Text);
				string resultado = this.Sincronizar();
				string smessage = string.Concat(new string[]
				{
					"velviza [CONCLUIDO SINCRONIZAÇÃO MANUALMENTE] DataHora: ",
					DateTime.Now.ToString(),
					"<br>Local: ",
					this.txtCaminhoXML.Text,
					"<br>email_TI: ",
					this.txtemailTI.Text,
					"<br>email_suporte: ",
					this.txtemailsuporte.Text,
					"<br><br><hr>",
					resultado,
					"<br><br>"
				});
				this.ws.SendMail("velviza sinc_xml [Sincronizado Manualmente]", smessage, "monitoramento@suporte.example");
				this.ws.SendMail("velviza sinc_xml [Sincronizado Manualmente]", smessage, this.txtemailsuporte.Text);
			}
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL literal, and turns null
		/// into an empty string. For example, D'Ávila becomes D''Ávila.
		/// </summary>
		private static string EscapaSql(string valor)
		{
			return (valor ?? "").Replace("'", "''");
		}

		/// <summary>
		/// Processes each listed file in order and returns an upper-cased HTML summary of the
		/// counts. A per-file try means one bad file adds an error and the loop moves on. Type
		/// detection, key, origin and destination checks decide one of four outcomes for each file.
		/// After the loop, one mail goes out per non-empty category, then the log is reloaded and
		/// the folders rescanned so imported and discarded files drop off the list.
		/// </summary>
		protected string Sincronizar()
		{
			string erros = "";
			string descartados = "";
			string importados = "";
			string semBase = "";
			int qtdErros = 0;
			int qtdDescartados = 0;
			int qtdSemBase = 0;
			int qtdImportados = 0;
			string resumo;
			try
			{
				// Disables the timer and the button groups first, so neither a tick nor a click
				// can start a second run while DoEvents pumps messages inside the loop.
				this.Desabilita();
				int indice = 0;
				while (indice <= this.lbsListFile.Items.Count - 1)
				{
					// The index is zero-based, so the first of five files shows "[0 / 5]".
					this.Text = "EFICATUS - SINC XML [" + indice.ToString() + " / " + this.lbsListFile.Items.Count.ToString() + "] ";
					Application.DoEvents();
					try
					{
						string input = File.ReadAllText(this.lbsListFile.Items[indice].ToString());
						// Rewrites a fixed character sequence in the raw text before parsing. The
						// rewritten text is also what gets stored in the database.
						input = input.Replace("InformaC'C#o", "Informacao");
						XmlDocument xmlDocument = new XmlDocument();
						// With no resolver, LoadXml does not fetch external resources such as a
						// DTD referenced by the file.
						xmlDocument.XmlResolver = null;
						xmlDocument.LoadXml(input);
						string chave = "";
						string cnpjDestino = "";
						string inscricaoEstadual = "";
						string nomeEmitente = "";
						string dataEmissao = "";
						string valorNota = "";
						string cnpjOrigem = "";
						// The type is picked by a substring of the raw text, tried in the order
						// nfeProc, mdfeProc, cteProc, so a file containing "nfeProc" anywhere is
						// treated as an NF-e. A match at position 0 does not count.
						if (input.IndexOf("nfeProc") > 0)
						{
							// XmlNode's string indexer returns null for a missing child element,
							// so a missing path throws NullReferenceException here, caught below
							// as ERRO555. This branch only sees a key element that exists but is
							// empty.
							chave = xmlDocument["nfeProc"]["protNFe"]["infProt"]["chNFe"].InnerText ?? "";
							if (chave == "")
							{
								qtdErros++;
								erros += string.Concat(new string[]
								{
									"<br>",
									this.lbsListFile.Items[indice].ToString(),
									" | ERRO222: Não foi possivel identificar chave! [nfeProc/protNFe/infProt/chNFe]<br>"
								});
								// Written to the main log as well as the error log, so this file
								// is not listed again and not retried.
								this.GravaFileSinc("ERRO", this.lbsListFile.Items[indice].ToString() + " » ERRO222: Não foi possivel identificar chave! [nfeProc/protNFe/infProt/chNFe]", this.ArquivoSincXML);
								this.GravaFileSinc("ERRO", this.lbsListFile.Items[indice].ToString() + " » ERRO222: Não foi possivel identificar chave! [nfeProc/protNFe/infProt/chNFe]", this.ArquivoSincXMLErro);
							}
							else
							{
								cnpjOrigem = xmlDocument["nfeProc"]["NFe"]["infNFe"]["emit"]["CNPJ"].InnerText;
								nomeEmitente = xmlDocument["nfeProc"]["NFe"]["infNFe"]["emit"]["xNome"].InnerText;
								inscricaoEstadual = xmlDocument["nfeProc"]["NFe"]["infNFe"]["emit"]["IE"].InnerText;
								dataEmissao = xmlDocument["nfeProc"]["NFe"]["infNFe"]["ide"]["dhEmi"].InnerText;
								valorNota = xmlDocument["nfeProc"]["NFe"]["infNFe"]["total"]["ICMSTot"]["vNF"].InnerText;
								// The recipient is taken from its CNPJ, falling back to its CPF.
								// If dest has neither element, or dest itself is missing, an
								// exception follows and the file is reported as ERRO555.
								XmlNode noCnpjDestino = xmlDocument["nfeProc"]["NFe"]["infNFe"]["dest"]["CNPJ"];
								cnpjDestino = ((noCnpjDestino != null) ? noCnpjDestino.InnerText : "");
								if (cnpjDestino == "")
								{
									cnpjDestino = xmlDocument["nfeProc"]["NFe"]["infNFe"]["dest"]["CPF"].InnerText;
								}
								// An exact text comparison: a note whose issuer is also its
								// recipient is discarded without any database call.
								if (cnpjDestino == cnpjOrigem)
								{
									qtdDescartados++;
									descartados += string.Concat(new string[]
									{
										"<br>",
										this.lbsListFile.Items[indice].ToString(),
										" » Origem [",
										cnpjOrigem,
										"] e Destino [",
										cnpjDestino,
										"] iguais <br>"
									});
									this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString(), this.ArquivoSincXML);
									this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString(), this.ArquivoSincXMLDescartado);
								}
								else
								{
									string retornoWS = "";
									// Finds the active database name for the recipient. Both sides
									// of the comparison drop spaces, slashes, hyphens and dots, so
									// "12.345.678/0001-99" matches "12345678000190"-style stored
									// values written with or without punctuation. A null result is
									// treated as empty, meaning no database.
									string baseDados = this.ws.Mobile_Select(cnpjDestino, "USUARIO_WS", "SENHA_WS", "RENTELIO_integracao", "select sn_base from bririzo.dbo.senha  inner join bririzo.dbo.entidade e on e.ent_id=sn_ent_id where sn_ativo=1 and (replace(replace(replace(replace(ent_cpf_cnpj,' ',''),'/',''),'-',''),'.','')=replace(replace(replace(replace('" + EscapaSql(cnpjDestino) + "',' ',''),'/',''),'-',''),'.',''))", "sn_base", ref retornoWS, 0) ?? "";
									if (baseDados != "")
									{
										retornoWS = "";
										// Checks for an existing row with the same key. Unlike the
										// lookup above, this result has no null fallback, so only
										// an exact empty string leads to an insert; any other
										// value, null included, goes to the "already in database"
										// discard branch.
										string idExistente = this.ws.Mobile_Select(cnpjDestino, "USUARIO_WS", "SENHA_WS", "RENTELIO_integracao", "select id from RENTELIO.dbo.nota_fiscal_busca_Nfe where chNFe='" + EscapaSql(chave) + "' ", "id", ref retornoWS, 0);
										string sqlInsert = "";
										if (idExistente == "")
										{
											// The full XML text is stored twice, in resposta and
											// in xml, with its quotes doubled. The remaining
											// columns get fixed markers and the emitter fields
											// read above.
											sqlInsert = "insert into RENTELIO.dbo.nota_fiscal_busca_nfe (ultNSU, msgDados, msgRetWS, cStat, msgResultado, dhResp, resposta, usuario, data_registro, manifesto, download, chNFe, xml, cnpj_cpf_Origem, IE, xNome, dEmi, vNF) VALUES ('', 'MANUAL VELVIZA', 'MANUAL VELVIZA', 138, 'MANUAL VELVIZA', '', '" + input.Replace("'", "''") + "', '1', getdate(), 1, 0,'" + EscapaSql(chave) + "','" + input.Replace("'", "''") + "', '" + EscapaSql(cnpjOrigem) + "','" + EscapaSql(inscricaoEstadual) + "','" + EscapaSql(nomeEmitente) + "','" + EscapaSql(dataEmissao) + "','" + EscapaSql(valorNota) + "')";
											string erroSql = this.ws.Mobile_SQL(cnpjDestino, "USUARIO_WS", "SENHA_WS", "RENTELIO_integracao", sqlInsert, ref retornoWS, 0);
											// Mobile_SQL's return value is treated as an error
											// message, with an empty string meaning success.
											if (erroSql != "")
											{
												qtdErros++;
												erros += string.Concat(new string[]
												{
													"<br>",
													this.lbsListFile.Items[indice].ToString(),
													" | ",
													cnpjDestino,
													" | ",
													baseDados,
													" | ERRO123: ",
													erroSql,
													"<br>"
												});
												// Logged only to the error file, with the
												// ref-returned retornoWS text, so the file stays
												// listed and is retried on the next run.
												this.GravaFileSinc("ERRO", this.lbsListFile.Items[indice].ToString() + " » ERRO123: " + retornoWS + " | " + cnpjDestino + " | " + baseDados + " ||| " + erroSql, this.ArquivoSincXMLErro);
											}
											else
											{
												importados = importados + "<br> | " + cnpjDestino + " | " + baseDados + " | " + this.lbsListFile.Items[indice].ToString() + "<br>";
												// Writing the path to the main log is what removes
												// this file from the next scan.
												this.GravaFileSinc("IMPORTADO", this.lbsListFile.Items[indice].ToString() + " | " + cnpjDestino + " | " + baseDados + " | ", this.ArquivoSincXML);
												qtdImportados++;
											}
										}
										else
										{
											qtdDescartados++;
											descartados += string.Concat(new string[]
											{
												"<br>",
												this.lbsListFile.Items[indice].ToString(),
												" » | ",
												cnpjDestino,
												" | ",
												baseDados,
												" | Chave já consta na base de dados<br>"
											});
											this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString() + " | " + cnpjDestino + " | " + baseDados + " | Chave já consta na base de dados", this.ArquivoSincXML);
											this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString() + " | " + cnpjDestino + " | " + baseDados + " | Chave já consta na base de dados", this.ArquivoSincXMLDescartado);
										}
									}
									else
									{
										// No matching database: recorded in the main and discard
										// logs, so this file is not retried even if a database is
										// added later.
										qtdSemBase++;
										semBase = semBase + "<br>" + this.lbsListFile.Items[indice].ToString() + " » CNPJ Destino não tem base dados [" + cnpjDestino + "]<br>";
										this.GravaFileSinc("CNPJ SEM BASE", this.lbsListFile.Items[indice].ToString() + " » CNPJ Destino não tem base dados [" + cnpjDestino + "]<br>", this.ArquivoSincXML);
										this.GravaFileSinc("CNPJ SEM BASE", this.lbsListFile.Items[indice].ToString() + " » CNPJ Destino não tem base dados [" + cnpjDestino + "]<br>", this.ArquivoSincXMLDescartado);
									}
								}
							}
						}
						else if (input.IndexOf("mdfeProc") > 0)
						{
							chave = xmlDocument["mdfeProc"]["protMDFe"]["infProt"]["chMDFe"].InnerText ?? "";
							if (chave == "")
							{
								qtdErros++;
								erros += string.Concat(new string[]
								{
									"<br>",
									this.lbsListFile.Items[indice].ToString(),
									" | ERRO333: Não foi possivel identificar chave! [mdfeProc/protMDFe/infProt/chMDFe]<br>"
								});
								this.GravaFileSinc("ERRO", this.lbsListFile.Items[indice].ToString() + " » ERRO333: Não foi possivel identificar chave! [mdfeProc/protMDFe/infProt/chMDFe]", this.ArquivoSincXML);
								this.GravaFileSinc("ERRO", this.lbsListFile.Items[indice].ToString() + " » ERRO333: Não foi possivel identificar chave! [mdfeProc/protMDFe/infProt/chMDFe]", this.ArquivoSincXMLErro);
							}
							else
							{
								cnpjOrigem = xmlDocument["mdfeProc"]["MDFe"]["infMDFe"]["emit"]["CNPJ"].InnerText;
								nomeEmitente = xmlDocument["mdfeProc"]["MDFe"]["infMDFe"]["emit"]["xNome"].InnerText;
								inscricaoEstadual = xmlDocument["mdfeProc"]["MDFe"]["infMDFe"]["emit"]["IE"].InnerText;
								dataEmissao = xmlDocument["mdfeProc"]["MDFe"]["infMDFe"]["ide"]["dhEmi"].InnerText;
								// An MDF-e has no recipient nor NF-e total: the first party authorised to
								// its XML (autXML) takes the recipient's place and the cargo value the total.
								valorNota = xmlDocument["mdfeProc"]["MDFe"]["infMDFe"]["tot"]["vCarga"].InnerText;
								XmlNode noCnpjDestino = xmlDocument["mdfeProc"]["MDFe"]["infMDFe"]["autXML"]["CNPJ"];
								cnpjDestino = ((noCnpjDestino != null) ? noCnpjDestino.InnerText : "");
								if (cnpjDestino == "")
								{
									cnpjDestino = xmlDocument["mdfeProc"]["MDFe"]["infMDFe"]["autXML"]["CPF"].InnerText;
								}
								if (cnpjDestino == cnpjOrigem)
								{
									qtdDescartados++;
									descartados += string.Concat(new string[]
									{
										"<br>",
										this.lbsListFile.Items[indice].ToString(),
										" » Origem [",
										cnpjOrigem,
										"] e Destino [",
										cnpjDestino,
										"] iguais <br>"
									});
									this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString(), this.ArquivoSincXML);
									this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString(), this.ArquivoSincXMLDescartado);
								}
								else
								{
									string retornoWS = "";
									string baseDados = this.ws.Mobile_Select(cnpjDestino, "USUARIO_WS", "SENHA_WS", "RENTELIO_integracao", "select sn_base from bririzo.dbo.senha  inner join bririzo.dbo.entidade e on e.ent_id=sn_ent_id where sn_ativo=1 and (replace(replace(replace(replace(ent_cpf_cnpj,' ',''),'/',''),'-',''),'.','')=replace(replace(replace(replace('" + EscapaSql(cnpjDestino) + "',' ',''),'/',''),'-',''),'.',''))", "sn_base", ref retornoWS, 0) ?? "";
									if (baseDados != "")
									{
										retornoWS = "";
										// The MDF-e table is also searched and filled through a
										// column named chNFe.
										string idExistente = this.ws.Mobile_Select(cnpjDestino, "USUARIO_WS", "SENHA_WS", "RENTELIO_integracao", "select id from RENTELIO.dbo.nota_fiscal_busca_mdfe where chNFe='" + EscapaSql(chave) + "' ", "id", ref retornoWS, 0);
										string sqlInsert = "";
										if (idExistente == "")
										{
											sqlInsert = "insert into RENTELIO.dbo.nota_fiscal_busca_mdfe (ultNSU, msgDados, msgRetWS, cStat, msgResultado, dhResp, resposta, usuario, data_registro, manifesto, download, chNFe, xml, cnpj_cpf_Origem, IE, xNome, dEmi, vNF) VALUES ('', 'MANUAL VELVIZA', 'MANUAL VELVIZA', 138, 'MANUAL VELVIZA', '', '" + input.Replace("'", "''") + "', '1', getdate(), 1, 0,'" + EscapaSql(chave) + "','" + input.Replace("'", "''") + "', '" + EscapaSql(cnpjOrigem) + "','" + EscapaSql(inscricaoEstadual) + "','" + EscapaSql(nomeEmitente) + "','" + EscapaSql(dataEmissao) + "','" + EscapaSql(valorNota) + "')";
											string erroSql = this.ws.Mobile_SQL(cnpjDestino, "USUARIO_WS", "SENHA_WS", "RENTELIO_integracao", sqlInsert, ref retornoWS, 0);
											if (erroSql != "")
											{
												qtdErros++;
												erros += string.Concat(new string[]
												{
													"<br>",
													this.lbsListFile.Items[indice].ToString(),
													" | ",
													cnpjDestino,
													" | ",
													baseDados,
													" | ERRO124: ",
													erroSql,
													"<br>"
												});
												this.GravaFileSinc("ERRO", this.lbsListFile.Items[indice].ToString() + " » ERRO124: " + retornoWS + " | " + cnpjDestino + " | " + baseDados + " ||| " + erroSql, this.ArquivoSincXMLErro);
											}
											else
											{
												importados = importados + "<br> | " + cnpjDestino + " | " + baseDados + " | " + this.lbsListFile.Items[indice].ToString() + "<br>";
												this.GravaFileSinc("IMPORTADO", this.lbsListFile.Items[indice].ToString() + " | " + cnpjDestino + " | " + baseDados + " | ", this.ArquivoSincXML);
												qtdImportados++;
											}
										}
										else
										{
											qtdDescartados++;
											descartados += string.Concat(new string[]
											{
												"<br>",
												this.lbsListFile.Items[indice].ToString(),
												" | ",
												cnpjDestino,
												" | ",
												baseDados,
												" | » Chave já consta na base de dados<br>"
											});
											this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString(), this.ArquivoSincXML);
											this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString(), this.ArquivoSincXMLDescartado);
										}
									}
									else
									{
										qtdSemBase++;
										semBase = semBase + "<br>" + this.lbsListFile.Items[indice].ToString() + " » CNPJ Destino não tem base dados [" + cnpjDestino + "]<br>";
										this.GravaFileSinc("CNPJ SEM BASE", this.lbsListFile.Items[indice].ToString() + " » CNPJ Destino não tem base dados [" + cnpjDestino + "]<br>", this.ArquivoSincXML);
										this.GravaFileSinc("CNPJ SEM BASE", this.lbsListFile.Items[indice].ToString() + " » CNPJ Destino não tem base dados [" + cnpjDestino + "]<br>", this.ArquivoSincXMLDescartado);
									}
								}
							}
						}
						else if (input.IndexOf("cteProc") > 0)
						{
							chave = xmlDocument["cteProc"]["protCTe"]["infProt"]["chCTe"].InnerText ?? "";
							if (chave == "")
							{
								qtdErros++;
								erros += string.Concat(new string[]
								{
									"<br>",
									this.lbsListFile.Items[indice].ToString(),
									" | ERRO444: Não foi possivel identificar chave! [cteProc/protCTe/infProt/chCTe]<br>"
								});
								this.GravaFileSinc("ERRO", this.lbsListFile.Items[indice].ToString() + " » ERRO444: Não foi possivel identificar chave! [cteProc/protCTe/infProt/chCTe]", this.ArquivoSincXML);
								this.GravaFileSinc("ERRO", this.lbsListFile.Items[indice].ToString() + " » ERRO444: Não foi possivel identificar chave! [cteProc/protCTe/infProt/chCTe]", this.ArquivoSincXMLErro);
							}
							else
							{
								cnpjOrigem = xmlDocument["cteProc"]["CTe"]["infCte"]["emit"]["CNPJ"].InnerText;
								nomeEmitente = xmlDocument["cteProc"]["CTe"]["infCte"]["emit"]["xNome"].InnerText;
								inscricaoEstadual = xmlDocument["cteProc"]["CTe"]["infCte"]["emit"]["IE"].InnerText;
								dataEmissao = xmlDocument["cteProc"]["CTe"]["infCte"]["ide"]["dhEmi"].InnerText;
								// For a CT-e, the total service value (vPrest/vTPrest) fills the
								// same vNF column.
								valorNota = xmlDocument["cteProc"]["CTe"]["infCte"]["vPrest"]["vTPrest"].InnerText;
								XmlNode noCnpjDestino = xmlDocument["cteProc"]["CTe"]["infCte"]["dest"]["CNPJ"];
								cnpjDestino = ((noCnpjDestino != null) ? noCnpjDestino.InnerText : "");
								if (cnpjDestino == "")
								{
									cnpjDestino = xmlDocument["cteProc"]["CTe"]["infCte"]["dest"]["CPF"].InnerText;
								}
								if (cnpjDestino == cnpjOrigem)
								{
									qtdDescartados++;
									descartados += string.Concat(new string[]
									{
										"<br>",
										this.lbsListFile.Items[indice].ToString(),
										" » Origem [",
										cnpjOrigem,
										"] e Destino [",
										cnpjDestino,
										"] iguais <br>"
									});
									this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString(), this.ArquivoSincXML);
									this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString(), this.ArquivoSincXMLDescartado);
								}
								else
								{
									string retornoWS = "";
									string baseDados = this.ws.Mobile_Select(cnpjDestino, "USUARIO_WS", "SENHA_WS", "RENTELIO_integracao", "select sn_base from bririzo.dbo.senha  inner join bririzo.dbo.entidade e on e.ent_id=sn_ent_id where sn_ativo=1 and (replace(replace(replace(replace(ent_cpf_cnpj,' ',''),'/',''),'-',''),'.','')=replace(replace(replace(replace('" + EscapaSql(cnpjDestino) + "',' ',''),'/',''),'-',''),'.',''))", "sn_base", ref retornoWS, 0) ?? "";
									if (baseDados != "")
									{
										retornoWS = "";
										string idExistente = this.ws.Mobile_Select(cnpjDestino, "USUARIO_WS", "SENHA_WS", "RENTELIO_integracao", "select id from RENTELIO.dbo.nota_fiscal_busca_cte where chNFe='" + EscapaSql(chave) + "' ", "id", ref retornoWS, 0);
										string sqlInsert = "";
										if (idExistente == "")
										{
											sqlInsert = "insert into RENTELIO.dbo.nota_fiscal_busca_cte (ultNSU, msgDados, msgRetWS, cStat, msgResultado, dhResp, resposta, usuario, data_registro, manifesto, download, chNFe, xml, cnpj_cpf_Origem, IE, xNome, dEmi, vNF) VALUES ('', 'MANUAL VELVIZA', 'MANUAL VELVIZA', 138, 'MANUAL VELVIZA', '', '" + input.Replace("'", "''") + "', '1', getdate(), 1, 0,'" + EscapaSql(chave) + "','" + input.Replace("'", "''") + "', '" + EscapaSql(cnpjOrigem) + "','" + EscapaSql(inscricaoEstadual) + "','" + EscapaSql(nomeEmitente) + "','" + EscapaSql(dataEmissao) + "','" + EscapaSql(valorNota) + "')";
											string erroSql = this.ws.Mobile_SQL(cnpjDestino, "USUARIO_WS", "SENHA_WS", "RENTELIO_integracao", sqlInsert, ref retornoWS, 0);
											if (erroSql != "")
											{
												qtdErros++;
												erros += string.Concat(new string[]
												{
													"<br>",
													this.lbsListFile.Items[indice].ToString(),
													" | ",
													cnpjDestino,
													" | ",
													baseDados,
													" | ERRO125: ",
													erroSql,
													"<br>"
												});
												this.GravaFileSinc("ERRO", this.lbsListFile.Items[indice].ToString() + " » ERRO125: " + retornoWS + " | " + cnpjDestino + " | " + baseDados + " ||| " + erroSql, this.ArquivoSincXMLErro);
											}
											else
											{
												importados = importados + "<br> | " + cnpjDestino + " | " + baseDados + " | " + this.lbsListFile.Items[indice].ToString() + "<br>";
												this.GravaFileSinc("IMPORTADO", this.lbsListFile.Items[indice].ToString() + " | " + cnpjDestino + " | " + baseDados + " | ", this.ArquivoSincXML);
												qtdImportados++;
											}
										}
										else
										{
											qtdDescartados++;
											descartados += string.Concat(new string[]
											{
												"<br>",
												this.lbsListFile.Items[indice].ToString(),
												" | ",
												cnpjDestino,
												" | ",
												baseDados,
												" | » Chave já consta na base de dados<br>"
											});
											this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString(), this.ArquivoSincXML);
											this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString(), this.ArquivoSincXMLDescartado);
										}
									}
									else
									{
										qtdSemBase++;
										semBase = semBase + "<br>" + this.lbsListFile.Items[indice].ToString() + " » CNPJ Destino não tem base dados [" + cnpjDestino + "]<br>";
										this.GravaFileSinc("CNPJ SEM BASE", this.lbsListFile.Items[indice].ToString() + " » CNPJ Destino não tem base dados [" + cnpjDestino + "]<br>", this.ArquivoSincXML);
										this.GravaFileSinc("CNPJ SEM BASE", this.lbsListFile.Items[indice].ToString() + " » CNPJ Destino não tem base dados [" + cnpjDestino + "]<br>", this.ArquivoSincXMLDescartado);
									}
								}
							}
						}
						else
						{
							// Files matching none of the three root names are discarded and logged
							// to both files, so they are never listed again.
							qtdDescartados++;
							descartados += string.Concat(new string[]
							{
								"<br>",
								this.lbsListFile.Items[indice].ToString(),
								"<br>"
							});
							this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString(), this.ArquivoSincXML);
							this.GravaFileSinc("DESCARTADO", this.lbsListFile.Items[indice].ToString(), this.ArquivoSincXMLDescartado);
						}
					}
					catch (Exception ex)
					{
						// Any exception while reading, parsing or extracting fields lands here. It
						// is logged only to the error file, so the file stays listed and is
						// retried.
						qtdErros++;
						erros += string.Concat(new string[]
						{
							"<br>",
							this.lbsListFile.Items[indice].ToString(),
							" | ERRO555: ",
							ex.Message,
							"<br>"
						});
						this.GravaFileSinc("ERRO", this.lbsListFile.Items[indice].ToString() + " » ERRO555: " + ex.Message, this.ArquivoSincXMLErro);
					}
					indice++;
				}
			}
			catch (Exception ex2)
			{
				// Reached only by failures outside the per-file try, such as in Desabilita.
				qtdErros++;
				erros += string.Concat(new string[]
				{
					"<br> | ERRO666: ",
					ex2.Message,
					"<br>"
				});
				this.GravaFileSinc("ERRO", " » ERRO666: " + ex2.Message, this.ArquivoSincXMLErro);
			}
			// Each category mail goes to the fixed monitoring address, and also to the support
			// address when one is set. Counts are zero-padded to four digits, so 7 prints as
			// "0007".
			if (erros != "")
			{
				string corpoErros = string.Concat(new string[]
				{
					"DataHora: ",
					DateTime.Now.ToString(),
					"<br>Local: ",
					this.txtCaminhoXML.Text,
					"<br>email_TI: ",
					this.txtemailTI.Text,
					"<br>email_suporte: ",
					this.txtemailsuporte.Text,
					"<br><br>Verifique atentamente os erros abaixo listados, para analisar se precisa tomar alguma providencia.<br><br>",
					qtdErros.ToString("0000"),
					" ERROS: <br>",
					erros
				});
				ws.SendMail("velviza sinc_xml [ERRO]", corpoErros, "monitoramento@suporte.example");
				if (this.txtemailsuporte.Text != "")
				{
					ws.SendMail("velviza sinc_xml [ERRO]", corpoErros, this.txtemailsuporte.Text);
				}
			}
			if (descartados != "")
			{
				string corpoDescartados = string.Concat(new string[]
				{
					"DataHora: ",
					DateTime.Now.ToString(),
					"<br>Local: ",
					this.txtCaminhoXML.Text,
					"<br>email_TI: ",
					this.txtemailTI.Text,
					"<br>email_suporte: ",
					this.txtemailsuporte.Text,
					"<br><br>Consideramos descartados os que não possuiem NFe [nfeProc], CTe [cteProc], MDFe [mdfeProc], CNPJ ORIGEM = DESTINO ou chave já foi esta na base de dados.<br><br>",
					qtdDescartados.ToString("0000"),
					" DESCARTADOS: <br>",
					descartados
				});
				ws.SendMail("velviza sinc_xml [DESCARTADO]", corpoDescartados, "monitoramento@suporte.example");
				if (this.txtemailsuporte.Text != "")
				{
					ws.SendMail("velviza sinc_xml [DESCARTADO]", corpoDescartados, this.txtemailsuporte.Text);
				}
			}
			if (semBase != "")
			{
				string corpoSemBase = string.Concat(new string[]
				{
					"DataHora: ",
					DateTime.Now.ToString(),
					"<br>Local: ",
					this.txtCaminhoXML.Text,
					"<br>email_TI: ",
					this.txtemailTI.Text,
					"<br>email_suporte: ",
					this.txtemailsuporte.Text,
					"<br><br>Consideramos CNPJ SEM BASE - os xml que em seu CNPJ Destino não foi localizado uma base de dados.<br><br>",
					qtdSemBase.ToString("0000"),
					" SEM BASE DE DADOS: <br>",
					semBase
				});
				ws.SendMail("velviza sinc_xml [CNPJ SEM BASE]", corpoSemBase, "monitoramento@suporte.example");
				if (this.txtemailsuporte.Text != "")
				{
					ws.SendMail("velviza sinc_xml [CNPJ SEM BASE]", corpoSemBase, this.txtemailsuporte.Text);
				}
			}
			if (importados != "")
			{
				string corpoImportados = string.Concat(new string[]
				{
					"DataHora: ",
					DateTime.Now.ToString(),
					"<br>Local: ",
					this.txtCaminhoXML.Text,
					"<br>email_TI: ",
					this.txtemailTI.Text,
					"<br>email_suporte: ",
					this.txtemailsuporte.Text,
					"<br><br>IMPORTADOS: <br>",
					importados
				});
				ws.SendMail("velviza sinc_xml [IMPORTADOS]", corpoImportados, "monitoramento@suporte.example");
				if (this.txtemailsuporte.Text != "")
				{
					ws.SendMail("velviza sinc_xml [IMPORTADOS]", corpoImportados, this.txtemailsuporte.Text);
				}
			}
			// Log reload before rescan, in this order, so files just written to the main log are
			// filtered out of the new list.
			this.CarregarListaSincronizados();
			this.CarregandoDiretorios();
			// Re-enables the controls and restarts the timer, whose interval counts from now.
			this.Habilita();
			// Uses the title just set by the rescan, so the summary shows the new pending and
			// total figures.
			resumo = string.Concat(new string[]
			{
				"<br>",
				this.Text,
				"<br><br>",
				qtdErros.ToString("0000"),
				" XML ERROS. <br>",
				qtdDescartados.ToString("0000"),
				" XML DESCARTADOS. <br>",
				qtdSemBase.ToString("0000"),
				" XML SEM BASE DADOS <br>",
				qtdImportados.ToString("0000"),
				" XML IMPORTADOS PARA BUSCA SEFAZ. <br><br><br>MAIORES DETALHES PODE VERIFICAR NOS E-MAILS RECEBIDOS SOBRE IMPORTADOS, DESCARTADO, CNPJ SEM BASE E ERRO<br><br>"
			});
			// The whole string is upper-cased, <br> tags included; HTML tag names are
			// case-insensitive, so the mail still renders.
			return resumo.ToUpper();
		}

		/// <summary>
		/// Shows the busy picture and disables both control groups and the sync timer; Habilita
		/// undoes each step.
		/// </summary>
		protected void Desabilita()
		{
			this.gpSinc.Enabled = false;
			this.gpGrava.Enabled = false;
			this.t_Sincronizacao.Enabled = false;
			pictureBox1.Visible = true;
			Application.DoEvents();
		}

		/// <summary>
		/// Restores the controls and recomputes the sync interval from the minutes box. For
		/// example, "5" gives 5 × 60000 = 300000 ms.
		/// </summary>
		protected void Habilita()
		{
			pictureBox1.Visible = false;
			this.t_Sincronizacao.Enabled = true;
			this.gpSinc.Enabled = true;
			this.gpGrava.Enabled = true;
			try
			{
				// A non-number, empty text, zero or a negative number throws, and so does a
				// product too large for int, which wraps to a negative value (40000 minutes gives
				// 2,400,000,000, above int.MaxValue). Every such case falls back to 30 minutes and
				// resets the box.
				this.t_Sincronizacao.Interval = 60000 * Convert.ToInt32(this.txtminutos.Text);
			}
			catch (Exception)
			{
				this.t_Sincronizacao.Interval = 1800000;
				this.txtminutos.Text = "30";
			}
			// The label shows the current time plus the interval, i.e. when the restarted timer
			// should next tick.
			this.lblSincronizacao.Text = "Proxima Sincronização " + DateTime.Now.AddMilliseconds(this.t_Sincronizacao.Interval).ToString();
			Application.DoEvents();
		}

		/// <summary>
		/// Saves the path and both mail addresses under the sinc_xml section, then mails the saved
		/// values. The minutes box is not saved.
		/// </summary>
		private void btnPContas_Click(object sender, EventArgs e)
		{
			this.Gravar_INI("sinc_xml", "local", this.txtCaminhoXML.Text);
			this.Gravar_INI("sinc_xml", "email_TI", this.txtemailTI.Text);
			this.Gravar_INI("sinc_xml", "email_suporte", this.txtemailsuporte.Text);
			string mensagem = "DataHora: " + DateTime.Now.ToString() + "<br>Local: " + this.txtCaminhoXML.Text + "<br>email_TI: " + this.txtemailTI.Text + "<br>email_suporte: " + this.txtemailsuporte.Text;
			ws.SendMail("velviza sinc_xml [Gravou]", mensagem, "monitoramento@suporte.example;");
			if (this.txtemailsuporte.Text != "")
			{
				ws.SendMail("velviza sinc_xml [Gravou]", mensagem, this.txtemailsuporte.Text);
			}
			MessageBox.Show("Salvo com Sucesso!");
		}

		/// <summary>
		/// Writes to velviza.ini under %windir%\Bririzo\velviza. Failures are ignored, so a save can
		/// report success without anything being persisted.
		/// </summary>
		protected void Gravar_INI(string sessao, string chave, string texto)
		{
			try
			{
				string str = Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\";
				this.cls.WriteINI(str + "velviza.ini", sessao, chave, texto);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Start-up sequence: single-instance check, busy overlay, timer interval, settings,
		/// heartbeat, log reload, folder scan, then an immediate sync. The list must be built
		/// before Sincronizacao_Aux, because Sincronizar walks lbsListFile.
		/// </summary>
		private void frmLerXML_Load(object sender, EventArgs e)
		{
			try
			{
				this.NaoPermiteDuasInstancias();
				pictureBox1.Dock = DockStyle.Fill;
				pictureBox1.Visible = true;
				try
				{
					// Computed from the box's designer default, because the settings are read only
					// after this; the minutes value is never read from the INI file.
					this.t_Sincronizacao.Interval = 60000 * Convert.ToInt32(this.txtminutos.Text);
				}
				catch (Exception)
				{
					this.t_Sincronizacao.Interval = 1800000;
					this.txtminutos.Text = "30";
				}
				this.lblSincronizacao.Text = "Proxima Sincronização " + DateTime.Now.AddMilliseconds(this.t_Sincronizacao.Interval).ToString();
				// Empty defaults leave the path blank when no setting exists, which gives an empty
				// list and no sync work.
				this.txtCaminhoXML.Text = this.cls.LerINI("sinc_xml", "local", "");
				this.txtemailTI.Text = this.cls.LerINI("sinc_xml", "email_TI", "");
				this.txtemailsuporte.Text = this.cls.LerINI("sinc_xml", "email_suporte", "");
				this.Monitoria();
				string mensagem = "velviza [INICIANDO LEITURA XML P/ SINCRONIZAÇÃO] DataHora: " + DateTime.Now.ToString() + "<br>Local: " + this.txtCaminhoXML.Text + "<br>email_TI: " + this.txtemailTI.Text + "<br>email_suporte: " + this.txtemailsuporte.Text;
				this.ws.SendMail("velviza sinc_xml [Iniciando]", mensagem, "monitoramento@suporte.example");
				this.ws.SendMail("velviza sinc_xml [Iniciando]", mensagem, this.txtemailTI.Text);
				this.ws.SendMail("velviza sinc_xml [Iniciando]", mensagem, this.txtemailsuporte.Text);
				this.CarregarListaSincronizados();
				this.CarregandoDiretorios();
				string smessage = string.Concat(new string[]
				{
					"velviza [CONCLUIDO LEITURA XML P/ SINCRONIZAÇÃO] DataHora: ",
					DateTime.Now.ToString(),
					"<br>Local: ",
					this.txtCaminhoXML.Text,
					"<br>email_TI: ",
					this.txtemailTI.Text,
					"<br>email_suporte: ",
					this.txtemailsuporte.Text
				});
				this.ws.SendMail("velviza sinc_xml [Iniciado]", smessage, "monitoramento@suporte.example");
				this.ws.SendMail("velviza sinc_xml [Iniciado]", smessage, this.txtemailTI.Text);
				this.ws.SendMail("velviza sinc_xml [Iniciado]", smessage, this.txtemailsuporte.Text);
				pictureBox1.Visible = false;
				this.Monitoria();
				this.Sincronizacao_Aux();
			}
			catch (Exception ex2)
			{
				this.ws.SendMail("velviza sinc_xml [ERRO AO ABRIR]", "Erro 214: " + ex2.Message, "monitoramento@suporte.example");
				this.ws.SendMail("velviza sinc_xml [ERRO AO ABRIR]", "Erro 214: " + ex2.Message, this.txtemailTI.Text);
				this.ws.SendMail("velviza sinc_xml [ERRO AO ABRIR]", "Erro 214: " + ex2.Message, this.txtemailsuporte.Text);
				MessageBox.Show("Erro 214: " + ex2.Message, "Bririzo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Appends one line of the form "TYPE time date - message | Usuário: user" to the given
		/// file, creating the file if needed. The parameter shadows the field of the same name, so
		/// callers choose the target file. Any I/O error is swallowed and the entry is lost.
		/// </summary>
		protected void GravaFileSinc(string tipo_gravacao, string logMessage, string ArquivoSincXML)
		{
			try
			{
				TextWriter textWriter;
				if (!File.Exists(ArquivoSincXML))
				{
					textWriter = File.CreateText(ArquivoSincXML);
				}
				else
				{
					textWriter = File.AppendText(ArquivoSincXML);
				}
				textWriter.Write("{0} {1} {2} - {3} | Usuário: {4}\r\n", new object[]
				{
					tipo_gravacao,
					DateTime.Now.ToLongTimeString(),
					DateTime.Now.ToShortDateString(),
					logMessage,
					Environment.UserName
				});
				textWriter.Close();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writing the CARGA line first creates the log on a first run, so ReadAllText finds a
		/// file. If that write fails silently (for example the folder is missing), ReadAllText
		/// throws to the caller.
		/// </summary>
		protected void CarregarListaSincronizados()
		{
			this.GravaFileSinc("CARGA", "CARREGAMENTO", this.ArquivoSincXML);
			this.strSincronizados = (File.ReadAllText(this.ArquivoSincXML) ?? "");
		}

		protected void CarregandoDiretorios()
		{
			this.CarregaListaPastas(this.txtCaminhoXML.Text);
		}

		/// <summary>
		/// One scheduled run: a start mail, the sync itself, then a completion mail carrying the
		/// summary.
		/// </summary>
		private void Sincronizacao_Aux()
		{
			string mensagem = "velviza [INICIANDO SINCRONIZAÇÃO] DataHora: " + DateTime.Now.ToString() + "<br>Local: " + this.txtCaminhoXML.Text + "<br>email_TI: " + this.txtemailTI.Text + "<br>email_suporte: " + this.txtemailsuporte.Text;
			this.ws.SendMail("velviza sinc_xml [Sincronizando]", mensagem, "monitoramento@suporte.example");
			this.ws.SendMail("velviza sinc_xml [Sincronizando]", mensagem, this.txtemailsuporte.Text);
			string resultado = this.Sincronizar();
			string smessage = string.Concat(new string[]
			{
				"velviza [CONCLUIDO SINCRONIZAÇÃO] DataHora: ",
				DateTime.Now.ToString(),
				"<br>Local: ",
				this.txtCaminhoXML.Text,
				"<br>email_TI: ",
				this.txtemailTI.Text,
				"<br>email_suporte: ",
				this.txtemailsuporte.Text,
				"<br><br><hr>",
				resultado,
				"<br><br>"
			});
			this.ws.SendMail("velviza sinc_xml [Sincronizado]", smessage, "monitoramento@suporte.example");
			this.ws.SendMail("velviza sinc_xml [Sincronizado]", smessage, this.txtemailsuporte.Text);
		}

		/// <summary>
		/// Sync timer: its period comes from the minutes box (30 minutes by default), and
		/// Sincronizar disables and restarts it around each run.
		/// </summary>
		private void t_Sincronizacao_Tick(object sender, EventArgs e)
		{
			this.Sincronizacao_Aux();
		}

		/// <summary>
		/// Heartbeat timer: it calls Monitoria every 15 minutes, a period set only in the designer.
		/// </summary>
		private void taberto_Tick(object sender, EventArgs e)
		{
			this.Monitoria();
		}

		/// <summary>
		/// Builds and mails a heartbeat with the window title and host details. Each probe has its
		/// own try, so one failing probe (no DNS, no internet) drops only its own line and the mail
		/// is still sent.
		/// </summary>
		private void Monitoria()
		{
			string mensagem = string.Concat(new string[]
			{
				"velviza [EXECUTANDO] DataHora: ",
				DateTime.Now.ToString(),
				"<br>Local: ",
				this.txtCaminhoXML.Text,
				"<br>email_TI: ",
				this.txtemailTI.Text,
				"<br>email_suporte: ",
				this.txtemailsuporte.Text,
				"<br><br><hr>",
				this.Text,
				"<br><br>"
			});
			try
			{
				try
				{
					mensagem = mensagem + "UserName: " + Environment.UserName + "<br>";
				}
				catch (Exception)
				{
				}
				try
				{
					mensagem = mensagem + "UserInteractive: " + Environment.UserInteractive.ToString() + "<br>";
				}
				catch (Exception)
				{
				}
				try
				{
					mensagem = mensagem + "UserDomainName: " + Environment.UserDomainName + "<br>";
				}
				catch (Exception)
				{
				}
				try
				{
					mensagem = mensagem + "UserDomainName: " + Environment.UserDomainName + "<br>";
				}
				catch (Exception)
				{
				}
				try
				{
					mensagem = mensagem + "GetHostName: " + Dns.GetHostName() + "<br>";
				}
				catch (Exception)
				{
				}
				try
				{
					string ips = "";
					// Lists every address the host name resolves to, each followed by ", ".
					foreach (IPAddress ipaddress in Dns.GetHostAddresses(Dns.GetHostName()))
					{
						ips = ips + ipaddress.ToString() + ", ";
					}
					mensagem = mensagem + "Ips: " + ips + "<br>";
				}
				catch (Exception)
				{
				}
				try
				{
					string ipInternet = "";
					// Fetches the public address as plain text from an external HTTP service and
					// strips the trailing newline.
					ipInternet = new WebClient().DownloadString("http://icanhazip.com");
					ipInternet = ipInternet.Replace("\n", "");
					mensagem = mensagem + "IP Internet: " + ipInternet + "<br>";
				}
				catch (Exception)
				{
				}
				try
				{
					if (Directory.Exists(this.txtCaminhoXML.Text))
					{
						mensagem = mensagem + "Caminho XML: " + this.txtCaminhoXML.Text + " [LOCALIZADO] <br>";
					}
					else
					{
						// A missing path is flagged in red in the HTML mail body.
						mensagem = mensagem + "Caminho XML: " + this.txtCaminhoXML.Text + " <span style='color:red'>[NÃO LOCALIZADO]</span> <br>";
					}
				}
				catch (Exception)
				{
				}
				this.ws.SendMail("velviza sinc_xml [Monitoria]", mensagem, "monitoramento@suporte.example");
			}
			catch (Exception ex9)
			{
				this.ws.SendMail("velviza sinc_xml [Monitoria Erro]", "Erro: " + ex9.Message, "monitoramento@suporte.example");
			}
		}

		private void frmLerXML_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// Cancels every close request and minimizes the window instead, so the window never closes
		/// through this path. Each request also mails a notice.
		/// </summary>
		private void frmLerXML_FormClosing(object sender, FormClosingEventArgs e)
		{
			base.WindowState = FormWindowState.Minimized;
			this.ws.SendMail("velviza sinc_xml [Clicou Fechar]", "Sistema foi minimizado", "monitoramento@suporte.example");
			this.ws.SendMail("velviza sinc_xml [Clicou Fechar]", "Sistema foi minimizado", this.txtemailsuporte.Text);
			e.Cancel = true;
		}

		[DebuggerStepThrough]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Both timers start enabled: sync at 1800000 ms (30 min) and heartbeat at
		/// 900000 ms (15 min). The minutes box defaults to "5", so the Load handler changes the
		/// sync interval to 300000 ms. The busy picture starts hidden, and the form opens
		/// maximized.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLerXML));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtCaminhoXML = new System.Windows.Forms.TextBox();
            this.btnCaminhoPContas = new System.Windows.Forms.Button();
            this.btnPContas = new System.Windows.Forms.Button();
            this.btnSincronizar = new System.Windows.Forms.Button();
            this.txtemailTI = new System.Windows.Forms.TextBox();
            this.txtemailsuporte = new System.Windows.Forms.TextBox();
            this.txtminutos = new System.Windows.Forms.TextBox();
            this.gpSinc = new System.Windows.Forms.GroupBox();
            this.btnAbrirPContas = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.gpGrava = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSincronizacao = new System.Windows.Forms.Label();
            this.t_Sincronizacao = new System.Windows.Forms.Timer(this.components);
            this.lbsListFile = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.taberto = new System.Windows.Forms.Timer(this.components);
            this.gpSinc.SuspendLayout();
            this.gpGrava.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtCaminhoXML
            // 
            this.txtCaminhoXML.Location = new System.Drawing.Point(77, 14);
            this.txtCaminhoXML.Name = "txtCaminhoXML";
            this.txtCaminhoXML.Size = new System.Drawing.Size(244, 20);
            this.txtCaminhoXML.TabIndex = 104;
            this.toolTip1.SetToolTip(this.txtCaminhoXML, "Local onde estaão xml");
            // 
            // btnCaminhoPContas
            // 
            this.btnCaminhoPContas.Location = new System.Drawing.Point(324, 12);
            this.btnCaminhoPContas.Name = "btnCaminhoPContas";
            this.btnCaminhoPContas.Size = new System.Drawing.Size(24, 23);
            this.btnCaminhoPContas.TabIndex = 102;
            this.btnCaminhoPContas.Text = "...";
            this.toolTip1.SetToolTip(this.btnCaminhoPContas, "Selecionar");
            this.btnCaminhoPContas.UseVisualStyleBackColor = true;
            this.btnCaminhoPContas.Click += new System.EventHandler(this.btnCaminhoPContas_Click);
            // 
            // btnPContas
            // 
            this.btnPContas.BackColor = System.Drawing.Color.Transparent;
            this.btnPContas.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPContas.BackgroundImage")));
            this.btnPContas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPContas.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPContas.Location = new System.Drawing.Point(6, 9);
            this.btnPContas.Name = "btnPContas";
            this.btnPContas.Size = new System.Drawing.Size(28, 29);
            this.btnPContas.TabIndex = 100;
            this.toolTip1.SetToolTip(this.btnPContas, "Gravar");
            this.btnPContas.UseVisualStyleBackColor = false;
            this.btnPContas.Click += new System.EventHandler(this.btnPContas_Click);
            // 
            // btnSincronizar
            // 
            this.btnSincronizar.BackColor = System.Drawing.Color.Transparent;
            this.btnSincronizar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSincronizar.BackgroundImage")));
            this.btnSincronizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSincronizar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSincronizar.Location = new System.Drawing.Point(5, 9);
            this.btnSincronizar.Name = "btnSincronizar";
            this.btnSincronizar.Size = new System.Drawing.Size(28, 29);
            this.btnSincronizar.TabIndex = 101;
            this.toolTip1.SetToolTip(this.btnSincronizar, "Sincroniza XML");
            this.btnSincronizar.UseVisualStyleBackColor = false;
            this.btnSincronizar.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtemailTI
            // 
            this.txtemailTI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtemailTI.Location = new System.Drawing.Point(512, 14);
            this.txtemailTI.Name = "txtemailTI";
            this.txtemailTI.Size = new System.Drawing.Size(111, 20);
            this.txtemailTI.TabIndex = 106;
            this.toolTip1.SetToolTip(this.txtemailTI, "e-mail tecnico");
            // 
            // txtemailsuporte
            // 
            this.txtemailsuporte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtemailsuporte.Location = new System.Drawing.Point(686, 14);
            this.txtemailsuporte.Name = "txtemailsuporte";
            this.txtemailsuporte.Size = new System.Drawing.Size(96, 20);
            this.txtemailsuporte.TabIndex = 108;
            this.toolTip1.SetToolTip(this.txtemailsuporte, "e-mail suporte");
            // 
            // txtminutos
            // 
            this.txtminutos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtminutos.Location = new System.Drawing.Point(816, 423);
            this.txtminutos.Name = "txtminutos";
            this.txtminutos.Size = new System.Drawing.Size(19, 20);
            this.txtminutos.TabIndex = 109;
            this.txtminutos.Text = "5";
            this.toolTip1.SetToolTip(this.txtminutos, "Quantidade Minutos entre sincronizações");
            // 
            // gpSinc
            // 
            this.gpSinc.Controls.Add(this.btnSincronizar);
            this.gpSinc.Location = new System.Drawing.Point(2, 1);
            this.gpSinc.Name = "gpSinc";
            this.gpSinc.Size = new System.Drawing.Size(39, 43);
            this.gpSinc.TabIndex = 106;
            this.gpSinc.TabStop = false;
            // 
            // btnAbrirPContas
            // 
            this.btnAbrirPContas.Location = new System.Drawing.Point(350, 12);
            this.btnAbrirPContas.Name = "btnAbrirPContas";
            this.btnAbrirPContas.Size = new System.Drawing.Size(58, 23);
            this.btnAbrirPContas.TabIndex = 103;
            this.btnAbrirPContas.Text = "Abrir";
            this.btnAbrirPContas.UseVisualStyleBackColor = true;
            this.btnAbrirPContas.Click += new System.EventHandler(this.btnAbrirPContas_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(41, 17);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(36, 13);
            this.label26.TabIndex = 101;
            this.label26.Text = "Local:";
            // 
            // gpGrava
            // 
            this.gpGrava.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpGrava.Controls.Add(this.txtemailsuporte);
            this.gpGrava.Controls.Add(this.label2);
            this.gpGrava.Controls.Add(this.txtemailTI);
            this.gpGrava.Controls.Add(this.label1);
            this.gpGrava.Controls.Add(this.txtCaminhoXML);
            this.gpGrava.Controls.Add(this.btnPContas);
            this.gpGrava.Controls.Add(this.label26);
            this.gpGrava.Controls.Add(this.btnAbrirPContas);
            this.gpGrava.Controls.Add(this.btnCaminhoPContas);
            this.gpGrava.Location = new System.Drawing.Point(47, 1);
            this.gpGrava.Name = "gpGrava";
            this.gpGrava.Size = new System.Drawing.Size(789, 43);
            this.gpGrava.TabIndex = 107;
            this.gpGrava.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(628, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 107;
            this.label2.Text = "✉️ Suporte:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(450, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 105;
            this.label1.Text = "✉️ Tecnico:";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.lblSincronizacao);
            this.groupBox3.Location = new System.Drawing.Point(2, 44);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(834, 38);
            this.groupBox3.TabIndex = 108;
            this.groupBox3.TabStop = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(226, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(607, 20);
            this.label3.TabIndex = 107;
            this.label3.Text = "Lista arquivos para proxíma sincronização";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSincronizacao
            // 
            this.lblSincronizacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSincronizacao.BackColor = System.Drawing.Color.Transparent;
            this.lblSincronizacao.Location = new System.Drawing.Point(1, 14);
            this.lblSincronizacao.Name = "lblSincronizacao";
            this.lblSincronizacao.Size = new System.Drawing.Size(222, 20);
            this.lblSincronizacao.TabIndex = 106;
            this.lblSincronizacao.Text = "Proxima Sincronização 20/07/2022 11:22:11";
            // 
            // t_Sincronizacao
            // 
            this.t_Sincronizacao.Enabled = true;
            this.t_Sincronizacao.Interval = 1800000;
            this.t_Sincronizacao.Tick += new System.EventHandler(this.t_Sincronizacao_Tick);
            // 
            // lbsListFile
            // 
            this.lbsListFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbsListFile.FormattingEnabled = true;
            this.lbsListFile.Location = new System.Drawing.Point(3, 88);
            this.lbsListFile.Name = "lbsListFile";
            this.lbsListFile.Size = new System.Drawing.Size(833, 329);
            this.lbsListFile.TabIndex = 110;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(6, 418);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(820, 15);
            this.label4.TabIndex = 108;
            this.label4.Text = "Sincronizações Constantes, limitando a 1.000 XML (Versão 1.11)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(12, 433);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(820, 15);
            this.label5.TabIndex = 112;
            this.label5.Text = "NFe [nfeProc], CTe [cteProc], MDFe [mdfeProc]";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(321, 145);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(206, 158);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 113;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // taberto
            // 
            this.taberto.Enabled = true;
            this.taberto.Interval = 900000;
            this.taberto.Tick += new System.EventHandler(this.taberto_Tick);
            // 
            // frmLerXML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 450);
            this.Controls.Add(this.txtminutos);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbsListFile);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gpGrava);
            this.Controls.Add(this.gpSinc);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLerXML";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EFICATUS - SINC XML";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLerXML_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLerXML_FormClosed);
            this.Load += new System.EventHandler(this.frmLerXML_Load);
            this.gpSinc.ResumeLayout(false);
            this.gpGrava.ResumeLayout(false);
            this.gpGrava.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
