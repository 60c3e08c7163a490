/*
 * Checks that the export methods of clsExportacaoDados write the rows of a select to a dated text
 * file in a fresh folder, and that statements changing data or returning no rows leave the folder
 * empty. Exportar builds the controls, invokes the method chosen by name and returns the folder,
 * which the tests then inspect. rtLog is one field for the whole instance, so its text collects
 * the messages of every export run in a test.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace velviza.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so these tests do not overlap with
    /// the other classes that use the same server.
    /// </summary>
    [Collection("ws")]
    public class ExportacaoDadosTests
    {
        const string Empresa = "33444555000166";
        /// <summary>
        /// Kept as a field so the export's log can still be read after Exportar returns, and so it
        /// can serve as the failure message.
        /// </summary>
        RichTextBox rtLog = new RichTextBox();

        // as clsSincronizar.e_eficatus calls each export, behind the licence; returns the folder it was told to write to
        string Exportar(string metodo, string sql)
        {
            clsGeral cls = new clsGeral();
            clsWS ws = new clsWS();
            ListBox lb = Ambiente.Lista(Empresa);
            ComboBox maksCNPJ = new ComboBox { Text = Empresa };
            Label lblStatus = new Label();
            string pasta = Ambiente.NovaPasta("exportar");
            // Invoke binds arguments by position, so this array must follow the target method's
            // parameter order; the file-name box carries the "_AAAAMMDD" pattern, which the test
            // expects to be replaced by today's date as yyyyMMdd.
            var args = new object[] { cls, lb, maksCNPJ, 0, "", "", ws, rtLog, lblStatus, new CheckBox { Checked = true },
                new TextBox { Text = metodo + "_AAAAMMDD.txt" }, new TextBox { Text = pasta }, new TextBox { Text = sql } };
            // Any exception thrown inside the export comes back wrapped in a
            // TargetInvocationException.
            typeof(clsExportacaoDados).GetMethod(metodo).Invoke(new clsExportacaoDados(), args);
            return pasta;
        }

        [Theory]
        [InlineData("Empresa")]
        [InlineData("Produtos")]
        [InlineData("Estoque")]
        [InlineData("Clientes")]
        [InlineData("Vendas")]
        public void ExportacaoGravaAsLinhasDoSelect(string metodo)
        {
            string erro = "";
            // The product's description is the method name, so each theory case selects only its
            // own row; the select joins description and unit with ';', giving for example
            // "Vendas;UN".
            new clsWS().Mobile_SQL(Empresa, "", "", "RENTELIO_integracao", "insert into RENTELIO.dbo.produto (prod_descricao, prod_unid, prod_vlr_unit_venda, prod_inativo) values ('" + metodo + "', 'UN', 2.5, 0)", ref erro, 0);
            string pasta = Exportar(metodo, "select prod_descricao + ';' + prod_unid as linha from RENTELIO.dbo.produto where prod_descricao='" + metodo + "'");
            string arquivo = Path.Combine(pasta, metodo + "_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            Assert.True(File.Exists(arquivo), rtLog.Text);
            // The file must hold exactly that one line, with no header and no trailing newline.
            Assert.Equal(metodo + ";UN", File.ReadAllText(arquivo));
        }

        [Fact]
        public void ComandoQueAlteraDadosEResultadoVazioNaoGravam()
        {
            foreach (string sql in new[] { "update RENTELIO.dbo.produto set prod_unid='X'", "delete from RENTELIO.dbo.produto", "insert into RENTELIO.dbo.produto (prod_unid) values ('X')" })
            {
                Assert.Empty(Directory.GetFiles(Exportar("Produtos", sql)));
                // rtLog is not cleared between iterations, so the refusal message is looked for in
                // the log accumulated so far.
                Assert.Contains("Update, Delete e Insert não são permitidos", rtLog.Text);
            }
            // "where 1=0" returns no rows, so Vendas must write no file at all.
            Assert.Empty(Directory.GetFiles(Exportar("Vendas", "select prod_descricao as linha from RENTELIO.dbo.produto where 1=0")));
        }
    }
}
