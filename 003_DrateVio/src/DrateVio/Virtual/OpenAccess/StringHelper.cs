using System.Globalization;
using System.Text;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>Text helpers used as extension methods.</summary>
    public static class StringHelper
    {
        /// <summary>
        /// The text without its diacritics ("Não há situação" becomes "Nao ha situacao"): each letter
        /// is decomposed and its combining marks dropped; null stays null.
        /// </summary>
        public static string RemoveDiacritics(this string pTexto)
        {
            if (string.IsNullOrEmpty(pTexto))
                return pTexto;
            StringBuilder semAcento = new StringBuilder(pTexto.Length);
            foreach (char caractere in pTexto.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(caractere) != UnicodeCategory.NonSpacingMark)
                    semAcento.Append(caractere);
            }
            return semAcento.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
