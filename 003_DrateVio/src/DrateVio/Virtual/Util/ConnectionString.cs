/*
 * Holds the parts of a database connection (server, port, user, password, database, DSN, schema
 * and extra parameters) and converts between those parts and a provider-specific connection
 * string. The constructors that take a raw string choose a Desmonta method by provider. Each
 * Desmonta method peels the known keys out with ExtractAndRemove and keeps whatever is left in
 * ParametrosAdicionais. ToString goes the other way: it builds the known keys with the matching
 * Conn method and appends ParametrosAdicionais, so keys the class does not model survive a parse
 * and rebuild. The Provider value chooses both paths, so it should be set before the string is
 * parsed or built.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;

namespace DrateVio.Virtual.Util
{
    public class ConnectionString
    {
        public Provider Provider { get; set; }

        public String Servidor { get; set; }

        public Int32 Porta { get; set; }

        public String Usuario { get; set; }

        public String Senha { get; set; }

        public String NomeBanco { get; set; }

        public String NomeDSN { get; set; }

        public String Schema { get; set; }

        public String ParametrosAdicionais { get; set; }

        /// <summary>
        /// Text name of the current Provider, taken from its GetName extension.
        /// </summary>
        public String ProviderName
        {
            get { return Provider.GetName() ; }
        }

        public ConnectionString()
        {

        }

        /// <summary>
        /// Sets the connection fields directly; Schema, NomeDSN and ParametrosAdicionais stay null.
        /// </summary>
        public ConnectionString(Provider pProvider, String pServidor, Int32 pPorta, String pNomeBanco, String pUsuario, String pSenha)
        {
            Provider = pProvider;
            Servidor = pServidor;
            Porta = pPorta;
            NomeBanco = pNomeBanco;
            Usuario = pUsuario;
            Senha = pSenha;
        }

        /// <summary>
        /// Only resolves the provider from its name; every other field stays unset.
        /// </summary>
        public ConnectionString(String pProviderName)
        {
            Provider = Provider.SetProvider(pProviderName);
        }

        /// <summary>
        /// Parses pConnectionString with the Desmonta method for the provider resolved from
        /// pProviderName. A provider without a case here leaves every field but Provider unset.
        /// </summary>
        public ConnectionString(String pProviderName, String pConnectionString)
        {
            Provider = Provider.SetProvider(pProviderName);

            switch (Provider)
            {
                case Provider.CoreLab_PostgreSql:
                case Provider.Devart_Data_PostgreSql:
                    DesmontaConnDeviartPgSql(pConnectionString);
                    break;
                
                case Provider.Npgsql:
                    DesmontaConnNpgsql(pConnectionString);
                    break;

                case Provider.System_Data_SqlClient:
                    DesmontaConnSqlServer(pConnectionString);
                    break;

                case Provider.System_Data_OracleClient:
                    DesmontaConnOracleClient(pConnectionString);
                    break;

                case Provider.MySql_Data_MySqlClient:
                    DesmontaConnMySqlClient(pConnectionString);
                    break;

                case Provider.System_Data_Odbc:
                    DesmontaConnODBC(pConnectionString);
                    break;
            }
        }

        /// <summary>
        /// Same parsing as the name-based constructor, with the provider given directly.
        /// </summary>
        public ConnectionString(Provider pProvider, String pConnectionString)
        {
            Provider = pProvider;

            switch (Provider)
            {
                case Provider.CoreLab_PostgreSql:
                case Provider.Devart_Data_PostgreSql:
                    DesmontaConnDeviartPgSql(pConnectionString);
                    break;
                
                case Provider.Npgsql:
                    DesmontaConnNpgsql(pConnectionString);
                    break;
                
                case Provider.System_Data_SqlClient:
                    DesmontaConnSqlServer(pConnectionString);
                    break;
                
                case Provider.MySql_Data_MySqlClient:
                    DesmontaConnMySqlClient(pConnectionString);
                    break;
                
                case Provider.System_Data_OracleClient:
                    DesmontaConnOracleClient(pConnectionString);
                    break;
                
                case Provider.System_Data_Odbc:
                    DesmontaConnODBC(pConnectionString);
                    break;
            }
        }

        /// <summary>
        /// Appends pParametro=pValor with a ';' separator unless that exact pair already appears
        /// anywhere in ParametrosAdicionais, compared case-insensitively. For example, with
        /// "Pooling=true", adding ("Timeout", "15") gives "Pooling=true;Timeout=15", while adding
        /// ("pooling", "TRUE") changes nothing. Only the whole pair is compared, so the same key
        /// with a different value is appended a second time.
        /// </summary>
        public void AddParametroAdicional(String pParametro, String pValor)
        {
            String tmp = pParametro + "=" + pValor;

            if ((ParametrosAdicionais != null) && (ParametrosAdicionais.Length > 0))
            {
                if (!ParametrosAdicionais.ToUpper().Contains(tmp.ToUpper()))
                {
                    ParametrosAdicionais = ParametrosAdicionais + ";" + tmp;
                }
            }
            else
            {
                ParametrosAdicionais = tmp;
            }
        }

        /// <summary>
        /// Resets the fields and sets the provider to Npgsql; Servidor becomes null while the other
        /// strings become empty, and Schema keeps its value.
        /// </summary>
        public void Clear()
        {
            NomeBanco = "";
            Servidor = null;
            Senha = "";
            Usuario = "";
            Porta = 0;
            NomeDSN = "";
            ParametrosAdicionais = "";
            Provider = Provider.Npgsql;
        }

        /// <summary>
        /// Builds the provider's base string, then appends ParametrosAdicionais, adding a ';' first
        /// only when the base does not already end in one. A provider with no case here gives an
        /// empty base, so the result is ';' followed by the extras, or an empty string when there
        /// are no extras.
        /// </summary>
        public override String ToString()
        {
            String retorno;

            switch (Provider)
            {
                case Provider.CoreLab_PostgreSql:
                case Provider.Devart_Data_PostgreSql:
                    retorno = ConnDeviartPgSql();
                    break;
                
                case Provider.Npgsql:
                    retorno = ConnNpgsql();
                    break;
                
                case Provider.System_Data_SqlClient:
                    retorno = ConnSqlServer();
                    break;
                
                case Provider.MySql_Data_MySqlClient:
                    retorno = ConnMySqlClient();
                    break;
                
                case Provider.System_Data_OracleClient:
                    retorno = ConnOracleClient();
                    break;
                
                case Provider.System_Data_Odbc:
                    retorno = ConnODBC();
                    break;
                
                default:
                    retorno = "";
                    break;
            }

            if (!String.IsNullOrEmpty(ParametrosAdicionais))
            {
                if (retorno.Trim().EndsWith(";"))
                {
                    retorno = retorno + ParametrosAdicionais;
                }
                else
                {
                    retorno = retorno + ";" + ParametrosAdicionais;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Devart/CoreLab PostgreSQL form writes host for the server and Schema for the schema.
        /// Port is added only when greater than 0, and Schema only when non-empty.
        /// </summary>
        private String ConnDeviartPgSql()
        {
            DbConnectionStringBuilder myConn = new DbConnectionStringBuilder();
            myConn.Add("User Id", Usuario);
            myConn.Add("Password", Senha);
            myConn.Add("host", Servidor);
            myConn.Add("Database", NomeBanco);

            if (Porta > 0)
            {
                myConn.Add("Port", Porta);
            }

            if (!String.IsNullOrEmpty(Schema))
            {
                myConn.Add("Schema", Schema);
            }

            return myConn.ToString();
        }

        /// <summary>
        /// Npgsql form: the same fields as the Devart builder, with Server for the host and
        /// SearchPath for the schema.
        /// </summary>
        private String ConnNpgsql()
        {
            DbConnectionStringBuilder myConn = new DbConnectionStringBuilder();
            myConn.Add("User Id", Usuario);
            myConn.Add("Password", Senha);
            myConn.Add("Server", Servidor);
            myConn.Add("Database", NomeBanco);

            if (Porta > 0)
            {
                myConn.Add("Port", Porta);
            }

            if (!String.IsNullOrEmpty(Schema))
            {
                myConn.Add("SearchPath", Schema);
            }

            return myConn.ToString();
        }
        
        /// <summary>
        /// MySQL form writes Uid and Pwd for the credentials; Schema is not written.
        /// </summary>
        private String ConnMySqlClient()
        {
            DbConnectionStringBuilder myConn = new DbConnectionStringBuilder();
            myConn.Add("Uid", Usuario);
            myConn.Add("Pwd", Senha);
            myConn.Add("Server", Servidor);
            myConn.Add("Database", NomeBanco);

            if (Porta > 0)
            {
                myConn.Add("Port", Porta);
            }

            return myConn.ToString();
        }

        /// <summary>
        /// SqlConnectionStringBuilder writes its own key names (Data Source, Initial Catalog, User
        /// ID, Password). DesmontaConnSqlServer still reads them back because ExtractAndRemove
        /// ignores case.
        /// </summary>
        private String ConnSqlServer()
        {
            StringBuilder myConn = new StringBuilder();

            SqlConnectionStringBuilder connStr = new SqlConnectionStringBuilder();
            connStr.UserID = Usuario;
            connStr.Password = Senha;
            connStr.DataSource = Servidor;
            connStr.InitialCatalog = NomeBanco;

            return connStr.ToString();
        }

        /// <summary>
        /// Oracle form carries only the credentials and Data Source, the same three keys
        /// DesmontaConnOracleClient reads.
        /// </summary>
        private String ConnOracleClient()
        {
            DbConnectionStringBuilder myConn = new DbConnectionStringBuilder();

            myConn.Add("User Id", Usuario);
            myConn.Add("Password", Senha);
            myConn.Add("Data Source", Servidor);

            return myConn.ToString();
        }

        /// <summary>
        /// ODBC form is just DSN=&lt;NomeDSN&gt;; anything else reaches the string through
        /// ParametrosAdicionais in ToString.
        /// </summary>
        private String ConnODBC()
        {
            StringBuilder myConn = new StringBuilder();

            myConn.AppendFormat("DSN={0}", NomeDSN);

            return myConn.ToString();
        }

        /// <summary>
        /// Extracts, in order: user (user or user id), password (password or pwd), host, database,
        /// port and schema. Each match is removed from the working copy, and the remainder becomes
        /// ParametrosAdicionais. Porta changes only when a port value is present; a non-numeric
        /// value makes Convert.ToInt32 throw a FormatException.
        /// </summary>
        private void DesmontaConnDeviartPgSql(String pConnString)
        {
            Usuario = ExtractAndRemove(ref pConnString, "user", "user id");
            Senha = ExtractAndRemove(ref pConnString, "password", "pwd");

            Servidor = ExtractAndRemove(ref pConnString, "host");
            NomeBanco = ExtractAndRemove(ref pConnString, "database");

            String port = ExtractAndRemove(ref pConnString, "port");
            if (!String.IsNullOrEmpty(port))
            {
                Porta = Convert.ToInt32(port);
            }

            Schema = ExtractAndRemove(ref pConnString, "schema");

            ParametrosAdicionais = pConnString;
        }

        /// <summary>
        /// Same as the Devart parser, but reads server and searchpath instead of host and schema.
        /// </summary>
        private void DesmontaConnNpgsql(String pConnString)
        {
            Usuario = ExtractAndRemove(ref pConnString, "user", "user id");
            Senha = ExtractAndRemove(ref pConnString, "password", "pwd");

            Servidor = ExtractAndRemove(ref pConnString, "server");
            NomeBanco = ExtractAndRemove(ref pConnString, "database");

            String port = ExtractAndRemove(ref pConnString, "port");
            if (!String.IsNullOrEmpty(port))
            {
                Porta = Convert.ToInt32(port);
            }

            Schema = ExtractAndRemove(ref pConnString, "searchpath");

            ParametrosAdicionais = pConnString;
        }

        /// <summary>
        /// Only User Id, Password or pwd, Data Source and Initial Catalog are pulled out; any other
        /// key, a port included, stays in ParametrosAdicionais.
        /// </summary>
        private void DesmontaConnSqlServer(String pConnString)
        {
            Usuario = ExtractAndRemove(ref pConnString, "User Id");
            Senha = ExtractAndRemove(ref pConnString, "Password", "pwd");
            
            Servidor = ExtractAndRemove(ref pConnString, "Data Source");
            NomeBanco = ExtractAndRemove(ref pConnString, "Initial Catalog");
            
            ParametrosAdicionais = pConnString;
        }

        /// <summary>
        /// Pulls out only the credentials and Data Source; NomeBanco and Porta are left as they
        /// were.
        /// </summary>
        private void DesmontaConnOracleClient(String pConnString)
        {
            Usuario = ExtractAndRemove(ref pConnString, "User Id");
            Senha = ExtractAndRemove(ref pConnString, "Password", "pwd");

            Servidor = ExtractAndRemove(ref pConnString, "Data Source");

            ParametrosAdicionais = pConnString;
        }

        /// <summary>
        /// Accepts User Id or Uid and Password or pwd, so strings written by ConnMySqlClient parse
        /// back.
        /// </summary>
        private void DesmontaConnMySqlClient(String pConnString)
        {
            Usuario = ExtractAndRemove(ref pConnString, "User Id", "Uid");
            Senha = ExtractAndRemove(ref pConnString, "Password", "pwd");
            
            Servidor = ExtractAndRemove(ref pConnString, "Server");
            NomeBanco = ExtractAndRemove(ref pConnString, "Database");

            String port = ExtractAndRemove(ref pConnString, "Port");
            if (!String.IsNullOrEmpty(port))
            {
                Porta = Convert.ToInt32(port);
            }

            ParametrosAdicionais = pConnString;
        }

        /// <summary>
        /// Only DSN is pulled out; everything else becomes ParametrosAdicionais.
        /// </summary>
        private void DesmontaConnODBC(String pConnString)
        {
            NomeDSN = ExtractAndRemove(ref pConnString, "DSN");

            ParametrosAdicionais = pConnString;
        }

        /// <summary>
        /// Joins the key names into a case-insensitive pattern
        /// (name1|name2)\s*=\s*(?&lt;valor&gt;[^;]*);? and returns the trimmed value of the first
        /// match. It removes every match from pConnString through the ref parameter and then drops
        /// one trailing ';'. Example: "host=db;database=x;pooling=true" with key "host" returns
        /// "db" and leaves "database=x;pooling=true". With no match the group's Value is empty, so
        /// the result is an empty string. The names are inserted unescaped, so any regex syntax in
        /// them takes effect.
        /// </summary>
        private String ExtractAndRemove(ref String pConnString, params String[] pNomeParam)
        {
            String pattern = String.Format(@"({0})\s*=\s*(?<valor>[^;]*);?", String.Join("|", pNomeParam));

            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase);

            String resultado = reg.Match(pConnString).Groups["valor"].Value.Trim();

            pConnString = reg.Replace(pConnString, "").Trim();

            if (pConnString.EndsWith(";"))
                pConnString = pConnString.Remove(pConnString.Length - 1);

            return resultado;
        }
    }
}
