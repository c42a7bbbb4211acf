namespace DrateVio.Virtual.Util
{
    /// <summary>String helpers used as extension methods (e.g. the two-digit year of a voiding: ano.ToString().Right(2)).</summary>
    public static class StringExtensions
    {
        /// <summary>The last <paramref name="tamanho"/> characters; the whole text when it is shorter; null for null.</summary>
        public static string Right(this string valor, int tamanho)
        {
            if (valor == null || tamanho >= valor.Length)
            {
                return valor;
            }
            return tamanho <= 0 ? "" : valor.Substring(valor.Length - tamanho);
        }

        /// <summary>The text padded on the left with <paramref name="caractere"/> to <paramref name="tamanho"/> characters.</summary>
        public static string LPad(this string valor, int tamanho, char caractere)
        {
            return (valor ?? "").PadLeft(tamanho, caractere);
        }

        /// <summary>The XML text as a document (to be saved or read); null or empty text gives null.</summary>
        public static System.Xml.XmlDocument ToXmlDocument(this string valor)
        {
            if (string.IsNullOrEmpty(valor))
            {
                return null;
            }
            System.Xml.XmlDocument documento = new System.Xml.XmlDocument();
            documento.LoadXml(valor);
            return documento;
        }
    }
}
