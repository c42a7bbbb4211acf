using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using DrateVio.Virtual.Types;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Fills objects from result rows. A property maps to the column its AtributoCampo names, or
    /// to the column of its own name; names match without regard to case. A column the result
    /// does not have leaves its property untouched.
    /// </summary>
    internal static class Mapeador
    {
        internal class Coluna
        {
            public PropertyInfo Propriedade;
            public AtributoCampo Atributo;

            public string Nome
            {
                get { return Atributo != null ? Atributo.NomeCampo : Propriedade.Name; }
            }
        }

        /// <summary>The writable properties of a type with their column names.</summary>
        internal static List<Coluna> Colunas(Type pTipo)
        {
            return pTipo.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0 && p.DeclaringType != typeof(BaseTypes))
                        .Select(p => new Coluna { Propriedade = p, Atributo = (AtributoCampo)Attribute.GetCustomAttribute(p, typeof(AtributoCampo)) })
                        .ToList();
        }

        /// <summary>The properties a type maps to columns with AtributoCampo, in declaration order.</summary>
        internal static List<Coluna> Campos(Type pTipo)
        {
            return Colunas(pTipo).Where(c => c.Atributo != null).ToList();
        }

        /// <summary>True for List&lt;X&gt;, giving X.</summary>
        internal static bool EhLista(Type pTipo, out Type pItem)
        {
            pItem = null;
            if (pTipo.IsGenericType && pTipo.GetGenericTypeDefinition() == typeof(List<>))
                pItem = pTipo.GetGenericArguments()[0];
            return pItem != null;
        }

        /// <summary>Every row as an object of <paramref name="pItem"/>, in a List of that type.</summary>
        internal static IList Lista(Type pItem, DbDataReader pReader, string[] pCampos)
        {
            IList lista = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(pItem));
            var colunas = Ordinais(pItem, pReader, pCampos);
            while (pReader.Read())
                lista.Add(Linha(pItem, pReader, colunas));
            return lista;
        }

        /// <summary>
        /// The first row as an object; when there is none, a new object whose HasRow is false
        /// (or null for a type that is not an entity).
        /// </summary>
        internal static object Primeiro(Type pTipo, DbDataReader pReader, string[] pCampos)
        {
            var colunas = Ordinais(pTipo, pReader, pCampos);
            if (pReader.Read())
                return Linha(pTipo, pReader, colunas);
            return typeof(BaseTypes).IsAssignableFrom(pTipo) ? Activator.CreateInstance(pTipo) : null;
        }

        /// <summary>The mapped columns the result has; with a field list, only those fields.</summary>
        private static List<KeyValuePair<Coluna, int>> Ordinais(Type pTipo, DbDataReader pReader, string[] pCampos)
        {
            bool todos = pCampos == null || pCampos.Length == 0;
            var nomes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = pReader.FieldCount - 1; i >= 0; i--)
                nomes[pReader.GetName(i)] = i;

            var ordinais = new List<KeyValuePair<Coluna, int>>();
            foreach (Coluna coluna in Colunas(pTipo))
            {
                int ordinal;
                if (nomes.TryGetValue(coluna.Nome, out ordinal)
                    && (todos || pCampos.Contains(coluna.Nome, StringComparer.OrdinalIgnoreCase)))
                    ordinais.Add(new KeyValuePair<Coluna, int>(coluna, ordinal));
            }
            return ordinais;
        }

        private static object Linha(Type pTipo, DbDataReader pReader, List<KeyValuePair<Coluna, int>> pColunas)
        {
            object objeto = Activator.CreateInstance(pTipo);
            foreach (var coluna in pColunas)
            {
                PropertyInfo propriedade = coluna.Key.Propriedade;
                propriedade.SetValue(objeto, Converte(pReader.GetValue(coluna.Value), propriedade.PropertyType), null);
            }
            BaseTypes entidade = objeto as BaseTypes;
            if (entidade != null)
            {
                entidade.HasRow = true;
                entidade.LimparAlteracoes();
            }
            return objeto;
        }

        /// <summary>A column value as a value of the property's type; DBNull gives null or the default.</summary>
        internal static object Converte(object pValor, Type pTipo)
        {
            Type tipo = Nullable.GetUnderlyingType(pTipo) ?? pTipo;
            if (pValor == null || pValor is DBNull)
                return pTipo.IsValueType && Nullable.GetUnderlyingType(pTipo) == null ? Activator.CreateInstance(pTipo) : null;
            if (tipo.IsInstanceOfType(pValor))
                return pValor;
            if (tipo.IsEnum)
                return pValor is string ? Enum.Parse(tipo, (string)pValor, true) : Enum.ToObject(tipo, Convert.ToInt64(pValor));
            if (tipo == typeof(bool) && pValor is string)
                return ((string)pValor).Trim() == "1" || bool.Parse((string)pValor);
            if (tipo == typeof(string))
                return Convert.ToString(pValor, System.Globalization.CultureInfo.InvariantCulture);
            if (tipo == typeof(Guid))
                return new Guid(Convert.ToString(pValor));
            if (tipo == typeof(TimeSpan) && pValor is DateTime)
                return ((DateTime)pValor).TimeOfDay;
            return Convert.ChangeType(pValor, tipo, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
