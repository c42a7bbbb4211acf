// What the AT&M stand-in (stubs/ATM) records of the requests it served, so that later requests and restarts see it:
// each client (codatm) with the user and password of its first call, and the endorsements it gave (the document, its
// protocol and endorsement number, and their cancellation with its own protocol). One XML file, App_Data/registros.xml
// (written at run time, git-ignored), read and written under one lock per request; a request that is refused leaves it
// as it was. Also the service's refusal (ATMErro: the codes of its answer) and the checks of CNPJ, access keys and states.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Hosting;
using System.Xml.Serialization;

namespace DrateVio.Stubs.ATM
{
    /// <summary>
    /// The codes of the answers (ErroDetalhe/Codigo, ErroProcesso.Codigo): 001 the document endorsed or its endorsement
    /// cancelled (with the protocol); 100 user, password or codatm; 200 the document's XML missing or unreadable; 201 a
    /// document it does not take; 202 a field missing or wrong (one entry each); 203 a CT-e without its authorisation;
    /// 300 the document is endorsed already; 301 no such endorsement to cancel; 302 the endorsement was cancelled before;
    /// 303 the endorsement is of another document; 999 an internal error.
    /// </summary>
    public static class Codigo
    {
        public const string Averbado = "001", Login = "100", Xml = "200", Documento = "201", Campo = "202", NaoAutorizado = "203",
                            JaAverbado = "300", AverbacaoNaoEncontrada = "301", JaCancelada = "302", OutroDocumento = "303", Interno = "999";
    }

    /// <summary>A request the service refuses: the codes and texts of its answer.</summary>
    public class ATMErro : Exception
    {
        public List<KeyValuePair<string, string>> Erros { get; private set; }

        public ATMErro(string codigo, string descricao) : base(descricao)
        {
            Erros = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(codigo, descricao) };
        }

        public ATMErro(IEnumerable<KeyValuePair<string, string>> erros) : base(string.Join(" ", erros.Select(e => e.Value)))
        {
            Erros = erros.ToList();
        }
    }

    public class Cliente
    {
        public string CodAtm, Usuario, Senha;
        public DateTime Cadastro;
    }

    /// <summary>An endorsement given to a client: the document, how it came (cteProc or the file's layout) and its cancellation.</summary>
    public class AverbacaoRegistrada
    {
        public string CodAtm, Versao, Origem, Identificacao, Descricao;
        public int TipoDocumento;
        public string ChaveAcesso, CnpjEmitente, UfEmitente, Serie, UfOrigem, UfDestino, ProtocoloAutorizacao;
        public long Numero;
        public DateTime? DataEmissao;
        public decimal? ValorMercadoria;
        public string Protocolo, NumeroAverbacao;
        public DateTime DataAverbacao;
        public string ProtocoloCancelamento;
        public DateTime? DataCancelamento;

        [XmlIgnore]
        public bool Cancelada { get { return DataCancelamento.HasValue; } }
    }

    [XmlRoot("RegistrosATM")]
    public class Registros
    {
        public long UltimoProtocolo, UltimaAverbacao;
        public List<Cliente> Clientes = new List<Cliente>();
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

        /// <summary>The client of the call, once its user and password are checked: its first call records them, later calls must give the same.</summary>
        public Cliente Autenticar(string usuario, string senha, string codatm)
        {
            usuario = (usuario ?? "").Trim();
            codatm = (codatm ?? "").Trim();
            var faltam = new List<string>();
            if (usuario == "")
                faltam.Add("usuario");
            if (string.IsNullOrEmpty(senha))
                faltam.Add("senha");
            if (codatm == "")
                faltam.Add("codatm");
            if (faltam.Count > 0)
                throw new ATMErro(Codigo.Login, "Login não informado: " + string.Join(", ", faltam) + ".");
            Cliente c = Clientes.FirstOrDefault(x => x.CodAtm == codatm);
            if (c == null)
                Clientes.Add(c = new Cliente { CodAtm = codatm, Usuario = usuario, Senha = senha, Cadastro = DateTime.Now });
            else if (c.Usuario != usuario)
                throw new ATMErro(Codigo.Login, "Usuário " + usuario + " não autorizado para o código ATM " + codatm + ".");
            else if (c.Senha != senha)
                throw new ATMErro(Codigo.Login, "Senha inválida para o usuário " + usuario + " (código ATM " + codatm + ").");
            return c;
        }

        /// <summary>The endorsement of the document that is in force (not cancelled) for the client, or null.</summary>
        public AverbacaoRegistrada Vigente(string codatm, string identificacao)
        {
            return Averbacoes.FirstOrDefault(a => a.CodAtm == codatm && a.Identificacao == identificacao && !a.Cancelada);
        }

        /// <summary>The client's endorsement of the protocol or the endorsement number (latest first), or null.</summary>
        public AverbacaoRegistrada PorProtocolo(string codatm, string protocolo, string numeroAverbacao)
        {
            return Averbacoes.Where(a => a.CodAtm == codatm && ((protocolo != null && a.Protocolo == protocolo) ||
                                                               (numeroAverbacao != null && a.NumeroAverbacao == numeroAverbacao)))
                             .OrderByDescending(a => a.DataAverbacao).FirstOrDefault();
        }

        /// <summary>A new protocol (endorsements and cancellations): the day and a sequence of 10 digits.</summary>
        public string NovoProtocolo(DateTime agora)
        {
            return agora.ToString("yyyyMMdd") + (++UltimoProtocolo).ToString("D10");
        }

        /// <summary>A new endorsement number: the year and a sequence of 8 digits.</summary>
        public string NovaAverbacao(DateTime agora)
        {
            return agora.ToString("yyyy") + (++UltimaAverbacao).ToString("D8");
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
        public static string Obrigatorio(string valor, string nome, List<KeyValuePair<string, string>> erros)
        {
            if (string.IsNullOrWhiteSpace(valor))
            {
                erros.Add(new KeyValuePair<string, string>(Codigo.Campo, "Campo " + nome + " não informado."));
                return null;
            }
            return valor.Trim();
        }

        public static void Erro(List<KeyValuePair<string, string>> erros, string descricao)
        {
            erros.Add(new KeyValuePair<string, string>(Codigo.Campo, descricao));
        }

        /// <summary>A CNPJ of 14 digits with its check digits.</summary>
        public static string Cnpj(string valor, string nome, List<KeyValuePair<string, string>> erros)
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
        public static string Chave(string valor, string nome, List<KeyValuePair<string, string>> erros)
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

        public static string Uf(string valor, string nome, bool obrigatorio, List<KeyValuePair<string, string>> erros)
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

        public static long? Inteiro(string valor, string nome, long minimo, List<KeyValuePair<string, string>> erros)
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
        public static DateTime? Data(string valor, string nome, bool obrigatorio, List<KeyValuePair<string, string>> erros)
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

        public static decimal? Valor(string valor, string nome, List<KeyValuePair<string, string>> erros)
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
