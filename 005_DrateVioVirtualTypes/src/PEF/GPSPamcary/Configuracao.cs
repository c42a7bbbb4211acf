using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary
{
    /// <summary>
    /// A company's setup of Pamcard: the administrator's common settings (version, environment,
    /// certificate, login, proxy) and its custom fields (administradorapef_configuracao_campo), by
    /// name: UsarWSPamcaryAntigo and UrlWSPamcaryAntigo choose the old service.
    /// </summary>
    public class Configuracao : ConfiguracaoIntegracaoAdministradora
    {
        private readonly Dictionary<string, string> camposPersonalizados = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public int Grupo { get; set; }
        public int Empresa { get; set; }

        /// <summary>Keeps the custom field's value (as the database holds it, text).</summary>
        public void SetCustomField(string pNome, string pValor)
        {
            camposPersonalizados[pNome] = pValor;
        }

        /// <summary>
        /// The custom field's value as <typeparamref name="T"/>: a flag is true for "true", "1", "S"
        /// or "Sim"; the type's default when the field is not set or empty.
        /// </summary>
        public T GetCustomFieldValue<T>(string pNome)
        {
            string valor;
            if (!camposPersonalizados.TryGetValue(pNome, out valor) || string.IsNullOrWhiteSpace(valor))
                return default(T);
            Type tipo = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (tipo == typeof(bool))
            {
                string flag = valor.Trim().ToUpperInvariant();
                return (T)(object)(flag == "TRUE" || flag == "1" || flag == "S" || flag == "SIM");
            }
            return (T)Convert.ChangeType(valor.Trim(), tipo, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The custom fields read through the settings of an integration, whatever their declared type.</summary>
    public static class ConfiguracaoIntegracaoExtensions
    {
        /// <summary>
        /// The custom field of the settings when they are Pamcard's (Configuracao); the type's default
        /// for settings that carry none.
        /// </summary>
        public static T GetCustomFieldValue<T>(this ConfiguracaoIntegracao pConfiguracao, string pNome)
        {
            Configuracao configuracao = pConfiguracao as Configuracao;
            return configuracao == null ? default(T) : configuracao.GetCustomFieldValue<T>(pNome);
        }
    }
}
