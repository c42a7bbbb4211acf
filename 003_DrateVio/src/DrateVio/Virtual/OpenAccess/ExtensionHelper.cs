using System.Linq;

namespace DrateVio.Virtual.OpenAccess
{
    public static class ExtensionHelper
    {
        /// <summary>True when the value equals one of the values listed.</summary>
        public static bool In<T>(this T pValor, params T[] pValores)
        {
            return pValores.Contains(pValor);
        }
    }
}
