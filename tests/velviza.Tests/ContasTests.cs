/*
 * Tests run the Contas a Receber and Contas a Pagar importers from start to end. Each test saves a
 * column layout through the main form's own button and loads it back to get the select text. It
 * then writes an xlsx or fixed-width txt file into a new folder and runs Sincronizar on that
 * folder. Last, it checks whether the file moved to Enviada, what the log RichTextBox holds, and
 * which rows the server replacement stores for this test's company. Layout and Sincronizar share
 * the controls, cls and ws built for each instance. xUnit does not run tests of the "ws"
 * collection in parallel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace velviza.Tests
{
    // Contas a Receber / a Pagar from files, called as clsSincronizar.e_eficatus calls them after its licence checks.
    [Collection("ws")]
    public class ContasTests
    {
        /// <summary>
        /// Flags for reaching the forms' private fields and methods, which the tests call by
        /// reflection.
        /// </summary>
        const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Order matters: Xls turns name k into grid column letter 'A'+k. The saved select then
        /// names it F(k+1), so its 16 names run from F1 (*CNPJ / CPF) to F16 (Valor Rateado).
        /// </summary>
        const string CR = "*CNPJ / CPF;*Data Vencimento;*Numero;*Valor;Caixa/Banco Recebimento;Código da Conta Contábil;Código de Centro de Custo Contábil;Data Emissão;Data Recebimento;Desconto;Histórico;Juros;Multa;Nome;Serie/Parcela;Valor Rateado";
        /// <summary>
        /// Its 14 names match the 14 widths of the fixed-width test, one width per field in this
        /// order.
        /// </summary>
        const string CP = "*CNPJ / CPF;*Data Vencimento;*Numero;*Valor;Caixa/Banco Pagamento;Código da Conta Contábil;Data Emissão;Data Pagamento;Desconto;Histórico;Juros;Multa;Nome;Serie/Parcela";

        /// <summary>
        /// "9" plus 13 digits of the current tick count gives each test instance its own
        /// 14-character company code. Servidor filters by it, so rows from other tests never show
        /// up.
        /// </summary>
        readonly string empresa = "9" + DateTime.Now.Ticks.ToString().Substring(5, 13);
        clsGeral cls = new clsGeral();
        clsWS ws = new clsWS();
        RichTextBox rt;
        ComboBox mask, qtd;
        Label lbl;
        ProgressBar pg;
        NotifyIcon ni;
        GroupBox gb;
        /// <summary>
        /// chk starts checked in the constructor, and pula is set again before each run by
        /// Sincronizar.
        /// </summary>
        CheckBox chk, pula;
        ListBox lb;

        /// <summary>
        /// xUnit builds a new instance for each test and each Theory case, so every case gets a
        /// fresh company, list and controls.
        /// </summary>
        public ContasTests()
        {
            _ = Ambiente.Windir;   // the temp %windir% before anything saves a layout
            // The controls are created inside SemContexto, so any context their creation installs
            // on this thread is removed again.
            SemContexto(() =>
            {
                rt = new RichTextBox(); mask = new ComboBox(); qtd = new ComboBox(); lbl = new Label(); pg = new ProgressBar();
                ni = new NotifyIcon(); gb = new GroupBox(); chk = new CheckBox { Checked = true }; pula = new CheckBox();
                lb = Ambiente.Lista(empresa);
            });
        }

        // Mono's WinForms puts its synchronization context on the thread that makes a control; the web service's
        // replies would then wait for a message loop that does not run here.
        static void SemContexto(Action a)
        {
            // The finally restores the previous context even when the action throws.
            var ctx = SynchronizationContext.Current;
            try { a(); } finally { SynchronizationContext.SetSynchronizationContext(ctx); }
        }

        // The tab's grid saved by its own button (bntCR_Click / btnCP_Click -> Gravar_INI), then loaded back by Carregar,
        // which gives the select the sync runs on spreadsheets. The form is not loaded: its start-up (login, the
        // other-instance check) is not part of saving a layout.
        string Layout(bool cr, params string[] campos)
        {
            frmPrincipal f = null;
            SemContexto(() => f = new frmPrincipal());
            // Reads one of the form's private control fields by name and casts it.
            T C<T>(string n) => (T)typeof(frmPrincipal).GetField(n, NP).GetValue(f);
            // The Load handlers are removed from the form's event list, so the form's start-up
            // code cannot run while its button is clicked.
            var ev = (EventHandlerList)typeof(Component).GetProperty("Events", NP).GetValue(f);
            // Takes whichever of the two field names this Form class has for the Load event key;
            // First throws if it has neither.
            object load = typeof(Form).GetFields(BindingFlags.NonPublic | BindingFlags.Static).First(x => x.Name == "LoadEvent" || x.Name == "EVENT_LOAD").GetValue(null);
            ev.RemoveHandler(load, ev[load]);
            // Swaps in the test's list box, so the button and Carregar both work on the list built
            // for this company.
            typeof(frmPrincipal).GetField("listBoxIntegradas", NP).SetValue(f, lb);
            var dgv = C<DataGridView>(cr ? "dgvCR" : "dgvCP");
            var tipo = C<ComboBox>(cr ? "cboTipoCR" : "cboTipoCP");
            var txt = C<TextBox>(cr ? "txtCR" : "txtCP");
            tipo.SelectedIndex = 0;
            // Each "name|column|size|type" string becomes one grid row, one cell per part.
            foreach (string c in campos) dgv.Rows.Add(c.Split('|'));
            // Calls the tab's save handler directly, with a null sender, as a click would.
            SemContexto(() => typeof(frmPrincipal).GetMethod(cr ? "bntCR_Click" : "btnCP_Click", NP).Invoke(f, new object[] { null, EventArgs.Empty }));
            // The grid is cleared first, so the assert below can only pass if Carregar refilled it
            // from what was saved.
            dgv.Rows.Clear();
            if (cr) new clsContasReceber().Carregar(ref tipo, ref txt, ref cls, ref lb, ref dgv);
            else new clsContasPagar().Carregar(ref tipo, ref txt, ref cls, ref lb, ref dgv);
            // Joining each loaded row's cells with '|' must give back the input strings exactly
            // and in order, proving the layout survived the save and load.
            Assert.Equal(campos, dgv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
            // After Carregar the tab's text box holds the select; the txt tests ignore it.
            string select = txt.Text;
            // Any splash windows still open are closed, so they do not outlive the test.
            foreach (Form x in Application.OpenForms.OfType<splash>().ToList()) x.Close();
            f.Dispose();
            return select;
        }

        /// <summary>
        /// Each name gets its sheet column by position, size 10 and type XLSX. For example, the
        /// first CR name gives "*CNPJ / CPF|A|10|XLSX" and the 16th gives "Valor
        /// Rateado|P|10|XLSX".
        /// </summary>
        static string[] Xls(string nomes) => nomes.Split(';').Select((c, k) => c + "|" + (char)('A' + k) + "|10|XLSX").ToArray();

        // fixed width: each field starts where the previous one ends
        static string[] Txt(string nomes, int[] w) => nomes.Split(';').Select((c, k) => c + "|" + (1 + w.Take(k).Sum()) + "|" + w[k] + "|TXT").ToArray();

        /// <summary>
        /// Builds one fixed-width line by padding each value to its width. A value longer than its
        /// width is not cut, so it shifts every later field. The matching layout comes from Txt:
        /// with the CP widths, the second field gives "*Data Vencimento|19|10|TXT", because it
        /// starts at 1+18.
        /// </summary>
        static string Linha(int[] w, params string[] v) => string.Concat(v.Select((x, k) => x.PadRight(w[k])));

        // minimal SpreadsheetML: text inline, numbers as values, dates as serials with a date style
        internal static void Xlsx(string arq, params object[][] linhas)
        {
            var sh = new StringBuilder();
            for (int i = 0; i < linhas.Length; i++)
            {
                sh.Append("<row>");
                for (int j = 0; j < linhas[i].Length; j++)
                {
                    object v = linhas[i][j];
                    // Cell reference is the column letter plus the 1-based row number, so j=2, i=0
                    // gives "C1". This only works up to column Z.
                    string c = "<c r=\"" + (char)('A' + j) + (i + 1) + "\"";
                    // Invariant culture keeps '.' as the decimal separator in the XML. A DateTime
                    // gets style 1, the second xf in styles.xml, whose numFmtId 14 is a built-in
                    // date format; its value is the OLE serial, so 2024-03-10 is written as 45361.
                    // A null value writes no cell at all.
                    if (v is double d) sh.Append(c + "><v>" + d.ToString(CultureInfo.InvariantCulture) + "</v></c>");
                    else if (v is DateTime t) sh.Append(c + " s=\"1\"><v>" + t.ToOADate().ToString(CultureInfo.InvariantCulture) + "</v></c>");
                    else if (v != null) sh.Append(c + " t=\"inlineStr\"><is><t>" + v + "</t></is></c>");
                }
                sh.Append("</row>");
            }
            // Shared namespace prefixes for the package parts written below.
            const string o = "http://schemas.openxmlformats.org/", ns = "xmlns=\"" + o + "spreadsheetml/2006/main\"";
            // The archive owns the File.Create stream and closes it when disposed. Each entry is
            // written through its own StreamWriter.
            using (var z = new ZipArchive(File.Create(arq), ZipArchiveMode.Create))
                foreach (string[] e in new[] {
                    new[] { "xl/workbook.xml", "<workbook " + ns + " xmlns:r=\"" + o + "officeDocument/2006/relationships\"><sheets><sheet name=\"Plan1\" sheetId=\"1\" r:id=\"a\"/></sheets></workbook>" },
                    new[] { "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + o + "package/2006/relationships\"><Relationship Id=\"a\" Type=\"" + o + "officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>" },
                    new[] { "xl/styles.xml", "<styleSheet " + ns + "><cellXfs><xf/><xf numFmtId=\"14\"/></cellXfs></styleSheet>" },
                    new[] { "xl/worksheets/sheet1.xml", "<worksheet " + ns + "><sheetData>" + sh + "</sheetData></worksheet>" } })
                    using (var w = new StreamWriter(z.CreateEntry(e[0]).Open())) w.Write(e[1]);
        }

        // a folder as ProcessaPastasCliente leaves it (with Enviada), holding one file
        static string Pasta(string nome, Action<string> escreve)
        {
            string p = Ambiente.NovaPasta("contas");
            // Enviada is where a processed file is expected to end up; Enviado checks for it
            // there.
            Directory.CreateDirectory(Path.Combine(p, "Enviada"));
            escreve(Path.Combine(p, nome));
            return p;
        }

        void Sincronizar(bool cr, string pasta, string select, string pular = null)
        {
            // The importers take the folder from a TextBox, so one is built around the path.
            var txt = new TextBox { Text = pasta };
            // Skipping rows is turned on only when a count is given; qtd then holds that count,
            // such as "03". Otherwise it holds "01".
            pula.Checked = pular != null;
            qtd.Text = pular ?? "01";
            // "01/01/2020" is the start date the runs check emission dates against (see the
            // "liberada a partir" assert). The two importers take their arguments in different
            // orders.
            if (cr) new clsContasReceber().Sincronizar("01/01/2020", ref txt, ref chk, "velviza", ref cls, ref rt, ref mask, ref ni, ref pula, ref qtd, ref lb, "u", "s", ref ws, ref lbl, ref gb, select, "Local:", "", "", "", "", 0, ref pg);
            else new clsContasPagar().Sincronizar("01/01/2020", "velviza", ref txt, ref chk, ref cls, ref rt, ref mask, ref ni, "u", "s", ref pula, ref qtd, ref lb, ref ws, ref lbl, ref gb, select, "Local:", "", "", "", "", 0, ref pg);
        }

        /// <summary>
        /// A file counts as sent only when it has moved: it is present in Enviada and gone from the
        /// folder.
        /// </summary>
        static bool Enviado(string pasta, string nome) => File.Exists(Path.Combine(pasta, "Enviada", nome)) && !File.Exists(Path.Combine(pasta, nome));

        // what the server replacement holds for the company, one line per parcel (and rateio)
        string[] Servidor() => Ambiente.Linhas(ws, empresa, "RENTELIO_integracao",
                "select r.rp_tipo, r.rp_cnpj_cpf, r.rp_nome, r.rp_numero, r.rp_data_emissao, r.rp_conta_contabil, r.rp_obs, i.rpi_parcela, i.rpi_vencimento, " +
                "i.rpi_pagamento, i.rpi_valor, i.rpi_desconto, i.rpi_juro, i.rpi_multa, i.rpi_caixa_banco, x.centro_custo, x.valor from recpag r " +
                "join recpag_itens i on i.rpi_rp_id = r.rp_id left join recpag_rateio x on x.rpi_id = i.rpi_id order by r.rp_numero, i.rpi_parcela");

        [Fact]
        public void ContasReceber_PlanilhaXlsx()
        {
            // Saves and reloads an xlsx layout of all 16 receivable columns, one sheet column
            // each.
            string select = Layout(true, Xls(CR));
            // The select names each column F1, F2, ... in grid order, under its field name.
            Assert.StartsWith("select F1 as [*CNPJ / CPF], F2 as [*Data Vencimento], F3 as [*Numero]", select);
            // The sheet name stays "???" in the saved text.
            Assert.EndsWith("F16 as [Valor Rateado] from [???$]", select);
            // A header row and then two data rows. The second row leaves Data Recebimento,
            // Desconto, Juros and Multa null, so those cells are not written.
            string pasta = Pasta("receber.xlsx", a => Xlsx(a, CR.Split(';'),
                new object[] { "12.345.678/0001-90", new DateTime(2024, 3, 10), "NF 101", 150.5, "CX", "1.1.2", "CC1", new DateTime(2024, 3, 1), "15/03/2024", 1.5, "Venda à vista", 2.0, 0.5, "Cliente Ábc Ltda.", "1", 150.5 },
                new object[] { "987.654.321-00", new DateTime(2024, 4, 10), "NF 102", 80.0, "BB", "1.1.3", "CC2", new DateTime(2024, 3, 2), null, null, "Serviço", null, null, "Fulano", "2", 80.0 }));

            // An empty skip count means pula stays unchecked.
            Sincronizar(true, pasta, select);

            // The log text is the assert message, so a failure shows what the import reported.
            Assert.True(Enviado(pasta, "receber.xlsx"), rt.Text);
            // In the stored rows the CNPJ/CPF loses its punctuation and the name loses its
            // trailing dot. The text "15/03/2024" becomes a date, missing amounts become 0, the
            // missing receipt date stays empty, and decimals print with a comma.
            Assert.Equal(new[] {
                "CR|12345678000190|Cliente Ábc Ltda|NF 101|2024-03-01 00:00:00|1.1.2|Venda à vista|1|2024-03-10 00:00:00|2024-03-15 00:00:00|150,5|1,5|2|0,5|CX|CC1|150,5",
                "CR|98765432100|Fulano|NF 102|2024-03-02 00:00:00|1.1.3|Serviço|2|2024-04-10 00:00:00||80|0|0|0|BB|CC2|80" }, Servidor());
        }

        [Fact]
        public void ContasPagar_TxtLarguraFixa()
        {
            // Fourteen widths, one for each CP field, in order.
            int[] w = { 18, 10, 8, 10, 4, 8, 8, 10, 6, 20, 6, 6, 20, 3 };
            // The select is not used, because the txt run gets "" instead.
            Layout(false, Txt(CP, w));
            // Written in code page 1252 with a blank second line; only the two non-blank lines
            // should be stored.
            string pasta = Pasta("pagar.txt", a => File.WriteAllLines(a, new[] {
                Linha(w, "11.222.333/0001-81", "10/05/2024", "D-501", "0001234567", "CX", "2.1.1", "01052024", "", "150", "Aluguel maio", "0", "0", "Imobiliária X", "1"),
                "",
                Linha(w, "22.333.444/0001-05", "20/05/2024", "D-502", "98,40", "BB", "2.1.2", "02052024", "20/05/2024", "", "Energia", "1,10", "0,50", "Luz SA", "2") }, Encoding.GetEncoding(1252)));

            // Runs the payable importer on the txt folder with no select.
            Sincronizar(false, pasta, "");

            Assert.True(Enviado(pasta, "pagar.txt"), rt.Text);
            // "0001234567" is stored as 12345,67 and "150" as 1,5, so digits without a separator
            // are read with two implied decimals. "98,40" and "1,10" keep their comma. "01052024"
            // becomes 2024-05-01 and an empty payment date stays empty.
            Assert.Equal(new[] {
                "CP|11222333000181|Imobiliária X|D-501|2024-05-01 00:00:00|2.1.1|Aluguel maio|1|2024-05-10 00:00:00||12345,67|1,5|0|0|CX||",
                "CP|22333444000105|Luz SA|D-502|2024-05-02 00:00:00|2.1.2|Energia|2|2024-05-20 00:00:00|2024-05-20 00:00:00|98,4|0|1,1|0,5|BB||" }, Servidor());
        }

        [Fact]
        public void ContasReceber_Txt_DuplicadoELinhaMalFormada()
        {
            // Five widths for the five fields of this short layout.
            int[] w = { 14, 10, 6, 8, 2 };
            Layout(true, Txt("*CNPJ / CPF;*Data Vencimento;*Numero;*Valor;Serie/Parcela", w));
            // Each ';'-separated test line becomes one fixed-width line in its own folder's file.
            Func<string, string[], string> pasta = (nome, l) => Pasta(nome, a => File.WriteAllLines(a, l.Select(x => Linha(w, x.Split(';')))));
            // b.txt repeats a.txt's second parcel (A1 / 2), and c.txt's second line has the value
            // "12a".
            string a1 = pasta("a.txt", new[] { "11111111111;10/03/2024;A1;10000;1", "11111111111;10/04/2024;A1;10000;2" });
            string b1 = pasta("b.txt", new[] { "11111111111;10/04/2024;A1;10000;2", "22222222222;10/03/2024;B1;5050;1" });
            string c1 = pasta("c.txt", new[] { "33333333333;10/03/2024;C1;700;1", "33333333333;10/04/2024;C1;12a;2" });

            // Order matters: b.txt's first line is only a duplicate because a.txt was sent before
            // it.
            foreach (string p in new[] { a1, b1, c1 }) Sincronizar(true, p, "");

            // the parcel already held is not stored twice and its file still counts as sent
            Assert.True(Enviado(a1, "a.txt") && Enviado(b1, "b.txt"), rt.Text);
            // Keeps the number (field 3) and parcel (field 7) of each stored row. C1 is missing
            // entirely, even its valid first parcel.
            Assert.Equal(new[] { "A1|1", "A1|2", "B1|1" }, Servidor().Select(l => l.Split('|')[3] + "|" + l.Split('|')[7]));
            // a malformed row: logged, nothing of its file sent, the file stays to be corrected
            Assert.True(File.Exists(Path.Combine(c1, "c.txt")));
            // The log names the field, the bad text and the reason.
            Assert.Contains("*Valor: '12a' | valor inválido", rt.Text);
        }

        [Fact]
        public void ContasPagar_Xlsx_PularLinhasEDesfazerLote()
        {
            const string campos = "*CNPJ / CPF;*Data Vencimento;*Numero;*Valor;Data Emissão";
            string select = Layout(false, Xls(campos));
            object[] cab = campos.Split(';');
            // Builds one data row; a null emission date falls back to 2024-06-01.
            Func<string, double, object, object[]> l = (n, v, e) => new object[] { "44444444444", new DateTime(2024, 6, 10), n, v, e ?? new DateTime(2024, 6, 1) };

            // Two title rows plus the header make three rows ahead of the data, hence the skip
            // count "03".
            string p1 = Pasta("a.xlsx", a => Xlsx(a, new object[] { "Contas a pagar" }, new object[] { "Junho/2024" }, cab, l("P1", 10, null), l("P2", 20, null)));
            Sincronizar(false, p1, select, "03");
            // The log repeats the skip count as given.
            Assert.Contains("Desconsiderando 03 Linhas da Planilha", rt.Text);
            Assert.True(Enviado(p1, "a.xlsx"), rt.Text);

            // a row the server refuses, and a row dated before the licence start: the rows already sent are undone
            string p2 = Pasta("b.xlsx", a => Xlsx(a, cab, l("P3", 30, null), new object[] { "44444444444", new DateTime(2024, 6, 10), "P4", "abc" }));
            // P6's emission date, 2019-12-31, is one day before the start date passed by
            // Sincronizar.
            string p3 = Pasta("c.xlsx", a => Xlsx(a, cab, l("P5", 50, null), l("P6", 60, new DateTime(2019, 12, 31))));
            // The two files run one after the other. Each has one good row ahead of the bad one,
            // so each run has something to undo.
            Sincronizar(false, p2, select);
            Sincronizar(false, p3, select);
            // Neither file is archived; both stay in place to be corrected.
            Assert.True(File.Exists(Path.Combine(p2, "b.xlsx")) && File.Exists(Path.Combine(p3, "c.xlsx")), rt.Text);
            Assert.Contains("Data Emissão: 31/12/2019  | Sincronização liberada a partir 01/01/2020", rt.Text);
            // One undo message for each failed file, two in all.
            Assert.Equal(2, rt.Text.Split('\n').Count(x => x.Contains("Lançamentos foram desfeitos com sucesso")));
            // P3 and P5 were undone, so only the first file's rows remain.
            Assert.Equal(new[] { "P1", "P2" }, Servidor().Select(x => x.Split('|')[3]));
        }

        // a spreadsheet with no select command is read by the layout; a file that cannot be archived and a rateio that
        // differs from its value undo their batch
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Xlsx_SemSelectERateioDiferente(bool cr)
        {
            // Valor Rateado is the last column; every row has Valor 100.
            const string campos = "*CNPJ / CPF;*Data Vencimento;*Numero;*Valor;Código da Conta Contábil;Valor Rateado";
            string select = Layout(cr, Xls(campos));
            // Only the apportioned amount varies between rows: 100 matches the value, 40 does not.
            Func<string, double, object[]> l = (n, rateio) => new object[] { "55555555555", new DateTime(2024, 7, 10), n, 100.0, "3.1.1", rateio };

            // This file has no header row. With an empty select, columns are read by the layout's
            // positions.
            string p1 = Pasta("a.xlsx", a => Xlsx(a, l("R1", 100)));
            Sincronizar(cr, p1, "");
            Assert.True(Enviado(p1, "a.xlsx"), rt.Text);
            Assert.Contains("Concluido retirada dados controle", rt.Text);

            // a file that cannot be archived (no Enviada folder) has its entries undone and stays
            string p3 = Pasta("c.xlsx", a => Xlsx(a, campos.Split(';'), l("R3", 100)));
            // Without Enviada the file cannot be moved, so the run has to undo what it sent.
            Directory.Delete(Path.Combine(p3, "Enviada"));
            Sincronizar(cr, p3, select);
            Assert.True(File.Exists(Path.Combine(p3, "c.xlsx")), rt.Text);

            // R2 apportions 40 against a value of 100.
            string p2 = Pasta("b.xlsx", a => Xlsx(a, campos.Split(';'), l("R2", 40)));
            Sincronizar(cr, p2, select);
            Assert.True(File.Exists(Path.Combine(p2, "b.xlsx")), rt.Text);
            Assert.Contains("Rateio diferente do valor do lançamento", rt.Text);
            // R3 was undone when archiving failed and R2 was refused, so R1 is the only row left.
            Assert.Equal(new[] { "R1" }, Servidor().Select(x => x.Split('|')[3]));
        }
    }
}
