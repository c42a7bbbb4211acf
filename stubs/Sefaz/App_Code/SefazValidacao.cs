// Stand-in for SEFAZ's NF-e 4.00, CT-e 3.00 and MDF-e 3.00 web services: the checks SEFAZ makes of what
// it receives, as its manuals (Manual de Orientacao do Contribuinte) describe them: the XML-DSig signature
// of the signed documents (NFe, inutNFe, evento, CTe, inutCTe, eventoCTe, MDFe, eventoMDFe:
// SignedXml.CheckSignature with the certificate of the KeyInfo, in the profile of the projects: one
// Reference to "#Id", enveloped + C14N transforms, SHA1 digest, RSA-SHA1), the check digit (modulo 11) of
// an access key, the CNPJ and CPF check digits, the IBGE state codes and state abbreviations, the date
// forms of the layouts, namespace prefixes, and the reading helpers of the layouts (every element in
// http://www.portalfiscal.inf.br/nfe, .../cte or .../mdfe).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text.RegularExpressions;
using System.Xml;

namespace DrateVio.Stubs.Sefaz
{
    /// <summary>The outcome of a check: cStat 0 when it passed, otherwise the rejection.</summary>
    public class Verificacao
    {
        public int CStat;
        public string XMotivo;
        /// <summary>The DigestValue of the signature's Reference (the digVal SEFAZ reports), when there is one.</summary>
        public string DigVal;

        public bool Ok { get { return CStat == 0; } }
    }

    public static class SefazValidacao
    {
        public const string Nfe = "http://www.portalfiscal.inf.br/nfe";
        public const string Cte = "http://www.portalfiscal.inf.br/cte";
        public const string Mdfe = "http://www.portalfiscal.inf.br/mdfe";
        public const string Ds = "http://www.w3.org/2000/09/xmldsig#";

        private static readonly HashSet<string> ufs = new HashSet<string>(new[] {
            "11", "12", "13", "14", "15", "16", "17", "21", "22", "23", "24", "25", "26", "27", "28", "29",
            "31", "32", "33", "35", "41", "42", "43", "50", "51", "52", "53" });

        private static readonly HashSet<string> siglas = new HashSet<string>(new[] {
            "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB", "PE",
            "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO", "EX" });

        /// <summary>An IBGE state code (TCodUfIBGE).</summary>
        public static bool Uf(string cUF)
        {
            return cUF != null && ufs.Contains(cUF);
        }

        /// <summary>A state abbreviation, or EX for abroad (TUf).</summary>
        public static bool SiglaUf(string uf)
        {
            return uf != null && siglas.Contains(uf);
        }

        public static bool Digitos(string valor, int minimo, int maximo)
        {
            return valor != null && valor.Length >= minimo && valor.Length <= maximo && Regex.IsMatch(valor, "^[0-9]+$");
        }

        // ---- reading the layouts ----

        /// <summary>The first child element named <paramref name="nome"/> in namespace <paramref name="ns"/>.</summary>
        public static XmlElement Filho(XmlElement pai, string nome, string ns)
        {
            if (pai == null)
            {
                return null;
            }
            foreach (XmlNode no in pai.ChildNodes)
            {
                if (no.NodeType == XmlNodeType.Element && no.LocalName == nome && no.NamespaceURI == ns)
                {
                    return (XmlElement)no;
                }
            }
            return null;
        }

        public static XmlElement Filho(XmlElement pai, string nome)
        {
            return Filho(pai, nome, Nfe);
        }

        public static List<XmlElement> Filhos(XmlElement pai, string nome)
        {
            return Filhos(pai, nome, Nfe);
        }

        public static List<XmlElement> Filhos(XmlElement pai, string nome, string ns)
        {
            List<XmlElement> filhos = new List<XmlElement>();
            if (pai != null)
            {
                foreach (XmlNode no in pai.ChildNodes)
                {
                    if (no.NodeType == XmlNodeType.Element && no.LocalName == nome && no.NamespaceURI == ns)
                    {
                        filhos.Add((XmlElement)no);
                    }
                }
            }
            return filhos;
        }

        /// <summary>The text of the child element <paramref name="nome"/>, or null when it is missing.</summary>
        public static string Texto(XmlElement pai, string nome)
        {
            return Texto(pai, nome, Nfe);
        }

        public static string Texto(XmlElement pai, string nome, string ns)
        {
            XmlElement filho = Filho(pai, nome, ns);
            return filho == null ? null : filho.InnerText;
        }

        /// <summary>The text of the first element named <paramref name="nome"/> anywhere in the document.</summary>
        public static string PrimeiroTexto(XmlDocument documento, string nome)
        {
            return PrimeiroTexto(documento, nome, Nfe);
        }

        public static string PrimeiroTexto(XmlDocument documento, string nome, string ns)
        {
            if (documento == null)
            {
                return null;
            }
            XmlNodeList nos = documento.GetElementsByTagName(nome, ns);
            return nos.Count == 0 ? null : nos[0].InnerText;
        }

