using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>One key of a PostgreSQL hstore value and its text (null for an SQL NULL).</summary>
    [Serializable]
    public class HStoreItem
    {
        public HStoreItem(string pKey, string pValue)
        {
            Key = pKey;
            Value = pValue;
        }

        public string Key { get; private set; }

        public string Value { get; private set; }
    }

    /// <summary>
    /// A PostgreSQL hstore value, such as a whole row read as hstore(t): each column by its name (in any
    /// case) with its value as text.
    /// </summary>
    [Serializable]
    public class HStoreItemCollection
    {
        private readonly Dictionary<string, HStoreItem> itens = new Dictionary<string, HStoreItem>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The pairs as the provider reads an hstore column.</summary>
        public HStoreItemCollection(IDictionary<string, string> pPares)
        {
            foreach (KeyValuePair<string, string> par in pPares)
                itens[par.Key] = new HStoreItem(par.Key, par.Value);
        }

        /// <summary>The item of the key; a key the value does not hold throws KeyNotFoundException.</summary>
        public HStoreItem Item(string pKey)
        {
            HStoreItem item;
            if (!itens.TryGetValue(pKey, out item))
                throw new KeyNotFoundException(string.Format("The hstore value has no key \"{0}\".", pKey));
            return item;
        }
    }
}
