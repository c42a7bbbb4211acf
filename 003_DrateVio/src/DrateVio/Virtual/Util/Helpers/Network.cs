using System;
using System.Net;
using DrateVio.Virtual.Util.Structs;

namespace DrateVio.Virtual.Util.Helpers
{
    /// <summary>Network settings of the web-service clients.</summary>
    public static class Network
    {
        /// <summary>
        /// The proxy of <paramref name="proxy"/> for a web-service client's Proxy property, with
        /// the user's credentials when a user is given. Null when there are no settings, or no
        /// address or port in them: a SOAP client (HttpWebClientProtocol) given null keeps the
        /// machine's default, so the company's requests go out as the machine's do.
        /// </summary>
        public static IWebProxy CreateWebProxy(ProxySettings proxy)
        {
            if (proxy == null || string.IsNullOrWhiteSpace(proxy.Endereco) || proxy.Porta <= 0)
            {
                return null;
            }

            string endereco = proxy.Endereco.Trim();
            UriBuilder uri = endereco.Contains("://")
                ? new UriBuilder(endereco)
                : new UriBuilder(Uri.UriSchemeHttp, endereco);
            uri.Port = proxy.Porta;

            WebProxy webProxy = new WebProxy(uri.Uri);
            if (!string.IsNullOrWhiteSpace(proxy.Usuario))
            {
                string usuario = proxy.Usuario.Trim();
                int barra = usuario.IndexOf('\\');
                webProxy.Credentials = barra > 0
                    ? new NetworkCredential(usuario.Substring(barra + 1), proxy.Senha ?? "", usuario.Substring(0, barra))
                    : new NetworkCredential(usuario, proxy.Senha ?? "");
            }
            return webProxy;
        }
    }
}
