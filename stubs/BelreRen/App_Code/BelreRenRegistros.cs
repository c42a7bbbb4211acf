// What the BelreRen (TSKP) stand-in (stubs/BelreRen) records of the requests it served, so that later requests and
// restarts see it: the users (a user's first call records its password; later calls must give the same) and, per
// environment (the address's ambiente: producao, homologacao, desenvolvimento), the freight bills received, each with
// its carrier, series, number, CT-e key, issue, parties, freight, truck and invoices, and how often and by whom it was
// sent. One XML file, App_Data/registros.xml (written at run time, git-ignored), read and written under one lock per
// request; a request that is refused leaves it as it was. Also the HTTP basic authentication (the module
// AutenticacaoBasica, which answers 401 with the challenge when a POST carries no credentials or wrong ones) and the
// checks of documents, keys, numbers and dates.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using System.Xml.Serialization;

namespace DrateVio.Stubs.BelreRen
{
    public class Usuario
    {
        public string Nome, Senha;
        public DateTime Cadastro;
    }

    public class NotaRecebida
    {
        public string Numero, Serie, Chave, Valor;
    }

    public class ConhecimentoRecebido
    {
        public string Ambiente, Transportador, Serie, Numero, Chave, Emissao, Remetente, Destinatario, Valor, Placa, Usuario;
        public bool Eletronico;
        public int Envios;
        public DateTime Recebimento, UltimoEnvio;
        public List<NotaRecebida> Notas = new List<NotaRecebida>();
    }

    [XmlRoot("RegistrosBelreRen")]
    public class Registros
    {
        public List<Usuario> Usuarios = new List<Usuario>();
        public List<ConhecimentoRecebido> Conhecimentos = new List<ConhecimentoRecebido>();

        /// <summary>Set by a request that changed the records, which are then written.</summary>
        [XmlIgnore]
        public bool Alterado;

        static readonly object Trava = new object();
        static readonly XmlSerializer Serializador = new XmlSerializer(typeof(Registros));

        static string Arquivo
        {
            get
            {
                string pasta = HostingEnvironment.MapPath("~/App_Data") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
                Directory.CreateDirectory(pasta);
                return Path.Combine(pasta, "registros.xml");
            }
        }

        /// <summary>Runs a request on the records; they are written only when it changed them and was not refused.</summary>
        public static T Executar<T>(Func<Registros, T> acao)
        {
            lock (Trava)
            {
                string arquivo = Arquivo;
                Registros registros;
                if (File.Exists(arquivo))
                    using (var leitor = File.OpenRead(arquivo))
                        registros = (Registros)Serializador.Deserialize(leitor);
                else
                    registros = new Registros();
                T resultado = acao(registros);
                if (registros.Alterado)
                {
                    using (var escritor = File.Create(arquivo + ".tmp"))
                        Serializador.Serialize(escritor, registros);
                    if (File.Exists(arquivo))
                        File.Delete(arquivo);
                    File.Move(arquivo + ".tmp", arquivo);
                }
                return resultado;
            }
        }

        /// <summary>Null when the user may go on (its first call records its password), else why not.</summary>
        public string Autenticar(string nome, string senha)
        {
            Usuario u = Usuarios.FirstOrDefault(x => x.Nome == nome);
            if (u == null)
            {
                Usuarios.Add(new Usuario { Nome = nome, Senha = senha, Cadastro = DateTime.Now });
                Alterado = true;
                return null;
            }
            return u.Senha == senha ? null : "Senha inválida para o usuário " + nome + ".";
        }
    }

