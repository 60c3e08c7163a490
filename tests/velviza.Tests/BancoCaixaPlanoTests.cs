/*
 * Tests the bank statement, cash box and chart-of-accounts imports, each run through its module's
 * Sincronizar over a folder of input files, with results read back from the server tables. Every
 * test instance gets its own company id, so server data does not carry over between tests. Cash
 * box and chart-of-accounts layouts are first saved through the main form's grid and button, then
 * read back through the module's Carregar, because the imports read their files by that layout.
 * Processed files are expected in the folder's Enviada subfolder, and files that fail stay in the
 * folder itself.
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
    // Banco, Caixa and Plano de Contas as clsSincronizar.e_eficatus calls them after its licence checks.
    [Collection("ws")]
    public class BancoCaixaPlanoTests
    {
        const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly Encoding Ansi = Encoding.GetEncoding(1252);
        /// <summary>
        /// "7" plus thirteen digits of the current tick count gives a 14-character id; xUnit builds
        /// a new instance for each test, so each test writes under its own company.
        /// </summary>
        readonly string empresa = "7" + DateTime.Now.Ticks.ToString().Substring(5, 13);
        clsGeral cls = new clsGeral();
        clsWS ws = new clsWS();
        RichTextBox rt = new RichTextBox();
        ComboBox mask = new ComboBox(), qtd = new ComboBox { Text = "01" };
        Label lbl = new Label();
        ProgressBar pg = new ProgressBar();
        NotifyIcon ni = new NotifyIcon();
        GroupBox gb = new GroupBox();
        CheckBox chk = new CheckBox { Checked = true }, pula = new CheckBox { Checked = true }, xls = new CheckBox { Checked = true };
        ListBox lb;

        public BancoCaixaPlanoTests()
        {
            // The integrations list for this company, handed to every module call and to the form.
            lb = Ambiente.Lista(empresa);
        }

        // the tab's grid saved by its button, read back by the module's Carregar (the form without its start-up)
        void Layout(string grade, string botao, Action<frmPrincipal, DataGridView> carregar, params string[] campos)
        {
            var f = new frmPrincipal();
            // The form's private event list, from which the Load handlers are removed so the form
            // is used without its start-up code.
            var ev = (EventHandlerList)typeof(Component).GetProperty("Events", NP).GetValue(f);
            // The static key of the Load event has a different name in different Windows Forms
            // implementations; whichever of the two names exists is used.
            object load = typeof(Form).GetFields(BindingFlags.NonPublic | BindingFlags.Static).First(x => x.Name == "LoadEvent" || x.Name == "EVENT_LOAD").GetValue(null);
            ev.RemoveHandler(load, ev[load]);
            // The form's list is replaced by the test's list, so saving and loading both use this
            // company.
            typeof(frmPrincipal).GetField("listBoxIntegradas", NP).SetValue(f, lb);
            var dgv = C<DataGridView>(f, grade);
            // Each layout string becomes one grid row with one cell per '|' part, so
            // "*Data|A|10|XLSX" fills four cells.
            foreach (string c in campos) dgv.Rows.Add(c.Split('|'));
            // The save button's private handler, called with a null sender.
            typeof(frmPrincipal).GetMethod(botao, NP).Invoke(f, new object[] { null, EventArgs.Empty });
            // Cleared so that the rows checked below can only come from Carregar.
            dgv.Rows.Clear();
            carregar(f, dgv);
            // Round trip: the rows, their order and every cell value must come back as given; the
            // grid's empty new row is ignored.
            Assert.Equal(campos, dgv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
            f.Dispose();
        }

        static T C<T>(frmPrincipal f, string nome) => (T)typeof(frmPrincipal).GetField(nome, NP).GetValue(f);

        void LayoutCaixa(params string[] campos) => Layout("dgvCaixa", "bntCaixa_Click", (f, g) =>
        {
            var tipo = C<ComboBox>(f, "cboTipoCaixa");
            var txt = C<TextBox>(f, "txtCaixa");
            new clsCaixa().Carregar(ref tipo, ref txt, ref cls, ref lb, ref g);
        }, campos);

        // a folder as ProcessaPastasCliente leaves it (with Enviada)
        static string Pasta(params Action<string>[] escreve)
        {
            string p = Ambiente.NovaPasta("bcp");
            Directory.CreateDirectory(Path.Combine(p, "Enviada"));
            // Each writer receives the folder path and creates its input file there.
            foreach (var e in escreve) e(p);
            return p;
        }

        static string[] Arquivos(string pasta, string sub = "") =>
            Directory.GetFiles(Path.Combine(pasta, sub)).Select(Path.GetFileName).OrderBy(x => x, StringComparer.Ordinal).ToArray();

        void SQL(string sql)
        {
            string erro = "";
            // The result and the error text together must be empty, so a statement the server
            // refuses fails the test at once.
            Assert.Equal("", ws.Mobile_SQL(empresa, "u", "s", "RENTELIO_velviza", sql, ref erro, 0) + erro);
        }

        string[] Servidor(string sql) => Ambiente.Linhas(ws, empresa, "RENTELIO_velviza", sql);

        void Banco(string pasta, bool substitui = false)
        {
            var txt = new TextBox { Text = pasta };
            // substitui is passed straight through as the module's replacement option; the accent
            // test runs one folder with it and one without.
            new clsBanco().Sincronizar("01/01/2020", ref cls, ref ws, "velviza", ref txt, ref chk, ref rt, ref mask, ref ni, ref lb, "u", "s", ref lbl, substitui, ref xls, 0, ref pg);
        }

        void Caixa(string pasta)
        {
            var txt = new TextBox { Text = pasta };
            new clsCaixa().Sincronizar("01/01/2020", "velviza", ref txt, ref chk, ref cls, ref rt, ref mask, ref ni, "u", "s", ref pula, ref qtd, ref lb, ref ws, ref lbl, 0, ref pg);
        }

        void Plano(string pasta)
        {
            var txt = new TextBox { Text = pasta };
            new clsPlanoContas().Sincronizar(ref txt, ref chk, "velviza", ref cls, ref rt, ref mask, ref ni, ref pula, ref qtd, ref lb, "u", "s", ref ws, ref lbl, ref gb, "", 0);
        }

        // Sicredi statement: header cells with agency and account, then Data | Descrição | Documento | Valor
        static Action<string> Extrato(string nome, params object[][] mov) => p => ContasTests.Xlsx(Path.Combine(p, nome),
            new[] { new object[] { "Cooperativa: 0718", null, "Conta: 12345-6" }, new object[] { "Data", "Descrição", "Documento", "Valor (R$)", "Saldo (R$)" } }.Concat(mov).ToArray());

        /// <summary>
        /// One DEBIT of -80.00, posted 20240405, with FITID F1, CHECKNUM 77 and the given memo; the
        /// header names code page 1252 whatever encoding writes the file.
        /// </summary>
        static Action<string> Ofx(string nome, string memo, Encoding enc) => p => File.WriteAllText(Path.Combine(p, nome),
            "OFXHEADER:100\r\nCHARSET:1252\r\n\r\n<OFX><BANKMSGSRSV1><STMTTRNRS><STMTRS><BANKACCTFROM><BANKID>748<BRANCHID>0718<ACCTID>123456</BANKACCTFROM>" +
            "<BANKTRANLIST><STMTTRN><TRNTYPE>DEBIT<DTPOSTED>20240405<TRNAMT>-80.00<FITID>F1<CHECKNUM>77<MEMO>" + memo + "</STMTTRN></BANKTRANLIST></STMTRS></STMTTRNRS></BANKMSGSRSV1></OFX>\r\n", enc);

        /// <summary>
        /// Ordered by id, so rows compare in the order the server inserted them.
        /// </summary>
        const string Lancs = "select tipo, data, valor, historico, documento from RENTELIO.dbo.extrato_ofx_lancamentos order by id";
        const string Conciliacao = "select chave, banco, AgenciaConta, tipo, data, valor, historico, documento from RENTELIO.dbo.conciliacao order by id";
        const string Historico = "select id_banco, historico from RENTELIO.dbo.Banco_HistoricoExtrato order by id";

        [Fact]
        public void Banco_ExtratoXlsEOfx()
        {
            // Bank 3, whose number, agency and account match the statement's header cells.
            SQL("insert into RENTELIO.dbo.banco (ban_id, ban_numero, ban_nome, ban_Agencia, ban_ContaNum) values (3, '748', 'Sicredi', '0718', '12345-6')");
            // The first movement has a real date value and a balance cell; the others give the
            // date as text and leave the balance out.
            string pasta = Pasta(Extrato("Extrato_abril.xlsx", new object[] { new DateTime(2024, 4, 2), "PIX RECEBIDO", "PIX1", 150.25, 1000.0 }, new object[] { "03/04/2024", "TARIFA", "T9", -12.5 },
                new object[] { "04/04/2024", "TARIFA", "T11", -3.0 }), Ofx("abril.ofx", "PAGTO ENERGIA", Ansi));

            Banco(pasta);

            // Both files are moved to Enviada, and none is left in the folder.
            Assert.Equal(new[] { "Extrato_abril.xlsx", "abril.ofx" }, Arquivos(pasta, "Enviada"));
            Assert.Empty(Arquivos(pasta));
            // The key joins ban_id, number, agency, account, type, date, history, document and
            // value: 3 + 748 + 0718 + 12345-6 + CREDIT + 02/04/2024 + PIX RECEBIDO + PIX1 +
            // 150,25. The sign of the value picks CREDIT or DEBIT, and -3.0 is written -3.
            Assert.Equal(new[] {
                "3748071812345-6CREDIT02/04/2024PIX RECEBIDOPIX1150,25|748|071812345-6|CREDIT|2024-04-02 00:00:00|150,25|PIX RECEBIDO|PIX1",
                "3748071812345-6DEBIT03/04/2024TARIFAT9-12,5|748|071812345-6|DEBIT|2024-04-03 00:00:00|-12,5|TARIFA|T9",
                "3748071812345-6DEBIT04/04/2024TARIFAT11-3|748|071812345-6|DEBIT|2024-04-04 00:00:00|-3|TARIFA|T11" }, Servidor(Conciliacao));
            // the second TARIFA of the statement adds no second history
            Assert.Equal(new[] { "3|PIX RECEBIDO", "3|TARIFA" }, Servidor(Historico));
            // The OFX movement goes to its own table, with -80.00 stored as -80 and CHECKNUM
            // stored as the document.
            Assert.Equal(new[] { "DEBIT|2024-04-05 00:00:00|-80|PAGTO ENERGIA|77" }, Servidor(Lancs));
            // a history already held is not added again by the next statement
            Banco(Pasta(Extrato("Extrato_maio.xlsx", new object[] { "03/05/2024", "TARIFA", "T10", -12.5 })));
            Assert.Equal(new[] { "3|PIX RECEBIDO", "3|TARIFA" }, Servidor(Historico));
        }

        [Fact]
        public void Caixa_PlanilhaPeloLayout()
        {
            SQL("insert into RENTELIO.dbo.caixa (cx_id, cx_descricao, sigla, ativo) values (4, 'Caixa Loja', 'CX', 1)");
            SQL("insert into RENTELIO.dbo.caixa (cx_id, cx_descricao, sigla, ativo) values (5, 'Caixa Filial', 'CF', 1)");
            // Each row is name|column|width|type; credit is read from column E and debit from F,
            // matching the sheet headers below. The star marks a required field, as the
            // chart-of-accounts error message shows.
            LayoutCaixa("*Data|A|10|XLSX", "*Documento|B|10|XLSX", "*Historico|C|30|XLSX", "*Sigla|D|4|XLSX", "*Valor Debito|F|10|XLSX", "*Valor Credito|E|10|XLSX");
            // The first row has a date value and only a credit; the other two have text dates and
            // only a debit.
            string pasta = Pasta(p => ContasTests.Xlsx(Path.Combine(p, "caixa.xlsx"), new object[] { "Data", "Documento", "Histórico", "Sigla", "Crédito", "Débito" },
                new object[] { new DateTime(2024, 5, 6), "V1", "Venda balcão", "CX", 250.0 },
                new object[] { "07/05/2024", "S1", "Sangria", "Caixa Filial", null, 40.5 },
                new object[] { "08/05/2024", "S2", "Sangria", "CF", null, 10.0 }));

            Caixa(pasta);

            Assert.Equal(new[] { "caixa.xlsx" }, Arquivos(pasta, "Enviada"));
            // The second row names its box by description, Caixa Filial; it is booked to box 5
            // with that text kept. Debits are stored negative, so 40.5 becomes -40,5.
            Assert.Equal(new[] {
                "4CXCREDIT06/05/2024250Venda balcãoV1|4|CX|CREDIT|2024-05-06 00:00:00|250|Venda balcão|V1",
                "5Caixa FilialDEBIT07/05/2024-40,5SangriaS1|5|Caixa Filial|DEBIT|2024-05-07 00:00:00|-40,5|Sangria|S1",
                "5CFDEBIT08/05/2024-10SangriaS2|5|CF|DEBIT|2024-05-08 00:00:00|-10|Sangria|S2" },
                Servidor("select chave, caixa, AgenciaConta, tipo, data, valor, historico, documento from RENTELIO.dbo.conciliacao_caixa order by id"));
            // the second Sangria of the same box adds no second history
            Assert.Equal(new[] { "4|Venda balcão", "5|Sangria" }, Servidor("select id_caixa, historico from RENTELIO.dbo.Caixa_HistoricoExtrato order by id"));
        }

        /// <summary>
        /// Fixed columns: the code starts at 1 for 12, the description at 13 for 30, the export
        /// target at 43 for 8, and the level sits at 51.
        /// </summary>
        void LayoutPlano() => Layout("dgvPContas", "btnPContas_Click", (f, g) => { var t = C<TextBox>(f, "txtPContas"); new clsPlanoContas().Carregar(ref t, ref cls, ref lb, ref g); },
            "*Código Contábil|1|12|TXT", "*Descrição do Plano de Contas|13|30|TXT", "Exportar Para|43|8|TXT", "*Nível|51|1|TXT");

        [Fact]
        public void PlanoContas_TxtPeloLayout()
        {
            LayoutPlano();
            // Padding lays each line out in those columns; the first line's export target is blank
            // and is stored empty.
            string pasta = Pasta(p => File.WriteAllLines(Path.Combine(p, "plano.txt"), new[] {
                "1".PadRight(12) + "Ativo".PadRight(30) + "".PadRight(8) + "1",
                "1.1.01".PadRight(12) + "Caixa e Equivalentes à Vista".PadRight(30) + "10100".PadRight(8) + "3" }, Ansi));

            Plano(pasta);

            Assert.Empty(Arquivos(pasta));
            // The sent file is renamed with a suffix of eight digits, a space and six digits.
            Assert.Matches(@"^plano\.txt\.\d{8} \d{6}$", Arquivos(pasta, "Enviada").Single());
            Assert.Equal(new[] { "1|Ativo||1", "1.1.01|Caixa e Equivalentes à Vista|10100|3" },
                Servidor("select codigo_contabil, descricao, exportar_para, nivel from RENTELIO.dbo.plano_contas order by codigo_contabil"));
        }

        [Fact]
        public void Banco_AcentosDoOfxELinhaJaEnviada()
        {
            SQL("insert into RENTELIO.dbo.banco (ban_id, ban_numero, ban_nome, ban_Agencia, ban_ContaNum) values (3, '748', 'Sicredi', '0718', '12345-6')");
            object[] tarifa = { "03/04/2024", "TARIFA", "T9", -12.5 };
            // Both folders carry the same TARIFA T9 row. The p1 OFX memo has accents written in
            // code page 1252; the p2 memo is UTF-8 without a byte order mark.
            string p1 = Pasta(Extrato("a.xlsx", tarifa), Ofx("a.ofx", "PAGTO ÁGUA SÃO JOSÉ", Ansi));
            string p2 = Pasta(Extrato("b.xlsx", tarifa, new object[] { "04/04/2024", "TARIFA", "T10", -7.9 }), Ofx("b.ofx", "DEPÓSITO", new UTF8Encoding(false)));

            // Only the first folder is run with the replacement option.
            Banco(p1, true);
            Banco(p2);

            // the bank's ANSI file is read for the replacement and its accents replaced; without the option it goes as read
            Assert.Equal(new[] { "PAGTO AGUA SAO JOSE", "DEPÓSITO" }, Servidor("select historico from RENTELIO.dbo.extrato_ofx_lancamentos order by id"));
            // the line already held is not sent again and its file still counts as sent
            Assert.Equal(new[] { "a.ofx", "a.xlsx", "b.ofx", "b.xlsx" }, Arquivos(p1, "Enviada").Concat(Arquivos(p2, "Enviada")));
            // The second folder adds only T10.
            Assert.Equal(new[] { "T9", "T10" }, Servidor("select documento from RENTELIO.dbo.conciliacao order by id"));
        }

        [Fact]
        public void CaixaDesconhecidoEContaInvalidaDeixamOArquivo()
        {
            SQL("insert into RENTELIO.dbo.caixa (cx_id, cx_descricao, sigla, ativo) values (4, 'Caixa Loja', 'CX', 1)");
            // TXT columns: date 1–10, document 11–16, history 17–32, box 33–36, debit 37–44,
            // credit 45–52.
            LayoutCaixa("*Data|1|10|TXT", "*Documento|11|6|TXT", "*Historico|17|16|TXT", "*Sigla|33|4|TXT", "*Valor Debito|37|8|TXT", "*Valor Credito|45|8|TXT");
            string caixa = Pasta(p => File.WriteAllLines(Path.Combine(p, "cx.txt"), new[] {
                "10/05/2024V2    Venda d'agua    CX          12000", "11/05/2024D2    Troco           ZZ  500" }, Ansi));
            const string sql = "select caixa, AgenciaConta, tipo, valor, documento from RENTELIO.dbo.conciliacao_caixa order by id";

            // the row of a cash box the server does not know is refused (not booked to the box of the row before)
            Caixa(caixa);
            Assert.Equal(new[] { "cx.txt" }, Arquivos(caixa));
            // The refusal is logged with the row's date, document and box.
            Assert.Contains("Caixa | ERRO | 11/05/2024 | D2 | ZZ", rt.Text);
            Assert.Equal(new[] { "4|CX|CREDIT|120|V2" }, Servidor(sql));
            // once the box exists the file goes, the row already held (an apostrophe in its history) is not sent twice
            SQL("insert into RENTELIO.dbo.caixa (cx_id, cx_descricao, sigla, ativo) values (6, 'Caixa Zeta', 'ZZ', 1)");
            Caixa(caixa);
            Assert.Equal(new[] { "cx.txt" }, Arquivos(caixa, "Enviada"));
            Assert.Equal(new[] { "4|CX|CREDIT|120|V2", "6|ZZ|DEBIT|-5|D2" }, Servidor(sql));

            // an account line without its required level: nothing of the file is sent, the file stays
            LayoutPlano();
            // The first line pads Ativo to 38 so its level lands at column 51; the second line
            // ends at column 22 and leaves the required level blank.
            string plano = Pasta(p => File.WriteAllLines(Path.Combine(p, "plano.txt"), new[] { "1".PadRight(12) + "Ativo".PadRight(38) + "1", "1.1".PadRight(12) + "Circulante" }, Ansi));
            Plano(plano);
            Assert.Equal(new[] { "plano.txt" }, Arquivos(plano));
            // The message counts the failing line against the file's lines, here 2 of 2.
            Assert.Contains("Erro Linha 2/2 | *Nível: '' | campo obrigatório vazio", rt.Text);
            Assert.Empty(Servidor("select codigo_contabil from RENTELIO.dbo.plano_contas"));
        }
    }
}
