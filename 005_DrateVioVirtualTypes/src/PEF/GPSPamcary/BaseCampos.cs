using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary
{
    /// <summary>
    /// Base of the data sent to Pamcard as key/value fields (Shared.Pamcard.GetFieldsTO2 reads the
    /// properties marked with AtributoCampoPEF). It keeps the values that were set: a field goes out
    /// only when its property was set (CampoFoiAlterado) and is not null, so one class serves each
    /// operation that sends a part of it (an inclusion sends everything, a query the ids only).
    /// </summary>
    [Serializable]
    public abstract class BaseCampos
    {
        private readonly Dictionary<string, object> valores = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The value set on the property (its type's default when none was).</summary>
        protected T Get<T>([CallerMemberName] string pPropriedade = null)
        {
            object valor;
            return valores.TryGetValue(pPropriedade, out valor) ? (T)valor : default(T);
        }

        protected void Set<T>(T pValor, [CallerMemberName] string pPropriedade = null)
        {
            valores[pPropriedade] = pValor;
        }

        /// <summary>Whether the property of the name (in any case) was set.</summary>
        public bool CampoFoiAlterado(string pCampo)
        {
            return valores.ContainsKey(pCampo);
        }
    }
}