    /// <summary>
    /// HTTP basic authentication of every POST, as the customer's SAP PI asks for it: without credentials, or with a
    /// password other than the one the user's first call recorded, the answer is 401 with the challenge
    /// (WWW-Authenticate: Basic), which makes the client send (or send again) its credentials. The user goes on to the
    /// service in HttpContext.Items["usuario"]. The Authorization header reaches the application through nginx's
    /// FastCGI parameters (HTTP_AUTHORIZATION); the FastCGI host itself authenticates no one.
    /// </summary>
    public class AutenticacaoBasica : IHttpModule
    {
        public void Init(HttpApplication aplicacao)
        {
            aplicacao.AuthenticateRequest += (origem, e) => Autenticar(((HttpApplication)origem).Context);
        }

        public void Dispose()
        {
        }

        static void Autenticar(HttpContext contexto)
        {
            if (contexto.Request.HttpMethod != "POST")
                return;
            string cabecalho = contexto.Request.Headers["Authorization"], motivo = "Credenciais não informadas (HTTP basic).";
            if (cabecalho != null && cabecalho.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string credenciais;
                try
                {
                    credenciais = Encoding.UTF8.GetString(Convert.FromBase64String(cabecalho.Substring(6).Trim()));
                }
                catch (FormatException)
                {
                    credenciais = "";
                }
                int doisPontos = credenciais.IndexOf(':');
                string usuario = doisPontos > 0 ? credenciais.Substring(0, doisPontos) : "";
                motivo = usuario == "" ? "Credenciais inválidas (HTTP basic)." : Registros.Executar(r => r.Autenticar(usuario, credenciais.Substring(doisPontos + 1)));
                if (motivo == null)
                {
                    contexto.Items["usuario"] = usuario;
                    return;
                }
            }
            contexto.Response.StatusCode = 401;
            contexto.Response.StatusDescription = "Unauthorized";
            contexto.Response.AddHeader("WWW-Authenticate", "Basic realm=\"BelreRen\"");
            contexto.Response.ContentType = "text/plain; charset=utf-8";
            contexto.Response.Write(motivo);
            contexto.ApplicationInstance.CompleteRequest();
        }
    }

    public static class Verificar
    {
        public static bool Cnpj(string cnpj)
        {
            return cnpj != null && Regex.IsMatch(cnpj, @"^\d{14}$") && cnpj.Distinct().Count() > 1
                   && Digito(cnpj, 12, new[] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }) && Digito(cnpj, 13, new[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 });
        }

        public static bool Cpf(string cpf)
        {
            return cpf != null && Regex.IsMatch(cpf, @"^\d{11}$") && cpf.Distinct().Count() > 1
                   && Digito(cpf, 9, new[] { 10, 9, 8, 7, 6, 5, 4, 3, 2 }) && Digito(cpf, 10, new[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 });
        }

        static bool Digito(string numero, int posicao, int[] pesos)
        {
            int soma = 0;
            for (int i = 0; i < posicao; i++)
                soma += (numero[i] - '0') * pesos[i];
            int resto = soma % 11;
            return numero[posicao] - '0' == (resto < 2 ? 0 : 11 - resto);
        }

        /// <summary>An access key of the model (57 CT-e, 55 NF-e): 44 digits, the last the mod 11 check digit of the others (weights 2 to 9 from the right).</summary>
        public static bool Chave(string chave, string modelo)
        {
            if (chave == null || !Regex.IsMatch(chave, @"^\d{44}$") || chave.Substring(20, 2) != modelo)
                return false;
            int soma = 0;
            for (int i = 42, peso = 2; i >= 0; i--, peso = peso == 9 ? 2 : peso + 1)
                soma += (chave[i] - '0') * peso;
            int digito = 11 - soma % 11;
            return chave[43] - '0' == (digito >= 10 ? 0 : digito);
        }

        public static bool Data(string texto, string formato)
        {
            DateTime d;
            return texto != null && DateTime.TryParseExact(texto, formato, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        public static bool Valor(string texto)
        {
            decimal v;
            return texto != null && decimal.TryParse(texto, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out v) && v > 0;
        }

        public static bool Numero(string texto)
        {
            return texto != null && Regex.IsMatch(texto, @"^\d{1,9}$");
        }
    }
}
