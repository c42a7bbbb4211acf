// What the Porto Seguro stand-in (stubs/PortoSeguro) records of the requests it served, so that later requests and
// restarts see it: the users (a user's first login records its password), the sessions it issued (the portal[ses]
// cookie: every login gives one, authenticated or with the reason its login was refused) and, per user, the
// endorsements it gave (the document, its protocol, and its cancellation with a protocol of its own, by SEFAZ's
// cancellation event or by the cancellation file). One XML file, App_Data/registros.xml (written at run time,
// git-ignored), read and written under one lock per request; an upload that is refused leaves it as it was. Also the
// portal's refusal (PortoErro: the kind of answer and its error list) and the checks of CNPJ, access keys and states.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Hosting;
using System.Xml.Serialization;

namespace DrateVio.Stubs.PortoSeguro
{
    /// <summary>
    /// The codes of the answers' error lists: 101 user or password not given, 102 wrong password; 110 no session (no
    /// portal[ses] cookie, or one it did not issue), 111 session expired, 112 session whose login was refused; 120 a module,
    /// component, path or method it does not serve; 200 no file; 201 a file that is not XML; 202 a document it does not
    /// take; 210 a field missing or wrong (one entry each); 211 a CT-e without its authorisation; 212 an event that is not
    /// a cancellation registered by SEFAZ; 301 no endorsement to cancel; 303 the endorsement is of another document; 304 a
    /// CT-e cancelled at SEFAZ; 305 the cancellation names another authorisation; 999 an internal error.
    /// </summary>
    public static class Codigo
    {
        public const long UsuarioSenha = 101, SenhaInvalida = 102, SemSessao = 110, SessaoExpirada = 111, SessaoRecusada = 112, Modulo = 120,
                          SemArquivo = 200, Xml = 201, Documento = 202, Campo = 210, NaoAutorizado = 211, Evento = 212,
                          AverbacaoNaoEncontrada = 301, OutroDocumento = 303, CteCancelado = 304, OutraAutorizacao = 305, Interno = 999;
    }

    /// <summary>How the portal answers a refusal: success 0 (login, session, request), or success 1 with S.N (the file was
    /// not processed) or S.R (the document was refused).</summary>
    public enum TipoErro
    {
        Requisicao,
        NaoProcessado,
        Rejeitado,
    }

    /// <summary>A request the portal refuses: the kind of answer and its error list (code, msg).</summary>
    public class PortoErro : Exception
    {
        public TipoErro Tipo { get; private set; }
        public List<KeyValuePair<long, string>> Erros { get; private set; }

        public PortoErro(TipoErro tipo, long codigo, string mensagem) : base(mensagem)
        {
            Tipo = tipo;
            Erros = new List<KeyValuePair<long, string>> { new KeyValuePair<long, string>(codigo, mensagem) };
        }

        public PortoErro(TipoErro tipo, IEnumerable<KeyValuePair<long, string>> erros) : base(string.Join(" ", erros.Select(e => e.Value)))
        {
            Tipo = tipo;
            Erros = erros.ToList();
        }
    }

    public class Usuario
    {
        public string Nome, Senha;
        public DateTime Cadastro;
    }

    /// <summary>A session (the portal[ses] cookie): its user once the login was accepted, else why it was refused.</summary>
    public class Sessao
    {
        public string Token, Usuario, Recusa;
        public DateTime Inicio, Validade;
    }

    /// <summary>An endorsement given to a user: the document, how it came (cteProc or the file's layout) and its cancellation.</summary>
    public class AverbacaoRegistrada
    {
        public string Usuario, Origem, Identificacao, Descricao;
        public int TipoDocumento;
        public string ChaveAcesso, CnpjEmitente, UfEmitente, Serie, UfOrigem, UfDestino, ProtocoloAutorizacao;
        public long Numero;
        public DateTime? DataEmissao;
        public decimal? ValorMercadoria;
        public string Prot;
        public DateTime DataAverbacao;
        /// <summary>How the cancellation came (procEventoCTe: the CT-e was cancelled at SEFAZ; Averbacao 280), its protocol
        /// and, for SEFAZ's event, the event's protocol.</summary>
        public string OrigemCancelamento, ProtCancelamento, ProtocoloEventoSefaz;
        public DateTime? DataCancelamento;

        [XmlIgnore]
        public bool Cancelada { get { return DataCancelamento.HasValue; } }
    }

    [XmlRoot("RegistrosPortoSeguro")]
    public class Registros
    {
        public static readonly TimeSpan ValidadeSessao = TimeSpan.FromMinutes(30);

