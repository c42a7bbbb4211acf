using DrateVio.Virtual.Util;

namespace DrateVio.Helpers
{
    /// <summary>The parts of a connection string: the same as Util.ConnectionString, under the name the services use.</summary>
    public class hConnectionString : ConnectionString
    {
        public hConnectionString()
        {
        }

        public hConnectionString(string pProviderName, string pConnectionString)
            : base(pProviderName, pConnectionString)
        {
        }
    }
}
