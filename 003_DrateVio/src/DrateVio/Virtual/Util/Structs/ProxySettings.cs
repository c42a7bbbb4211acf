using System;

namespace DrateVio.Virtual.Util.Structs
{
    /// <summary>
    /// The proxy server through which a company reaches outside web services (SEFAZ, freight
    /// payment, ...): address, port and, when the proxy asks for them, user and password.
    /// <see cref="Helpers.Network.CreateWebProxy"/> turns it into the IWebProxy of a SOAP client.
    /// </summary>
    [Serializable]
    public class ProxySettings
    {
        public ProxySettings(string endereco, int porta, string usuario, string senha)
        {
            Endereco = endereco;
            Porta = porta;
            Usuario = usuario;
            Senha = senha;
        }

        /// <summary>Host name or IP of the proxy, optionally with its scheme ("http://proxy").</summary>
        public string Endereco { get; set; }

        public int Porta { get; set; }

        /// <summary>User of the proxy; "DOMAIN\user" gives the domain too. Empty: no credentials.</summary>
        public string Usuario { get; set; }

        public string Senha { get; set; }
    }
}