        /// <summary>The name of the first element at or under <paramref name="no"/> written with a namespace prefix, or null.</summary>
        public static string Prefixado(XmlNode no)
        {
            if (no == null)
            {
                return null;
            }
            if (no.NodeType == XmlNodeType.Element && no.Prefix.Length > 0)
            {
                return no.Name;
            }
            foreach (XmlNode filho in no.ChildNodes)
            {
                string prefixado = Prefixado(filho);
                if (prefixado != null)
                {
                    return prefixado;
                }
            }
            return null;
        }

        public static XmlElement PrimeiroElemento(XmlNode pai)
        {
            if (pai == null)
            {
                return null;
            }
            foreach (XmlNode no in pai.ChildNodes)
            {
                if (no.NodeType == XmlNodeType.Element)
                {
                    return (XmlElement)no;
                }
            }
            return null;
        }

        /// <summary>The element is <paramref name="nome"/> of the NF-e namespace.</summary>
        public static bool E(XmlElement elemento, string nome)
        {
            return E(elemento, nome, Nfe);
        }

        public static bool E(XmlElement elemento, string nome, string ns)
        {
            return elemento != null && elemento.LocalName == nome && elemento.NamespaceURI == ns;
        }

        // ---- access key, CNPJ ----

        /// <summary>Check digit (modulo 11, weights 2 to 9 from the right) of the first 43 digits of a key.</summary>
        public static int DigitoChave(string chave43)
        {
            int soma = 0;
            int peso = 2;
            for (int i = chave43.Length - 1; i >= 0; i--)
            {
                soma += (chave43[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        /// <summary>44 digits whose last is the check digit of the others.</summary>
        public static bool DigitoChaveConfere(string chave)
        {
            return Digitos(chave, 44, 44) && DigitoChave(chave.Substring(0, 43)) == chave[43] - '0';
        }

        public static bool Cnpj(string cnpj)
        {
            if (!Digitos(cnpj, 14, 14) || new string(cnpj[0], 14) == cnpj)
            {
                return false;
            }
            int[] pesos1 = { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            int[] pesos2 = { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            return DigitoCnpj(cnpj, pesos1) == cnpj[12] - '0' && DigitoCnpj(cnpj, pesos2) == cnpj[13] - '0';
        }

        public static bool Cpf(string cpf)
        {
            if (!Digitos(cpf, 11, 11) || new string(cpf[0], 11) == cpf)
            {
                return false;
            }
            for (int digito = 9; digito <= 10; digito++)
            {
                int soma = 0;
                for (int i = 0; i < digito; i++)
                {
                    soma += (cpf[i] - '0') * (digito + 1 - i);
                }
                int resto = soma * 10 % 11;
                if (resto == 10)
                {
                    resto = 0;
                }
                if (resto != cpf[digito] - '0')
                {
                    return false;
                }
            }
            return true;
        }

        private static int DigitoCnpj(string cnpj, int[] pesos)
        {
            int soma = 0;
            for (int i = 0; i < pesos.Length; i++)
            {
                soma += (cnpj[i] - '0') * pesos[i];
            }
            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        // ---- signature ----

        /// <summary>
        /// Checks the XML-DSig signature that <paramref name="assinado"/> (NFe, inutNFe, evento) holds over
        /// its child <paramref name="comId"/> (infNFe, infInut, infEvento). cStat -1: no Signature (the
        /// caller answers with its schema rejection); 298: not the profile of the project; 290: no usable
        /// certificate in KeyInfo; 291: certificate out of its validity; 297: the signature or digest does
        /// not verify. The signature is checked on the element as a document of its own (as it is signed
        /// and kept), and, failing that, in the request document it came in (as the sender built it).
        /// </summary>
        public static Verificacao Assinatura(XmlElement assinado, XmlElement comId)
        {
            Verificacao v = new Verificacao();
            XmlElement assinatura = Filho(assinado, "Signature", Ds);
            if (assinatura == null)
            {
                v.CStat = -1;
                v.XMotivo = "Signature ausente em " + assinado.LocalName;
                return v;
            }

            XmlElement signedInfo = Filho(assinatura, "SignedInfo", Ds);
            List<XmlElement> referencias = new List<XmlElement>();
            if (signedInfo != null)
            {
                foreach (XmlNode no in signedInfo.ChildNodes)
                {
                    if (no.NodeType == XmlNodeType.Element && no.LocalName == "Reference" && no.NamespaceURI == Ds)
                    {
                        referencias.Add((XmlElement)no);
                    }
                }
            }
            XmlElement referencia = referencias.Count == 1 ? referencias[0] : null;
            XmlElement digestValue = Filho(referencia, "DigestValue", Ds);
            if (digestValue != null)
            {
                v.DigVal = digestValue.InnerText.Trim();
            }

            string id = comId == null ? "" : comId.GetAttribute("Id");
            string padrao = Padrao(signedInfo, referencia, id);
            if (padrao != null)
            {
                v.CStat = 298;
                v.XMotivo = "Rejeicao: Assinatura difere do padrao do Projeto [" + padrao + "]";
                return v;
            }

            X509Certificate2 certificado = null;
            XmlElement x509Data = Filho(Filho(assinatura, "KeyInfo", Ds), "X509Data", Ds);
            XmlElement x509Certificate = Filho(x509Data, "X509Certificate", Ds);
            if (x509Certificate != null)
            {
                try
                {
                    certificado = new X509Certificate2(Convert.FromBase64String(Regex.Replace(x509Certificate.InnerText, "\\s", "")));
                }
                catch (Exception)
                {
                    certificado = null;
                }
            }
            if (certificado == null)
            {
                v.CStat = 290;
                v.XMotivo = "Rejeicao: Certificado Assinatura invalido [KeyInfo sem X509Certificate legivel]";
                return v;
            }
            DateTime agora = DateTime.Now;
            if (agora < certificado.NotBefore || agora > certificado.NotAfter)
            {
                v.CStat = 291;
                v.XMotivo = "Rejeicao: Certificado Assinatura Data Validade";
                return v;
            }

            bool confere = false;
            try
            {
                XmlDocument sozinho = new XmlDocument();
                sozinho.PreserveWhitespace = true;
                sozinho.XmlResolver = null;
                sozinho.LoadXml(assinado.OuterXml);
                confere = Confere(sozinho, Filho(sozinho.DocumentElement, "Signature", Ds), certificado);
            }
            catch (XmlException)
            {
                confere = false;
            }
            if (!confere)
            {
                confere = Confere(assinado.OwnerDocument, assinatura, certificado);
            }
            if (!confere)
            {
                v.CStat = 297;
                v.XMotivo = "Rejeicao: Assinatura difere do calculado";
            }
            return v;
        }

        /// <summary>What differs from the signature profile of the NF-e (null when nothing).</summary>
        private static string Padrao(XmlElement signedInfo, XmlElement referencia, string id)
        {
            if (signedInfo == null)
            {
                return "SignedInfo ausente";
            }
            if (Algoritmo(Filho(signedInfo, "CanonicalizationMethod", Ds)) != SignedXml.XmlDsigC14NTransformUrl)
            {
                return "CanonicalizationMethod diferente de C14N";
            }
            if (Algoritmo(Filho(signedInfo, "SignatureMethod", Ds)) != SignedXml.XmlDsigRSASHA1Url)
            {
                return "SignatureMethod diferente de RSA-SHA1";
            }
            if (referencia == null)
            {
                return "a assinatura deve ter uma unica Reference";
            }
            if (string.IsNullOrEmpty(id) || referencia.GetAttribute("URI") != "#" + id)
            {
                return "Reference URI diferente de #" + id;
            }
            List<string> transformacoes = new List<string>();
            foreach (XmlNode no in (Filho(referencia, "Transforms", Ds) ?? referencia.OwnerDocument.CreateElement("x")).ChildNodes)
            {
                if (no.NodeType == XmlNodeType.Element && no.LocalName == "Transform")
                {
                    transformacoes.Add(((XmlElement)no).GetAttribute("Algorithm"));
                }
            }
            if (transformacoes.Count != 2 || transformacoes[0] != SignedXml.XmlDsigEnvelopedSignatureTransformUrl
                || transformacoes[1] != SignedXml.XmlDsigC14NTransformUrl)
            {
                return "Transforms diferentes de enveloped-signature + C14N";
            }
            if (Algoritmo(Filho(referencia, "DigestMethod", Ds)) != SignedXml.XmlDsigSHA1Url)
            {
                return "DigestMethod diferente de SHA1";
            }
            return null;
        }

        private static string Algoritmo(XmlElement elemento)
        {
            return elemento == null ? null : elemento.GetAttribute("Algorithm");
        }

        private static bool Confere(XmlDocument documento, XmlElement assinatura, X509Certificate2 certificado)
        {
            if (documento == null || assinatura == null)
            {
                return false;
            }
            try
            {
                SignedXml signedXml = new SignedXml(documento);
                signedXml.LoadXml(assinatura);
                return signedXml.CheckSignature(certificado, true);
            }
            catch (Exception)
            {
                return false;
            }
        }

        // ---- time ----

        /// <summary>A date and time of the layouts (TDateTimeUTC: AAAA-MM-DDThh:mm:ss+hh:mm), read into <paramref name="valor"/>.</summary>
        public static bool DataHora(string texto, out DateTimeOffset valor)
        {
            valor = DateTimeOffset.MinValue;
            return texto != null && Regex.IsMatch(texto, "^[0-9]{4}-[0-9]{2}-[0-9]{2}T[0-9]{2}:[0-9]{2}:[0-9]{2}[-+][0-9]{2}:[0-9]{2}$")
                && DateTimeOffset.TryParseExact(texto, "yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture, DateTimeStyles.None, out valor);
        }

        /// <summary>A date of the layouts (TData: AAAA-MM-DD), read into <paramref name="valor"/>.</summary>
        public static bool Data(string texto, out DateTime valor)
        {
            valor = DateTime.MinValue;
            return texto != null && Regex.IsMatch(texto, "^[0-9]{4}-[0-9]{2}-[0-9]{2}$")
                && DateTime.TryParseExact(texto, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out valor);
        }

        /// <summary>Now, local time with its offset (the form of dhRecbto, dhRegEvento).</summary>
        public static string Agora()
        {
            return DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture);
        }
    }
}
