// What the Apisul stand-in (stubs/Apisul) records of the requests it served, so that later requests and restarts see
// it: the users of each client code (a user's first call records its password), the SMPs it issued (SMP service and
// SMP 2.0: number, year, the client or token, control document, vehicles, driver, documents, situation), the trackers
// and vehicles registered, and the cities its lookups gave a code. One XML file, App_Data/registros.xml (written at
// run time, git-ignored), read and written under one lock per request; a request that is refused leaves it as it was.
// Also the services' refusal (ApisulErro: a code and a message, answered in each service's own form) and the checks of
// documents, plates, dates and values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Hosting;
using System.Xml.Serialization;

namespace DrateVio.Stubs.Apisul
{
    /// <summary>A request the service refuses: its code (CD_RESULTADO, or Codigo in SMP 2.0) and message.</summary>
    public class ApisulErro : Exception
    {
        public int Codigo { get; private set; }

        public ApisulErro(int codigo, string mensagem) : base(mensagem)
        {
            Codigo = codigo;
        }
    }

    /// <summary>The codes of the refusals (SMP 2.0 answers them in MensagensErro; 1007: the SMP was cancelled before).</summary>
    public static class Codigos
    {
        public const int Ok = 0, Login = 1, Campo = 2, Formato = 3, DocumentoComSMP = 4, SMPNaoEncontrada = 5, Cidade = 6, Veiculo = 7,
                         ErroInterno = 99;
        public const int SMPInserida = 1000, Token = 1001, SMPCanceladaAgora = 1005, SMP2NaoEncontrada = 1006, SMPJaCancelada = 1007;
    }

    public class Usuario
    {
        public string Cliente, Nome, Senha;
        public DateTime Cadastro;
    }

    /// <summary>An SMP it issued: by the SMP service (Versao 1, Cliente the client code) or SMP 2.0 (Versao 2, Cliente the token).</summary>
    public class SMPRegistrada
    {
        public int Numero, Ano, Versao;
        public long Id;
        public string Cliente, DocumentoControle, Manifesto, Transportadora, Placa, Carreta, Bitrem, Motorista, MotoristaNome;
        public string Origem, Destino;
        public DateTime Viagem, Registro;
        public List<string> Documentos = new List<string>();
        public decimal Valor;
        public bool Cancelada;
        public DateTime? Cancelamento;

        public string Chave { get { return Numero + "/" + Ano; } }
    }

    public class TecnologiaRegistrada
    {
        public string Cliente;
        public int Fabricante;
        public string Identificador;
        public DateTime Cadastro;
    }

    /// <summary>A vehicle registered with SetVeiculo: the proxy sends only the city where it is licensed.</summary>
    public class VeiculoRegistrado
    {
        public string Cliente;
        public int Cidade;
        public DateTime Cadastro;
    }

    /// <summary>A city its lookups gave a code, the next free one at its first lookup.</summary>
    public class CidadeRegistrada
    {
        public int Codigo;
        public string Nome, Uf, Pais;
    }

    [XmlRoot("RegistrosApisul")]
    public class Registros
    {
        public int UltimaSMP, UltimaCidade;
        public long UltimoIdSMP;
        public List<Usuario> Usuarios = new List<Usuario>();
        public List<SMPRegistrada> SMPs = new List<SMPRegistrada>();
        public List<TecnologiaRegistrada> Tecnologias = new List<TecnologiaRegistrada>();
        public List<VeiculoRegistrado> Veiculos = new List<VeiculoRegistrado>();
        public List<CidadeRegistrada> Cidades = new List<CidadeRegistrada>();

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
        /// The client code of the LOGIN header, once its user and password are checked: a user's first call records its
        /// password, later calls must give the same. The argument pcd_cliente, when the call has one, must be the same code.
        /// </summary>
        public string Autenticar(LOGIN login, string pcd_cliente)
        {
            if (login == null)
                throw new ApisulErro(Codigos.Login, "Cabeçalho LOGIN não informado.");
            string cliente = Verificar.Inteiro(login.CD_CLIENTE, "Código do cliente (LOGIN/CD_CLIENTE)", Codigos.Login).ToString(CultureInfo.InvariantCulture);
            string usuario = (login.DS_USUARIO ?? "").Trim();
            if (usuario == "" || string.IsNullOrEmpty(login.DS_SENHA))
                throw new ApisulErro(Codigos.Login, "Usuário ou senha não informados (LOGIN/DS_USUARIO, DS_SENHA).");
            Usuario u = Usuarios.FirstOrDefault(x => x.Cliente == cliente && x.Nome == usuario);
            if (u == null)
                Usuarios.Add(new Usuario { Cliente = cliente, Nome = usuario, Senha = login.DS_SENHA, Cadastro = DateTime.Now });
            else if (u.Senha != login.DS_SENHA)
                throw new ApisulErro(Codigos.Login, "Senha inválida para o usuário " + usuario + " do cliente " + cliente + ".");
            if (pcd_cliente != null && Verificar.Inteiro(pcd_cliente, "Código do cliente (pcd_cliente)", Codigos.Login).ToString(CultureInfo.InvariantCulture) != cliente)
                throw new ApisulErro(Codigos.Login, "Código do cliente " + pcd_cliente.Trim() + " difere do cliente do LOGIN (" + cliente + ").");
            return cliente;
        }

        /// <summary>A new SMP of the year: the next number (one count for both services) and the next id.</summary>
        public SMPRegistrada NovaSMP(int versao, string cliente)
        {
            return new SMPRegistrada { Numero = ++UltimaSMP, Ano = DateTime.Today.Year, Id = ++UltimoIdSMP, Versao = versao, Cliente = cliente, Registro = DateTime.Now };
        }

