using System.Text.RegularExpressions;

namespace DrateVio.Virtual.Util.Helpers
{
    /// <summary>Helpers for XML text.</summary>
    public static class Xml
    {
        /// <summary>The XML text without its default namespace declarations (xmlns="..."); null stays null.</summary>
        public static string RemoveDefaultNamespaces(string pXml)
        {
            return pXml == null ? null : Regex.Replace(pXml, @"\s+xmlns=""[^""]*""", "");
        }
    }
}
