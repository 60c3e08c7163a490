/*
 * Holds shared helpers used by the forms and modules: INI reading and writing under the velviza
 * folder in %windir%, a combined screen and daily-file log, path and text utilities, and licence
 * and web-service wrappers. It also holds readers that turn spreadsheets and fixed-width TXT files
 * into the record structs. Most readers share one path. LerLayout maps field names to columns from
 * a layout INI, and LerRegistros extracts and validates one dictionary per row. A Montar step then
 * copies those into Caixa, RecPag or PlanodeContas arrays. The public readers return true on error
 * after logging it, and INI and log file access is serialized on one static lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ExcelDataReader;

namespace velviza
{
    /// <summary>
    /// General helpers shared by the form and the modules: screen/file log, INI files under
    /// %windir%\Bririzo\velviza\, layout readers for the spreadsheet and TXT files, and small text helpers.
    /// The constructor does nothing: callers create it just to get NewLine().
    /// </summary>
    class clsGeral
    {
        /// <summary>
        /// One statement movement as text; Agencia and Conta are the same for the whole statement
        /// and are filled in after all rows are read.
        /// </summary>
        public struct Banco
        {
            public string Agencia, Conta, Data, Descricao, Documento, Valor;
        }

        /// <summary>
        /// One cash-book entry as text; MontarCaixa turns an empty or "-" credit or debit into
        /// "0,00" and an empty Sigla into "CX".
        /// </summary>
        public struct Caixa
        {
            public string Data, Documento, Historico, Sigla, Valor_Credito, Valor_Debito;
        }

        /// <summary>
        /// One payable or receivable title as text; amounts keep the file's text, except that a
        /// lone "-" becomes "0".
        /// </summary>
        public struct RecPag
        {
            public string CNPJ_CPF, Nome, Numero, Serie_Parcela, DataEmissao, DataVencimento, DataRecebimento_Pagamento, Valor,
                Historico, Desconto, Juro, Multa, Banco_Caixa, Codigo_de_Centro_de_Custo_Contabil, Codigo_da_Conta_Contabil, Valor_Rateado;
        }

        /// <summary>
        /// One chart-of-accounts line, copied field by field from a TXT record.
        /// </summary>
        public struct PlanodeContas
        {
            public string codigo_contabil, descricao_de_plano_de_contas, exportar_para, nivel;
        }

        /// <summary>
        /// Serializes INI reads and writes and log appends within this process, so WriteINI's
        /// read-modify-write and concurrent log lines do not interleave.
        /// </summary>
        private static readonly object travaArquivo = new object();

        #region Pastas e INI

        /// <summary>%windir%\Bririzo\velviza, the same folder the callers build with backslashes.</summary>
        private static string PastaVelviza()
        {
            // Where windir is unset, the folder is rooted at the filesystem root instead of under
            // windir.
            string windir = Environment.GetEnvironmentVariable("windir") ?? "";
            return Path.Combine(windir == "" ? Path.DirectorySeparatorChar.ToString() : windir, "Bririzo", "velviza");
        }

        /// <summary>Callers hand over Windows paths built with "\\"; on Mono they are made local.</summary>
        private static string CaminhoLocal(string caminho)
        {
            // Only '\\' is replaced, and only where it is not already the separator; a null path
            // passes through unchanged.
            return Path.DirectorySeparatorChar == '\\' || caminho == null ? caminho : caminho.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static Encoding Ansi()
        {
            // Code page 1252 keeps accented Portuguese text in INI and TXT files at one byte per
            // character.
            return Encoding.GetEncoding(1252);
        }

        /// <summary>GetPrivateProfileString: section and key without regard to case, value trimmed and unquoted; null when absent.</summary>
        private static string ValorIni(string arquivo, string secao, string chave)
        {
            // A missing file reads as an absent key, so callers fall back to their defaults.
            if (!File.Exists(arquivo)) return null;
            string[] linhas;
            // The whole file is read under the lock and parsed outside it, so a WriteINI running
            // in this process is never seen half-written.
            lock (travaArquivo) linhas = File.ReadAllLines(arquivo, Ansi());
            bool naSecao = false;
            foreach (string l in linhas)
            {
                string t = l.Trim();
                // Each header switches naSecao; lines before the first header never match, and a
                // section that appears twice is searched again.
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    naSecao = string.Equals(t.Substring(1, t.Length - 2).Trim(), secao.Trim(), StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int p = t.IndexOf('=');
                // Only lines with '=' can be keys, and comment lines starting with ';' are skipped
                // even if they hold one.
                if (!naSecao || p < 0 || t.StartsWith(";")) continue;
                if (!string.Equals(t.Substring(0, p).Trim(), chave.Trim(), StringComparison.OrdinalIgnoreCase)) continue;
                string v = t.Substring(p + 1).Trim();
                // One pair of matching outer quotes is stripped, so "\"a b\"" gives a b; a lone or
                // mismatched quote is kept.
                if (v.Length >= 2 && ((v[0] == '"' && v[v.Length - 1] == '"') || (v[0] == '\'' && v[v.Length - 1] == '\''))) v = v.Substring(1, v.Length - 2);
                // The first matching key wins, and later duplicates in the section are never read.
                return v;
            }
            return null;
        }

        /// <summary>WritePrivateProfileString: replaces the key in its section, or adds the key/section; creates the folder.</summary>
        public void WriteINI(string arquivoIni, string secao, string chave, string valor)
        {
            // The path is localized first, so the directory creation and the file write use the
            // same name.
            arquivoIni = CaminhoLocal(arquivoIni);
            lock (travaArquivo)
            {
                // GetFullPath lets a bare file name resolve against the current directory, so
                // GetDirectoryName has a folder to create.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(arquivoIni)));
                List<string> linhas = File.Exists(arquivoIni) ? File.ReadAllLines(arquivoIni, Ansi()).ToList() : new List<string>();
                string nova = chave + "=" + (valor ?? "");
                // inicio is the header line of the first matching section, and fim is the index of
                // the next header or the end of the file.
                int inicio = -1, fim = linhas.Count;
                for (int i = 0; i < linhas.Count; i++)
                {
                    string t = linhas[i].Trim();
                    if (!(t.StartsWith("[") && t.EndsWith("]"))) continue;
                    // Once the section is found, the next header closes it.
                    if (inicio >= 0) { fim = i; break; }
                    if (string.Equals(t.Substring(1, t.Length - 2).Trim(), secao.Trim(), StringComparison.OrdinalIgnoreCase)) inicio = i;
                }
                if (inicio < 0)
                {
                    // A blank line separates a new section from earlier content, unless the file
                    // already ends with one.
                    if (linhas.Count > 0 && linhas[linhas.Count - 1].Trim() != "") linhas.Add("");
                    linhas.Add("[" + secao + "]");
                    linhas.Add(nova);
                }
                else
                {
                    // ultima tracks the last non-blank line of the section, so a new key goes
                    // right after it and before any blank lines that precede the next header. For
                    // example, [A], x=1, blank, [B] puts y=2 right after x=1.
                    int ultima = inicio, achou = -1;
                    for (int i = inicio + 1; i < fim; i++)
                    {
                        string t = linhas[i].Trim();
                        if (t == "") continue;
                        ultima = i;
                        int p = t.IndexOf('=');
                        // Key matching ignores case and surrounding spaces, but the rewritten line
                        // uses chave exactly as given, so the stored key's case can change.
                        if (p >= 0 && !t.StartsWith(";") && string.Equals(t.Substring(0, p).Trim(), chave.Trim(), StringComparison.OrdinalIgnoreCase)) { achou = i; break; }
                    }
                    if (achou >= 0) linhas[achou] = nova; else linhas.Insert(ultima + 1, nova);
                }
                // The whole file is rewritten with CRLF line ends and a trailing CRLF on every
                // call.
                File.WriteAllText(arquivoIni, string.Join("\r\n", linhas) + "\r\n", Ansi());
            }
        }

        /// <summary>
        /// The general velviza.ini when cnpj is "", else the company's copy in its folder; when that copy does not
        /// exist the general file is read. A missing key gives "".
        /// </summary>
        public string LerINI(string secao, string chave, string cnpj)
        {
            // With cnpj "" the company folder name is empty, so only the general file is read.
            return LerArquivoINI("velviza.ini", secao, chave, cnpj);
        }

        /// <summary>Layout INIs: "Contas a Pagar" -> &lt;company folder&gt;\Contas_a_Pagar.ini (the copy under velviza\ when absent).</summary>
        public string LerINI(string tipoArquivo, string secao, string chave, string cnpj)
        {
            // Spaces in the type become underscores, so "Plano de Contas" reads
            // Plano_de_Contas.ini.
            return LerArquivoINI(tipoArquivo.Replace(' ', '_') + ".ini", secao, chave, cnpj);
        }

        private string LerArquivoINI(string nome, string secao, string chave, string cnpj)
        {
            string arquivo = Path.Combine(PastaVelviza(), nome);
            string empresa = CNPJ_CPF(cnpj ?? "");
            // The fallback is chosen per file, not per key: once the company copy exists, a key
            // missing from it gives "" rather than the general file's value.
            if (empresa != "" && File.Exists(Path.Combine(PastaVelviza(), empresa, nome)))
                arquivo = Path.Combine(PastaVelviza(), empresa, nome);
            return ValorIni(arquivo, secao, chave) ?? "";
        }

        public string Arquivo_Geral(ref ListBox listBoxIntegradas, string nomeArquivo)
        {
            // The folder is created on each call, so the returned path can be written to at once;
            // the list box is not read.
            Directory.CreateDirectory(PastaVelviza());
            return Path.Combine(PastaVelviza(), nomeArquivo);
        }

        public string Arquivo_Empresa(ref ListBox listBoxIntegradas, string nomeArquivo)
        {
            // A company must be selected: its list value, after CNPJ_CPF strips the separators,
            // names the subfolder that is created if needed.
            string pasta = Path.Combine(PastaVelviza(), CNPJ_CPF(listBoxIntegradas.SelectedValue.ToString()));
            Directory.CreateDirectory(pasta);
            return Path.Combine(pasta, nomeArquivo);
        }

        public void DeleteArquivo(string caminho)
        {
            try
            {
                // Errors are swallowed and the call never throws, so whether the file is gone has
                // to be checked separately.
                caminho = CaminhoLocal(caminho);
                if (File.Exists(caminho)) File.Delete(caminho);
            }
            catch (Exception) { }
        }

        #endregion

        #region Log e tela

        /// <summary>
        /// One line on the screen log and in lblStatus, and the same line appended to the day's file
        /// %windir%\Bririzo\velviza\Log_yyyyMMdd.txt. Never throws; from another thread the controls are updated
        /// through BeginInvoke.
        /// </summary>
        public void Log_Registra(string msg, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus)
        {
            // After this msg is never null, so Trim and AppendText below need no null checks.
            msg = msg ?? "";
            string cnpj = "";
            try
            {
                // The combo is read only on its own thread; from another thread the line is tagged
                // LOG instead of the CNPJ.
                if (maksCNPJ != null && !maksCNPJ.InvokeRequired) cnpj = SemFormatacao(maksCNPJ.Text ?? "").Trim();
            }
            catch (Exception) { }
            try
            {
                // Each line goes to the current day's file and starts with the unformatted CNPJ or
                // LOG, followed by time, date, message and the OS user name.
                lock (travaArquivo)
                {
                    Directory.CreateDirectory(PastaVelviza());
                    File.AppendAllText(Path.Combine(PastaVelviza(), "Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"),
                        string.Format("{0} {1} {2} - {3} | Usuário: {4}\r\n", cnpj == "" ? "LOG" : cnpj, DateTime.Now.ToLongTimeString(),
                        DateTime.Now.ToShortDateString(), msg, Environment.UserName));
                }
            }
            catch (Exception) { }

            // ref parameters cannot be used inside an anonymous method, so the controls are copied
            // into locals that the delegate can capture.
            RichTextBox rt = rtLog;
            Label lbl = lblStatus;
            MethodInvoker tela = delegate
            {
                try
                {
                    if (rt != null && !rt.IsDisposed)
                    {
                        rt.AppendText(msg + "\n");
                        // ScrollToCaret needs a window handle; without one the text is still
                        // appended.
                        if (rt.IsHandleCreated) rt.ScrollToCaret();
                    }
                }
                catch (Exception) { }
                try
                {
                    if (lbl != null && !lbl.IsDisposed) lbl.Text = msg.Trim();
                }
                catch (Exception) { }
            };
            try
            {
                // BeginInvoke goes through whichever control needs marshaling, so a worker thread
                // never waits for the UI. On the UI thread the delegate runs at once, and with
                // both controls null it runs and does nothing.
                Control c = (rt != null && rt.InvokeRequired) ? (Control)rt : (lbl != null && lbl.InvokeRequired) ? lbl : null;
                if (c != null) c.BeginInvoke(tela); else tela();
            }
            catch (Exception) { }
        }

        public string NewLine()
        {
            return "\r\n";
        }

        public string QuebraLinha()
        {
            return "\r\n";
        }

        /// <summary>Waits the given seconds while the screen keeps repainting.</summary>
        public void Sleep(int segundos)
        {
            // Polls in 50 ms steps while calling DoEvents, so event handlers can run during the
            // wait; zero or negative seconds return at once.
            DateTime fim = DateTime.Now.AddSeconds(segundos);
            while (DateTime.Now < fim)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>The files of a folder whose extension begins with extensao in any case, as Windows matches "*.xml".</summary>
        public string[] ArquivosDaPasta(string pasta, string extensao)
        {
            // Path.GetExtension includes the dot, so extensao must too: ".xml" matches a.XML and
            // also b.xmlx, while "xml" matches nothing.
            return Directory.GetFiles(pasta, "*.*").Where(s => Path.GetExtension(s).StartsWith(extensao, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        public bool SelecionaCaminho(ref TextBox txt, string titulo)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = titulo;
                // The dialog starts at the current folder only when it exists, and a cancelled
                // dialog leaves the text box unchanged.
                if (txt.Text != "" && Directory.Exists(txt.Text)) dlg.SelectedPath = txt.Text;
                if (dlg.ShowDialog() != DialogResult.OK) return false;
                txt.Text = dlg.SelectedPath;
                return true;
            }
        }

        /// <summary>
        /// Opens an address, file or folder with the desktop's opener: Process.Start on Windows, xdg-open elsewhere
        /// (Mono 6.8's Process.Start finds xdg-open but never runs it). Paths get '/' for '\'.
        /// </summary>
        public static void Abrir(string endereco)
        {
            // On Windows, and for null or empty input on any platform, the plain Process.Start
            // path is taken.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT || string.IsNullOrEmpty(endereco))
            {
                System.Diagnostics.Process.Start(endereco);
                return;
            }
            // Addresses with a scheme keep their slashes, while file paths get '\\' turned into
            // '/'.
            if (!endereco.Contains("://")) endereco = endereco.Replace('\\', '/');
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", "'" + endereco.Replace("'", "'\\''") + "'") { UseShellExecute = false });
        }

        #endregion

        #region Texto

        /// <summary>Removes the separators . , ; : / \ - ( ) ' " and keeps letters, digits, spaces, tabs and line breaks.</summary>
        public string SemFormatacao(string texto)
        {
            if (texto == null) return "";
            StringBuilder sb = new StringBuilder(texto.Length);
            // Example: "1.2/3-4 (x)" becomes "1234 x"; letters, spaces and any other symbols stay.
            foreach (char c in texto)
                if (".,;:/\\-()'\"".IndexOf(c) < 0) sb.Append(c);
            return sb.ToString();
        }

        /// <summary>Company folder name: the same separators Program.cs strips from the list value.</summary>
        public string CNPJ_CPF(string cnpj)
        {
            // Unlike SemFormatacao, this also drops spaces but keeps ';', ':', '\\', parentheses
            // and quotes; its result names the company subfolder.
            return (cnpj ?? "").Replace(",", "").Replace(" ", "").Replace("-", "").Replace("/", "").Replace(".", "");
        }

        /// <summary>Position of procurado in texto ignoring case, -1 when absent.</summary>
        public int intStr(string texto, string procurado)
        {
            return (texto ?? "").IndexOf(procurado ?? "", StringComparison.OrdinalIgnoreCase);
        }

        public string UltimoDiaMes(int mes, int ano)
        {
            // DaysInMonth throws for a month outside 1..12 or a year outside 1..9999.
            return DateTime.DaysInMonth(ano, mes).ToString();
        }

        /// <summary>Spreadsheet column (letter "A".."XFD" or number 1..n) to the Jet field name F1..Fn.</summary>
        public string EquivalenciaCampo(string coluna)
        {
            int i = IndiceColuna(coluna);
            // "C" gives "F3" and "28" gives "F28"; input IndiceColuna cannot read, such as "0" or
            // "B2", is returned trimmed as it was.
            return i >= 0 ? "F" + (i + 1) : (coluna ?? "").Trim();
        }

        /// <summary>Zero-based column index from a letter or a 1-based number; -1 for "0", empty or unreadable.</summary>
        private static int IndiceColuna(string coluna)
        {
            string c = (coluna ?? "").Trim().ToUpperInvariant();
            int n;
            // Numbers are 1-based, so "1" gives 0, while "0" and negative numbers give -1.
            if (int.TryParse(c, out n)) return n - 1 < 0 ? -1 : n - 1;
            if (c == "" || !c.All(ch => ch >= 'A' && ch <= 'Z')) return -1;
            n = 0;
            // Letters count in base 26 with A=1: "AB" is 1*26+2 = 28, so the index is 27.
            foreach (char ch in c) n = n * 26 + (ch - 'A' + 1);
            return n - 1;
        }

        /// <summary>URL-safe Base64 of the UTF-8 text (no padding), as stored in the INI and sent in the portal links.</summary>
        public string Criptografa_WS(string texto)
        {
            if (string.IsNullOrEmpty(texto)) return "";
            // '=' padding is dropped, and '+' and '/' become '-' and '_'. A 4-byte text gives 8
            // Base64 characters ending in "==", so 6 are stored.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(texto)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        public string Descriptografar(string texto)
        {
            try
            {
                // Reverses Criptografa_WS: the URL-safe characters are mapped back before
                // decoding.
                string b = (texto ?? "").Trim().Replace('-', '+').Replace('_', '/');
                if (b == "") return "";
                // Padding is restored to a multiple of four: 6 characters get two '=', and 8 get
                // none.
                b = b.PadRight(b.Length + (4 - b.Length % 4) % 4, '=');
                return Encoding.UTF8.GetString(Convert.FromBase64String(b));
            }
            catch (Exception)
            {
                // Malformed Base64 gives "" instead of throwing.
                return "";
            }
        }

        #endregion

        #region Rede, WS e licença

        /// <summary>True when a non-loopback network interface is up with an address; sends nothing on the network.</summary>
        public bool VerificaSeTemInternet()
        {
            try
            {
                // GetIsNetworkAvailable is a quick first filter before each interface is checked.
                if (!NetworkInterface.GetIsNetworkAvailable()) return false;
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Loopback and tunnel interfaces are skipped because they can exist without
                    // any outside link.
                    if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback
                        || ni.NetworkInterfaceType == NetworkInterfaceType.Tunnel) continue;
                    if (ni.GetIPProperties().UnicastAddresses.Any(a => !IPAddress.IsLoopback(a.Address))) return true;
                }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>A closed or faulted WCF client cannot be reopened: the old one is closed and a new clsWS opened.</summary>
        public void wsRestart(ref clsWS ws, int ws_servidor)
        {
            // Close errors are ignored because the old client may already be faulted. An Open
            // failure is ignored too, leaving an unopened client in ws.
            try { if (ws != null) ws.Close(ws_servidor); } catch (Exception) { }
            ws = new clsWS();
            try { ws.Open(ws_servidor); } catch (Exception) { }
        }

        /// <summary>
        /// Records Login/Logout through ws.registro_log. IP_Internet gets this machine's address on its network
        /// (no outside service is asked); IP_Local lists the host's addresses.
        /// </summary>
        public void Registro_ws(string tipo, string cnpj, string usuario, string senha, string info, ref clsWS ws, int ws_servidor, ref string IP_Internet)
        {
            string ipLocal = "";
            try
            {
                // Lists all of the host's addresses, IPv4 and IPv6, separated by commas; a DNS
                // failure leaves it empty.
                ipLocal = string.Join(", ", Dns.GetHostAddresses(Dns.GetHostName()).Select(a => a.ToString()).ToArray());
            }
            catch (Exception) { }
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Unlike VerificaSeTemInternet, tunnel interfaces are not excluded here.
                    if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                    UnicastIPAddressInformation a = ni.GetIPProperties().UnicastAddresses
                        .FirstOrDefault(u => u.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(u.Address));
                    // The first up interface with a non-loopback IPv4 address sets IP_Internet;
                    // when none is found the caller's value is kept and sent.
                    if (a != null) { IP_Internet = a.Address.ToString(); break; }
                }
            }
            catch (Exception) { }
            // This call is outside any try, so a web-service failure reaches the caller.
            ws.registro_log(cnpj, usuario, senha, IP_Internet ?? "", ipLocal, Environment.MachineName, Environment.UserName, "velviza",
                Application.ProductVersion, tipo, info, ws_servidor);
        }

        /// <summary>Licensed start date ("01/MM/yyyy") from the licence table; throws when the server gives no valid date.</summary>
        public string DataPrimeiroLicenciamento(string strBase, ref clsWS ws, int ws_servidor)
        {
            string strRetorno = "";
            // A non-empty strRetorno counts as an error even when a date came back.
            string data = (new clsRENTELIO().PrimeiroLicenciamento(ref ws, strBase, ref strRetorno, ws_servidor) ?? "").Trim();
            DateTime d;
            // Parsing only checks the text in the current culture; the server's text is returned
            // unchanged.
            if ((strRetorno ?? "") != "" || !DateTime.TryParse(data, out d))
                throw new Exception("Data de licenciamento não identificada. " + strRetorno);
            return data;
        }

        /// <summary>Contracted number of entries; throws when the server gives no number.</summary>
        public string QuantidadeLancamentos(string strBase, ref clsWS ws, int ws_servidor)
        {
            string strRetorno = "";
            string qtd = (new clsRENTELIO().QuantidadeLanc(ref ws, strBase, ref strRetorno, ws_servidor) ?? "").Trim();
            decimal n;
            // The quantity is tried in invariant form first, then in the current culture; the text
            // is returned as received.
            if ((strRetorno ?? "") != "" || !(decimal.TryParse(qtd, NumberStyles.Number, CultureInfo.InvariantCulture, out n) || decimal.TryParse(qtd, out n)))
                throw new Exception("Quantidade de lançamentos não identificada. " + strRetorno);
            return qtd;
        }

        #endregion

        #region XML

        /// <summary>Saves the table for the Balcão module as %windir%\Bririzo\velviza\&lt;nomeTabela&gt;.xml (with schema).</summary>
        public bool DataTable_to_XML(DataTable dt, ref string strCampos, string nomeTabela)
        {
            try
            {
                Directory.CreateDirectory(PastaVelviza());
                // The table name is set before writing, so the XML element names match nomeTabela
                // for XML_to_DataTableEx to look up.
                dt.TableName = nomeTabela;
                // WriteSchema stores the column types, so the table reads back without type
                // inference.
                dt.WriteXml(Path.Combine(PastaVelviza(), nomeTabela + ".xml"), XmlWriteMode.WriteSchema);
                return true;
            }
            catch (Exception ex)
            {
                strCampos = ex.Message;
                return false;
            }
        }

        /// <summary>Table nomeTabela of the XML file (or its only table); null with strErro on failure.</summary>
        public DataTable XML_to_DataTableEx(ref string strErro, string nomeTabela, string arquivo)
        {
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(CaminhoLocal(arquivo));
                // Lookup by name comes first; a file with a single table is accepted under any
                // name and renamed to nomeTabela.
                if (ds.Tables.Contains(nomeTabela)) return ds.Tables[nomeTabela];
                if (ds.Tables.Count == 1)
                {
                    ds.Tables[0].TableName = nomeTabela;
                    return ds.Tables[0];
                }
                // With several tables and none of them named nomeTabela, no table is picked.
                strErro = "Tabela " + nomeTabela + " não encontrada em " + arquivo;
                return null;
            }
            catch (Exception ex)
            {
                strErro = ex.Message;
                return null;
            }
        }

        /// <summary>InnerText at the element path n1/n2/... (empty names end the path, namespaces ignored); "" when missing.</summary>
        public string RetValXML(ref XmlDocument dom, string n1, string n2, string n3, string n4, string n5, string n6, string n7)
        {
            // Each step searches the whole subtree of the previous match, not only its children,
            // and takes the first element in document order with that local name.
            XmlNode atual = dom;
            foreach (string nome in new[] { n1, n2, n3, n4, n5, n6, n7 })
            {
                if (string.IsNullOrEmpty(nome)) break;
                XmlNode prox = null;
                foreach (XmlNode n in atual.SelectNodes("descendant::*"))
                    if (n.LocalName == nome) { prox = n; break; }
                if (prox == null) return "";
                atual = prox;
            }
            // An empty n1 leaves atual at the document, which gives "" rather than the whole
            // document's text.
            return atual == dom ? "" : atual.InnerText;
        }

        #endregion

        #region Leitura de planilhas e TXT

        private class CampoLayout
        {
            /// <summary>
            /// Nome is the layout section name, including any '*' prefix, and is the key used in
            /// the record dictionaries.
            /// </summary>
            public string Nome;
            public int Coluna = -1;   // XLS: zero-based column; TXT: zero-based start position
            /// <summary>
            /// Only TXT fields use Tamanho, as the substring length.
            /// </summary>
            public int Tamanho;
        }

        /// <summary>
        /// Fields of the layout INI (section = field, keys campo/coluna/tamanho/tipo) whose four keys are set and
        /// whose tipo fits the file (TXT, or XLS/XLSX). Coluna 0 / tamanho 0 is a configured field with no data (Coluna = -1).
        /// </summary>
        private Dictionary<string, CampoLayout> LerLayout(string tipo, string campos, string cnpj, bool txt)
        {
            Dictionary<string, CampoLayout> layout = new Dictionary<string, CampoLayout>();
            // Each field name is its own INI section, and that section name, not the campo value,
            // becomes Nome.
            foreach (string campo in campos.Split(';'))
            {
                string nome = LerINI(tipo, campo, "campo", cnpj), coluna = LerINI(tipo, campo, "coluna", cnpj),
                    tamanho = LerINI(tipo, campo, "tamanho", cnpj), tipoCampo = LerINI(tipo, campo, "tipo", cnpj).ToUpper();
                // All four keys must be set; a field missing any of them is left out of the layout
                // as if it were not configured.
                if (nome == "" || coluna == "" || tamanho == "" || tipoCampo == "") continue;
                if (txt ? tipoCampo != "TXT" : (tipoCampo != "XLS" && tipoCampo != "XLSX")) continue;
                int tam;
                // An unreadable tamanho counts as 0, which for TXT leaves the field without data.
                int.TryParse(tamanho.Trim(), out tam);
                CampoLayout c = new CampoLayout { Nome = campo, Tamanho = tam };
                // TXT coluna is 1-based: coluna 5 with tamanho 3 reads three characters starting
                // at index 4. Spreadsheet columns take a letter or number through IndiceColuna,
                // where "0" gives -1.
                if (txt)
                {
                    int ini;
                    if (int.TryParse(coluna.Trim(), out ini) && ini > 0 && tam > 0) c.Coluna = ini - 1;
                }
                else c.Coluna = IndiceColuna(coluna);
                // A name listed twice only overwrites its own entry.
                layout[campo] = c;
            }
            return layout;
        }

        /// <summary>Rows of the first sheet (or the named one) as cell values; .xls and .xlsx through ExcelDataReader.</summary>
        private static List<object[]> LerPlanilha(string arquivo, string aba)
        {
            List<object[]> linhas = new List<object[]>();
            // FileShare.ReadWrite lets the file be read while another program keeps it open.
            using (FileStream fs = File.Open(CaminhoLocal(arquivo), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader r = ExcelReaderFactory.CreateReader(fs))
            {
                do
                {
                    // continue inside a do-while jumps to the NextResult test, so sheets are
                    // skipped until the named one comes up.
                    if (aba != null && !string.Equals(r.Name, aba, StringComparison.OrdinalIgnoreCase)) continue;
                    while (r.Read())
                    {
                        object[] v = new object[r.FieldCount];
                        for (int i = 0; i < v.Length; i++) v[i] = r.GetValue(i);
                        linhas.Add(v);
                    }
                    // Only one sheet is read: the first when aba is null, otherwise the first
                    // whose name matches ignoring case.
                    return linhas;
                } while (r.NextResult());
            }
            // Reached only when no sheet matched the name.
            throw new Exception("Planilha " + aba + " não encontrada");
        }

        private static string TextoCelula(object[] linha, int coluna)
        {
            // Missing cells, nulls and out-of-range columns all give "", so callers need not check
            // row lengths.
            if (linha == null || coluna < 0 || coluna >= linha.Length || linha[coluna] == null || linha[coluna] is DBNull) return "";
            object v = linha[coluna];
            // Numbers are formatted in the current culture, so 1234.5 becomes "1234,5" under
            // pt-BR.
            if (v is DateTime) return ((DateTime)v).ToString("dd/MM/yyyy");
            return Convert.ToString(v, CultureInfo.CurrentCulture).Trim();
        }

        private static string TextoTXT(string linha, CampoLayout c)
        {
            // A line shorter than the field start gives ""; a field cut off by the line end gives
            // the characters that are there, trimmed.
            if (c.Coluna >= linha.Length) return "";
            return linha.Substring(c.Coluna, Math.Min(c.Tamanho, linha.Length - c.Coluna)).Trim();
        }

        /// <summary>dd/MM/yyyy from a date text, ddMMyyyy, a date cell or an Excel serial number; other text is kept.</summary>
        private static string NormalizaData(object celula, string texto)
        {
            // A positive double below the bound is taken as an Excel serial date and converted
            // with FromOADate.
            if (celula is double && (double)celula > 0 && (double)celula < 2958466) return DateTime.FromOADate((double)celula).ToString("dd/MM/yyyy");
            // Eight digits are split into dd, MM and yyyy without checking that they form a real
            // date.
            if (Regex.IsMatch(texto, @"^\d{8}$")) return texto.Substring(0, 2) + "/" + texto.Substring(2, 2) + "/" + texto.Substring(4);
            DateTime d;
            if (texto != "" && DateTime.TryParse(texto, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d.ToString("dd/MM/yyyy");
            // Text that is not a date is kept as it is, so later checks can report it.
            return texto;
        }

        /// <summary>TXT amounts without a comma carry 2 implied decimals: "12345" is "123,45".</summary>
        private static string ValorTXT(string texto)
        {
            // Text with a comma already has its decimals and is kept.
            if (texto == "" || texto.Contains(",")) return texto;
            string sinal = texto.StartsWith("-") ? "-" : "";
            string d = new string(texto.Where(char.IsDigit).ToArray());
            // Letters mean this is not an amount, so the text is returned unchanged for EhNumero
            // to reject.
            if (d == "" || texto.Any(char.IsLetter)) return texto;
            d = d.PadLeft(3, '0');
            // Padding to three digits guarantees a units digit: "5" gives "0,05", "12345" gives
            // "123,45" and "-700" gives "-7,00".
            return sinal + d.Substring(0, d.Length - 2).TrimStart('0').PadLeft(1, '0') + "," + d.Substring(d.Length - 2);
        }

        private static bool EhNumero(string texto)
        {
            double v;
            // NumberStyles.Number accepts a leading sign and the current culture's thousands and
            // decimal separators.
            return double.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out v);
        }

        private static void Progresso(ProgressBar pg, int valor, int maximo)
        {
            try
            {
                if (pg == null) return;
                // Maximum is kept at least 1 and Value is clamped to it, so a zero total or an
                // overshoot does not throw; any other error is ignored.
                pg.Maximum = Math.Max(maximo, 1);
                pg.Value = Math.Max(0, Math.Min(valor, pg.Maximum));
            }
            catch (Exception) { }
        }

        private static int QtdLinhas(bool desconsidera, string qtdLinhas)
        {
            // Returns 0 when rows are not skipped; an unreadable or negative count falls back to
            // skipping one header row.
            if (!desconsidera) return 0;
            int n;
            return int.TryParse((qtdLinhas ?? "").Trim(), out n) && n >= 0 ? n : 1;
        }

        /// <summary>
        /// A leading '*' marks a required field; the same text is both the INI section name and the
        /// record key.
        /// </summary>
        private const string CamposCP = "*CNPJ / CPF;*Data Vencimento;*Numero;*Valor;Caixa/Banco Pagamento;Código da Conta Contábil;Código de Centro de Custo Contábil;Data Emissão;Data Pagamento;Desconto;Histórico;Histórico Complemento;Juros;Multa;Nome;Nome Complemento;Numero Complemento;Serie/Parcela;Valor Rateado";
        private const string CamposCR = "*CNPJ / CPF;*Data Vencimento;*Numero;*Valor;Caixa/Banco Recebimento;Código da Conta Contábil;Código de Centro de Custo Contábil;Data Emissão;Data Recebimento;Desconto;Histórico;Histórico Complemento;Juros;Multa;Nome;Nome Complemento;Numero Complemento;Serie/Parcela;Valor Rateado";
        private const string CamposCaixa = "*Data;*Documento;*Historico;*Sigla;*Valor Debito;*Valor Credito";
        private const string CamposPlano = "*Código Contábil;*Descrição do Plano de Contas;Exportar Para;*Nível";
        /// <summary>
        /// These fields are checked as numbers and, in TXT files, read with implied decimals.
        /// </summary>
        private static readonly string[] CamposValor = { "*Valor", "Desconto", "Juros", "Multa", "Valor Rateado", "*Valor Debito", "*Valor Credito" };

        /// <summary>
        /// Reads the records of a file through the layout: each record is a field -> text map (dates dd/MM/yyyy,
        /// TXT amounts with implied decimals). Blank records are skipped. Returns false and logs on a missing
        /// required field in the layout, an empty required value or an amount that is not a number.
        /// </summary>
        private bool LerRegistros(string arquivo, string tipo, string campos, bool txt, int pular, ListBox listBoxIntegradas,
            RichTextBox rtLog, ComboBox maksCNPJ, Label lblStatus, ProgressBar pgStatus, List<Dictionary<string, string>> registros, params string[] opcionais)
        {
            // The layout is read from the selected company's INI when it exists, otherwise from
            // the general one.
            Dictionary<string, CampoLayout> layout = LerLayout(tipo, campos, listBoxIntegradas.SelectedValue.ToString(), txt);
            foreach (string obrig in campos.Split(';').Where(c => c.StartsWith("*")))
            {
                // A required field that the layout omits stops the whole file here. A field
                // configured at column 0 passes this check and is caught on each row instead,
                // unless it is listed as optional.
                if (!layout.ContainsKey(obrig))
                {
                    Log_Registra("***\tERRO | " + Path.GetFileName(arquivo) + " | Layout " + tipo + " (" + (txt ? "TXT" : "XLS") + ") sem o campo " + obrig, ref rtLog, ref maksCNPJ, ref lblStatus);
                    return false;
                }
            }

            List<object[]> celulas = null;
            string[] linhasTxt = null;
            // The whole file is loaded before the loop; pular skips the first rows, but they still
            // count in the line numbers.
            if (txt) linhasTxt = File.ReadAllLines(CaminhoLocal(arquivo), Ansi());
            else celulas = LerPlanilha(arquivo, null);
            int total = txt ? linhasTxt.Length : celulas.Count;

            for (int i = pular; i < total; i++)
            {
                Progresso(pgStatus, i, total);
                // Blank TXT lines are skipped before parsing, and rows whose mapped fields are all
                // empty are skipped further down.
                if (txt && linhasTxt[i].Trim() == "") continue;
                Dictionary<string, string> reg = new Dictionary<string, string>();
                bool vazio = true;
                // Fields with Coluna -1 never enter reg, so Campo later gives "" for them.
                foreach (CampoLayout c in layout.Values.Where(x => x.Coluna >= 0))
                {
                    // bruto keeps the raw cell so NormalizaData can turn an Excel serial number
                    // into a date.
                    object bruto = txt ? null : (c.Coluna < celulas[i].Length ? celulas[i][c.Coluna] : null);
                    string v = txt ? TextoTXT(linhasTxt[i], c) : TextoCelula(celulas[i], c.Coluna);
                    if (v != "") vazio = false;
                    // Any field with "Data" in its name is normalized, which covers "*Data", "Data
                    // Emissão" and the other date fields.
                    if (c.Nome.Contains("Data")) v = NormalizaData(bruto, v);
                    else if (txt && CamposValor.Contains(c.Nome)) v = ValorTXT(v);
                    reg[c.Nome] = v;
                }
                if (vazio) continue;
                foreach (string nome in campos.Split(';'))
                {
                    string v = Campo(reg, nome), erro = null;
                    // Checks run in the order of campos, and the first failure in any row ends the
                    // file. A lone "-" passes the amount check; the Montar steps later turn it
                    // into a zero.
                    if (nome.StartsWith("*") && v == "" && !opcionais.Contains(nome)) erro = "campo obrigatório vazio";
                    else if (CamposValor.Contains(nome) && v != "" && v != "-" && !EhNumero(v)) erro = "valor inválido";
                    if (erro != null)
                    {
                        Log_Registra("***\tErro Linha " + (i + 1) + "/" + total + " | " + nome + ": '" + v + "' | " + erro + " | " + Path.GetFileName(arquivo), ref rtLog, ref maksCNPJ, ref lblStatus);
                        return false;
                    }
                }
                // #linha holds the file's 1-based row, counting skipped rows, for later messages.
                reg["#linha"] = (i + 1).ToString();
                registros.Add(reg);
            }
            Progresso(pgStatus, total, total);
            return true;
        }

        private static string Campo(Dictionary<string, string> reg, string nome, string padrao = "")
        {
            string v;
            // padrao lets a caller tell a key that is absent apart from one with an empty value.
            return reg.TryGetValue(nome, out v) ? v : padrao;
        }

        private static string SemAspas(string s)
        {
            // Both quote kinds are removed, and null stays null.
            return s == null ? null : s.Replace("'", "").Replace("\"", "");
        }

        /// <summary>Layout records to RecPag, the way the query path of the modules builds its values.</summary>
        private bool MontarRecPag(bool ok, string tipo, List<Dictionary<string, string>> regs, ref RecPag[] itens, ref int qtd)
        {
            // The result is inverted for the public readers: a failed read returns true and leaves
            // itens and qtd untouched.
            if (!ok) return true;
            bool cp = tipo == "Contas a Pagar";
            itens = new RecPag[regs.Count];
            for (int i = 0; i < regs.Count; i++)
            {
                Dictionary<string, string> r = regs[i];
                // A "-" amount becomes "0", and an empty amount stays empty.
                Func<string, string> zero = v => v == "-" ? "0" : v;
                itens[i].CNPJ_CPF = SemFormatacao(Campo(r, "*CNPJ / CPF"));
                // A complement is appended after a space only when the layout maps it, so an
                // unmapped complement adds nothing.
                itens[i].Nome = SemAspas(Campo(r, "Nome") + (r.ContainsKey("Nome Complemento") ? " " + Campo(r, "Nome Complemento") : ""));
                itens[i].Numero = Campo(r, "*Numero") + (r.ContainsKey("Numero Complemento") ? " " + SemAspas(Campo(r, "Numero Complemento")) : "");
                itens[i].Serie_Parcela = SemAspas(Campo(r, "Serie/Parcela"));
                itens[i].DataEmissao = Campo(r, "Data Emissão");
                itens[i].DataVencimento = Campo(r, "*Data Vencimento");
                itens[i].DataRecebimento_Pagamento = Campo(r, cp ? "Data Pagamento" : "Data Recebimento");
                itens[i].Valor = zero(Campo(r, "*Valor"));
                itens[i].Historico = SemAspas(Campo(r, "Histórico") + (r.ContainsKey("Histórico Complemento") ? " " + Campo(r, "Histórico Complemento") : ""));
                itens[i].Desconto = zero(Campo(r, "Desconto"));
                itens[i].Juro = zero(Campo(r, "Juros"));
                itens[i].Multa = zero(Campo(r, "Multa"));
                itens[i].Banco_Caixa = Campo(r, cp ? "Caixa/Banco Pagamento" : "Caixa/Banco Recebimento");
                itens[i].Codigo_de_Centro_de_Custo_Contabil = Campo(r, "Código de Centro de Custo Contábil");
                // null = not in the layout: the modules choose RecPag / RecPag_Ex1 / RecPag_Ex by these two.
                itens[i].Codigo_da_Conta_Contabil = Campo(r, "Código da Conta Contábil", null);
                itens[i].Valor_Rateado = Campo(r, "Valor Rateado", null);
            }
            qtd = regs.Count;
            // false means no error, and itens and qtd are filled.
            return false;
        }

        /// <summary>Contas a Pagar/Receber from .xls/.xlsx by the layout (tipo XLS/XLSX); true = error (already logged).</summary>
        public bool LerXLSEX(string dt_ini_sinc, string arquivo, ref RecPag[] itens, ref int qtd, string tipo, bool desconsideraLinhas,
            ref ListBox listBoxIntegradas, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, string qtdLinhas, ref ProgressBar pgStatus)
        {
            try
            {
                List<Dictionary<string, string>> regs = new List<Dictionary<string, string>>();
                // Only "Contas a Pagar" uses CamposCP; any other tipo uses CamposCR.
                bool ok = LerRegistros(arquivo, tipo, tipo == "Contas a Pagar" ? CamposCP : CamposCR, false, QtdLinhas(desconsideraLinhas, qtdLinhas),
                    listBoxIntegradas, rtLog, maksCNPJ, lblStatus, pgStatus, regs);
                return MontarRecPag(ok, tipo, regs, ref itens, ref qtd);
            }
            catch (Exception ex)
            {
                Log_Registra("***\tErro ao ler Planilha " + arquivo + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                return true;
            }
        }

        /// <summary>Contas a Pagar/Receber from a fixed-width TXT (coluna = start position from 1, tamanho = length); true = error.</summary>
        public bool LerTXTEX(string dt_ini_sinc, string arquivo, ref RecPag[] itens, ref int qtd, string tipo,
            ref ListBox listBoxIntegradas, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {
                List<Dictionary<string, string>> regs = new List<Dictionary<string, string>>();
                // TXT files skip no header rows, so every non-blank line is a record.
                bool ok = LerRegistros(arquivo, tipo, tipo == "Contas a Pagar" ? CamposCP : CamposCR, true, 0,
                    listBoxIntegradas, rtLog, maksCNPJ, lblStatus, pgStatus, regs);
                return MontarRecPag(ok, tipo, regs, ref itens, ref qtd);
            }
            catch (Exception ex)
            {
                Log_Registra("***\tErro ao ler arquivo TXT " + arquivo + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                return true;
            }
        }

        /// <summary>The licence restriction for modules whose callers do not check dates (Caixa, Banco).</summary>
        private bool DataLiberada(string data, string dt_ini_sinc, string linha, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus)
        {
            try
            {
                // Both dates are parsed in the current culture, and a date equal to dt_ini_sinc
                // passes.
                if (Convert.ToDateTime(data) >= Convert.ToDateTime(dt_ini_sinc)) return true;
                Log_Registra("\tErro " + linha + " Data: " + data + "  | Sincronização liberada a partir " + dt_ini_sinc + ", para liberar antes desta data entre em contato com seu representante!", ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            catch (Exception ex)
            {
                // An unparsable date is refused as well, with the parse error in the log.
                Log_Registra("\tErro " + linha + " Data: " + data + "  | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            return false;
        }

        private bool MontarCaixa(bool ok, string dt_ini_sinc, List<Dictionary<string, string>> regs, ref Caixa[] itens, ref int qtd,
            ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus)
        {
            if (!ok) return true;
            Caixa[] lidos = new Caixa[regs.Count];
            for (int i = 0; i < regs.Count; i++)
            {
                Dictionary<string, string> r = regs[i];
                lidos[i].Data = Campo(r, "*Data");
                lidos[i].Documento = Campo(r, "*Documento");
                lidos[i].Historico = Campo(r, "*Historico");
                // An empty Sigla, including one that is not mapped, defaults to "CX".
                lidos[i].Sigla = Campo(r, "*Sigla") == "" ? "CX" : Campo(r, "*Sigla");
                lidos[i].Valor_Credito = Campo(r, "*Valor Credito") == "" || Campo(r, "*Valor Credito") == "-" ? "0,00" : Campo(r, "*Valor Credito");
                lidos[i].Valor_Debito = Campo(r, "*Valor Debito") == "" || Campo(r, "*Valor Debito") == "-" ? "0,00" : Campo(r, "*Valor Debito");
                // The first refused date ends the whole file, and itens is not replaced.
                if (!DataLiberada(lidos[i].Data, dt_ini_sinc, r["#linha"] + "/" + regs.Count, ref rtLog, ref maksCNPJ, ref lblStatus)) return true;
            }
            // itens is assigned only after every record has passed.
            itens = lidos;
            qtd = lidos.Length;
            return false;
        }

        /// <summary>Caixa from .xls/.xlsx by Caixa.ini; *Sigla at coluna 0 gives "CX"; dates before dt_ini_sinc are refused. true = error.</summary>
        public bool LerCaixaXLS(string dt_ini_sinc, string arquivo, ref Caixa[] itens, ref int qtd, string tipo, bool desconsideraLinhas,
            ref ListBox listBoxIntegradas, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, string qtdLinhas, ref ProgressBar pgStatus)
        {
            try
            {
                List<Dictionary<string, string>> regs = new List<Dictionary<string, string>>();
                // Sigla and both amounts are required in the field list but passed as optional
                // here, so a missing value is allowed and then defaulted.
                bool ok = LerRegistros(arquivo, tipo, CamposCaixa, false, QtdLinhas(desconsideraLinhas, qtdLinhas), listBoxIntegradas, rtLog, maksCNPJ, lblStatus,
                    pgStatus, regs, "*Sigla", "*Valor Debito", "*Valor Credito");
                return MontarCaixa(ok, dt_ini_sinc, regs, ref itens, ref qtd, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            catch (Exception ex)
            {
                Log_Registra("***\tErro ao ler Planilha " + arquivo + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                return true;
            }
        }

        public bool LerTXTCaixa(string dt_ini_sinc, string arquivo, ref Caixa[] itens, ref int qtd, string tipo,
            ref ListBox listBoxIntegradas, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus)
        {
            try
            {
                List<Dictionary<string, string>> regs = new List<Dictionary<string, string>>();
                // No progress bar is passed, and Progresso returns at once on null.
                bool ok = LerRegistros(arquivo, tipo, CamposCaixa, true, 0, listBoxIntegradas, rtLog, maksCNPJ, lblStatus, null, regs,
                    "*Sigla", "*Valor Debito", "*Valor Credito");
                return MontarCaixa(ok, dt_ini_sinc, regs, ref itens, ref qtd, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            catch (Exception ex)
            {
                Log_Registra("***\tErro ao ler arquivo TXT " + arquivo + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                return true;
            }
        }

        /// <summary>Plano de Contas from a fixed-width TXT by Plano_de_Contas.ini; true = error.</summary>
        public bool LerTXTPlanoContas(string arquivo, ref PlanodeContas[] itens, ref int qtd, string tipo,
            ref ListBox listBoxIntegradas, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus)
        {
            try
            {
                List<Dictionary<string, string>> regs = new List<Dictionary<string, string>>();
                // No rows are skipped and no field is optional, so every required field must hold
                // a value.
                if (!LerRegistros(arquivo, tipo, CamposPlano, true, 0, listBoxIntegradas, rtLog, maksCNPJ, lblStatus, null, regs)) return true;
                // Records keep file order, and an unmapped Exportar Para gives "".
                itens = regs.Select(r => new PlanodeContas
                {
                    codigo_contabil = Campo(r, "*Código Contábil"),
                    descricao_de_plano_de_contas = Campo(r, "*Descrição do Plano de Contas"),
                    exportar_para = Campo(r, "Exportar Para"),
                    nivel = Campo(r, "*Nível")
                }).ToArray();
                qtd = itens.Length;
                return false;
            }
            catch (Exception ex)
            {
                Log_Registra("***\tErro ao ler arquivo TXT " + arquivo + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                return true;
            }
        }

        /// <summary>
        /// Sicredi statement (.xls/.xlsx, no layout INI): the header cells "Cooperativa:"/"Agência:" and "Conta:"
        /// give Agencia and Conta (value after the colon or in the next cell); each row whose first cell is a date is
        /// a movement: Data | Descrição | Documento | Valor (signed). Dates before dt_ini_sinc are refused. true = error.
        /// </summary>
        public bool LerBancoXLS(string dt_ini_sinc, string arquivo, ref Banco[] itens, ref int qtd, string tipo,
            ref ListBox listBoxIntegradas, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus)
        {
            try
            {
                // The first sheet is read without a layout INI, with fixed columns.
                List<object[]> linhas = LerPlanilha(arquivo, null);
                string agencia = "", conta = "";
                List<Banco> lidos = new List<Banco>();
                for (int i = 0; i < linhas.Count; i++)
                {
                    object[] l = linhas[i];
                    string data = NormalizaData(l.Length > 0 ? l[0] : null, TextoCelula(l, 0));
                    DateTime d;
                    // A row is a movement only when its first cell becomes dd/MM/yyyy and parses
                    // as a date; every other row is scanned for account labels.
                    if (Regex.IsMatch(data, @"^\d{2}/\d{2}/\d{4}$") && DateTime.TryParse(data, out d))
                    {
                        string valor = TextoCelula(l, 3);
                        // Date rows without an amount, such as balance lines, are skipped.
                        if (valor == "") continue;
                        if (!EhNumero(valor))
                        {
                            Log_Registra("***\tErro Linha " + (i + 1) + " | Valor: '" + valor + "' | valor inválido | " + Path.GetFileName(arquivo), ref rtLog, ref maksCNPJ, ref lblStatus);
                            return true;
                        }
                        Banco b = new Banco { Data = data, Descricao = TextoCelula(l, 1), Documento = TextoCelula(l, 2), Valor = valor };
                        // Each movement is checked against the licence date as it is read, and one
                        // refusal ends the file.
                        if (!DataLiberada(b.Data, dt_ini_sinc, (i + 1) + "/" + linhas.Count, ref rtLog, ref maksCNPJ, ref lblStatus)) return true;
                        lidos.Add(b);
                        continue;
                    }
                    for (int c = 0; c < l.Length; c++)
                    {
                        string t = TextoCelula(l, c);
                        // Matches "label ...: value" inside one cell, where the value starts with
                        // a digit and may hold digits, '-', '.' and x. For example, "Cooperativa:
                        // 0101 Conta: 12345-6" yields two pairs.
                        List<KeyValuePair<string, string>> achados = Regex.Matches(t, @"\b(Cooperativa|Ag[êe]ncia|Conta)\b[^:/|]*:\s*([0-9][0-9\-\.xX]*)", RegexOptions.IgnoreCase)
                            .Cast<Match>().Select(x => new KeyValuePair<string, string>(x.Groups[1].Value, x.Groups[2].Value)).ToList();
                        // A cell holding only the label, optionally "Conta Corrente" and a colon,
                        // takes its value from the next cell.
                        Match so = Regex.Match(t, @"^(Cooperativa|Ag[êe]ncia|Conta)( Corrente)?\s*:?$", RegexOptions.IgnoreCase);
                        if (so.Success) achados.Add(new KeyValuePair<string, string>(so.Groups[1].Value, TextoCelula(l, c + 1)));
                        foreach (KeyValuePair<string, string> a in achados)
                        {
                            // The first value found wins for each slot; Cooperativa and Agência
                            // both fill agencia, whichever appears first.
                            if (a.Key.StartsWith("Conta", StringComparison.OrdinalIgnoreCase)) { if (conta == "") conta = a.Value; }
                            else if (agencia == "") agencia = a.Value;
                        }
                    }
                }
                // Without both values no item is returned, even if movements were read.
                if (agencia == "" || conta == "")
                {
                    Log_Registra("***\tERRO | " + Path.GetFileName(arquivo) + " | Agência/Conta não encontradas no extrato", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return true;
                }
                // Banco is a struct, so the lambda sets the fields on its own copy and returns
                // that copy for the array.
                itens = lidos.Select(b => { b.Agencia = agencia; b.Conta = conta; return b; }).ToArray();
                qtd = itens.Length;
                return false;
            }
            catch (Exception ex)
            {
                Log_Registra("***\tErro ao ler Planilha " + arquivo + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                return true;
            }
        }

        /// <summary>
        /// Runs the select the modules' Carregar builds ("select F1 as [campo], F3 as [campo] from [???$]") on the
        /// sheet: "???" is the first sheet, Fn the n-th column. The DataTable columns are the aliases (text, dates as
        /// dd/MM/yyyy). Leading rows whose date columns hold text that is no date (header rows) are left out.
        /// On failure strErro is set and null returned.
        /// </summary>
        public DataTable Excel_Select_DTEX(string arquivo, string sql, ref string strErro, ref ProgressBar pgStatus)
        {
            try
            {
                // Only "select <columns> from [sheet]" with an optional '$' and ';' is accepted,
                // for example "select F1 as [Data], F4 as [Valor] from [???$]".
                Match m = Regex.Match(sql ?? "", @"^\s*select\s+(?<cols>.+?)\s+from\s+\[(?<aba>[^\]]*?)\$?\]\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (!m.Success) throw new Exception("Comando não suportado: " + sql);
                List<KeyValuePair<string, int>> colunas = new List<KeyValuePair<string, int>>();
                foreach (string parte in DividirColunas(m.Groups["cols"].Value))
                {
                    // Each column is Fn or [Fn], optionally with a bracketed alias, so "F4 as
                    // [Valor]" maps Valor to index 3.
                    Match c = Regex.Match(parte, @"^\s*\[?F(?<n>\d+)\]?(\s+as\s+\[(?<alias>[^\]]+)\])?\s*$", RegexOptions.IgnoreCase);
                    if (!c.Success) throw new Exception("Coluna não suportada: " + parte.Trim());
                    int n = int.Parse(c.Groups["n"].Value);
                    // A column without an alias is named Fn.
                    colunas.Add(new KeyValuePair<string, int>(c.Groups["alias"].Success ? c.Groups["alias"].Value : "F" + n, n - 1));
                }
                string aba = m.Groups["aba"].Value;
                // A sheet name of "???" or "" means the first sheet; any other name must exist or
                // LerPlanilha throws.
                List<object[]> linhas = LerPlanilha(arquivo, aba == "???" || aba == "" ? null : aba);

                DataTable dt = new DataTable();
                foreach (KeyValuePair<string, int> c in colunas) dt.Columns.Add(c.Key, typeof(string));
                bool inicio = true;
                for (int i = 0; i < linhas.Count; i++)
                {
                    Progresso(pgStatus, i, linhas.Count);
                    object[] valores = new object[colunas.Count];
                    bool vazio = true, cabecalho = false;
                    for (int k = 0; k < colunas.Count; k++)
                    {
                        int col = colunas[k].Value;
                        string v = TextoCelula(linhas[i], col);
                        if (v != "") vazio = false;
                        // Only columns whose alias contains "Data" are normalized and checked as
                        // dates.
                        if (colunas[k].Key.Contains("Data") && v != "")
                        {
                            v = NormalizaData(col < linhas[i].Length ? linhas[i][col] : null, v);
                            DateTime d;
                            // Text in a date column that is not a date marks a header row;
                            // "00/00/0000" is accepted as an empty date.
                            if (!DateTime.TryParse(v, out d) && v != "00/00/0000") cabecalho = true;
                        }
                        valores[k] = v;
                    }
                    // Headers are detected only before the first kept row; after that, rows with
                    // bad dates are kept as they are, while empty rows are always dropped.
                    if (vazio || (inicio && cabecalho)) continue;
                    inicio = false;
                    dt.Rows.Add(valores);
                }
                Progresso(pgStatus, linhas.Count, linhas.Count);
                return dt;
            }
            catch (Exception ex)
            {
                strErro = ex.Message;
                return null;
            }
        }

        /// <summary>Splits a column list at the commas outside brackets.</summary>
        private static IEnumerable<string> DividirColunas(string cols)
        {
            // nivel counts open brackets so commas inside an alias do not split: "F1 as [a,b], F2"
            // gives "F1 as [a,b]" and " F2".
            int nivel = 0, ini = 0;
            for (int i = 0; i < cols.Length; i++)
            {
                if (cols[i] == '[') nivel++;
                else if (cols[i] == ']') nivel--;
                else if (cols[i] == ',' && nivel == 0) { yield return cols.Substring(ini, i - ini); ini = i + 1; }
            }
            // The text after the last comma is always yielded, so an empty list gives one empty
            // part, which the column pattern then rejects.
            yield return cols.Substring(ini);
        }

        #endregion
    }
}