        public long UltimoProtocolo;
        public List<Usuario> Usuarios = new List<Usuario>();
        public List<Sessao> Sessoes = new List<Sessao>();
        public List<AverbacaoRegistrada> Averbacoes = new List<AverbacaoRegistrada>();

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

        /// <summary>Runs a request on the records; they are written only when it changes them and is not refused.</summary>
        public static T Executar<T>(bool altera, Func<Registros, T> acao)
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
                if (altera)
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

        /// <summary>
        /// A login: a new session, whose user is the one given once its password is checked (a user's first login records
        /// it, later logins must give the same), else with the reason of the refusal. Expired sessions are dropped.
        /// </summary>
        public Sessao Login(string usuario, string senha, DateTime agora)
        {
            Sessoes.RemoveAll(s => s.Validade < agora);
            var sessao = new Sessao { Token = Guid.NewGuid().ToString("N"), Inicio = agora, Validade = agora + ValidadeSessao };
            usuario = (usuario ?? "").Trim();
            Usuario u = Usuarios.FirstOrDefault(x => x.Nome == usuario);
            if (usuario == "" || string.IsNullOrEmpty(senha))
                sessao.Recusa = "Usuário ou senha não informados (user, pass).";
            else if (u != null && u.Senha != senha)
                sessao.Recusa = "Senha inválida para o usuário " + usuario + ".";
            else
            {
                if (u == null)
                    Usuarios.Add(new Usuario { Nome = usuario, Senha = senha, Cadastro = agora });
                sessao.Usuario = usuario;
            }
            Sessoes.Add(sessao);
            return sessao;
        }

        /// <summary>The user of the session the cookie names: a session this portal issued, not expired, whose login was accepted.</summary>
        public string UsuarioDaSessao(string token, DateTime agora)
        {
            Sessao s = string.IsNullOrEmpty(token) ? null : Sessoes.FirstOrDefault(x => x.Token == token);
            if (s == null)
                throw new PortoErro(TipoErro.Requisicao, Codigo.SemSessao, string.IsNullOrEmpty(token)
                    ? "Sessão não informada (cookie portal[ses]): faça o login (mod=login)."
                    : "Sessão " + token + " não encontrada: faça o login (mod=login).");
            if (s.Validade < agora)
                throw new PortoErro(TipoErro.Requisicao, Codigo.SessaoExpirada, "Sessão expirada em " + s.Validade.ToString("dd/MM/yyyy HH:mm:ss") + ": faça o login novamente.");
            if (s.Usuario == null)
                throw new PortoErro(TipoErro.Requisicao, Codigo.SessaoRecusada, "Sessão sem login: " + s.Recusa);
            return s.Usuario;
        }

        /// <summary>The user's endorsements of the document, latest first.</summary>
        public IEnumerable<AverbacaoRegistrada> Do(string usuario, string identificacao)
        {
            return Averbacoes.Where(a => a.Usuario == usuario && a.Identificacao == identificacao).OrderByDescending(a => a.DataAverbacao);
        }

        /// <summary>The user's endorsement of the protocol (the endorsement's prot, sent as Protocolo or NumeroAverbacao), or null.</summary>
        public AverbacaoRegistrada PorProtocolo(string usuario, string protocolo, string numeroAverbacao)
        {
            return Averbacoes.Where(a => a.Usuario == usuario && (a.Prot == protocolo || a.Prot == numeroAverbacao))
                             .OrderByDescending(a => a.DataAverbacao).FirstOrDefault();
        }

        /// <summary>A new protocol (endorsements and cancellations): the day and a sequence of 10 digits.</summary>
        public string NovoProtocolo(DateTime agora)
        {
            return agora.ToString("yyMMdd") + (++UltimoProtocolo).ToString("D10");
        }
    }

    public static class Verificar
    {
        /// <summary>The states by their IBGE code (the first two digits of an access key).</summary>
        public static readonly Dictionary<string, string> Ufs = new Dictionary<string, string>
        {
            { "11", "RO" }, { "12", "AC" }, { "13", "AM" }, { "14", "RR" }, { "15", "PA" }, { "16", "AP" }, { "17", "TO" },
            { "21", "MA" }, { "22", "PI" }, { "23", "CE" }, { "24", "RN" }, { "25", "PB" }, { "26", "PE" }, { "27", "AL" },
            { "28", "SE" }, { "29", "BA" }, { "31", "MG" }, { "32", "ES" }, { "33", "RJ" }, { "35", "SP" }, { "41", "PR" },
            { "42", "SC" }, { "43", "RS" }, { "50", "MS" }, { "51", "MT" }, { "52", "GO" }, { "53", "DF" }
        };

