/*
 * Exercises clsGeral against files under the temporary windir that Ambiente sets, so every INI,
 * log and XML it writes lands in a throwaway folder. Layout writes the per-company layout INI that
 * the import methods read, and Arquivo and Xlsx produce the input files. Each import call then
 * fills a RecPag, Caixa, PlanodeContas or Banco array passed by ref together with its count. The
 * controls held as fields go by ref into every call, and several assertions read back the log text
 * the methods put in the RichTextBox. xUnit builds a new instance per test, so these controls
 * start empty each time.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace velviza.Tests
{
    public class ClsGeralTests
    {
        /// <summary>
        /// Shared by all calls of one test; the importers receive it again by ref as their own
        /// clsGeral argument.
        /// </summary>
        clsGeral cls = new clsGeral();
        RichTextBox rt = new RichTextBox();
        ComboBox cnpj = new ComboBox();
        Label lbl = new Label();
        ProgressBar pg = new ProgressBar();
        /// <summary>
        /// Same folder that Ambiente.Preparar creates under the temporary windir; the general
        /// velviza.ini and the per-company subfolders (CNPJ digits only) live here.
        /// </summary>
        readonly string pasta = Path.Combine(Ambiente.Windir, "Bririzo", "velviza");

        // as the layout grids save it: a section per field, in the company folder
        void Layout(string tipo, string empresa, params string[] campos)
        {
            // The file is named after the layout type with spaces turned into underscores, e.g.
            // "Contas a Pagar" gives Contas_a_Pagar.ini in the company folder, the file the
            // four-argument LerINI reads in Ini_GeralEmpresaELayout.
            string ini = Path.Combine(pasta, empresa, tipo.Replace(' ', '_') + ".ini");
            // Each field is "name|coluna|tamanho|tipo" and becomes its own section; key campo
            // repeats the name and k = 1..3 take the other parts, so "*Valor|32|8|TXT" writes
            // campo=*Valor, coluna=32, tamanho=8, tipo=TXT.
            foreach (string[] c in campos.Select(x => x.Split('|')))
                for (int k = 0; k < 4; k++) cls.WriteINI(ini, c[0], new[] { "campo", "coluna", "tamanho", "tipo" }[k], k == 0 ? c[0] : c[k]);
        }

        static string Arquivo(string ext, params string[] linhas)
        {
            // A fresh folder per call keeps two files of one test apart; Windows-1252 stores
            // accented characters as single bytes.
            string arq = Path.Combine(Ambiente.NovaPasta("ler"), "a." + ext);
            File.WriteAllLines(arq, linhas, Encoding.GetEncoding(1252));
            return arq;
        }

        /// <summary>
        /// Builds the smallest workbook the readers accept: workbook, its relationship, styles and
        /// one sheet. Doubles become numeric cells, DateTimes become OLE dates with style 1, other
        /// non-null values become inline strings, and a null leaves its cell out.
        /// </summary>
        static string Xlsx(params object[][] linhas)
        {
            string arq = Path.Combine(Ambiente.NovaPasta("xlsx"), "a.xlsx");
            var sh = new StringBuilder();
            for (int i = 0; i < linhas.Length; i++)
            {
                sh.Append("<row>");
                for (int j = 0; j < linhas[i].Length; j++)
                {
                    object v = linhas[i][j];
                    // Cell reference from column and row, e.g. i = 0, j = 1 gives "B1"; the single
                    // letter 'A' + j only covers 26 columns.
                    string r = "<c r=\"" + (char)('A' + j) + (i + 1) + "\"";
                    // Invariant culture keeps the decimal point, so 1234.5 is written as 1234.5
                    // whatever the machine's culture.
                    if (v is double) sh.Append(r + "><v>" + ((double)v).ToString(System.Globalization.CultureInfo.InvariantCulture) + "</v></c>");
                    else if (v is DateTime) sh.Append(r + " s=\"1\"><v>" + ((DateTime)v).ToOADate() + "</v></c>");
                    else if (v != null) sh.Append(r + " t=\"inlineStr\"><is><t>" + v + "</t></is></c>");
                }
                sh.Append("</row>");
            }
            // o is the shared namespace prefix; ns is the spreadsheetml default namespace used by
            // the workbook, styles and sheet parts.
            const string o = "http://schemas.openxmlformats.org/", ns = "xmlns=\"" + o + "spreadsheetml/2006/main\"";
            // Each entry's writer is disposed before the next entry is created, and the archive is
            // closed before the path is returned.
            using (ZipArchive z = ZipFile.Open(arq, ZipArchiveMode.Create))
                foreach (string[] e in new[] {
                    new[] { "xl/workbook.xml", "<workbook " + ns + " xmlns:r=\"" + o + "officeDocument/2006/relationships\"><sheets><sheet name=\"P\" sheetId=\"1\" r:id=\"a\"/></sheets></workbook>" },
                    new[] { "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + o + "package/2006/relationships\"><Relationship Id=\"a\" Type=\"" + o + "officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>" },
                    new[] { "xl/styles.xml", "<styleSheet " + ns + "><cellXfs><xf/><xf numFmtId=\"14\"/></cellXfs></styleSheet>" },
                    new[] { "xl/worksheets/sheet1.xml", "<worksheet " + ns + "><sheetData>" + sh + "</sheetData></worksheet>" } })
                    using (StreamWriter w = new StreamWriter(z.CreateEntry(e[0]).Open())) w.Write(e[1]);
            // The styles part's second xf (index 1) carries numFmtId 14, the built-in short date
            // format, which is what s="1" on date cells points to.
            return arq;
        }

        [Fact]
        public void Ini_GeralEmpresaELayout()
        {
            // frmLerXML.Gravar_INI's path, with backslashes
            cls.WriteINI(Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\velviza.ini", "sinc_xml", "local", @"C:\XML");
            // Same file through a combined path and with the key in other case; the single local=
            // line asserted below shows the write replaced the existing key instead of adding one.
            cls.WriteINI(Path.Combine(pasta, "velviza.ini"), "sinc_xml", "LOCAL", @"D:\Notas Fiscais");
            cls.WriteINI(Path.Combine(pasta, "velviza.ini"), "Contabil", "Beep", "1");
            // An empty company argument reads the general velviza.ini.
            Assert.Equal(@"D:\Notas Fiscais", cls.LerINI("sinc_xml", "local", ""));
            Assert.Single(File.ReadAllLines(Path.Combine(pasta, "velviza.ini")), l => l.ToLower().StartsWith("local="));
            // A missing key gives an empty string.
            Assert.Equal("", cls.LerINI("sinc_xml", "nada", ""));

            cls.WriteINI(Path.Combine(pasta, "11222333000144", "velviza.ini"), "Dados_Cliente", "Contas_Pagar_Tipo", "Local:");
            // The formatted CNPJ resolves to the folder of its digits, 11222333000144.
            Assert.Equal("Local:", cls.LerINI("Dados_Cliente", "Contas_Pagar_Tipo", "11.222.333/0001-44"));
            // A key present only in the general file is not found through the company file: the
            // result is empty, not the general value.
            Assert.Equal("", cls.LerINI("Contabil", "Beep", "11.222.333/0001-44"));
            // A date string as the third argument still reads the general file, as asserted.
            Assert.Equal("1", cls.LerINI("Contabil", "Beep", DateTime.Now.ToShortDateString()));

            string layout = Path.Combine(pasta, "11222333000144", "Contas_a_Pagar.ini");
            cls.WriteINI(layout, "Código da Conta Contábil", "coluna", "C");
            // The four-argument form takes the layout type and finds Contas_a_Pagar.ini; the
            // accented section name must match byte for byte.
            Assert.Equal("C", cls.LerINI("Contas a Pagar", "Código da Conta Contábil", "coluna", "11.222.333/0001-44"));
            // The ó of the section name is stored as the single byte 0xF3, as in Windows-1252, not
            // as the UTF-8 pair C3 B3.
            Assert.Contains((byte)0xF3, File.ReadAllBytes(layout));
        }

        [Theory]
        [InlineData("")]
        [InlineData("senha")]
        [InlineData("Sênha+/=?&ç 123")]
        public void Senha_IdaEVoltaPeloIni(string senha)
        {
            string c = cls.Criptografa_WS(senha);
            // Only letters, digits, '_' and '-' may appear, so the ciphertext survives an INI line
            // and a URL unchanged; the empty password is included.
            Assert.Matches("^[A-Za-z0-9_-]*$", c);
            cls.WriteINI(Path.Combine(pasta, "velviza.ini"), "Dados_Cliente", "senha", c);
            Assert.Equal(senha, cls.Descriptografar(cls.LerINI("Dados_Cliente", "senha", "")));
        }

        [Fact]
        public void Formatos()
        {
            Assert.Equal("12345678000190", cls.CNPJ_CPF("12.345.678/0001-90"));
            Assert.Equal("00000000000", cls.SemFormatacao("000.000.000-00"));
            // The semicolons are removed and the rest is handled as the bare path would be.
            Assert.Equal("velviza" + cls.SemFormatacao(@"C:\cp\a-1.xls"), cls.SemFormatacao(@";velviza;C:\cp\a-1.xls"));
            // The period is removed while tab and CR LF are kept.
            Assert.Equal("Pág 1\tA\r\nB", cls.SemFormatacao("Pág. 1\tA\r\nB"));
            // Case-insensitive search giving a zero-based index: "insert" starts at 7 in "select
            // INSERT"; absent text gives -1.
            Assert.Equal(7, cls.intStr("select INSERT", "insert"));
            Assert.Equal(-1, cls.intStr("select 1", "delete"));
            // February of the leap year 2024 ends on day 29.
            Assert.Equal("29", cls.UltimoDiaMes(2, 2024));
            // Column letters map to F-numbers without regard to case: A is F1, z is F26, AA is
            // F27; a digit maps straight to F3.
            Assert.Equal(new[] { "F1", "F26", "F27", "F3" }, new[] { "A", "z", "AA", "3" }.Select(cls.EquivalenciaCampo));
        }

        [Fact]
        public void Log_TelaStatusEArquivoDoDia()
        {
            cnpj.Text = "12.345.678/0001-90";
            // The leading tab is dropped in the status label; the same text goes to the
            // RichTextBox and to the day's Log_yyyyMMdd.txt.
            cls.Log_Registra("\tErro 2/3 teste", ref rt, ref cnpj, ref lbl);
            Assert.Contains("Erro 2/3 teste", rt.Text);
            Assert.Equal("Erro 2/3 teste", lbl.Text);
            Assert.Contains("Erro 2/3 teste", File.ReadAllText(Path.Combine(pasta, "Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt")));
            RichTextBox r = null; ComboBox c = null; Label l = null;
            // With all three controls null the call must still return without throwing; nothing is
            // asserted beyond that.
            cls.Log_Registra("sem tela", ref r, ref c, ref l);
        }

        [Fact]
        public void Xml_TabelaIdaEVoltaERetValXML()
        {
            var dt = new DataTable();
            dt.Columns.Add("sigla");
            dt.Columns.Add("cx_id", typeof(int));
            dt.Rows.Add("CX", 7);
            string erro = "";
            // The table is written as caixa.xml in the program folder and read back from there;
            // the int column returns as 7 (int), not "7".
            Assert.True(cls.DataTable_to_XML(dt, ref erro, "caixa"));
            DataTable lido = cls.XML_to_DataTableEx(ref erro, "caixa", Path.Combine(pasta, "caixa.xml"));
            Assert.Equal(new object[] { "CX", 7 }, lido.Rows[0].ItemArray);
            // A missing file gives null and a non-empty error text.
            Assert.Null(cls.XML_to_DataTableEx(ref erro, "caixa", Path.Combine(pasta, "nao.xml")));
            Assert.NotEqual("", erro);

            var dom = new XmlDocument();
            dom.LoadXml("<procInutNFe xmlns='http://www.portalfiscal.inf.br/nfe'><retInutNFe><infInut><nProt>135</nProt></infInut></retInutNFe></procInutNFe>");
            // The path walks element names under the document's default namespace; a missing last
            // element gives "".
            Assert.Equal("135", cls.RetValXML(ref dom, "procInutNFe", "retInutNFe", "infInut", "nProt", "", "", ""));
            Assert.Equal("", cls.RetValXML(ref dom, "procInutNFe", "retInutNFe", "infInut", "xMotivo", "", "", ""));
        }

        [Fact]
        public void LerTXTEX_LarguraFixaDecimaisImplicitosELinhaMalFormada()
        {
            var lb = Ambiente.Lista("22.333.444/0001-55");
            // Starred fields are required. TXT positions are one-based start and width: CNPJ 1–18,
            // Vencimento 19–26, Numero 27–31, Valor 32–39, Emissão 40–49, Juros 50–54. The
            // XLS-only field is ignored for a text file.
            Layout("Contas a Pagar", "22333444000155", "*CNPJ / CPF|1|18|TXT", "*Data Vencimento|19|8|TXT", "*Numero|27|5|TXT",
                "*Valor|32|8|TXT", "Data Emissão|40|10|TXT", "Juros|50|5|TXT", "Valor Rateado|1|1|XLS");
            // First line: "15032024" becomes 15/03/2024, "  123" becomes 123, and "00012345" with
            // two implied decimals becomes 123,45. The blank second line is skipped. The third
            // line stops after Valor, so "     999" becomes 9,99 and the later fields stay unset.
            string arq = Arquivo("txt", "12.345.678/0001-90" + "15032024" + "  123" + "00012345" + "01/03/2024" + "  1,5", "",
                "98765432100".PadRight(18) + "31032024" + "  124" + "     999");
            var itens = new clsGeral.RecPag[1];
            // The one-slot array and count are resized by the call to the rows read; false means
            // no error.
            int qtd = 1;
            Assert.False(cls.LerTXTEX("01/01/2024", arq, ref itens, ref qtd, "Contas a Pagar", ref lb, ref cls, ref rt, ref cnpj, ref lbl, ref pg));
            Assert.Equal(2, qtd);
            Assert.Equal(new[] { "12345678000190", "15/03/2024", "123", "123,45", "01/03/2024", "1,5" },
                new[] { itens[0].CNPJ_CPF, itens[0].DataVencimento, itens[0].Numero, itens[0].Valor, itens[0].DataEmissao, itens[0].Juro });
            // Fields the line never reaches come back as "" for DataRecebimento_Pagamento but null
            // for the rateio and account fields.
            Assert.Equal("9,99", itens[1].Valor);
            Assert.Equal("", itens[1].DataRecebimento_Pagamento);
            Assert.Null(itens[1].Valor_Rateado);
            Assert.Null(itens[1].Codigo_da_Conta_Contabil);

            File.AppendAllText(arq, "11111111111".PadRight(18) + "01042024" + "  125");
            Assert.True(cls.LerTXTEX("01/01/2024", arq, ref itens, ref qtd, "Contas a Pagar", ref lb, ref cls, ref rt, ref cnpj, ref lbl, ref pg));
            Assert.Contains("Linha 4/4 | *Valor", rt.Text);
        }

        [Fact]
        public void Planilha_PularLinhasEConsultaDoCarregar()
        {
            var lb = Ambiente.Lista("33.444.555/0001-66");
            // Spreadsheet layouts address columns by letter; both XLSX and XLS tags are accepted
            // here.
            Layout("Contas a Receber", "33444555000166", "*CNPJ / CPF|A|18|XLSX", "*Data Vencimento|B|10|XLSX", "*Numero|C|10|XLSX",
                "*Valor|D|10|XLS", "Código da Conta Contábil|E|10|XLS");
            // Header row, one row of typed cells (date, numbers) and one row of text with no fifth
            // column.
            string arq = Xlsx(new object[] { "CNPJ", "Vencimento", "Número", "Valor", "Conta" },
                new object[] { "12.345.678/0001-90", new DateTime(2024, 3, 15), 55.0, 1234.5, "1.1.01" },
                new object[] { "98765432100", "20/03/2024", "N7", "10,00" });
            var itens = new clsGeral.RecPag[1];
            int qtd = 1;
            // With the sixth argument true the header row is skipped. The date cell becomes
            // 15/03/2024, 55.0 becomes 55 and 1234.5 becomes 1234,5; with false (below) the header
            // is read as data and the call reports an error.
            Assert.False(cls.LerXLSEX("01/01/2024", arq, ref itens, ref qtd, "Contas a Receber", true, ref lb, ref cls, ref rt, ref cnpj, ref lbl, "01", ref pg));
            Assert.Equal(2, qtd);
            Assert.Equal(new[] { "15/03/2024", "55", "1234,5", "1.1.01" }, new[] { itens[0].DataVencimento, itens[0].Numero, itens[0].Valor, itens[0].Codigo_da_Conta_Contabil });
            Assert.Equal("", itens[1].Codigo_da_Conta_Contabil);
            Assert.True(cls.LerXLSEX("01/01/2024", arq, ref itens, ref qtd, "Contas a Receber", false, ref lb, ref cls, ref rt, ref cnpj, ref lbl, "01", ref pg));

            ComboBox tipo = new ComboBox { Text = "Local:" };
            TextBox sql = new TextBox();
            DataGridView dgv = new DataGridView { ColumnCount = 4 };
            // With "Local:" Carregar writes into the TextBox the select that Excel_Select_DTEX
            // then runs on the same workbook; its columns are named after the layout fields.
            new clsContasReceber().Carregar(ref tipo, ref sql, ref cls, ref lb, ref dgv);
            string erro = "";
            DataTable dt = cls.Excel_Select_DTEX(arq, sql.Text, ref erro, ref pg);
            Assert.Equal("", erro);
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("15/03/2024", dt.Rows[0]["*Data Vencimento"]);
        }

        [Fact]
        public void Caixa_SiglaPadraoValoresERestricaoDeData()
        {
            var lb = Ambiente.Lista("44.555.666/0001-77");
            // Sigla has column 0 and width 0, so it is not read from the file and takes the
            // default CX. Credit "00001050" gives 10,50, an empty debit gives 0,00, and the second
            // line's "    2000" gives a debit of 20,00.
            Layout("Caixa", "44555666000177", "*Data|1|10|TXT", "*Documento|11|5|TXT", "*Historico|16|10|TXT", "*Sigla|0|0|TXT",
                "*Valor Credito|26|8|TXT", "*Valor Debito|34|8|TXT");
            string arq = Arquivo("txt", "10/04/2024D1   VENDA     00001050", "11/04/2024D2   SANGRIA           " + "    2000");
            var itens = new clsGeral.Caixa[1];
            int qtd = 1;
            // The first argument is the release date: entries from 01/04/2024 on are accepted;
            // with 01/05/2024 both April lines are refused and logged, and an empty date is
            // refused too.
            Assert.False(cls.LerTXTCaixa("01/04/2024", arq, ref itens, ref qtd, "Caixa", ref lb, ref cls, ref rt, ref cnpj, ref lbl));
            Assert.Equal(new[] { "CX", "10,50", "0,00", "20,00" }, new[] { itens[0].Sigla, itens[0].Valor_Credito, itens[0].Valor_Debito, itens[1].Valor_Debito });
            Assert.True(cls.LerTXTCaixa("01/05/2024", arq, ref itens, ref qtd, "Caixa", ref lb, ref cls, ref rt, ref cnpj, ref lbl));
            Assert.Contains("liberada a partir 01/05/2024", rt.Text);
            Assert.True(cls.LerTXTCaixa("", arq, ref itens, ref qtd, "Caixa", ref lb, ref cls, ref rt, ref cnpj, ref lbl));

            Layout("Caixa", "44555666000177", "*Data|A|10|XLS", "*Documento|B|5|XLS", "*Historico|C|10|XLS", "*Sigla|D|5|XLS",
                "*Valor Credito|E|8|XLS", "*Valor Debito|F|8|XLS");
            // Title row, header row and one data row; only the data row is read, the null credit
            // becomes 0,00 and the numeric debit 5.0 becomes "5".
            string xls = Xlsx(new object[] { "Caixa da loja" }, new object[] { "Data", "Doc" }, new object[] { new DateTime(2024, 4, 9), "D3", "TROCO", "CX2", null, 5.0 });
            Assert.False(cls.LerCaixaXLS("01/04/2024", xls, ref itens, ref qtd, "Caixa", true, ref lb, ref cls, ref rt, ref cnpj, ref lbl, "02", ref pg));
            Assert.Equal(new[] { "1", "09/04/2024", "CX2", "0,00", "5" }, new[] { qtd.ToString(), itens[0].Data, itens[0].Sigla, itens[0].Valor_Credito, itens[0].Valor_Debito });
        }

        [Fact]
        public void PlanoDeContasEExtratoBanco()
        {
            var lb = Ambiente.Lista("55.666.777/0001-88");
            // Code in columns 1–10, description 11–30, level 31; values come back trimmed, and
            // exportar_para, absent from the layout, is "".
            Layout("Plano_de_Contas", "55666777000188", "*Código Contábil|1|10|TXT", "*Descrição do Plano de Contas|11|20|TXT", "*Nível|31|1|TXT");
            string arq = Arquivo("txt", "1.1.01    Caixa Geral         3");
            var pc = new clsGeral.PlanodeContas[1];
            int qtd = 1;
            Assert.False(cls.LerTXTPlanoContas(arq, ref pc, ref qtd, "Plano_de_Contas", ref lb, ref cls, ref rt, ref cnpj, ref lbl));
            Assert.Equal(new[] { "1.1.01", "Caixa Geral", "", "3" }, new[] { pc[0].codigo_contabil, pc[0].descricao_de_plano_de_contas, pc[0].exportar_para, pc[0].nivel });

            // The agency and account come from the "Cooperativa:" and "Conta:" cells of the first
            // row. The header row is skipped, and the negative value keeps its sign as -12,5.
            string xls = Xlsx(new object[] { "Cooperativa: 0718", null, "Conta: 12345-6" }, new object[] { "Data", "Descrição", "Documento", "Valor (R$)", "Saldo (R$)" },
                new object[] { new DateTime(2024, 4, 2), "PIX RECEBIDO", "PIX1", 150.25, 1000.0 }, new object[] { "03/04/2024", "TARIFA", "T9", -12.5 });
            var b = new clsGeral.Banco[1];
            // qtd still holds the plan-of-accounts count; the call resets it to the two statement
            // rows.
            Assert.False(cls.LerBancoXLS("01/04/2024", xls, ref b, ref qtd, "Banco", ref lb, ref cls, ref rt, ref cnpj, ref lbl));
            Assert.Equal(2, qtd);
            Assert.Equal(new[] { "0718", "12345-6", "02/04/2024", "150,25", "-12,5" }, new[] { b[0].Agencia, b[1].Conta, b[0].Data, b[0].Valor, b[1].Valor });
            // A release date after every entry makes the call report an error.
            Assert.True(cls.LerBancoXLS("01/05/2024", xls, ref b, ref qtd, "Banco", ref lb, ref cls, ref rt, ref cnpj, ref lbl));
        }
    }
}
