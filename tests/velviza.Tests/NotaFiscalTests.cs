/*
 * Runs NF-e XML files through clsNota_Fiscal.Entrada and Saida twice, as sent notes and then as
 * repeats, and checks where each file ends up and how many notes the server keeps. Pasta prepares
 * a folder with Enviada, Duplicado and a nota.xml, and NFe builds a minimal authorised nfeProc
 * from an access key and tpNF. The controls are fields passed by ref to both methods, so the log
 * collects both passes. A second test checks that the server refuses the licence.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace velviza.Tests
{
    [Collection("ws")]
    public class NotaFiscalTests
    {
        /// <summary>
        /// Used as the dest CNPJ of every note and as the company of every call.
        /// </summary>
        const string Empresa = "22333444000155";
        clsGeral cls = new clsGeral();
        clsWS ws = new clsWS();
        RichTextBox rtLog = new RichTextBox();
        ComboBox maksCNPJ = new ComboBox { Text = Empresa };
        Label lblStatus = new Label();
        NotifyIcon notifyIcon1 = new NotifyIcon();
        ProgressBar pgStatus = new ProgressBar();

        /// <summary>
        /// Each call makes its own folder, so the entry and exit notes never share a directory.
        /// </summary>
        static string Pasta(string xml)
        {
            string pasta = Ambiente.NovaPasta("xml");
            Directory.CreateDirectory(Path.Combine(pasta, "Enviada"));
            Directory.CreateDirectory(Path.Combine(pasta, "Duplicado"));
            File.WriteAllText(Path.Combine(pasta, "nota.xml"), xml);
            return pasta;
        }

        /// <summary>
        /// nNF is the nine characters at offset 25 of the key, where the NF-e access key keeps the
        /// note number: for the first entry key this gives "000000123".
        /// </summary>
        static string NFe(string chave, string tpNF) =>
            "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\"><NFe><infNFe Id=\"NFe" + chave + "\"><ide><mod>55</mod><serie>1</serie><nNF>" + chave.Substring(25, 9) +
            "</nNF><dhEmi>2026-11-10T10:00:00-03:00</dhEmi><tpNF>" + tpNF + "</tpNF></ide><emit><CNPJ>11222333000181</CNPJ></emit><dest><CNPJ>" + Empresa +
            "</CNPJ></dest><total><ICMSTot><vNF>150.00</vNF></ICMSTot></total></infNFe></NFe><protNFe><infProt><chNFe>" + chave + "</chNFe><cStat>100</cStat></infProt></protNFe></nfeProc>";

        // as clsSincronizar.e_eficatus calls them, behind the licence
        [Fact]
        public void XmlEnviadoUmaVezEDuplicadoNaSegunda()
        {
            ListBox lb = Ambiente.Lista(Empresa);
            // The entry path ends with a directory separator and the exit path does not; both must
            // still resolve Enviada and Duplicado.
            TextBox entrada = new TextBox { Text = Pasta(NFe("35261111222333000181550010000001231000001230", "0")) + Path.DirectorySeparatorChar };
            TextBox saida = new TextBox { Text = Pasta(NFe("35261122333444000155550010000004561000004560", "1")) };
            // A second entry note with an upper-case .XML name, which must also be picked up and
            // sent.
            File.WriteAllText(Path.Combine(entrada.Text, "NFE_1003.XML"), NFe("35261111222333000181550010000010031000010030", "0"));
            CheckBox chkEntrada = new CheckBox { Checked = true }, chkSaida = new CheckBox { Checked = true };
            for (int vez = 0; vez < 2; vez++)
            {
                if (vez == 1)
                {
                    // Copying the sent files back makes the second pass meet notes the server
                    // already holds.
                    File.Copy(Path.Combine(entrada.Text, "Enviada", "nota.xml"), Path.Combine(entrada.Text, "nota.xml"));
                    File.Copy(Path.Combine(saida.Text, "Enviada", "nota.xml"), Path.Combine(saida.Text, "nota.xml"));
                }
                // Entrada and Saida take lb and the two credential strings in different positions.
                new clsNota_Fiscal().Entrada(ref entrada, ref chkEntrada, ref cls, ref rtLog, ref maksCNPJ, ref notifyIcon1, ref ws, "", "", ref lb, ref lblStatus, 0, ref pgStatus);
                new clsNota_Fiscal().Saida(ref saida, ref chkSaida, ref cls, ref rtLog, ref maksCNPJ, ref notifyIcon1, ref ws, ref lb, "", "", ref lblStatus, 0, ref pgStatus);
            }
            foreach (string pasta in new[] { entrada.Text, saida.Text })
            {
                // After both passes each folder keeps no loose nota.xml: the first copy went to
                // Enviada and the repeat to Duplicado.
                Assert.False(File.Exists(Path.Combine(pasta, "nota.xml")), rtLog.Text);
                Assert.True(File.Exists(Path.Combine(pasta, "Enviada", "nota.xml")));
                Assert.True(File.Exists(Path.Combine(pasta, "Duplicado", "nota.xml")));
            }
            Assert.True(File.Exists(Path.Combine(entrada.Text, "Enviada", "NFE_1003.XML")), rtLog.Text);
            Assert.Contains("duplicado", rtLog.Text);
            string erro = "";
            // Three notes: two entry notes and one exit note, because the repeats of the second
            // pass are not stored again.
            Assert.Equal("3", ws.Mobile_Select(Empresa, "", "", "RENTELIO_velviza", "select count(*) as n from RENTELIO.dbo.nota_fiscal", "n", ref erro, 0));
        }

        [Fact]
        public void LicencaRecusadaPeloServidor()
        {
            string erro = "";
            // Refusal must come back as false together with a non-empty error message.
            Assert.False(ws.Valida_velviza_ex(Empresa, ref erro, 0));
            Assert.NotEqual("", erro);
        }
    }
}