        /// <summary>The text of a field, or null (with its entry in the errors) when it is missing.</summary>
        public static string Obrigatorio(string valor, string nome, List<KeyValuePair<long, string>> erros)
        {
            if (string.IsNullOrWhiteSpace(valor))
            {
                erros.Add(new KeyValuePair<long, string>(Codigo.Campo, "Campo " + nome + " não informado."));
                return null;
            }
            return valor.Trim();
        }

        public static void Erro(List<KeyValuePair<long, string>> erros, string mensagem)
        {
            erros.Add(new KeyValuePair<long, string>(Codigo.Campo, mensagem));
        }

        /// <summary>A CNPJ of 14 digits with its check digits.</summary>
        public static string Cnpj(string valor, string nome, List<KeyValuePair<long, string>> erros)
        {
            string d = Obrigatorio(valor, nome, erros);
            if (d == null)
                return null;
            bool valido = Regex.IsMatch(d, @"^\d{14}$") && d.Distinct().Count() > 1;
            for (int n = 12; valido && n < 14; n++)
            {
                int soma = 0;
                for (int i = 0; i < n; i++)
                    soma += (d[i] - '0') * ((n - 1 - i) % 8 + 2);
                valido = d[n] - '0' == (soma % 11 < 2 ? 0 : 11 - soma % 11);
            }
            if (!valido)
            {
                Erro(erros, nome + " inválido: " + d + ".");
                return null;
            }
            return d;
        }

        /// <summary>A CT-e's access key: 44 digits, model 57 and its check digit (modulus 11).</summary>
        public static string Chave(string valor, string nome, List<KeyValuePair<long, string>> erros)
        {
            string d = Obrigatorio(valor, nome, erros);
            if (d == null)
                return null;
            if (!Regex.IsMatch(d, @"^\d{44}$") || !Ufs.ContainsKey(d.Substring(0, 2)) || d.Substring(20, 2) != "57")
            {
                Erro(erros, nome + " inválida: " + d + " (44 dígitos de um CT-e, modelo 57).");
                return null;
            }
            int soma = 0;
            for (int i = 42; i >= 0; i--)
                soma += (d[i] - '0') * ((42 - i) % 8 + 2);
            if (d[43] - '0' != (soma % 11 < 2 ? 0 : 11 - soma % 11))
            {
                Erro(erros, nome + " com dígito verificador inválido: " + d + ".");
                return null;
            }
            return d;
        }

        public static string Uf(string valor, string nome, bool obrigatorio, List<KeyValuePair<long, string>> erros)
        {
            if (!obrigatorio && string.IsNullOrWhiteSpace(valor))
                return null;
            string u = Obrigatorio(valor, nome, erros);
            if (u != null && !Ufs.ContainsValue(u.ToUpperInvariant()))
            {
                Erro(erros, nome + " inválida: " + u + ".");
                return null;
            }
            return u == null ? null : u.ToUpperInvariant();
        }

        public static long? Inteiro(string valor, string nome, long minimo, List<KeyValuePair<long, string>> erros)
        {
            string t = Obrigatorio(valor, nome, erros);
            long n;
            if (t == null)
                return null;
            if (!long.TryParse(t, NumberStyles.None, CultureInfo.InvariantCulture, out n) || n < minimo)
            {
                Erro(erros, nome + " inválido: " + t + ".");
                return null;
            }
            return n;
        }

        /// <summary>A date and time of the XML (xs:dateTime, with or without its offset), as the local time.</summary>
        public static DateTime? Data(string valor, string nome, bool obrigatorio, List<KeyValuePair<long, string>> erros)
        {
            if (!obrigatorio && string.IsNullOrWhiteSpace(valor))
                return null;
            string t = Obrigatorio(valor, nome, erros);
            DateTimeOffset d;
            if (t == null)
                return null;
            if (!DateTimeOffset.TryParse(t, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out d))
            {
                Erro(erros, nome + " inválida: " + t + ".");
                return null;
            }
            return d.LocalDateTime;
        }

        public static decimal? Valor(string valor, string nome, List<KeyValuePair<long, string>> erros)
        {
            if (string.IsNullOrWhiteSpace(valor))
                return null;
            decimal v;
            if (!decimal.TryParse(valor.Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out v))
            {
                Erro(erros, nome + " inválido: " + valor.Trim() + ".");
                return null;
            }
            return v;
        }

        public static string Texto(decimal valor)
        {
            return valor.ToString("#,##0.00", CultureInfo.GetCultureInfo("pt-BR"));
        }
    }
}
