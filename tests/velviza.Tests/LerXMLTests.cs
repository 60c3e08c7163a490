using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace velviza.Tests
{
    // The sinc_xml window (frmLerXML): the folder list loaded as its start-up and each run load it, then a run of its timer
    // (t_Sincronizacao_Tick). The start-up itself is left out: its other-instance check kills processes of the same name.
    [Collection("ws")]
    public class LerXMLTests
    {
        const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly ServidorWS srv;
        readonly string pasta = Ambiente.NovaPasta("xml");
        string dir => Path.Combine(Ambiente.Windir, "Bririzo", "velviza");

        public LerXMLTests(ServidorWS srv) { this.srv = srv; }

        static string NFe(string chave, string dest) =>
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><NFe><infNFe versao=\"4.00\">" +
            "<ide><dhEmi>2024-05-10T10:00:00-03:00</dhEmi></ide><emit><CNPJ>11222333000181</CNPJ><xNome>Fornecedor D'Agua</xNome><IE>110042490114</IE></emit>" +
            "<dest><CNPJ>" + dest + "</CNPJ></dest><total><ICMSTot><vNF>150.00</vNF></ICMSTot></total></infNFe></NFe>" +
            "<protNFe versao=\"4.00\"><infProt>" + chave + "</infProt></protNFe></nfeProc>";

        static string CTe(string chave, string dest) =>
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><cteProc xmlns=\"http://www.portalfiscal.inf.br/cte\" versao=\"4.00\"><CTe><infCte versao=\"4.00\">" +
            "<ide><dhEmi>2024-05-11T09:30:00-03:00</dhEmi></ide><emit><CNPJ>99888777000166</CNPJ><IE>123456789</IE><xNome>Transportadora</xNome></emit>" +
            "<dest><CNPJ>" + dest + "</CNPJ></dest><vPrest><vTPrest>80.50</vTPrest></vPrest></infCte></CTe>" +
            "<protCTe versao=\"4.00\"><infProt><chCTe>" + chave + "</chCTe></infProt></protCTe></cteProc>";

        static string MDFe(string chave, string autorizado) =>
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><mdfeProc xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"3.00\"><MDFe><infMDFe versao=\"3.00\">" +
            "<ide><dhEmi>2024-05-12T08:00:00-03:00</dhEmi></ide><emit><CNPJ>99888777000166</CNPJ><IE>123456789</IE><xNome>Transportadora</xNome></emit>" +
            "<tot><vCarga>1500.00</vCarga></tot><autXML><CNPJ>" + autorizado + "</CNPJ></autXML></infMDFe></MDFe>" +
            "<protMDFe versao=\"3.00\"><infProt><chMDFe>" + chave + "</chMDFe></infProt></protMDFe></mdfeProc>";

        string Arquivo(string nome, string xml)
        {
            string f = Path.Combine(pasta, nome);
            Directory.CreateDirectory(Path.GetDirectoryName(f));
            File.WriteAllText(f, xml);
            return f;
        }

        static string Cnpj() => "4" + DateTime.Now.Ticks.ToString().Substring(5, 13);

        string[] Linhas(string arquivo, string caminho) =>
            File.Exists(Path.Combine(dir, arquivo)) ? File.ReadAllLines(Path.Combine(dir, arquivo)).Where(l => l.Contains(caminho)).ToArray() : new string[0];

        string Correio(string assunto) =>
            string.Join("\n", Directory.GetFiles(srv.PastaSaida, "*.eml").Select(File.ReadAllText).Where(t => t.Contains("Subject: " + assunto) && t.Contains(pasta)));

        // Loads the list as the window does, runs its timer once and returns what stays listed for the next run.
        string[] Sincroniza(string suporte = "")
        {
            // Mono's WinForms context on this thread would hold the web service's replies (no message loop here).
            var ctx = SynchronizationContext.Current;
            var janela = new frmLerXML();
            SynchronizationContext.SetSynchronizationContext(ctx);
            using (var f = janela)
            {
                ((TextBox)f.Controls.Find("txtCaminhoXML", true)[0]).Text = pasta;
                ((TextBox)f.Controls.Find("txtemailsuporte", true)[0]).Text = suporte;
                foreach (string m in new[] { "CarregarListaSincronizados", "CarregandoDiretorios" })
                    typeof(frmLerXML).GetMethod(m, NP).Invoke(f, null);
                typeof(frmLerXML).GetMethod("t_Sincronizacao_Tick", NP).Invoke(f, new object[] { null, EventArgs.Empty });
                return ((ListBox)f.Controls.Find("lbsListFile", true)[0]).Items.Cast<object>().Select(o => o.ToString()).ToArray();
            }
        }

        // The recipient's base is looked up in the licence database, which the server replacement refuses: no document
        // reaches a base, each is reported and e-mailed as without one.
        [Fact]
        public void Sincroniza_relata_NFe_CTe_e_MDFe_sem_base_e_descarta_nao_fiscal()
        {
            string dest = Cnpj();
            string nfe = Arquivo("nota-procNFe.xml", NFe("<chNFe>3524051122233300018155001000000123" + dest.Substring(4) + "</chNFe>", dest));
            string cte = Arquivo("frete-procCTe.XML", CTe("3524059988877700016657001000000456" + dest.Substring(4), dest));
            string mdfe = Arquivo("carga-procMDFe.xml", MDFe("3524059988877700016658001000000789" + dest.Substring(4), dest));
            string outro = Arquivo(Path.Combine("sub", "config.xml"), "<?xml version=\"1.0\"?><configuracao><item>1</item></configuracao>");

            Assert.Empty(Sincroniza("suporte@cliente.example"));

            foreach (string a in new[] { nfe, cte, mdfe })
            {
                Assert.StartsWith("CNPJ SEM BASE ", Assert.Single(Linhas("SincXML.txt", a)));
                Assert.Contains(a, Correio("velviza sinc_xml [CNPJ SEM BASE]"));
            }
            Assert.StartsWith("DESCARTADO ", Assert.Single(Linhas("SincXML.txt", outro)));
            Assert.Single(Linhas("SincXMLDescartado.txt", outro));
            Assert.Empty(Linhas("SincXMLErro.txt", pasta));
            Assert.Contains("To: suporte@cliente.example", Correio("velviza sinc_xml [DESCARTADO]"));
            Assert.Contains("[0 / 4] » TOTAL XML: 4<BR>", Correio("velviza sinc_xml [Sincronizado]"));
        }

        [Fact]
        public void Chave_ausente()
        {
            string dest = Cnpj();
            string vazia = Arquivo("vazia-procNFe.xml", NFe("<chNFe></chNFe>", dest));
            string sem = Arquivo("semchave-procNFe.xml", NFe("<cStat>100</cStat>", dest));

            // the file without the key element fails with an exception (ERRO555) and stays listed for the next run
            Assert.Equal(new[] { sem }, Sincroniza());

            Assert.Contains("ERRO222", Assert.Single(Linhas("SincXML.txt", vazia)));
            Assert.Single(Linhas("SincXMLErro.txt", vazia));
            Assert.Empty(Linhas("SincXML.txt", sem));
            Assert.Contains("ERRO555", Assert.Single(Linhas("SincXMLErro.txt", sem)));
            Assert.Contains(sem, Correio("velviza sinc_xml [ERRO]"));
        }
    }
}
