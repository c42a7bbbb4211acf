using System;
using System.Collections.Generic;
using System.ComponentModel;
using DrateVio.Virtual.Types.Enums.BancoDados;

namespace DrateVio.Virtual.Types
{
    /// <summary>
    /// Base of the entity classes. It records which properties were set since the object was
    /// built or loaded, so that an update writes only those columns, together with the special
    /// values added for the next write.
    /// </summary>
    [Serializable]
    public class BaseTypes : INotifyPropertyChanging, INotifyPropertyChanged, IDisposable
    {
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private readonly List<string> propriedadesAlteradas = new List<string>();
        private readonly Dictionary<string, SpecialValues> valoresEspeciais = new Dictionary<string, SpecialValues>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> camposCustomizados = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>True when the object was loaded from a row; false for a new or not-found one.</summary>
        public bool HasRow { get; set; }

        protected void OnPropertyChanging(string pPropriedade, object pValorAntigo, object pValorNovo)
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(pPropriedade));
        }

        protected void OnPropertyChanged(string pPropriedade)
        {
            if (!propriedadesAlteradas.Contains(pPropriedade))
                propriedadesAlteradas.Add(pPropriedade);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(pPropriedade));
        }

        /// <summary>The properties set since the object was built or loaded, in the order first set.</summary>
        public IList<string> GetPropriedadesAlteradas()
        {
            return propriedadesAlteradas.AsReadOnly();
        }

        /// <summary>Forgets the changes and special values, as after a load or a write.</summary>
        public void LimparAlteracoes()
        {
            propriedadesAlteradas.Clear();
            valoresEspeciais.Clear();
        }

        /// <summary>
        /// Has the next insert or update write <paramref name="pValor"/> into the column
        /// <paramref name="pCampo"/> (a column or property name, in any case).
        /// </summary>
        public void AddSpecialValues(string pCampo, SpecialValues pValor)
        {
            valoresEspeciais[pCampo] = pValor;
        }

        public IDictionary<string, SpecialValues> GetSpecialValues()
        {
            return valoresEspeciais;
        }

        /// <summary>Keeps a value that has no property of its own.</summary>
        public void SetCustomField(string pNome, object pValor)
        {
            camposCustomizados[pNome] = pValor;
        }

        /// <summary>The value kept under <paramref name="pNome"/>, or the type's default when none is.</summary>
        public T GetCustomFieldValue<T>(string pNome)
        {
            object valor;
            if (!camposCustomizados.TryGetValue(pNome, out valor) || valor == null || valor is DBNull)
                return default(T);
            if (valor is T)
                return (T)valor;
            Type tipo = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(valor, tipo);
        }
    
        /// <summary>Nothing to release: an entity holds only its values.</summary>
        public void Dispose()
        {
        }
    }
}
