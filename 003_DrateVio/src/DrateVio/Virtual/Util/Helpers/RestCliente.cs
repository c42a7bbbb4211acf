using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace DrateVio.Virtual.Util.Helpers
{
    /// <summary>
    /// A request to a plain HTTP service (a web portal's form login and file upload) over System.Net:
    /// the address, its parameters (form fields, pieces of the address, cookies, files), the verb
    /// (POST unless set) and the content type; MakeRequest answers with the body of the response
    /// and keeps the cookies the service set (its session) in <see cref="cookies"/>.
    /// </summary>
    public class RestCliente
    {
        public RestCliente(string pUrl)
        {
            url = pUrl;
            parametros = new List<RestParametro>();
            cookies = new Dictionary<string, string>();
        }

        public string url { get; set; }

        public List<RestParametro> parametros { get; private set; }

        /// <summary>"x-www-form-urlencoded" (or "application/x-www-form-urlencoded"), "multipart/form-data", or the type of <see cref="postDados"/>.</summary>
        public string contentType { get; set; }

        public HttpVerb method { get; set; }

        /// <summary>The body as it is sent, when the request has no form fields or files.</summary>
        public string postDados { get; set; }

        /// <summary>The cookies of the last response, by name.</summary>
        public Dictionary<string, string> cookies { get; private set; }

        public string MakeRequest()
        {
            return MakeRequest(TipoClient.http);
        }

        /// <summary>
        /// Sends the request and answers with the response's body; an HTTP error status throws
        /// WebException. Pieces of the address without their {name} in the URL, and the form fields
        /// of a GET, go in the query string; a POST with files (or of type multipart/form-data)
        /// sends a multipart form, else its form fields urlencoded, else <see cref="postDados"/>.
        /// </summary>
        public string MakeRequest(TipoClient pTipoClient)
        {
            string endereco = url;
            List<string> consulta = new List<string>();
            foreach (RestParametro parametro in Parametros(TipoParametro.UrlSegment))
            {
                string segmento = "{" + parametro.Nome + "}";
                if (endereco.Contains(segmento))
                    endereco = endereco.Replace(segmento, Uri.EscapeDataString(parametro.Valor ?? ""));
                else
                    consulta.Add(Par(parametro));
            }
            List<RestParametro> campos = Parametros(TipoParametro.GetOrPost);
            List<RestParametro> arquivos = Parametros(TipoParametro.File);
            if (method == HttpVerb.GET)
                consulta.AddRange(campos.Select(Par));
            if (consulta.Count > 0)
                endereco += (endereco.Contains("?") ? "&" : "?") + string.Join("&", consulta);

            HttpWebRequest pedido = (HttpWebRequest)WebRequest.Create(endereco);
            pedido.Method = method.ToString();
            pedido.CookieContainer = new CookieContainer();
            foreach (RestParametro parametro in Parametros(TipoParametro.Cookie))
                pedido.CookieContainer.Add(pedido.RequestUri, new Cookie(parametro.Nome, parametro.Valor ?? ""));

            if (method == HttpVerb.POST)
            {
                byte[] corpo;
                string tipo = contentType ?? "";
                if (arquivos.Count > 0 || tipo.Contains("multipart"))
                {
                    string limite = "----" + Guid.NewGuid().ToString("N");
                    corpo = Multipart(limite, campos, arquivos);
                    pedido.ContentType = "multipart/form-data; boundary=" + limite;
                }
                else if (campos.Count > 0)
                {
                    corpo = Encoding.UTF8.GetBytes(string.Join("&", campos.Select(Par)));
                    pedido.ContentType = "application/x-www-form-urlencoded";
                }
                else
                {
                    corpo = Encoding.UTF8.GetBytes(postDados ?? "");
                    pedido.ContentType = tipo == "" ? "text/plain; charset=utf-8" : tipo.Contains("/") ? tipo : "application/" + tipo;
                }
                pedido.ContentLength = corpo.Length;
                using (Stream fluxo = pedido.GetRequestStream())
                    fluxo.Write(corpo, 0, corpo.Length);
            }

            using (HttpWebResponse resposta = (HttpWebResponse)pedido.GetResponse())
            {
                foreach (Cookie cookie in resposta.Cookies)
                    cookies[cookie.Name] = cookie.Value;
                Encoding codificacao = string.IsNullOrEmpty(resposta.CharacterSet) ? Encoding.UTF8 : Encoding.GetEncoding(resposta.CharacterSet);
                using (StreamReader leitor = new StreamReader(resposta.GetResponseStream(), codificacao))
                    return leitor.ReadToEnd();
            }
        }

        private List<RestParametro> Parametros(TipoParametro pTipo)
        {
            return parametros.Where(p => p.Tipo == pTipo).ToList();
        }

        private static string Par(RestParametro pParametro)
        {
            return Uri.EscapeDataString(pParametro.Nome) + "=" + Uri.EscapeDataString(pParametro.Valor ?? "");
        }

        /// <summary>A multipart form: each field, then each file (its parameter's name, as file name with .xml), in UTF-8.</summary>
        private static byte[] Multipart(string pLimite, List<RestParametro> pCampos, List<RestParametro> pArquivos)
        {
            StringBuilder texto = new StringBuilder();
            foreach (RestParametro campo in pCampos)
            {
                texto.Append("--").Append(pLimite).Append("\r\n");
                texto.Append("Content-Disposition: form-data; name=\"").Append(campo.Nome).Append("\"\r\n\r\n");
                texto.Append(campo.Valor).Append("\r\n");
            }
            foreach (RestParametro arquivo in pArquivos)
            {
                texto.Append("--").Append(pLimite).Append("\r\n");
                texto.Append("Content-Disposition: form-data; name=\"").Append(arquivo.Nome).Append("\"; filename=\"").Append(arquivo.Nome).Append(".xml\"\r\n");
                texto.Append("Content-Type: application/octet-stream\r\n\r\n");
                texto.Append(arquivo.Valor).Append("\r\n");
            }
            texto.Append("--").Append(pLimite).Append("--\r\n");
            return Encoding.UTF8.GetBytes(texto.ToString());
        }
    }
}
