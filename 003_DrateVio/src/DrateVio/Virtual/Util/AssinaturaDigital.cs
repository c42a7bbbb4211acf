using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace DrateVio.Virtual.Util
{
    /// <summary>
    /// Signs electronic-document XML (NF-e, CT-e, MDF-e, their events and voiding) in the XML-DSig
    /// profile of the SEFAZ: for each element named by the tag, its child carrying the Id attribute
    /// (infNFe, infCte, infMDFe, infEvento, infInut) is signed through a Reference to "#Id" with
    /// the enveloped-signature and C14N transforms, RSA-SHA1 over a SHA1 digest, and a KeyInfo
    /// holding the certificate; the Signature element is appended inside the tag's element, after
    /// the signed child.
    /// </summary>
    public class AssinaturaDigital : IDisposable
    {
        private bool disposed;

        /// <summary>
        /// Signs every element named <paramref name="tag"/> (by local name, as the SEFAZ layouts
        /// put them in their default namespace) of <paramref name="documento"/> with
        /// <paramref name="certificado"/>, and returns the same document, signed. A signature that
        /// the element already holds is replaced. When the element named by the tag carries the Id
        /// itself (a tag such as "infEvento"), it is the one signed, and the signature goes into
        /// its parent.
        /// </summary>
        public XmlDocument AssinaDocumento(X509Certificate2 certificado, string tag, XmlDocument documento, TipoAssinatura tipoAssinatura)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            if (certificado == null)
            {
                throw new ArgumentNullException("certificado", "O certificado digital para a assinatura não foi informado.");
            }
            if (string.IsNullOrWhiteSpace(tag))
            {
                throw new ArgumentException("A tag do XML a assinar não foi informada.", "tag");
            }
            if (documento == null || documento.DocumentElement == null)
            {
                throw new ArgumentException("O XML a assinar está vazio.", "documento");
            }

            tag = tag.Trim();
            RSA chave = ChavePrivada(certificado);

            // The elements are listed before any signature is added to the document.
            List<XmlElement> elementos = new List<XmlElement>();
            foreach (XmlNode no in documento.GetElementsByTagName("*"))
            {
                XmlElement elemento = (XmlElement)no;
                if (elemento.LocalName == tag || elemento.Name == tag)
                {
                    elementos.Add(elemento);
                }
            }
            if (elementos.Count == 0)
            {
                throw new XmlException(string.Format("A tag '{0}' a assinar não foi encontrada no XML ({1}).", tag, documento.DocumentElement.Name));
            }

            foreach (XmlElement elemento in elementos)
            {
                string id;
                XmlElement assinado = ElementoComId(elemento, out id);
                XmlElement destino = elemento;
                if (assinado == elemento && elemento.ParentNode is XmlElement)
                {
                    destino = (XmlElement)elemento.ParentNode;
                }

                RemoverAssinaturas(destino);

                SignedXml signedXml = new SignedXml(documento);
                signedXml.SigningKey = chave;
                signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl;
                signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;

                Reference referencia = new Reference("#" + id);
                referencia.DigestMethod = SignedXml.XmlDsigSHA1Url;
                referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                referencia.AddTransform(new XmlDsigC14NTransform());
                signedXml.AddReference(referencia);

                KeyInfo keyInfo = new KeyInfo();
                keyInfo.AddClause(new KeyInfoX509Data(certificado));
                signedXml.KeyInfo = keyInfo;

                try
                {
                    signedXml.ComputeSignature();
                }
                catch (CryptographicException ex)
                {
                    throw new CryptographicException(string.Format(
                        "Não foi possível assinar o elemento '{0}' (Id '{1}') com o certificado '{2}': {3}",
                        assinado.Name, id, certificado.Subject, ex.Message), ex);
                }

                destino.AppendChild(documento.ImportNode(signedXml.GetXml(), true));
            }

            return documento;
        }

        /// <summary>The child of the element that carries the Id (or the element itself), and the Id.</summary>
        private static XmlElement ElementoComId(XmlElement elemento, out string id)
        {
            foreach (XmlNode filho in elemento.ChildNodes)
            {
                XmlElement filhoElemento = filho as XmlElement;
                if (filhoElemento != null && (id = AtributoId(filhoElemento)) != null)
                {
                    return filhoElemento;
                }
            }

            id = AtributoId(elemento);
            if (id != null)
            {
                return elemento;
            }

            throw new XmlException(string.Format("O elemento '{0}' a assinar não tem um filho com o atributo Id.", elemento.Name));
        }

        /// <summary>The value of the Id attribute (spelled as SignedXml finds it), or null.</summary>
        private static string AtributoId(XmlElement elemento)
        {
            foreach (string nome in new[] { "Id", "id", "ID" })
            {
                XmlAttribute atributo = elemento.Attributes[nome];
                if (atributo != null && !string.IsNullOrWhiteSpace(atributo.Value))
                {
                    return atributo.Value;
                }
            }
            return null;
        }

        private static void RemoverAssinaturas(XmlElement elemento)
        {
            List<XmlNode> assinaturas = new List<XmlNode>();
            foreach (XmlNode filho in elemento.ChildNodes)
            {
                if (filho.NodeType == XmlNodeType.Element && filho.LocalName == "Signature" && filho.NamespaceURI == SignedXml.XmlDsigNamespaceUrl)
                {
                    assinaturas.Add(filho);
                }
            }
            foreach (XmlNode assinatura in assinaturas)
            {
                elemento.RemoveChild(assinatura);
            }
        }

        private static RSA ChavePrivada(X509Certificate2 certificado)
        {
            if (!certificado.HasPrivateKey)
            {
                throw new CryptographicException(string.Format("O certificado digital '{0}' (série {1}) não tem a chave privada.", certificado.Subject, certificado.SerialNumber));
            }

            RSA chave = null;
            try
            {
                chave = certificado.GetRSAPrivateKey();
            }
            catch (CryptographicException)
            {
            }
            catch (NotSupportedException)
            {
            }

            if (chave == null)
            {
                chave = certificado.PrivateKey as RSA;
            }
            if (chave == null)
            {
                throw new CryptographicException(string.Format("A chave privada do certificado digital '{0}' não é uma chave RSA.", certificado.Subject));
            }
            return chave;
        }

        public void Dispose()
        {
            disposed = true;
        }
    }
}
