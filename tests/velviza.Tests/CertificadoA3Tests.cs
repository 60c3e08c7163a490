/*
 * Tests the A3 certificate work with a certificate made once per run by openssl and placed in the
 * current user's store. The first test queues a signing request and a status request in
 * certificadoA3 and runs clsCertificadoA3.Sincronizar. It then checks the two closed requests, the
 * signed XML and status reply linked to them, and that a refused close shows in the log. The other
 * two tests drive private handlers of frmPrincipal by reflection: one chooses and saves the
 * certificate, the other presses the SAT test button.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace velviza.Tests
{
    // The A3 queue (behind Valida_velviza_CertificadoA3, which the replacement server refuses), the certificate
    // selection and the SAT test. A self-signed certificate in the test's own X509 store stands for the token.
    [Collection("ws")]
    public class CertificadoA3Tests
    {
        const string CNPJ = "12345678000195";
        /// <summary>
        /// Static and lazy, so openssl runs and the store is written once however many tests use
        /// the certificate.
        /// </summary>
        static readonly Lazy<X509Certificate2> Token = new Lazy<X509Certificate2>(CriarCertificado);

        [Fact]
        public void Sincronizar_assina_e_responde_status_sem_SEFAZ()
        {
            // The certificate's simple name is how the requests name the certificate to use.
            string nome = Token.Value.GetNameInfo(X509NameType.SimpleName, false), erro = "";
            var cls = new clsGeral(); var ws = new clsWS();
            var aviso = new NotifyIcon(); var rt = new RichTextBox(); var lbl = new Label(); var cnpj = new ComboBox { Text = CNPJ };
            string nfe = "<NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe Id=\"NFe35240512345678000195550010000000011000000017\" versao=\"4.00\"><ide><cUF>35</cUF></ide></infNFe></NFe>";
            // Two pending ('P') requests: an Assinar of the NFe on its infNFe element, and a
            // ConsultaStatus2G. The quotes around each value are part of the SQL text.
            foreach (string valores in new[] { "'Assinar', '" + nfe + "', 'infNFe', '" + nome + "', '', ''", "'ConsultaStatus2G', 'SP', 'SP', '2', '" + nome + "', '4.00'" })
                Assert.Equal("", ws.Mobile_SQL(CNPJ, "a3", "a3", "RENTELIO_integracao", "insert into RENTELIO.dbo.certificadoA3 (tipo, data, status, servico, op01, op02, op03, op04, op05) values ('Requisição', getdate(), 'P', " + valores + ")", ref erro, 1));

            new clsCertificadoA3().Sincronizar(ref aviso, false, ref ws, cnpj, nome, "velviza", ref cls, ref rt, ref lbl, 1, "a3", "a3");

            DataRow[] linhas = ws.Mobile_Select_DS(CNPJ, "a3", "a3", "RENTELIO_integracao", "select * from RENTELIO.dbo.certificadoA3 order by id", ref erro, 1).Tables[0].Select();
            // The two requests plus one Retorno row for each.
            Assert.Equal(4, linhas.Length);
            Assert.All(linhas.Take(2), r => Assert.Equal("C", r["status"].ToString()));
            // A Retorno is tied to its request by id_ret, which holds the request's id.
            DataRow Retorno(int i) => linhas.Single(r => r["tipo"].ToString() == "Retorno" && r["id_ret"].ToString() == linhas[i]["id"].ToString());

            DataRow assinado = Retorno(0);
            Assert.Equal("5300", assinado["op04"].ToString());
            // Whitespace is kept so the document is checked over exactly the text that was signed.
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(assinado["retorno"].ToString());
            var sx = new SignedXml(doc);
            sx.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            // true checks the signature against the certificate's key alone, without building a
            // chain.
            Assert.True(sx.CheckSignature(Token.Value, true));
            // The signature's reference points at the infNFe Id, prefixed with #.
            Assert.Equal("#NFe35240512345678000195550010000000011000000017", ((Reference)sx.SignedInfo.References[0]).Uri);

            DataRow status = Retorno(1);
            Assert.Equal("5005", status["retorno"].ToString());
            // The status request is answered without reaching SEFAZ, with a message that says so.
            Assert.Contains("SEFAZ inacessível", status["op08"].ToString());

            // a close the database refuses (a second closed Assinar) is reported, not taken as done
            Assert.Equal("", ws.Mobile_SQL(CNPJ, "a3", "a3", "RENTELIO_integracao", "create unique index recusa on certificadoA3 (tipo, servico, status)", ref erro, 1));
            ws.Mobile_SQL(CNPJ, "a3", "a3", "RENTELIO_integracao", "insert into RENTELIO.dbo.certificadoA3 (tipo, data, status, servico, op01, op02, op03, op04, op05) values ('Requisição', getdate(), 'P', 'Assinar', '" + nfe + "', 'infNFe', '" + nome + "', '', '')", ref erro, 1);
            new clsCertificadoA3().Sincronizar(ref aviso, false, ref ws, cnpj, nome, "velviza", ref cls, ref rt, ref lbl, 1, "a3", "a3");
            // Dropped before the assertion, so a failed assertion does not leave the index in
            // place.
            ws.Mobile_SQL(CNPJ, "a3", "a3", "RENTELIO_integracao", "drop index recusa", ref erro, 1);
            Assert.Contains("Certificado A3 | Assinar | Erro: UNIQUE", rt.Text);
        }

        [Fact]
        public void Selecionar_certificado_preenche_nome_validade_e_salva()
        {
            X509Certificate2 cert = Token.Value;
            using (frmPrincipal frm = Tela())
            {
                Controle<ComboBox>(frm, "maksCNPJ").Text = CNPJ;
                // The assertions expect this handler to fill the certificate fields from the
                // test's certificate in the store.
                Clicar(frm, "btnCertificado_Click_1");
                Assert.Equal(cert.Subject, Controle<TextBox>(frm, "txtCertificadoNFe").Text);
                // Only the date part of the validity is compared.
                Assert.Equal(cert.NotAfter.Date, Controle<DateTimePicker>(frm, "txtCertificadoDataValidade").Value.Date);

                Clicar(frm, "btnSalvarParametrizacao_Click_1");
                string erro = "";
                // Saving writes the subject both to the server's parametrizacao table and to the
                // INI key Contabil/CertificadoA3.
                Assert.Equal(cert.Subject, new clsWS().Mobile_Select(CNPJ, "", "", "RENTELIO_integracao", "select pm_nomeCertificado from RENTELIO.dbo.parametrizacao", "pm_nomeCertificado", ref erro, 0));
                Assert.Equal(cert.Subject, new clsGeral().LerINI("Contabil", "CertificadoA3", ""));
            }
        }

        [Fact]
        public void Testar_SAT_mostra_as_respostas_do_equipamento()
        {
            using (frmPrincipal frm = Tela())
            {
                Controle<ComboBox>(frm, "cboSATFabricante").SelectedItem = "Daruma (DS-100i)";
                Clicar(frm, "btnSATTestar_Click");
                string[] linhas = Controle<Label>(frm, "lblSAT_Result").Text.Split(new[] { "\r\n" }, StringSplitOptions.None);
                Assert.Matches(@"^Nº Serie SAT: \d{9}$", linhas[0]);
                Assert.StartsWith("Status Rede: ", linhas[1]);
                // The text ends with a line break, which gives the trailing empty entry.
                Assert.Equal(new[] { "Último CF-e Armazenado: NENHUM", "Última Transmissão SAT: NENHUM", "Estado Operação SAT: DESBLOQUEADO", "Tipo Ambiente: HOMOLOGACAO", "" }, linhas.Skip(2));
            }
        }

        static frmPrincipal Tela()
        {
            var frm = new frmPrincipal();
            // Copied to a list first, because closing a form changes Application.OpenForms while
            // it is being enumerated.
            foreach (Form f in Application.OpenForms.OfType<splash>().ToList()) f.Close();
            return frm;
        }

        static T Controle<T>(Form frm, string nome) => (T)typeof(frmPrincipal).GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);

        /// <summary>
        /// Calls a private click handler with a null sender and empty event arguments.
        /// </summary>
        static void Clicar(Form frm, string metodo) => typeof(frmPrincipal).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });

        // Under Mono the CurrentUser store lives in $XDG_CONFIG_HOME/.mono (a temp folder: Ambiente) and keeps no private
        // key: the key goes in the key container named by the hash of the certificate's TBSCertificate. The certificate is
        // made by openssl. Mono hands a store certificate's key to BoringSSL with D, DP, DQ and InverseQ padded to full
        // length, and BoringSSL refuses the key when one then starts 00 and a byte below 80h (about 1 key in 30, and the
        // certificate comes without a private key): such a key is made again.
        static X509Certificate2 CriarCertificado()
        {
            string dir = Ambiente.NovaPasta("a3");
            X509Certificate2 pfx;
            RSAParameters chave;
            do
            {
                // A 2048-bit RSA key left unencrypted (-nodes), and a self-signed certificate
                // whose common name ends in the CNPJ.
                Openssl(dir, "req -x509 -newkey rsa:2048 -sha256 -nodes -days 30 -keyout k.pem -out c.pem -subj \"/C=BR/O=ICP-Brasil/CN=EMPRESA TESTE A3:" + CNPJ + "\"");
                // Packed into a PKCS#12 file with password a3, using SHA-1/3DES encryption and a
                // SHA-1 MAC.
                Openssl(dir, "pkcs12 -export -in c.pem -inkey k.pem -out c.pfx -passout pass:a3 -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
                pfx = new X509Certificate2(Path.Combine(dir, "c.pfx"), "a3", X509KeyStorageFlags.Exportable);
                // The private parameters are needed both for the check below and to import the key
                // into the container.
                chave = pfx.GetRSAPrivateKey().ExportParameters(true);
            } while (new[] { chave.D, chave.DP, chave.DQ, chave.InverseQ }.Any(v => v[0] == 0 && v[1] < 0x80));
            byte[] der = pfx.RawData;
            // ini is the header size of the outer certificate SEQUENCE, which is where
            // TBSCertificate starts; tam is TBSCertificate's header plus content, so the hash
            // covers exactly that element.
            int ini = Cabecalho(der, 0, out _), tam = Cabecalho(der, ini, out int conteudo) + conteudo;
            string conteiner = string.Concat(SHA256.Create().ComputeHash(der, ini, tam).Select(b => b.ToString("X2")));
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = conteiner }))
            {
                rsa.ImportParameters(chave);
                // Persisted so the key stays in the container after the provider is disposed.
                rsa.PersistKeyInCsp = true;
            }
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            // The store gets the certificate without its key; the key is found through the
            // container.
            store.Add(new X509Certificate2(der));
            store.Close();
            // A fresh copy holding only the public certificate is returned.
            return new X509Certificate2(der);
        }

        // DER: size of the header at p; the content's length goes in tam.
        static int Cabecalho(byte[] d, int p, out int tam)
        {
            // Short form when the length byte is below 80h; otherwise its low seven bits count the
            // length bytes that follow. For example, 82 04 A0 gives n = 2, tam = 04A0h = 1184 and
            // a 4-byte header.
            int n = d[p + 1] < 0x80 ? 0 : d[p + 1] & 0x7F;
            tam = n == 0 ? d[p + 1] : 0;
            for (int k = 0; k < n; k++) tam = tam << 8 | d[p + 2 + k];
            return 2 + n;
        }

        static void Openssl(string dir, string args)
        {
            var p = Process.Start(new ProcessStartInfo("openssl", args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true });
            // Standard error is read to the end before waiting, so a full pipe cannot block the
            // process.
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            // A failed openssl call stops the setup with its arguments and error text.
            if (p.ExitCode != 0) throw new InvalidOperationException("openssl " + args + ": " + err);
        }
    }
}
