/*
 * Drives the accounting export end to end over the web service. Lancar inserts entries straight
 * into conciliacao_contabil, and Baixar sets the layout on parametrizacao, runs the export for one
 * month and returns the file written, or null when there is none. Each instance takes a company id
 * from the clock and a new output folder, and assertions read both the file text and the log in
 * the RichTextBox.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace velviza.Tests
{
    // Office-mode accounting export, from clsExportacaoContabil.Baixar as clsEscritorio's month loop calls it after the
    // company-licence query (refused by the replacement server). Entries reach the server through clsMetaposto's insert.
    [Collection("ws")]
    public class ExportacaoContabilTests
    {
        /// <summary>
        /// "8" plus 13 digits of the current ticks gives a 14-digit company id, so rows inserted by
        /// earlier runs belong to other ids.
        /// </summary>
        readonly string empresa = "8" + DateTime.Now.Ticks.ToString().Substring(5, 13);
        clsGeral cls = new clsGeral();
        clsWS ws = new clsWS();
        TextBox local = new TextBox { Text = Ambiente.NovaPasta("sistema") };
        RichTextBox rt = new RichTextBox();
        ComboBox mask = new ComboBox();
        Label lbl = new Label();
        ProgressBar pg = new ProgressBar();

        /// <summary>
        /// Callers assert "", which holds only when both the call's return and its error text are
        /// empty.
        /// </summary>
        string Sql(string chave, string sql) { string r = ""; return ws.Mobile_SQL(empresa, "u", "s", chave, sql, ref r, 0) + r; }

        // clsMetaposto.LancamentosContabeis' statement, built as it builds it from a Metaposto row
        void Lancar(string id, string dev, string cred, string doc, string hist, double valor, string dia, string mes, string ano)
        {
            // Alignment 0 and 16 integer digits: with a comma decimal separator 123.45 becomes
            // 0000000000000123,45 and then 000000000000012345, the value seen in W.
            string Valor = "'" + string.Format("{0,00:0000000000000000.00}", valor).Replace(",", "") + "'";
            string NomeArquivo = ano + mes + ".txt";
            // The insert is skipped when a row with this id_lanc already exists.
            string sql = "if (not exists (select id_lanc from RENTELIO.dbo.conciliacao_contabil where id_lanc='" + id + "'))" +
                " insert into RENTELIO.dbo.conciliacao_contabil " +
                " (Devedora, Credora, Simbolo, Documento, Ordem, Historico_Padrao, Linha, Historico, Valor, Dia, Mes, Ano, Historico_Flexivel, Origem, Tipo, CNPJ_CPF, Nomenclatura, Centro_Custo_Devedor, Centro_Custo_Credor, Agrupamento_Devedor, Agrupamento_Credor, id_lanc, data_conciliacao, usuario, ip, lanc_baixa, tabela, exportado, nome_arquivo, rateio)" +
                " VALUES ('" + dev + "', '" + cred + "', 'EX', '" + doc + "', '', '', 1, '" + hist + "', " + Valor + ", '" + dia + "', '" + mes + "', '" + ano + "', ''" +
                ", 'EX', '0', '', '', '', '', '', '', '" + id + "',getdate(), 'u','velviza','Metaposto','Metaposto',1,'" + NomeArquivo + "',0) ";
            Assert.Equal("", Sql("RENTELIO_MetaPosto", sql));
        }

        /// <summary>
        /// Backslash path as the export builds it, e.g.
        /// &lt;local&gt;\intg\Contabil\Lancamentos\&lt;empresa&gt;\202403\202403.txt.
        /// </summary>
        string Arquivo(string periodo, string nome) => local.Text + "\\intg\\Contabil\\Lancamentos\\" + empresa + "\\" + periodo + "\\" + nome;

        string Baixar(string layout, int mes, int ano)
        {
            Assert.Equal("", Sql("RENTELIO_velviza", "update RENTELIO.dbo.parametrizacao set layout_configurado = '" + layout + "'"));
            new clsExportacaoContabil().Baixar(mes, ano, empresa, ref ws, ref local, ref cls, ref rt, ref mask, ref lbl, "u", 0, ref pg, "s");
            // The month file is yyyyMM.txt, e.g. 2024 and 3 give 202403\202403.txt; null when the
            // export wrote nothing.
            string f = Arquivo(ano.ToString("0000") + mes.ToString("00"), ano.ToString("0000") + mes.ToString("00") + ".txt");
            return File.Exists(f) ? File.ReadAllText(f) : null;
        }

        [Fact]
        public void Baixar_escreve_os_lancamentos_do_mes_no_layout_da_empresa_com_DePara()
        {
            string r = "";
            // Registers 1120100 with the other code 11; with Exportacao_Contabil_DePara on,
            // 1120100 is replaced by 11 on either side of an entry.
            Assert.True(ws.PlanoContas(empresa, "u", "s", "1120100", "Caixa", "11", "1", ref r, 0));
            Assert.Equal("", Sql("RENTELIO_velviza", "update RENTELIO.dbo.parametrizacao set Exportacao_Contabil_DePara = '1'"));
            Lancar("1", "1120100", "2110300", "123", "Venda à vista", 123.45, "05", "03", "2024");
            Lancar("2", "3110100", "1120100", "124", "Tarifa", 1000.5, "20", "03", "2024");
            Lancar("3", "1120100", "2110300", "125", "Abril", 1, "02", "04", "2024");

            // The April entry is left out of March. The accent is dropped, 1000.5 becomes 1000,5,
            // and 11 replaces 1120100 as debit on the first line and as credit on the second.
            Assert.Equal("\" \",\"11\",\"2110300\",\"05/03/2024\",\"123,45\",\" \",\"Venda a vista\",\"123\"\r\n" +
                         "\" \",\"3110100\",\"11\",\"20/03/2024\",\"1000,5\",\" \",\"Tarifa\",\"124\"\r\n", Baixar("Alterdata", 3, 2024));
            Assert.Contains("Arq. Contabil | 202403.txt |  OK", rt.Text);
        }

        /// <summary>
        /// Line shared by the fixed-width writers: debit 1120100, credit 2110300, the document 12
        /// 345 without its space, history padded, value 000000000000012345, date 050324, then EX0.
        /// </summary>
        const string W = "11201002110300      12345          1Venda a vista                000000000000012345050324EX0";

        /// <summary>
        /// Each row gives the layout as stored, the caption expected in the log and the expected
        /// line; "" falls back to Exactus, and {0} is replaced by the company id.
        /// </summary>
        public static IEnumerable<object[]> Layouts() => new[]
        {
            new object[] { "", "Exactus", W },
            new object[] { "Senior", "Senior", W },
            new object[] { "Sirc-X", "Sirc_X", W },
            new object[] { "Tasy", "Tasy", W },
            new object[] { "Atak", "Atak", W },
            new object[] { "ContabiMilenium", "Milenium", W },
            new object[] { "Dealernet", "Dealernet", W },
            new object[] { "Limber", "Limber", W },
            new object[] { "Microsiga_Modelo2", "Microsiga Modelo2", W },
            new object[] { "Primus", "Primus", W },
            new object[] { "Regente", "Regente", W },
            new object[] { "Exactus A", "Exactus A", W + "  " },
            new object[] { "Alterdata", "Alterdata", "\" \",\"1120100\",\"2110300\",\"05/03/2024\",\"123,45\",\" \",\"Venda a vista\",\"12 345\"" },
            new object[] { "SCI", "SCI", "1,20240305,1120100,2110300,0000000000000123.45,,Venda a vista," },
            new object[] { "Cordilheira", "Cordilheira", "05/03/2024;1120100;2110300;123,45;;;;;12 345 Venda a vista;" },
            new object[] { "Mega_Sistema", "Mega Sistema", ";0;05/03/2024;;1120100;2110300;123,45;05/03/2024;12 345;12 345;;|;;123,45;100;|;;123,45;100;;Venda a vista;" },
            new object[] { "Senior_Mega", "Mega Sistema", "3;12020;05/03/2024;0;1120100;2110300;123,45;Venda a vista;;0036;123,45;100;33;123,45;100;" },
            new object[] { "Protheus", "Protheus", "001 X 1120100 2110300   0000000000012345" + "Venda a vista".PadRight(40) + "05032024" },
            new object[] { "Questor", "Questor", "C;{0};05/03/2024;;1120100;2110300;000000000000012345;0;\"Venda a vista\";" },
            new object[] { "Domínio", "Dominio", "0000|{0}|\r\n6000|X||||\r\n6100|05/03/2024|1120100|2110300|123,45||Venda a vista|u|||" },
            new object[] { "Bravo", "Bravo", "05032024" + "1120100   2110300   00000012345" + "Venda a vista".PadRight(100) + "0000000000012345" },
            new object[] { "Cuca Fresca", "Cuca Fresca", "{0}" + new string(' ', 9) + "1120100".PadRight(14) + "2110300".PadRight(14) + new string(' ', 5) +
                           "Venda a vista".PadRight(23) + "05/03/2024000000123.45" + "Venda a vista".PadRight(250) },
        };

        // The layout name picks its writer (its log caption) and the writer's line; one row per family sharing a body.
        [Theory, MemberData(nameof(Layouts))]
        public void Layout_escolhe_o_escritor_e_o_formato_da_linha(string layout, string legenda, string linha)
        {
            // A document with a space shows how each writer treats it: the delimited ones keep "12
            // 345", the fixed-width ones write 12345.
            Lancar("7", "1120100", "2110300", "12 345", "Venda a vista", 123.45, "05", "03", "2024");
            string texto = Baixar(layout, 3, 2024);
            Assert.Contains("Exportação " + legenda + " - 3/2024 | 1 Lançamentos", rt.Text);
            // Only the final line break is trimmed; a missing file gives null and fails the
            // comparison.
            Assert.Equal(string.Format(linha, empresa), texto?.TrimEnd('\r', '\n'));
        }

        // An interval across the year: December and January each give their own file with their own entries only.
        [Fact]
        public void Intervalo_que_cruza_o_ano_exporta_dezembro_e_janeiro()
        {
            Lancar("31", "1120100", "2110300", "1", "Dezembro", 10, "31", "12", "2023");
            Lancar("32", "1120100", "2110300", "2", "Janeiro", 20, "02", "01", "2024");
            // Each call selects its own month and year, so the December file holds only the 2023
            // entry and the January file only the 2024 one; 10 is written as 10.
            Assert.Equal("31/12/2023;1120100;2110300;10;;;;;1 Dezembro;\r\n", Baixar("Cordilheira", 12, 2023));
            Assert.Equal("02/01/2024;1120100;2110300;20;;;;;2 Janeiro;\r\n", Baixar("Cordilheira", 1, 2024));
        }

        [Theory]
        [InlineData("Exactus", "IMP_")]
        [InlineData("Exactus", "")]
        [InlineData("Alterdata", "IMP_")]
        [InlineData("Cordilheira", "")]
        public void Arquivo_existente_nao_e_sobrescrito(string layout, string prefixo)
        {
            Lancar("9", "1120100", "2110300", "1", "Venda", 5, "05", "03", "2024");
            // With prefix IMP_ the existing file is IMP_202403.txt, without it the export's own
            // 202403.txt.
            string antigo = Arquivo("202403", prefixo + "202403.txt");
            Directory.CreateDirectory(local.Text + "\\intg\\Contabil\\Lancamentos\\" + empresa + "\\202403\\");
            File.WriteAllText(antigo, "antigo");

            string texto = Baixar(layout, 3, 2024);
            Assert.Equal("antigo", File.ReadAllText(antigo));
            // The old file keeps its text; with the IMP_ file present no 202403.txt is written
            // either, so Baixar returns null.
            Assert.Equal(prefixo == "" ? "antigo" : null, texto);
            Assert.Contains("Já Existe no diretorio", rt.Text);
        }
    }
}
