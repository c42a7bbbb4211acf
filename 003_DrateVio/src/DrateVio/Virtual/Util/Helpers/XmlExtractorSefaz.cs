using System;
using System.Globalization;
using System.Xml;

namespace DrateVio.Virtual.Util.Helpers
{
    /// <summary>
    /// Reads single values out of the XML exchanged with the SEFAZ. A reply to a lot of events
    /// (retEnvEvento, retEventoCTe, ...) has the lot's cStat and xMotivo and, inside each
    /// infEvento (or infProt, infInut), the document's: the inner ones are the ones returned.
    /// Each method answers null when the XML is empty, not XML, or lacks the element.
    /// </summary>
    public static class XmlExtractorSefaz
    {
        private static readonly string[] GruposResultado = { "infEvento", "infProt", "infInut", "infCanc" };

        /// <summary>The status code (cStat) of the reply.</summary>
        public static int? ExtrairCodigoStatus(string xml)
        {
            int valor;
            string texto = ValorResultado(Carregar(xml), "cStat");
            return texto != null && int.TryParse(texto, NumberStyles.Integer, CultureInfo.InvariantCulture, out valor) ? valor : (int?)null;
        }

        /// <summary>The reason text (xMotivo) of the reply.</summary>
        public static string ExtrairMotivo(string xml)
        {
            return ValorResultado(Carregar(xml), "xMotivo");
        }

        /// <summary>The protocol number (nProt) of the reply.</summary>
        public static long? ExtrairNumeroProtocolo(string xml)
        {
            long valor;
            string texto = ValorResultado(Carregar(xml), "nProt");
            return texto != null && long.TryParse(texto, NumberStyles.Integer, CultureInfo.InvariantCulture, out valor) ? valor : (long?)null;
        }

        /// <summary>
        /// The date and time of the event (dhEvento, e.g. 2024-05-10T14:30:00-03:00) of a sent
        /// event, as the clock time written in it.
        /// </summary>
        public static DateTime? ExtrairDhEvento(XmlDocument xml)
        {
            string texto = ValorResultado(xml, "dhEvento");
            if (texto == null)
            {
                return null;
            }

            DateTimeOffset comFuso;
            if (DateTimeOffset.TryParse(texto, CultureInfo.InvariantCulture, DateTimeStyles.None, out comFuso))
            {
                return comFuso.DateTime;
            }
            DateTime data;
            if (DateTime.TryParse(texto, CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
            {
                return data;
            }
            return null;
        }

        private static XmlDocument Carregar(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
            {
                return null;
            }
            try
            {
                XmlDocument documento = new XmlDocument();
                documento.LoadXml(xml);
                return documento;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        /// <summary>
        /// The trimmed text of the first element of that local name inside a result group
        /// (infEvento, infProt, ...), else of the first one anywhere; null when there is none.
        /// </summary>
        private static string ValorResultado(XmlDocument documento, string nome)
        {
            if (documento == null || documento.DocumentElement == null)
            {
                return null;
            }

            XmlElement encontrado = null;
            foreach (XmlNode no in documento.GetElementsByTagName("*"))
            {
                if (no.LocalName != nome)
                {
                    continue;
                }
                XmlElement elemento = (XmlElement)no;
                if (encontrado == null)
                {
                    encontrado = elemento;
                }
                XmlNode pai = elemento.ParentNode;
                if (pai != null && Array.IndexOf(GruposResultado, pai.LocalName) >= 0)
                {
                    encontrado = elemento;
                    break;
                }
            }

            if (encontrado == null)
            {
                return null;
            }
            string texto = encontrado.InnerText.Trim();
            return texto.Length == 0 ? null : texto;
        }
    }
}
