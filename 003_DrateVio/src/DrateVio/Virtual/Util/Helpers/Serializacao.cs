using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Util.Helpers
{
    /// <summary>
    /// XML (XmlSerializer) form of objects: what the integrations send and receive is kept as an
    /// XmlDocument, and a request built in one assembly is read back into the proxy type of another
    /// one that has the same XML shape.
    /// </summary>
    public static class Serializacao
    {
        /// <summary>The object as XML; null stays null.</summary>
        public static XmlDocument Serialize(object pObjeto)
        {
            if (pObjeto == null)
                return null;
            XmlDocument documento = new XmlDocument();
            using (StringWriter texto = new StringWriter())
            {
                new XmlSerializer(pObjeto.GetType()).Serialize(texto, pObjeto);
                documento.LoadXml(texto.ToString());
            }
            return documento;
        }

        /// <summary>
        /// The object as XML, with each of <paramref name="pInformacoes"/> (e.g. "Serial do
        /// Certificado: ...", "URL Web Service: ...") kept as a comment before its root, so that a
        /// stored exchange shows how it was made; null stays null.
        /// </summary>
        public static XmlDocument Serialize(object pObjeto, params string[] pInformacoes)
        {
            XmlDocument documento = Serialize(pObjeto);
            if (documento == null || pInformacoes == null)
                return documento;
            foreach (string informacao in pInformacoes)
            {
                if (informacao != null)
                    documento.InsertBefore(documento.CreateComment(" " + informacao.Replace("--", "- -") + " "), documento.DocumentElement);
            }
            return documento;
        }

        /// <summary>The object of type <typeparamref name="T"/> the XML text holds.</summary>
        public static T DeSerialize<T>(string pXml)
        {
            using (StringReader texto = new StringReader(pXml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(texto);
        }

        /// <summary>The object of type <typeparamref name="T"/> the XML (an XmlDocument or its text) holds.</summary>
        public static T DeSerialize<T>(object pXml)
        {
            XmlDocument documento = pXml as XmlDocument;
            return DeSerialize<T>(documento != null ? documento.OuterXml : (string)pXml);
        }
    }
}
