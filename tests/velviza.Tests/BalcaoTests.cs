/*
 * Drives the counter (balcão) synchronisation end to end against the web service. Rows are
 * inserted on the server with Mobile_SQL, clsBalcao.Sincronizar is run as the main sync runs it,
 * and results are read back with Mobile_Select. The first test syncs to bring the cash box,
 * products and movement types down, then records a cash entry and a sale through frmBalcao. It
 * then checks that a second sync moves the pending files from SyncOFF to SyncON and books them on
 * the server. The second test writes broken files straight into SyncOFF and checks that they stay
 * there and are reported in the log.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace velviza.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so classes that share the server
    /// and the SyncOFF/SyncON folders do not interfere with each other.
    /// </summary>
    [Collection("ws")]
    public class BalcaoTests
    {
        const string Empresa = "11222333000181";
        clsGeral cls = new clsGeral();
        clsWS ws = new clsWS();
        RichTextBox rtLog = new RichTextBox();
        ComboBox maksCNPJ = new ComboBox { Text = Empresa };
        Label lblStatus = new Label();
        /// <summary>
        /// Files waiting to be sent; after a successful sync they are found in the SyncON folder
        /// below.
        /// </summary>
        string syncOff = Path.Combine(Ambiente.Windir, "Bririzo", "velviza", "SyncOFF");
        string syncOn = Path.Combine(Ambiente.Windir, "Bririzo", "velviza", "SyncON");

        string SQL(string sql)
        {
            string erro = "";
            // The error text is appended to the result, so a statement the server refuses comes
            // back as a non-empty string.
            return ws.Mobile_SQL(Empresa, "", "", "RENTELIO_integracao", sql, ref erro, 0) + erro;
        }

        string Select(string sql, string campo)
        {
            string erro = "";
            // A null result becomes an empty string; unlike SQL, the error text is not added.
            return ws.Mobile_Select(Empresa, "", "", "RENTELIO_integracao", sql, campo, ref erro, 0) ?? "";
        }

        // as clsSincronizar.e_eficatus calls it, behind the licence
        void Sincronizar()
        {
            CheckBox chkBalcao = new CheckBox { Checked = true };
            NotifyIcon notifyIcon1 = null;
            ListBox listBoxIntegradas = new ListBox();
            clsRENTELIO RENTELIO = new clsRENTELIO();
            ProgressBar pgStatus = new ProgressBar();
            // Each run gets fresh controls, so only rtLog, maksCNPJ and lblStatus, which are
            // fields, keep what the sync writes into them across a test's runs.
            new clsBalcao().Sincronizar("", ref cls, ref ws, "velviza", ref chkBalcao, ref rtLog, ref maksCNPJ, ref notifyIcon1,
                ref listBoxIntegradas, ref RENTELIO, ref lblStatus, false, 0, ref pgStatus);
        }

        [Fact]
        public void VendaELancamentoDoBalcaoChegamAoServidor()
        {
            SQL("insert into RENTELIO.dbo.caixa (cx_id, cx_descricao, sigla, ativo) values (7, 'Caixa Balcão', 'BAL', 1)");
            SQL("insert into RENTELIO.dbo.produto (prod_id, prod_codbarras, prod_descr_abrev, prod_descricao, prod_unid, prod_vlr_unit_venda, prod_cod_for, prod_inativo) values (5, '789', 'CAFE', 'Café 500g', 'UN', 27.9, '', 0)");
            SQL("insert into RENTELIO.dbo.produto (prod_id, prod_codbarras, prod_descr_abrev, prod_descricao, prod_unid, prod_vlr_unit_venda, prod_cod_for, prod_inativo) values (6, '790', 'ACUCAR', 'Açúcar 1kg', 'UN', 7.19, '', 0)");
            SQL("insert into RENTELIO.dbo.tipo_movimento (tpm_id, tpm_descricao, tpm_balcao, tpm_balcao_sefaz, tpm_balcao_mov_sefaz) values (1, 'CREDITO', 1, '01', '1')");
            SQL("insert into RENTELIO.dbo.tipo_movimento (tpm_id, tpm_descricao, tpm_balcao, tpm_balcao_sefaz, tpm_balcao_mov_sefaz) values (2, 'DEBITO', 0, '', '')");
            // This run comes before the form is built, and the assertion below expects it to have
            // brought the inserted box down to frmBalcao.
            Sincronizar();

            var balcao = new frmBalcao();
            Assert.Equal("BAL", balcao.dtCaixa.Rows[0]["sigla"].ToString());
            balcao.GravarLancamento("BAL", false, 30, "Sangria");
            balcao.AdicionarItem("5", 2);
            balcao.AdicionarItem("6", 3);
            string venda = balcao.GravarVenda("BAL", "DINHEIRO");
            // One cash entry and one sale leave three pending files; going by the names the second
            // test uses, _l is an entry and _f and _i are a sale's financeiro and items.
            Assert.Equal(3, Directory.GetFiles(syncOff).Length);

            Sincronizar();
            // The sync log is the failure message, so a file left behind shows why.
            Assert.True(Directory.GetFiles(syncOff).Length == 0, rtLog.Text);
            Assert.Equal(3, Directory.GetFiles(syncOn).Length);
            // Splitting on both separators keeps the integer part whatever decimal format comes
            // back, so 30,00 and 30.00 both give 30.
            Assert.Equal("30", Select("select cxi_valor from RENTELIO.dbo.Caixa_Itens where cxi_cx_id=7 and cxi_tipo=1 and cxi_obs='Sangria'", "cxi_valor").Split(',', '.')[0]);
            string itens = Select("select itens from nfce_importacao", "itens");
            Assert.Contains("\"valor_unitario\": \"27,90\"", itens);
            Assert.Contains("\"valor_unitario\": \"7,19\"", itens);
            // Sale total: 2 × 27,90 + 3 × 7,19 = 55,80 + 21,57 = 77,37.
            Assert.Contains("\"valor\": \"77,37\"", Select("select financeiro from nfce_importacao", "financeiro"));
            Assert.DoesNotContain("Erro ao Sincronizar", rtLog.Text);
        }

        [Fact]
        public void VendaSemItensEArquivoMalformadoFicamEmSyncOFF()
        {
            // Created here because this test may run before any sync has made the folders.
            Directory.CreateDirectory(syncOff);
            Directory.CreateDirectory(syncOn);
            string semItens = Path.Combine(syncOff, "1_f.xml");
            string malformado = Path.Combine(syncOff, "2_l.xml");
            // A sale's financeiro file without a matching items file; the log is expected to name
            // 1_i.xml as missing.
            File.WriteAllText(semItens, "<NewDataSet><financeiro><numero>1</numero><valor>5,00</valor></financeiro></NewDataSet>");
            // Cut off after the opening tags, so it cannot be read in the expected layout.
            File.WriteAllText(malformado, "<NewDataSet><lançamento>");
            // an entry the server does not book (a cash box it does not know) keeps its file for the next run
            string semCaixa = Path.Combine(syncOff, "3_l.xml");
            File.WriteAllText(semCaixa, "<NewDataSet><lançamento><caixa>NAO</caixa><data>02/03/2024</data><hora>10:00:00</hora><valor>10,00</valor>" +
                "<historico>Troco</historico><usuario>u</usuario></lançamento></NewDataSet>");
            // a later row without a value keeps the file; the row booked before it is not booked again on the next run
            SQL("insert into RENTELIO.dbo.caixa (cx_id, cx_descricao, sigla, ativo) values (8, 'Caixa Loja', 'LJ2', 1)");
            SQL("insert into RENTELIO.dbo.tipo_movimento (tpm_id, tpm_descricao, tpm_balcao) values (1, 'CREDITO', 1)");
            string semValor = Path.Combine(syncOff, "4_l.xml");
            File.WriteAllText(semValor, "<NewDataSet><lançamento><caixa>LJ2</caixa><data>02/03/2024</data><hora>11:00:00</hora><valor>12,00</valor>" +
                "<historico>Reforço</historico><usuario>u</usuario></lançamento><lançamento><caixa>LJ2</caixa><data>02/03/2024</data>" +
                "<hora>11:05:00</hora><valor></valor><historico>Sem valor</historico><usuario>u</usuario></lançamento></NewDataSet>");
            Sincronizar();
            // The second run checks that kept files are retried without booking the first row of
            // 4_l.xml twice.
            Sincronizar();
            Assert.True(File.Exists(semItens) && File.Exists(malformado) && File.Exists(semCaixa) && File.Exists(semValor));
            Assert.Contains("1_i.xml não localizado", rtLog.Text);
            Assert.Contains("2_l.xml não está no padrão esperado", rtLog.Text);
            Assert.Contains("3_l.xml não foi possivel sincronizar", rtLog.Text);
            // Only the 12,00 row of 4_l.xml may be in box 8 after both runs; booking that row
            // again would make the count 2.
            Assert.Equal("1", Select("select count(*) as n from RENTELIO.dbo.Caixa_Itens where cxi_cx_id=8", "n"));
            // Removed so these pending files do not reach the other tests of the collection.
            File.Delete(semItens);
            File.Delete(malformado);
            File.Delete(semCaixa);
            File.Delete(semValor);
        }
    }
}
