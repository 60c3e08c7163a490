/*
 * Covers TXT de saída import, the exchange of documents with the office, the Produtor Rural layout
 * and sync, and uploading and restoring the company's INI files. Each test builds folders with
 * Pasta, runs the feature the way the form would, then compares server rows read through Servidor
 * and Lancamentos with the file names left in the folder and in its Enviada, Duplicado and
 * Recebida subfolders. The company list lb comes from Ambiente.Lista, and Formulario puts it into
 * the form, so the INI files the form reads and writes belong to this test's company. The Rural
 * and NotaTxt helpers build input lines in the fixed formats these features read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace velviza.Tests
{
    // TXT de saída, documentos e anexos, Produtor Rural and the configuration in the cloud, called as
    // clsSincronizar.e_eficatus and the form's handlers call them after the licence checks.
    [Collection("ws")]
    public class SaidaDocumentosRuralConfiguracaoTests
    {
        const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Each entry is name|start|length|type, and the fields follow each other: 1+10=11,
        /// 11+6=17, 17+16=33, 33+4=37, 37+8=45, so a line is 52 characters wide.
        /// </summary>
        static readonly string[] LayoutRural = { "*Data|1|10|TXT", "*Documento|11|6|TXT", "*Historico|17|16|TXT", "*Sigla|33|4|TXT", "*Valor Debito|37|8|TXT", "*Valor Credito|45|8|TXT" };

        /// <summary>
        /// A leading "8" and 13 clock digits give a company that no other run or class uses.
        /// </summary>
        readonly string empresa = "8" + DateTime.Now.Ticks.ToString().Substring(5, 13);
        clsGeral cls = new clsGeral();
        clsWS ws = new clsWS();
        clsRENTELIO RENTELIO = new clsRENTELIO();
        RichTextBox rt = new RichTextBox();
        ComboBox mask = new ComboBox(), qtd = new ComboBox();
        Label lbl = new Label();
        ProgressBar pg = new ProgressBar();
        NotifyIcon ni = new NotifyIcon();
        /// <summary>
        /// chk is passed checked and pula unchecked to every call that takes them.
        /// </summary>
        CheckBox chk = new CheckBox { Checked = true }, pula = new CheckBox();
        ListBox lb;

        public SaidaDocumentosRuralConfiguracaoTests()
        {
            // xUnit creates a new instance for each test, so each test gets its own company list.
            lb = Ambiente.Lista(empresa);
        }

        // a folder as ProcessaPastasCliente leaves it
        static string Pasta(string nome)
        {
            string p = Ambiente.NovaPasta(nome);
            // The three subfolders the features move files into; they must exist before a run.
            foreach (string s in new[] { "Enviada", "Duplicado", "Recebida" }) Directory.CreateDirectory(Path.Combine(p, s));
            return p;
        }

        /// <summary>
        /// Sorted names only, from the folder itself when sub is empty, and without descending into
        /// subfolders.
        /// </summary>
        static string[] Arquivos(string pasta, string sub = "") =>
            Directory.GetFiles(Path.Combine(pasta, sub)).Select(Path.GetFileName).OrderBy(x => x).ToArray();

        /// <summary>
        /// Each row comes back as one string of '|'-joined columns, which is the form the
        /// assertions compare against.
        /// </summary>
        string[] Servidor(string sql) => Ambiente.Linhas(ws, empresa, "RENTELIO_integracao", sql);

        // the form without its start-up (login, other-instance check), on this test's company
        frmPrincipal Formulario()
        {
            var f = new frmPrincipal();
            // Removes every Load handler through Component.Events, so the form's start-up never
            // runs while a test uses the form.
            var ev = (EventHandlerList)typeof(Component).GetProperty("Events", NP).GetValue(f);
            // Accepts either name for the Load event key; First throws if neither field exists.
            object load = typeof(Form).GetFields(BindingFlags.NonPublic | BindingFlags.Static).First(x => x.Name == "LoadEvent" || x.Name == "EVENT_LOAD").GetValue(null);
            ev.RemoveHandler(load, ev[load]);
            // Replaces the form's own list with lb, so the form works on this test's company.
            typeof(frmPrincipal).GetField("listBoxIntegradas", NP).SetValue(f, lb);
            return f;
        }

        static T C<T>(frmPrincipal f, string nome) => (T)typeof(frmPrincipal).GetField(nome, NP).GetValue(f);

        /// <summary>
        /// One string per data row with its cells joined by '|'; the empty new-row placeholder is
        /// skipped.
        /// </summary>
        static string[] Grade(DataGridView g) =>
            g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();

        // the LCDPR tab's grid saved by its button, read back by clsProdutorRural.Carregar
        void GravarLayoutRural(frmPrincipal f)
        {
            // Fills the grid, saves it with the tab's button, clears it and reloads it with
            // Carregar, so the assertion proves the saved file reproduces the layout.
            var dgv = C<DataGridView>(f, "dgvProdutorRural");
            foreach (string c in LayoutRural) dgv.Rows.Add(c.Split('|'));
            typeof(frmPrincipal).GetMethod("btnGravaProdRural_Click_1", NP).Invoke(f, new object[] { null, EventArgs.Empty });
            dgv.Rows.Clear();
            new clsProdutorRural().Carregar(ref cls, ref lb, ref dgv);
            Assert.Equal(LayoutRural, Grade(dgv));
        }

        /// <summary>
        /// Pads each field to the layout's widths 10, 6, 16, 4, 8 and 8; PadRight never truncates,
        /// so every value must fit its width.
        /// </summary>
        static string Rural(params string[] l) =>
            l[0].PadRight(10) + l[1].PadRight(6) + l[2].PadRight(16) + l[3].PadRight(4) + l[4].PadRight(8) + l[5].PadRight(8);

        /// <summary>
        /// The default start date comes before the dates in the test files, so their lines are not
        /// held back.
        /// </summary>
        void SincronizarRural(string pasta, string dt_ini = "01/01/2020")
        {
            var txt = new TextBox { Text = pasta };
            new clsProdutorRural().Sincronizar(dt_ini, "velviza", ref txt, ref chk, ref cls, ref rt, ref mask, ref ni, ref RENTELIO, ref pula, ref qtd, ref lb, ref ws, ref lbl, 0, ref pg);
        }

        // the account registered on the web system first, as the help text asks
        void Conta(string sigla)
        {
            string erro = "";
            // The account must exist on the server before a line naming its sigla can be stored;
            // erro must stay empty.
            ws.Mobile_SQL(empresa, "u", "s", "RENTELIO_integracao", "insert into RENTELIO.dbo.lcdpr_conta (sigla, descricao) values ('" + sigla + "', 'Conta " + sigla + "')", ref erro, 0);
            Assert.Equal("", erro);
        }

        /// <summary>
        /// Entries joined to their account's sigla, in insertion order.
        /// </summary>
        string[] Lancamentos() => Servidor("select c.sigla, l.tipo, l.data, l.valor, l.historico, l.documento from lcdpr_lancamento l join lcdpr_conta c on c.id = l.conta order by l.id");

        void TxtSaida(string pasta)
        {
            var txt = new TextBox { Text = pasta };
            new clsTXTSaida_Imp().Importacao(ref txt, ref chk, ref cls, ref rt, ref mask, ref ni, ref ws, ref lb, "u", "s", ref lbl, 0, ref pg);
        }

        /// <summary>
        /// A minimal TXT note: the number is placed both in the key on the A line and in the B
        /// line, which also carries model 55, series 1 and the issue date.
        /// </summary>
        static string NotaTxt(string numero) =>
            "NOTAFISCAL|1\r\nA|3.10|NFe3524031122233300018155001000000" + numero + "1000012345|\r\nB|35|00012345|Venda de mercadoria|0|55|1|" + numero + "|2024-03-10T10:00:00-03:00|\r\n";

        void Documentos(string pasta)
        {
            var txt = new TextBox { Text = pasta };
            // Yesterday's date is passed as the date value for clsDocAnexos.Sincronizar.
            var dt = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddDays(-1) };
            IntPtr criado = dt.Handle;   // as on the shown form: Mono's picker has no Text before its handle exists
            new clsDocAnexos().Sincronizar(ref txt, ref chk, ref cls, ref rt, ref mask, ref ni, ref lb, ref ws, "u", "s", ref dt, ref lbl, 0);
        }

        // what the office publishes for the company (its own velviza sends as "Escritorio")
        void Publicar(string nome, byte[] conteudo)
        {
            string prot = "", erro = "";
            // Publishes as the office under the office CNPJ that Lista also uses, so the client
            // sees it as a file coming from the office.
            Assert.True(ws.Importar_DocAnexos("Escritorio", "11222333000181", empresa, "u", "s", nome, conteudo, "Documentos e Anexos", ref prot, ref erro, 0), erro);
        }

        // the list and bytes one side gets of the other side's files
        string[] Lista(string tipo, string filtro, out byte[] primeiro)
        {
            string erro = "";
            // Only the office side passes the office CNPJ; the client side passes an empty one.
            DataSet ds = ws.DocAnexos(tipo, tipo == "Escritorio" ? "11222333000181" : "", empresa, "u", "s", filtro, "50", ref erro, 0);
            Assert.True(ds != null, erro);
            string[] nomes = ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["enta_file"].ToString()).ToArray();
            // Only the first listed file is downloaded, and primeiro is null when the list is
            // empty.
            primeiro = nomes.Length == 0 ? null : ws.Baixar_DocAnexos(tipo, "", empresa, "u", "s", nomes[0], ref erro, 0);
            return nomes;
        }

        [Fact]
        public void TxtSaida_Importacao()
        {
            string pasta = Pasta("txt");
            File.WriteAllText(Path.Combine(pasta, "nf1234.txt"), NotaTxt("1234"));

            TxtSaida(pasta);

            string[] nota = Servidor("select nf_id, nf_tipo, nf_mod_id, nf_serie, nf_num, nf_data, nf_origem, nf_arquivo from nota_fiscal");
            Assert.Single(nota);
            string nf_id = nota[0].Split('|')[0];
            // The note is stored with type 2 and origin TXT, and with the file name recorded
            // relative to the folder as "/nf1234.txt".
            Assert.Equal(nf_id + "|2|55|1|1234|2024-03-10 10:00:00|TXT|/nf1234.txt", nota[0]);
            // The sent file is renamed to its name plus the new nf_id plus ".enviada", so its name
            // depends on the server's id.
            Assert.Equal(new[] { "nf1234.txt" + nf_id + ".enviada" }, Arquivos(pasta, "Enviada"));
            Assert.Empty(Arquivos(pasta));
        }

        [Fact]
        public void DocAnexos_EnviaERecebe()
        {
            string pasta = Pasta("docs");
            byte[] contrato = Encoding.UTF8.GetBytes("%PDF contrato social"), guia = Encoding.UTF8.GetBytes("%PDF guia DAS 03/2024");
            File.WriteAllBytes(Path.Combine(pasta, "contrato.pdf"), contrato);
            Publicar("guia_das.pdf", guia);

            Documentos(pasta);

            // the office sees the client's file; the client got the office's one, not its own back
            Assert.Equal(new[] { "contrato.pdf" }, Lista("Escritorio", " enta_descritivo = 'Documentos e Anexos' ", out byte[] recebido));
            Assert.Equal(contrato, recebido);
            Assert.Equal(new[] { "contrato.pdf" }, Arquivos(pasta, "Enviada"));
            // The client receives the office's guide but not its own contract a second time.
            Assert.Equal(new[] { "guia_das.pdf" }, Arquivos(pasta, "Recebida"));
            Assert.Equal(guia, File.ReadAllBytes(Path.Combine(pasta, "Recebida", "guia_das.pdf")));
            // The protocol in the log begins with today's date as yyyyMMdd.
            Assert.Contains("Documentos e Anexos | Enviando |  Protocolo: " + DateTime.Today.ToString("yyyyMMdd"), rt.Text);
        }

        [Fact]
        public void ProdutorRural_LayoutESincronizacao()
        {
            using (var f = Formulario()) GravarLayoutRural(f);
            Conta("CX");
            Conta("BB");
            string pasta = Pasta("rural");
            // Written in code page 1252; the blank line in the middle must be skipped and not
            // raise an error.
            File.WriteAllLines(Path.Combine(pasta, "lcdpr.txt"), new[] {
                Rural("10/03/2024", "NF10", "Venda de soja", "BB", "", "150000"),
                "",
                Rural("11032024", "R-2", "Adubo", "", "12,50", "") }, Encoding.GetEncoding(1252));

            SincronizarRural(pasta);

            // Amounts without a comma are read in cents (150000 becomes 1500, 300 becomes 3), a
            // comma marks decimals (12,50 becomes 12,5), debits are stored as negative values, a
            // date without slashes (11032024) is accepted, and the line with no sigla is recorded
            // on CX.
            Assert.Equal(new[] { "BB|CREDIT|2024-03-10 00:00:00|1500|Venda de soja|NF10", "CX|DEBIT|2024-03-11 00:00:00|-12,5|Adubo|R-2" }, Lancamentos());
            Assert.Equal(new[] { "lcdpr.txt" }, Arquivos(pasta, "Enviada"));
            Assert.Empty(Arquivos(pasta));
        }

        [Fact]
        public void ProdutorRural_ContaNaoCadastradaEDataAnteriorALiberacao()
        {
            using (var f = Formulario()) GravarLayoutRural(f);
            Conta("CX");
            string a = Pasta("rural"), b = Pasta("rural");
            // One line names ZZ, which is not registered yet, and the other names the registered
            // CX.
            File.WriteAllLines(Path.Combine(a, "a.txt"), new[] { Rural("10/03/2024", "1", "Diesel", "ZZ", "300", ""), Rural("10/03/2024", "2", "Venda", "CX", "", "500") });
            File.WriteAllLines(Path.Combine(b, "b.txt"), new[] { Rural("10/03/2024", "3", "Milho", "CX", "", "100") });

            SincronizarRural(a);
            // b is synced with a start date after its line's date.
            SincronizarRural(b, "01/04/2024");

            // the account must be registered first: the file stays to be sent again; what was accepted is kept once
            Assert.Contains("Produtor Rural | ERRO | 10/03/2024 | 1 | ZZ | Diesel | 0,00 | 3,00 | ERRO: Conta não cadastrada", rt.Text);
            // One refused line keeps the whole file in place to be sent again.
            Assert.Equal(new[] { "a.txt" }, Arquivos(a));
            Conta("ZZ");
            SincronizarRural(a);
            // After ZZ is registered, the second run adds only Diesel: the Venda line accepted the
            // first time is not stored twice.
            Assert.Equal(new[] { "CX|CREDIT|2024-03-10 00:00:00|5|Venda|2", "ZZ|DEBIT|2024-03-10 00:00:00|-3|Diesel|1" }, Lancamentos());
            Assert.Equal(new[] { "a.txt" }, Arquivos(a, "Enviada"));
            // before the licensed start date nothing of the file is sent
            Assert.Contains("Sincronização liberada a partir 01/04/2024", rt.Text);
            // The date check holds back the whole file, which stays where it was.
            Assert.Equal(new[] { "b.txt" }, Arquivos(b));
        }

        [Fact]
        public void Configuracao_SobeEBaixaDaNuvem()
        {
            string velviza, rural;
            using (var f = Formulario())
            {
                C<TextBox>(f, "txtUsuario").Text = "u";
                C<TextBox>(f, "txtSenha").Text = "s";
                C<TextBox>(f, "txturljaldeza").Text = "https://cliente.example";
                GravarLayoutRural(f);
                velviza = cls.Arquivo_Empresa(ref lb, "velviza.ini");
                rural = cls.Arquivo_Empresa(ref lb, "ProdutorRural.ini");
                // btnSobreConf_Click after its question
                typeof(frmPrincipal).GetMethod("Gravar", NP).Invoke(f, new object[] { false, true });
            }
            byte[] iniVelviza = File.ReadAllBytes(velviza), iniRural = File.ReadAllBytes(rural);
            // The company's velviza.ini is stored on the server under a name ending in e_fica.ini,
            // with the same bytes as the local file.
            Assert.Equal(new[] { "e_fica.ini" }, Lista("Cliente", " enta_file like '%e_fica.ini' ", out byte[] doServidor));
            Assert.Equal(iniVelviza, doServidor);

            // CarregarTabelasINI(true, true) after its licence checks: the company's INI files replaced by the cloud's
            foreach (string[] arq in new[] { new[] { "velviza.ini", "%e_fica.ini" }, new[] { "ProdutorRural.ini", "%ProdutorRural.ini" } })
            {
                // Each local file is deleted first, so after the loop its content can only have
                // come from the download.
                cls.DeleteArquivo(cls.Arquivo_Empresa(ref lb, arq[0]));
                string erro = "";
                // Takes the first match for the name pattern and downloads that file by its server
                // name.
                DataTable dt = ws.DocAnexos("Cliente", "", empresa, "u", "s", " enta_file like '" + arq[1] + "' ", "1", ref erro, 0).Tables[0];
                byte[] b = ws.Baixar_DocAnexos("Cliente", "", empresa, "u", "s", dt.Rows[0]["enta_file"].ToString(), ref erro, 0);
                File.WriteAllBytes(cls.Arquivo_Empresa(ref lb, arq[0]), b);
            }
            Assert.Equal(iniVelviza, File.ReadAllBytes(velviza));
            Assert.Equal(iniRural, File.ReadAllBytes(rural));
            // The URL typed on the form is read back after the restore.
            Assert.Equal("https://cliente.example", cls.LerINI("Dados_Cliente", "url_jaldeza", empresa));
            var dgv = new DataGridView();
            // Four columns, one for each field of a layout entry, must exist before Carregar adds
            // rows.
            for (int i = 0; i < 4; i++) dgv.Columns.Add("c" + i, "c" + i);
            new clsProdutorRural().Carregar(ref cls, ref lb, ref dgv);
            Assert.Equal(LayoutRural, Grade(dgv));
        }

        [Fact]
        public void Duplicados_EDocumentoPublicadoBaixadoUmaVez()
        {
            // TXT de saída: the same note again is not stored twice, its file goes to Duplicado
            string txt = Pasta("txt");
            File.WriteAllText(Path.Combine(txt, "nf.txt"), NotaTxt("0777"));
            // The same note sent twice: the second run stores nothing new.
            TxtSaida(txt);
            File.WriteAllText(Path.Combine(txt, "nf.txt"), NotaTxt("0777"));
            TxtSaida(txt);
            Assert.Single(Servidor("select nf_id from nota_fiscal"));
            Assert.Single(Arquivos(txt, "Enviada"));
            // Duplicado receives the file under the same nf_id-suffixed name as in Enviada.
            Assert.Equal(Arquivos(txt, "Enviada"), Arquivos(txt, "Duplicado"));

            // Produtor Rural: the entries already held are skipped, the file goes to Duplicado
            using (var f = Formulario()) GravarLayoutRural(f);
            Conta("CX");
            string rural = Pasta("rural");
            string[] linhas = { Rural("10/03/2024", "7", "Leite", "CX", "", "4000") };
            File.WriteAllLines(Path.Combine(rural, "r.txt"), linhas);
            SincronizarRural(rural);
            File.WriteAllLines(Path.Combine(rural, "r.txt"), linhas);
            // The second run finds its only entry already held, so nothing is added and the file
            // goes to Duplicado.
            SincronizarRural(rural);
            Assert.Single(Lancamentos());
            Assert.Equal(new[] { "r.txt" }, Arquivos(rural, "Duplicado"));

            // Documentos: a name already in Enviada goes to Duplicado; a published document is written once and
            // the local copy is not overwritten on the next runs
            string docs = Pasta("docs");
            // The office publishes folha.pdf once; the first run downloads it into Recebida.
            Publicar("folha.pdf", new byte[] { 1, 2, 3 });
            File.WriteAllText(Path.Combine(docs, "nota.xml"), "<a/>");
            Documentos(docs);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(docs, "Recebida", "folha.pdf")));
            File.WriteAllText(Path.Combine(docs, "nota.xml"), "<a/>");
            // The local copy is changed and a nota.xml with a name already in Enviada is put back
            // before the second run.
            File.WriteAllText(Path.Combine(docs, "Recebida", "folha.pdf"), "anotado");
            Documentos(docs);
            Assert.Equal(new[] { "nota.xml" }, Arquivos(docs, "Duplicado"));
            Assert.Equal(new[] { "folha.pdf" }, Arquivos(docs, "Recebida"));
            // The second run leaves the changed local copy untouched instead of downloading the
            // published file again.
            Assert.Equal("anotado", File.ReadAllText(Path.Combine(docs, "Recebida", "folha.pdf")));
        }
    }
}
