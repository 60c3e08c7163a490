// Stand-in for NFe_Util_2G (FlexDocs NF-e component: signs with the A1/A3 certificate and calls the SEFAZ web
// services). No registry serves it. Only the members velviza calls, with the callers' signatures (ref, not out).
// - Certificates are looked up by subject (or its CN) in the X509 stores CurrentUser\My, then LocalMachine\My.
// - Signing is XML-DSig enveloped on the element named by the tag (infNFe, infEvento, infInut...), by its Id,
//   RSA-SHA1 + C14N, KeyInfo with the certificate, Signature appended to the element's parent, as NF-e requires.
// - SEFAZ web services are never called: every such call answers that the service can't be reached.
// Result codes of this stand-in: 5300 signed; 5301 certificate not found / no private key; 5302 malformed XML;
// 5303 tag to sign missing or without Id; 5304 signing error; 5005 SEFAZ web service unreachable;
// 6001 certificate found (PegaNomeCertificado, PegaDadosCertificado).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace NFe_Util_2G
{
    // Named only by `using static NFe_Util_2G.EnviaXML;` (frmPrincipal.Inicio.cs); no member of it is used.
    public static class EnviaXML { }

    public class Util
    {
        private const string NsNFe = "http://www.portalfiscal.inf.br/nfe";
        private static readonly string[] TagsAssinatura = { "infNFe", "infEvento", "infInut", "infCanc", "infCons" };

        public string Versao()
        {
            return "NFe_Util_2G " + typeof(Util).Assembly.GetName().Version + " (substituto: assina com certificado do repositório, sem acesso à SEFAZ)";
        }

        public int PegaNomeCertificado(ref string nomeCertificado, ref string msgResultado)
        {
            X509Certificate2 cert = LocalizaCertificado(nomeCertificado);
            if (cert == null)
            {
                msgResultado = CertificadoNaoLocalizado(nomeCertificado);
                return 5301;
            }
            nomeCertificado = cert.Subject;
            msgResultado = "Certificado selecionado: " + cert.Subject;
            return 6001;
        }

        public int PegaDadosCertificado(ref string nome, ref string issuer_cn, ref string issuer_dn, ref string serialnumber, ref string thumbprint, ref string signaturealgorithm, ref string pubkeyoid, ref string validto)
        {
            X509Certificate2 cert = LocalizaCertificado(nome);
            if (cert == null) return 5301;
            nome = cert.Subject;
            issuer_cn = cert.GetNameInfo(X509NameType.SimpleName, true);
            issuer_dn = cert.Issuer;
            serialnumber = cert.SerialNumber;
            thumbprint = cert.Thumbprint;
            signaturealgorithm = cert.SignatureAlgorithm.FriendlyName ?? cert.SignatureAlgorithm.Value;
            pubkeyoid = cert.PublicKey.Oid.Value;
            validto = cert.NotAfter.ToShortDateString();
            return 6001;
        }

        public string Assinar(string xml, string refUri, string nomeCertificado, ref int resultado, ref string msgResultado)
        {
            XmlDocument doc = AssinaDocumento(xml, refUri, nomeCertificado, ref resultado, ref msgResultado);
            return doc == null ? "" : doc.OuterXml;
        }

        public string AssinarNFCe(string nfce, string nomeCertificado, string idToken, string csc, string versaoQRCode, string urlConsulta, string indSinc, ref int resultado, ref string msgResultado, ref string lote, ref string urlNFCe)
        {
            return AssinaNFCe(nfce, nomeCertificado, idToken, csc, versaoQRCode, urlConsulta, "", indSinc, ref resultado, ref msgResultado, ref lote, ref urlNFCe);
        }

        public string AssinarNFCe400(string nfce, string nomeCertificado, string idToken, string csc, string versaoQRCode, string urlConsulta, string urlChave, string indSinc, ref int resultado, ref string msgResultado, ref string lote, ref string urlNFCe)
        {
            return AssinaNFCe(nfce, nomeCertificado, idToken, csc, versaoQRCode, urlConsulta, urlChave, indSinc, ref resultado, ref msgResultado, ref lote, ref urlNFCe);
        }

        public string EnviaNFe2G(string siglaWS, ref string nfe, string nomeCertificado, string versao, ref string msgDados, ref string msgRetWS, ref int cStat, ref string msgResultado, ref string nroRecibo, ref string dhRecbto, ref string tMed, string proxy, string usuario, string senha, string licenca)
        {
            // Signs infNFe and writes the signed XML back into nfe, then answers 5005 without
            // sending anything, whereas the real component sends it to the SEFAZ. So nroRecibo,
            // dhRecbto and tMed stay as the caller passed them, and versao, proxy, usuario, senha
            // and licenca are ignored.
            XmlDocument doc = AssinaDocumento(nfe, "infNFe", nomeCertificado, ref cStat, ref msgResultado);
            if (doc == null) return "";
            nfe = doc.OuterXml;
            cStat = SemAcessoWS(siglaWS, "NFeAutorizacao", ref msgDados, ref msgRetWS, ref msgResultado);
            return "";
        }

        public string EnviaNFSincrono(string siglaWS, string nfe, string nomeCertificado, string versao, ref string msgDados, ref string msgRetWS, ref int cStat, ref string msgResultado, ref string nroProtocolo, ref string dhProtocolo, ref string nfAssinada, string proxy, string usuario, string senha, string licenca)
        {
            // As in EnviaNFe2G, only the signing happens here: nfAssinada gets the signed XML, but
            // nroProtocolo and dhProtocolo are left as passed, since no SEFAZ call is made, unlike
            // the real component.
            XmlDocument doc = AssinaDocumento(nfe, "infNFe", nomeCertificado, ref cStat, ref msgResultado);
            if (doc == null) return "";
            nfAssinada = doc.OuterXml;
            cStat = SemAcessoWS(siglaWS, "NFeAutorizacao (síncrono)", ref msgDados, ref msgRetWS, ref msgResultado);
            return "";
        }

        public string BuscaNFe2G(string siglaWS, int tipoAmbiente, ref string nfeAssinada, string nroRecibo, string nomeCertificado, string versao, ref string msgDados, ref string msgRetWS, ref int cStat, ref string msgResultado, ref string nroProtocolo, ref string dhProtocolo, ref string cMsg, ref string xMsg, string proxy, string usuario, string senha, string licenca)
        {
            cStat = SemAcessoWS(siglaWS, "NFeRetAutorizacao", ref msgDados, ref msgRetWS, ref msgResultado);
            return "";
        }

        public string CriaProcNFe2G(string siglaWS, ref string nfeAssinada, ref string protocolo, ref string retCancNFe, ref int resultado, string nomeCertificado, ref string msgResultado, string proxy, string usuario, string senha)
        {
            string msgDados = "", msgRetWS = "";
            resultado = SemAcessoWS(siglaWS, "NFeConsultaProtocolo", ref msgDados, ref msgRetWS, ref msgResultado);
            return "";
        }

        public string EnviaManDest(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, ref string msgDados, ref string msgRetWS, ref int cStat, ref string msgResultado, string chNFe, string CNPJ, string dhEvento, int tpEvento, string xJust, ref string nroProtocolo, ref string dhProtocolo, string proxy, string usuario, string senha, string licenca)
        {
            cStat = SemAcessoWS(siglaWS, "NFeRecepcaoEvento (manifestação do destinatário)", ref msgDados, ref msgRetWS, ref msgResultado);
            return "";
        }

        public string consChNFe(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, ref string msgDados, ref string msgRetWS, ref int cStat, ref string msgResultado, string CNPJ, string chNFe, ref string verAplic, ref string dhResp, ref string schemaXML, string proxy, string usuario, string senha, string licenca)
        {
            cStat = SemAcessoWS(siglaWS, "NFeDistribuicaoDFe (consChNFe)", ref msgDados, ref msgRetWS, ref msgResultado);
            return "";
        }

        public string distNSU(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, ref string msgDados, ref string msgRetWS, ref int cStat, ref string msgResultado, string CNPJ, string cUF, string ultNSURecebido, ref string verAplic, ref string dhResp, ref string ultNSU, ref string maxNSU, ref int qtdeDocto, string proxy, string usuario, string senha, string licenca)
        {
            cStat = SemAcessoWS(siglaWS, "NFeDistribuicaoDFe (distNSU)", ref msgDados, ref msgRetWS, ref msgResultado);
            return "";
        }

        public string EnviaCCe2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, ref string msgDados, ref string msgRetWS, ref int cStat, ref string msgResultado, string chNFe, string xCorrecao, int descEventoAcentuado, int nSeqEvento, string dhEvento, ref string nroProtocolo, ref string dhProtocolo, string proxy, string usuario, string senha, string licenca)
        {
            cStat = SemAcessoWS(siglaWS, "NFeRecepcaoEvento (carta de correção)", ref msgDados, ref msgRetWS, ref msgResultado);
            return "";
        }

        public string InutilizaNroNF2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, ref string msgDados, ref string msgRetWS, ref int cStat, ref string msgResultado, string cUF, string ano, string CNPJ, string modelo, string serie, string nroInicial, string nroFinal, string justificativa, ref string nroProtocolo, ref string dhProtocolo, string proxy, string usuario, string senha, string licenca)
        {
            cStat = SemAcessoWS(siglaWS, "NFeInutilizacao", ref msgDados, ref msgRetWS, ref msgResultado);
            return "";
        }

        public string CancelaNFEvento(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, ref string msgDados, ref string msgRetWS, ref int cStat, ref string msgResultado, string chNFe, string nroProtocoloAutorizacao, string justificativa, string dhEvento, ref string nroProtocolo, ref string dhProtocolo, string proxy, string usuario, string senha, string licenca)
        {
            cStat = SemAcessoWS(siglaWS, "NFeRecepcaoEvento (cancelamento)", ref msgDados, ref msgRetWS, ref msgResultado);
            return "";
        }

        public int ConsultaCad2G(string siglaUF, int tipoAmbiente, string nomeCertificado, string versao, ref string msgDados, ref string msgRetWS, ref string msgResultado, string tpArg, string arg, string proxy, string usuario, string senha)
        {
            return SemAcessoWS(siglaUF, "CadConsultaCadastro", ref msgDados, ref msgRetWS, ref msgResultado);
        }

        public int ConsultaStatus2G(string siglaWS, string siglaUF, int tipoAmbiente, string nomeCertificado, string versao, ref string msgDados, ref string msgRetWS, ref string msgResultado, string proxy, string usuario, string senha)
        {
            return SemAcessoWS(siglaWS, "NFeStatusServico", ref msgDados, ref msgRetWS, ref msgResultado);
        }

        private static int SemAcessoWS(string siglaWS, string servico, ref string msgDados, ref string msgRetWS, ref string msgResultado)
        {
            msgDados = "";
            msgRetWS = "";
            msgResultado = "Erro: Falha na conexão: [" + siglaWS + " - " + servico + "] (Causa provável: Web Service da SEFAZ inacessível; este NFe_Util_2G substituto não tem acesso à SEFAZ)";
            return 5005;
        }

        private static string CertificadoNaoLocalizado(string nome)
        {
            return "Certificado digital não localizado no repositório MY (CurrentUser/LocalMachine)" + (string.IsNullOrEmpty(nome) ? "" : " para: " + nome);
        }

        // The certificate whose subject or CN equals nome; with nome empty, any certificate with a private key
        // (the stand-in of the selection dialog). Those with a private key and within validity come first.
        private static X509Certificate2 LocalizaCertificado(string nome)
        {
            nome = (nome ?? "").Trim();
            foreach (StoreLocation local in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
            {
                var store = new X509Store(StoreName.My, local);
                try
                {
                    store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                    DateTime agora = DateTime.Now;
                    X509Certificate2 achado = store.Certificates.Cast<X509Certificate2>()
                        .Where(c => nome == ""
                            ? c.HasPrivateKey
                            : string.Equals(c.Subject, nome, StringComparison.OrdinalIgnoreCase)
                              || string.Equals(c.GetNameInfo(X509NameType.SimpleName, false), nome, StringComparison.OrdinalIgnoreCase))
                        .OrderByDescending(c => c.HasPrivateKey)
                        .ThenByDescending(c => c.NotBefore <= agora && agora <= c.NotAfter)
                        .ThenByDescending(c => c.NotAfter)
                        .FirstOrDefault();
                    if (achado != null) return achado;
                }
                catch (CryptographicException)
                {
                }
                finally
                {
                    store.Close();
                }
            }
            return null;
        }

        private static XmlDocument AssinaDocumento(string xml, string tag, string nomeCertificado, ref int resultado, ref string msgResultado)
        {
            var doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            try
            {
                doc.LoadXml(xml ?? "");
            }
            catch (XmlException ex)
            {
                resultado = 5302;
                msgResultado = "XML mal formado: " + ex.Message;
                return null;
            }
            X509Certificate2 cert = LocalizaCertificado(nomeCertificado);
            if (cert == null || !cert.HasPrivateKey)
            {
                resultado = 5301;
                msgResultado = cert == null ? CertificadoNaoLocalizado(nomeCertificado) : "Certificado digital sem chave privada: " + cert.Subject;
                return null;
            }
            if (string.IsNullOrEmpty(tag))
                tag = TagsAssinatura.FirstOrDefault(t => Elementos(doc, t).Any()) ?? "";

            List<XmlElement> alvos = Elementos(doc, tag).ToList();
            if (alvos.Count == 0 || alvos.Any(e => e.GetAttribute("Id") == ""))
            {
                resultado = 5303;
                msgResultado = alvos.Count == 0 ? "A tag de assinatura [" + tag + "] inexiste no XML" : "A tag de assinatura [" + tag + "] não tem o atributo Id";
                return null;
            }
            try
            {
                RSA chave = cert.GetRSAPrivateKey() ?? (RSA)cert.PrivateKey;
                foreach (XmlElement alvo in alvos)
                {
                    var pai = (XmlElement)alvo.ParentNode;
                    if (pai.ChildNodes.OfType<XmlElement>().Any(e => e.LocalName == "Signature" && e.NamespaceURI == SignedXml.XmlDsigNamespaceUrl))
                        continue;
                    var signed = new SignedXml(doc) { SigningKey = chave };
                    signed.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl;
                    signed.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
                    var referencia = new Reference("#" + alvo.GetAttribute("Id")) { DigestMethod = SignedXml.XmlDsigSHA1Url };
                    referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                    referencia.AddTransform(new XmlDsigC14NTransform());
                    signed.AddReference(referencia);
                    var keyInfo = new KeyInfo();
                    keyInfo.AddClause(new KeyInfoX509Data(cert));
                    signed.KeyInfo = keyInfo;
                    signed.ComputeSignature();
                    pai.AppendChild(doc.ImportNode(signed.GetXml(), true));
                }
            }
            catch (Exception ex)
            {
                resultado = 5304;
                msgResultado = "Erro ao assinar o documento: " + ex.Message;
                return null;
            }
            resultado = 5300;
            msgResultado = "Assinatura realizada com sucesso (" + cert.Subject + ")";
            return doc;
        }

        private static IEnumerable<XmlElement> Elementos(XmlNode raiz, string nomeLocal)
        {
            return raiz.SelectNodes("descendant::*").OfType<XmlElement>().Where(e => e.LocalName == nomeLocal);
        }

        private static string Valor(XmlNode raiz, params string[] caminho)
        {
            XmlNode no = raiz;
            foreach (string nome in caminho)
            {
                no = no == null ? null : Elementos(no, nome).FirstOrDefault();
            }
            return no?.InnerText ?? "";
        }

        // Signs the NFC-e, then puts infNFeSupl (QR Code URL and urlChave) between infNFe and Signature and
        // wraps the NFe in the enviNFe lote.
        private static string AssinaNFCe(string nfce, string nomeCertificado, string idToken, string csc, string versaoQRCode, string urlConsulta, string urlChave, string indSinc, ref int resultado, ref string msgResultado, ref string lote, ref string urlNFCe)
        {
            XmlDocument doc = AssinaDocumento(nfce, "infNFe", nomeCertificado, ref resultado, ref msgResultado);
            if (doc == null) return "";
            var notas = new StringBuilder();
            string versao = "";
            foreach (XmlElement infNFe in Elementos(doc, "infNFe").ToList())
            {
                var nfe = (XmlElement)infNFe.ParentNode;
                foreach (XmlElement antigo in nfe.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "infNFeSupl").ToList())
                    nfe.RemoveChild(antigo);
                urlNFCe = UrlQRCode(infNFe, Valor(nfe, "Signature", "DigestValue"), idToken ?? "", csc ?? "", versaoQRCode ?? "", urlConsulta ?? "");
                XmlElement supl = doc.CreateElement("infNFeSupl", infNFe.NamespaceURI);
                supl.AppendChild(doc.CreateElement("qrCode", infNFe.NamespaceURI)).AppendChild(doc.CreateCDataSection(urlNFCe));
                if (!string.IsNullOrEmpty(urlChave))
                    supl.AppendChild(doc.CreateElement("urlChave", infNFe.NamespaceURI)).InnerText = urlChave;
                nfe.InsertAfter(supl, infNFe);
                notas.Append(nfe.OuterXml);
                versao = infNFe.GetAttribute("versao");
            }
            lote = doc.DocumentElement.LocalName == "enviNFe" ? doc.OuterXml
                : "<enviNFe xmlns=\"" + NsNFe + "\" versao=\"" + versao + "\"><idLote>" + DateTime.Now.ToString("yyMMddHHmmssfff")
                  + "</idLote><indSinc>" + indSinc + "</indSinc>" + notas + "</enviNFe>";
            msgResultado = "Assinatura realizada com sucesso, QR Code incluído";
            return doc.OuterXml;
        }

        // QR Code of the NFC-e: version 2 ("p=" parameter, NT 2015/002) when versaoQRCode says 2, else version 1.00.
        private static string UrlQRCode(XmlElement infNFe, string digestValue, string idToken, string csc, string versaoQRCode, string urlConsulta)
        {
            string chave = infNFe.GetAttribute("Id").Replace("NFe", "");
            string tpAmb = Valor(infNFe, "ide", "tpAmb");
            string dhEmi = Valor(infNFe, "ide", "dhEmi");
            string vNF = Valor(infNFe, "total", "ICMSTot", "vNF");
            if (versaoQRCode.Contains("2"))
            {
                string token = idToken.TrimStart('0');
                string p = Valor(infNFe, "ide", "tpEmis") == "9"
                    ? chave + "|2|" + tpAmb + "|" + (dhEmi.Length >= 10 ? dhEmi.Substring(8, 2) : "") + "|" + vNF + "|" + Hex(digestValue) + "|" + token
                    : chave + "|2|" + tpAmb + "|" + token;
                return urlConsulta + "?p=" + p + "|" + Sha1Hex(p + csc);
            }
            string dest = Valor(infNFe, "dest", "CNPJ");
            if (dest == "") dest = Valor(infNFe, "dest", "CPF");
            if (dest == "") dest = Valor(infNFe, "dest", "idEstrangeiro");
            string q = "chNFe=" + chave + "&nVersao=100&tpAmb=" + tpAmb + (dest == "" ? "" : "&cDest=" + dest)
                       + "&dhEmi=" + Hex(dhEmi) + "&vNF=" + vNF + "&vICMS=" + Valor(infNFe, "total", "ICMSTot", "vICMS")
                       + "&digVal=" + Hex(digestValue) + "&cIdToken=" + idToken;
            return urlConsulta + "?" + q + "&cHashQRCode=" + Sha1Hex(q + csc);
        }

        private static string Hex(string texto)
        {
            return string.Concat(Encoding.UTF8.GetBytes(texto).Select(b => b.ToString("x2")));
        }

        private static string Sha1Hex(string texto)
        {
            using (var sha1 = SHA1.Create())
                return string.Concat(sha1.ComputeHash(Encoding.UTF8.GetBytes(texto)).Select(b => b.ToString("X2")));
        }
    }
}
