// What the AngelLira stand-in (stubs/AngelLira) records of the requests it served, so that later requests and restarts
// see it: the users (a user's first call records its password), and for each user and environment (homologation or
// production) the clients registered and the trips scheduled, with their code and whether they were cancelled. One XML
// file, App_Data/registros.xml (written at run time, git-ignored), read and written under one lock per request; a
// request that is refused leaves it as it was. Also the service's refusal (AngelLiraErro: status and motivo) and the
// checks of documents, plates, dates and values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Hosting;
using System.Xml;
using System.Xml.Serialization;

namespace DrateVio.Stubs.AngelLira
{
    /// <summary>
    /// The statuses of the answers: 0 done; 1 user or password; 2 a field missing or wrong; 11 and 13 the trip's origin and
    /// destination are not registered clients (the caller then registers them and sends the trip again); 20 the load
    /// already has a trip; 30 no such trip to cancel; 31 the trip was cancelled before.
    /// </summary>
    public static class Status
    {
        public const int Ok = 0, Login = 1, Campo = 2, OrigemNaoCadastrada = 11, DestinoNaoCadastrado = 13, CargaAgendada = 20,
                         ViagemNaoEncontrada = 30, ViagemCancelada = 31, ErroInterno = 99;
    }

    public class AngelLiraErro : Exception
    {
        public int Status { get; private set; }

        public AngelLiraErro(int status, string motivo) : base(motivo)
        {
            Status = status;
        }
    }

    public class Usuario
    {
        public string Nome, Senha;
        public DateTime Cadastro;
    }

    public class ClienteRegistrado
    {
        public string Usuario, Documento, Nome, Cidade, Uf;
        public bool Homologacao, Transportador;
        public DateTime Cadastro, Alteracao;
    }

    public class ViagemRegistrada
    {
        public long Codigo;
        public string Usuario, Carga, Referencia, Documento, Origem, Destino, Transportador, Veiculo, Motorista, MotoristaNome;
        public int Procedimento;
        public bool Homologacao, Cancelada;
        public List<string> Carretas = new List<string>();
        public List<string> Entregas = new List<string>();
        public decimal Valor;
        public DateTime Inicio, Fim, Agendamento;
        public DateTime? Cancelamento;
    }

    [XmlRoot("RegistrosAngelLira")]
    public class Registros
    {
        public long UltimaViagem;
        public List<Usuario> Usuarios = new List<Usuario>();
        public List<ClienteRegistrado> Clientes = new List<ClienteRegistrado>();
        public List<ViagemRegistrada> Viagens = new List<ViagemRegistrada>();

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

        /// <summary>The user of the header, once its password is checked: its first call records it, later calls must give the same.</summary>
        public string Autenticar(ValidationSoapHeader cabecalho)
        {
            string nome = cabecalho == null ? "" : (cabecalho.userCod ?? "").Trim();
            if (nome == "" || string.IsNullOrEmpty(cabecalho.userPwd))
                throw new AngelLiraErro(Status.Login, "Usuário ou senha não informados (ValidationSoapHeader).");
            Usuario u = Usuarios.FirstOrDefault(x => x.Nome == nome);
            if (u == null)
                Usuarios.Add(new Usuario { Nome = nome, Senha = cabecalho.userPwd, Cadastro = DateTime.Now });
            else if (u.Senha != cabecalho.userPwd)
                throw new AngelLiraErro(Status.Login, "Senha inválida para o usuário " + nome + ".");
            return nome;
        }

        public ClienteRegistrado Cliente(string usuario, bool homologacao, string documento)
        {
            return Clientes.FirstOrDefault(c => c.Usuario == usuario && c.Homologacao == homologacao && c.Documento == documento);
        }

        /// <summary>The latest trip of the user and environment for the load and shipping procedure.</summary>
        public ViagemRegistrada Viagem(string usuario, bool homologacao, string carga, int procedimento)
        {
            return Viagens.Where(v => v.Usuario == usuario && v.Homologacao == homologacao && v.Carga == carga && v.Procedimento == procedimento)
                          .OrderByDescending(v => v.Agendamento).FirstOrDefault();
        }
    }

    public static class Verificar
    {
        static readonly string[] Ufs =
        {
            "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB", "PE", "PI", "PR", "RJ", "RN",
            "RO", "RR", "RS", "SC", "SE", "SP", "TO"
        };

        public static string Obrigatorio(string valor, string nome, List<string> erros)
        {
            if (string.IsNullOrWhiteSpace(valor))
            {
                erros.Add("Campo " + nome + " não informado.");
                return null;
            }
            return valor.Trim();
        }

        /// <summary>A CNPJ (14 digits) or CPF (11), or only one of them when <paramref name="digitos"/> says so.</summary>
        public static string Documento(string valor, string nome, int digitos, List<string> erros)
        {
            string d = Obrigatorio(valor, nome, erros);
            if (d != null && (!Regex.IsMatch(d, digitos == 0 ? @"^(\d{11}|\d{14})$" : @"^\d{" + digitos + "}$") || d.Distinct().Count() == 1))
            {
                erros.Add(nome + " inválido: " + d + ".");
                return null;
            }
            return d;
        }

        public static string Placa(string valor, string nome, List<string> erros)
        {
            string p = Obrigatorio(valor, nome, erros);
            if (p == null)
                return null;
            p = p.Replace("-", "").ToUpperInvariant();
            if (!Regex.IsMatch(p, "^[A-Z]{3}[0-9][A-Z0-9][0-9]{2}$"))
            {
                erros.Add(nome + " inválida: " + valor.Trim() + ".");
                return null;
            }
            return p;
        }

        public static string Uf(string valor, string nome, List<string> erros)
        {
            string u = Obrigatorio(valor, nome, erros);
            if (u != null && !Ufs.Contains(u.ToUpperInvariant()))
            {
                erros.Add(nome + " inválida: " + u + ".");
                return null;
            }
            return u == null ? null : u.ToUpperInvariant();
        }

        public static DateTime? Data(string valor, string nome, List<string> erros)
        {
            string t = Obrigatorio(valor, nome, erros);
            if (t == null)
                return null;
            try
            {
                return XmlConvert.ToDateTime(t, XmlDateTimeSerializationMode.Unspecified);
            }
            catch (FormatException)
            {
                erros.Add(nome + " inválida: " + t + " (aaaa-mm-ddThh:mm:ss).");
                return null;
            }
        }

        public static decimal? Valor(string valor, string nome, bool positivo, List<string> erros)
        {
            decimal v;
            string t = Obrigatorio(valor, nome, erros);
            if (t == null)
                return null;
            if (!decimal.TryParse(t, NumberStyles.Number, CultureInfo.InvariantCulture, out v) || v < 0 || (positivo && v == 0))
            {
                erros.Add(nome + " inválido: " + t + (positivo ? " (maior que zero)." : "."));
                return null;
            }
            return v;
        }

        public static int? Inteiro(string valor, string nome, List<string> erros)
        {
            int n;
            string t = Obrigatorio(valor, nome, erros);
            if (t == null)
                return null;
            if (!int.TryParse(t, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) || n <= 0)
            {
                erros.Add(nome + " inválido: " + t + ".");
                return null;
            }
            return n;
        }

        public static string Texto(decimal valor)
        {
            return valor.ToString("#,##0.00", CultureInfo.GetCultureInfo("pt-BR"));
        }
    }
}
