using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    public static class Generico
    {
        /// <summary>
        /// A new connection on the "default" entry of the config file, logging under "Log". Each
        /// read gives a new one, since its users dispose it.
        /// </summary>
        public static PelvivioConnection DefaultConnection
        {
            get { return PelvivioConnectionBase.LoadFromConfigOrDefault(PelvivioConnectionBase.DefaultConnectionName, "Log"); }
        }

        /// <summary>The database server's date and time.</summary>
        public static System.DateTime DataHoraServidor(PelvivioConnection pConexao)
        {
            return (System.DateTime)pConexao.ExecuteScalar("SELECT localtimestamp");
        }
    }
}
