using System;
using System.Data.Common;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// Reads the connection strings of the config file. The installer writes them in plain text,
    /// which is handed back as it is; a string that cannot be read as a connection string is
    /// refused.
    /// </summary>
    public class Krypto
    {
        public string ConnectionStringDecrypt(string pConnectionString)
        {
            try
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = pConnectionString };
                foreach (string key in builder.Keys)
                    if (!string.IsNullOrEmpty(Convert.ToString(builder[key])))
                        return pConnectionString;
            }
            catch (ArgumentException)
            {
            }
            throw new FormatException("The connection string is not in a form that can be read.");
        }
    }
}
