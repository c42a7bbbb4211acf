using System.Configuration;
using DrateVio.Virtual.OpenAccess.Exceptions;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// Builds connections from the connectionStrings section of the application's config file.
    /// </summary>
    public class PelvivioConnectionBase
    {
        public const string DefaultConnectionName = "default";

        /// <summary>The named entry, or null when the config file has no such entry.</summary>
        public static PelvivioConnection LoadFromConfig(string pConnectionName, string pLogDirectory)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[pConnectionName];

            if (settings == null)
                return null;

            return new PelvivioConnection(settings.ConnectionString, settings.ProviderName, pLogDirectory);
        }

        /// <summary>The named entry, or the "default" entry when the named one is missing.</summary>
        public static PelvivioConnection LoadFromConfigOrDefault(string pConnectionName, string pLogDirectory)
        {
            PelvivioConnection connection = LoadFromConfig(pConnectionName, pLogDirectory)
                                            ?? LoadFromConfig(DefaultConnectionName, pLogDirectory);

            if (connection == null)
                throw new PelvivioConnectionException(string.Format("The config file has neither a \"{0}\" nor a \"{1}\" connection string.", pConnectionName, DefaultConnectionName), null, null);

            return connection;
        }
    }
}
