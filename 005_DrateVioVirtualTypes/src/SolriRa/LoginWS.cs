using System;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Access to a risk manager's web service.
    /// </summary>
    [Serializable]
    public class LoginWS
    {
        public int CodigoCliente { get; set; }

        public string Usuario { get; set; }

        public string Senha { get; set; }

        /// <summary>
        /// The user read as a number; Apisul uses it as the token.
        /// </summary>
        public int Token { get; set; }

        public string URL { get; set; }
    }
}
