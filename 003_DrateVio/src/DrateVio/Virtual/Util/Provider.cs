using System;

namespace DrateVio.Virtual.Util
{
    /// <summary>ADO.NET providers; each member is its invariant name with '.' written as '_'.</summary>
    public enum Provider
    {
        CoreLab_PostgreSql,
        Devart_Data_PostgreSql,
        Npgsql,
        System_Data_SqlClient,
        System_Data_OracleClient,
        MySql_Data_MySqlClient,
        System_Data_Odbc
    }

    public static class ProviderExtensions
    {
        /// <summary>The provider's invariant name, as a config file's providerName writes it.</summary>
        public static string GetName(this Provider pProvider)
        {
            return pProvider.ToString().Replace('_', '.');
        }

        /// <summary>The provider whose invariant name is <paramref name="pProviderName"/>.</summary>
        public static Provider SetProvider(this Provider pProvider, string pProviderName)
        {
            foreach (Provider provider in Enum.GetValues(typeof(Provider)))
                if (string.Equals(provider.GetName(), (pProviderName ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                    return provider;
            throw new ArgumentException(string.Format("Unknown provider \"{0}\".", pProviderName));
        }
    }
}
