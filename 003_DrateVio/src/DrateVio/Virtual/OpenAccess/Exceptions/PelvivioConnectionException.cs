using System;

namespace DrateVio.Virtual.OpenAccess.Exceptions
{
    /// <summary>A failure to reach the database, with the connection string that was used.</summary>
    [Serializable]
    public class PelvivioConnectionException : Exception
    {
        public PelvivioConnectionException(string pMensagem, string pConnectionString, Exception pInnerException)
            : base(pMensagem, pInnerException)
        {
            ConnectionString = pConnectionString;
        }

        public string ConnectionString { get; private set; }
    }
}