        /// <summary>The SMP of the number and year that this client (or token) got from this service.</summary>
        public SMPRegistrada SMP(int versao, string cliente, int numero, int ano)
        {
            return SMPs.FirstOrDefault(s => s.Versao == versao && s.Cliente == cliente && s.Numero == numero && s.Ano == ano);
        }

        /// <summary>The client's (or token's) SMP not cancelled for the control document, if there is one.</summary>
        public SMPRegistrada SMPAtiva(int versao, string cliente, string documentoControle)
        {
            return SMPs.FirstOrDefault(s => s.Versao == versao && s.Cliente == cliente && s.DocumentoControle == documentoControle && !s.Cancelada);
        }

        /// <summary>
        /// The city's code: the one it has, else the next free one. The name must be a city's (letters), the state one of
        /// Brazil's when the country is Brazil (or not given); else it is not found.
        /// </summary>
        public CidadeRegistrada Cidade(string pais, string uf, string nome)
        {
            string n = Verificar.Normalizado(nome), u = Verificar.Normalizado(uf), p = Verificar.Normalizado(pais);
            if (p == "" || p == "BR" || p == "BRA" || p == "BRAZIL")
                p = "BRASIL";
            if (n == "" || !Regex.IsMatch(n, @"^[A-Z][A-Z' \-]*[A-Z]$"))
                throw new ApisulErro(Codigos.Cidade, "Cidade não encontrada: \"" + nome + "\" não é um nome de cidade.");
            if (p == "BRASIL" && !Verificar.Ufs.Contains(u))
                throw new ApisulErro(Codigos.Cidade, "Cidade " + n + " não encontrada: UF \"" + uf + "\" não é um estado do Brasil.");
            if (u == "")
                throw new ApisulErro(Codigos.Cidade, "Cidade " + n + " não encontrada: UF não informada.");
            CidadeRegistrada c = Cidades.FirstOrDefault(x => x.Nome == n && x.Uf == u && x.Pais == p);
            if (c == null)
                Cidades.Add(c = new CidadeRegistrada { Codigo = ++UltimaCidade, Nome = n, Uf = u, Pais = p });
            return c;
        }
    }

    public static class Verificar
    {
        public static readonly string[] Ufs =
        {
            "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB", "PE", "PI", "PR", "RJ", "RN",
            "RO", "RR", "RS", "SC", "SE", "SP", "TO"
        };

        /// <summary>Upper case, without accents and repeated spaces ("São  Paulo" is "SAO PAULO").</summary>
        public static string Normalizado(string texto)
        {
            string d = (texto ?? "").Trim().ToUpperInvariant().Normalize(NormalizationForm.FormD);
            d = new string(d.Where(ch => CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark).ToArray());
            return Regex.Replace(d, @"\s+", " ");
        }

        public static string Obrigatorio(string valor, string nome, List<ApisulErro> erros)
        {
            if (string.IsNullOrWhiteSpace(valor))
            {
                erros.Add(new ApisulErro(Codigos.Campo, "Campo " + nome + " não informado."));
                return null;
            }
            return valor.Trim();
        }

        /// <summary>The digits of a CNPJ (14) or CPF (11), or of either when <paramref name="digitos"/> is 0; null when wrong.</summary>
        public static string Documento(string valor, string nome, int digitos, List<ApisulErro> erros)
        {
            string d = Obrigatorio(valor, nome, erros);
            if (d == null)
                return null;
            d = Regex.Replace(d, @"[.\-/]", "");
            if (!Regex.IsMatch(d, digitos == 0 ? @"^(\d{11}|\d{14})$" : @"^\d{" + digitos + "}$") || d.Distinct().Count() == 1)
            {
                erros.Add(new ApisulErro(Codigos.Formato, nome + " inválido: " + valor.Trim() + "."));
                return null;
            }
            return d;
        }

        /// <summary>A plate (AAA9999 or the Mercosul AAA9A99), upper case; an empty one is allowed when not required.</summary>
        public static string Placa(string valor, string nome, bool obrigatorio, List<ApisulErro> erros)
        {
            if (string.IsNullOrWhiteSpace(valor) && !obrigatorio)
                return null;
            string p = Obrigatorio(valor, nome, erros);
            if (p == null)
                return null;
            p = p.Replace("-", "").ToUpperInvariant();
            if (!Regex.IsMatch(p, "^[A-Z]{3}[0-9][A-Z0-9][0-9]{2}$"))
            {
                erros.Add(new ApisulErro(Codigos.Formato, nome + " inválida: " + valor.Trim() + "."));
                return null;
            }
            return p;
        }

        public static long Inteiro(string valor, string nome, int codigo)
        {
            long n;
            if (string.IsNullOrWhiteSpace(valor))
                throw new ApisulErro(codigo, "Campo " + nome + " não informado.");
            if (!long.TryParse(valor.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out n) || n <= 0)
                throw new ApisulErro(codigo, "Campo " + nome + " inválido: " + valor.Trim() + ".");
            return n;
        }

        public static decimal? Valor(string valor, string nome, List<ApisulErro> erros)
        {
            decimal v;
            string t = Obrigatorio(valor, nome, erros);
            if (t == null)
                return null;
            if (!decimal.TryParse(t, NumberStyles.Number, CultureInfo.InvariantCulture, out v) || v <= 0)
            {
                erros.Add(new ApisulErro(Codigos.Formato, nome + " deve ser um valor maior que zero: " + t + "."));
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
