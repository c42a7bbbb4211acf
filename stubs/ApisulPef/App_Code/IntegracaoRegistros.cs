// What the Apisul PEF stand-in (stubs/ApisulPef) records of the requests it served, so that later requests and restarts
// see it: each web service user's password (recorded at its first call), and the transport operations it declared,
// with their carrier, parties, vehicles, payee, values, CIOT, protocols, situation and the payments the carrier asked
// about. One XML file, App_Data/registros.xml (written at run time, git-ignored), read and written under one lock per
// request; a request that is refused leaves it as it was. Also the service's error (ApisulErro, with the codes it
// gives), the payments' rule and the checks of documents, RNTRC, plates and values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Hosting;
using System.Xml.Serialization;

namespace DrateVio.Stubs.ApisulPef
{
    /// <summary>A request the service refuses: the code and message of its Excecao (or of its SOAP fault).</summary>
    public class ApisulErro : Exception
    {
        public string Codigo { get; private set; }

        public ApisulErro(string codigo, string mensagem) : base(mensagem)
        {
            Codigo = codigo;
        }

        public override string ToString()
        {
            return Codigo + " - " + Message;
        }
    }

    /// <summary>The codes of the refusals.</summary>
    public static class Codigos
    {
        public const string AutenticacaoAusente = "AUT001";
        public const string AutenticacaoInvalida = "AUT002";
        public const string CampoObrigatorio = "VAL001";
        public const string DocumentoInvalido = "VAL002";
        public const string RntrcInvalido = "VAL003";
        public const string PlacaInvalida = "VAL004";
        public const string DataInvalida = "VAL005";
        public const string ValorInvalido = "VAL006";
        public const string RotaInvalida = "VAL007";
        public const string CiotNaoEncontrado = "OPE001";
        public const string CiotDeOutraTransportadora = "OPE002";
        public const string OperacaoEncerrada = "OPE003";
        public const string OperacaoCancelada = "OPE004";
        public const string ParteDivergente = "OPE005";
        public const string PagamentoRealizado = "OPE006";
        public const string PagamentoDeOutraOperacao = "PAG001";
        public const string ErroInterno = "SIS001";
    }

    public class Usuario
    {
        public string Nome, Senha;
    }

    /// <summary>
    /// A payment of an operation, known by the carrier's id since the carrier first asked about it; Pago and Cancelado
    /// are kept once reached, any other situation follows the operation (see Registros.Situacao).
    /// </summary>
    public class PagamentoRegistrado
    {
        public int Id;
        public string IdPagamento;
        public DateTime Inclusao;
        public StatusPagamento Status;
        public DateTime? DataFinal;
        public string Motivo;
    }

    /// <summary>A declared transport operation: Declarada, then Encerrada or Cancelada.</summary>
    public class OperacaoRegistrada
    {
        public int Id;
        public string Transportadora, Ciot, ProtocoloAutorizacao, ProtocoloEncerramento, ProtocoloCancelamento, MotivoCancelamento;
        public string Contratante, Contratado, RntrcContratado, Motorista;
        public StatusViagem Status;
        public DateTime DataInicio, DataFim, Declaracao;
        public DateTime? Alteracao, Encerramento, Cancelamento;
        public int Retificacoes;
        public decimal Peso, ValorFrete, ValorCombustivel, ValorPedagio, ValorSestSenat, ValorIrrf, ValorInss;
        public List<VeiculoWs> Veiculos = new List<VeiculoWs>();
        public FavorecidoWs Favorecido;
        public List<RotaWs> Rotas = new List<RotaWs>();
        public List<PagamentoRegistrado> Pagamentos = new List<PagamentoRegistrado>();

        /// <summary>Takes the values given (a rectification or closing gives only those it changes).</summary>
        public void Tomar(Valores v)
        {
            Peso = v.PesoTotalViagem ?? Peso;
            ValorFrete = Verificar.Positivo(v.ValorFrete ?? ValorFrete, "Valor do frete");
            ValorCombustivel = v.ValorCombustivel ?? ValorCombustivel;
            ValorPedagio = v.ValorPedagio ?? ValorPedagio;
            ValorSestSenat = v.ValorSestSenat ?? ValorSestSenat;
            ValorIrrf = v.ValorIrrf ?? ValorIrrf;
            ValorInss = v.ValorInss ?? ValorInss;
        }
    }

    [XmlRoot("RegistrosApisulPef")]
    public class Registros
    {
        public int UltimaOperacao, UltimoPagamento;
        public long UltimoProtocolo;
        public List<Usuario> Usuarios = new List<Usuario>();
        public List<OperacaoRegistrada> Operacoes = new List<OperacaoRegistrada>();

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

        /// <summary>Checks the header: a user's first call records its password, later calls must give the same.</summary>
        public void Autenticar(Autenticacao a)
        {
            if (a == null || string.IsNullOrWhiteSpace(a.Usuario) || string.IsNullOrEmpty(a.Senha))
                throw new ApisulErro(Codigos.AutenticacaoAusente, "Autenticação (usuário e senha) não informada.");
            Usuario u = Usuarios.FirstOrDefault(x => x.Nome == a.Usuario.Trim());
            if (u == null)
                Usuarios.Add(new Usuario { Nome = a.Usuario.Trim(), Senha = a.Senha });
            else if (u.Senha != a.Senha)
                throw new ApisulErro(Codigos.AutenticacaoInvalida, "Usuário ou senha inválidos: " + u.Nome + ".");
        }

        /// <summary>The carrier's operation of the CIOT.</summary>
        public OperacaoRegistrada Operacao(string transportadora, string ciot)
        {
            string t = Verificar.Obrigatorio(transportadora, "CodigoTransporadora").Trim();
            string c = Verificar.Obrigatorio(ciot, "NumeroCiot").Trim();
            OperacaoRegistrada o = Operacoes.FirstOrDefault(x => x.Ciot == c);
            if (o == null)
                throw new ApisulErro(Codigos.CiotNaoEncontrado, "CIOT " + c + " não encontrado.");
            if (o.Transportadora != t)
                throw new ApisulErro(Codigos.CiotDeOutraTransportadora, "CIOT " + c + " não pertence à transportadora " + t + ".");
            return o;
        }

        /// <summary>An operation still declared (not closed nor cancelled), for an action named.</summary>
        public static OperacaoRegistrada Aberta(OperacaoRegistrada o, string acao)
        {
            if (o.Status == StatusViagem.Encerrada)
                throw new ApisulErro(Codigos.OperacaoEncerrada, "CIOT " + o.Ciot + " encerrado em " + o.Encerramento.Value.ToString("dd/MM/yyyy HH:mm:ss") + ": não pode ser " + acao + ".");
            if (o.Status == StatusViagem.Cancelada)
                throw new ApisulErro(Codigos.OperacaoCancelada, "CIOT " + o.Ciot + " cancelado em " + o.Cancelamento.Value.ToString("dd/MM/yyyy HH:mm:ss") + ": não pode ser " + acao + ".");
            return o;
        }

        public string NovoProtocolo()
        {
            return DateTime.Now.ToString("yyyyMMdd") + (++UltimoProtocolo).ToString("D7");
        }

        /// <summary>The CIOT of an operation: its number in 11 digits and a check digit (modulus 11).</summary>
        public static string NovoCiot(int operacao)
        {
            string numero = operacao.ToString("D11");
            int soma = 0;
            for (int i = 0; i < numero.Length; i++)
                soma += (numero[i] - '0') * (i % 8 + 2);
            return numero + (soma % 11 < 2 ? 0 : 11 - soma % 11);
        }

        /// <summary>
        /// The payment's situation now. Apisul pays an operation's payments when its trip starts (DataInicio): by
        /// transfer to the payee's account when the operation names a payee, else onto the carrier's card. Before the
        /// start it is Pendente; a transfer to an account the bank does not take (no bank 001-999, agency or account in
        /// digits) is Recusado until a rectification gives another payee; a payment not made when the operation is
        /// cancelled is Cancelado. Pago (with its date) and Cancelado are kept.
        /// </summary>
        public static void Situacao(OperacaoRegistrada o, PagamentoRegistrado p)
        {
            if (p.Status == StatusPagamento.Pago || p.Status == StatusPagamento.Cancelado)
                return;
            p.Motivo = null;
            FavorecidoWs f = o.Favorecido;
            if (o.Status == StatusViagem.Cancelada)
            {
                p.Status = StatusPagamento.Cancelado;
                p.DataFinal = o.Cancelamento;
                p.Motivo = "Operação de transporte cancelada: " + o.MotivoCancelamento;
            }
            else if (DateTime.Now < o.DataInicio)
            {
                p.Status = StatusPagamento.Pendente;
                p.Motivo = "Aguardando o início da viagem em " + o.DataInicio.ToString("dd/MM/yyyy HH:mm") + ".";
            }
            else if (f != null && !(Regex.IsMatch(f.NumeroBanco ?? "", @"^\d{3}$") && f.NumeroBanco != "000"
                                    && Regex.IsMatch(f.Agencia ?? "", @"^\d{1,5}$") && Regex.IsMatch(f.Conta ?? "", @"^\d{1,12}$")))
            {
                p.Status = StatusPagamento.Recusado;
                p.Motivo = "Transferência recusada: conta do favorecido " + f.CpfCnpj + " inválida (banco " + f.NumeroBanco + ", agência " + f.Agencia + ", conta " + f.Conta + ").";
            }
            else
            {
                p.Status = StatusPagamento.Pago;
                p.DataFinal = o.DataInicio;
                p.Motivo = f != null ? "Transferido para o favorecido " + f.CpfCnpj + " (banco " + f.NumeroBanco + ")." : "Carregado no cartão do contratado " + o.Contratado + ".";
            }
        }
    }

    public static class Verificar
    {
        public static string Obrigatorio(string valor, string nome)
        {
            if (string.IsNullOrWhiteSpace(valor))
                throw new ApisulErro(Codigos.CampoObrigatorio, nome + " não informado.");
            return valor;
        }

        public static T Obrigatorio<T>(T valor, string nome) where T : class
        {
            if (valor == null || (valor is Array && ((Array)(object)valor).Length == 0))
                throw new ApisulErro(Codigos.CampoObrigatorio, nome + " não informado.");
            return valor;
        }

        /// <summary>A CPF (11 digits) or CNPJ (14) with its check digits.</summary>
        public static string Documento(string documento, string nome)
        {
            string d = Obrigatorio(documento, nome).Trim();
            bool valido = Regex.IsMatch(d, @"^(\d{11}|\d{14})$") && d.Distinct().Count() > 1;
            for (int n = d.Length - 2; valido && n < d.Length; n++)
            {
                int soma = 0;
                for (int i = 0; i < n; i++)
                    soma += (d[i] - '0') * (d.Length == 11 ? n + 1 - i : (n - 1 - i) % 8 + 2);
                valido = d[n] - '0' == (soma % 11 < 2 ? 0 : 11 - soma % 11);
            }
            if (!valido)
                throw new ApisulErro(Codigos.DocumentoInvalido, nome + " inválido: " + d + ".");
            return d;
        }

        public static string Cpf(string cpf, string nome)
        {
            string d = Documento(cpf, nome);
            if (d.Length != 11)
                throw new ApisulErro(Codigos.DocumentoInvalido, nome + " inválido: " + d + " (um CNPJ).");
            return d;
        }

        public static string Rntrc(string rntrc, string de)
        {
            string r = Obrigatorio(rntrc, "RNTRC " + de).Trim();
            if (!Regex.IsMatch(r, @"^\d{8,9}$"))
                throw new ApisulErro(Codigos.RntrcInvalido, "RNTRC " + de + " inválido: " + r + ".");
            return r;
        }

        /// <summary>The vehicles, each with its plate (old or Mercosul form) and its owner's RNTRC.</summary>
        public static List<VeiculoWs> Veiculos(VeiculoWs[] veiculos)
        {
            return Obrigatorio(veiculos, "Veiculos").Select(v =>
            {
                string placa = Obrigatorio(v.Placa, "Placa do veículo").Trim().ToUpperInvariant();
                if (!Regex.IsMatch(placa, "^[A-Z]{3}[0-9][A-Z0-9][0-9]{2}$"))
                    throw new ApisulErro(Codigos.PlacaInvalida, "Placa do veículo inválida: " + placa + ".");
                return new VeiculoWs { Placa = placa, Rntc = Rntrc(v.Rntc, "do veículo " + placa) };
            }).ToList();
        }

        /// <summary>The payee: name and CPF/CNPJ (its account is the bank's to take, when the payment is made).</summary>
        public static FavorecidoWs Favorecido(FavorecidoWs f)
        {
            if (f == null)
                return null;
            Obrigatorio(f.Nome, "Nome do favorecido");
            f.CpfCnpj = Documento(f.CpfCnpj, "CPF/CNPJ do favorecido");
            return f;
        }

        /// <summary>A route with where it starts and ends (a postcode or an IBGE city).</summary>
        public static RotaWs Rota(RotaWs r)
        {
            if (string.IsNullOrWhiteSpace(r.CepOrigem) && !r.IdCidadeOrigem.HasValue)
                throw new ApisulErro(Codigos.RotaInvalida, "Origem da rota (CEP ou cidade) não informada.");
            if (string.IsNullOrWhiteSpace(r.CepDestino) && !r.IdCidadeDestino.HasValue)
                throw new ApisulErro(Codigos.RotaInvalida, "Destino da rota (CEP ou cidade) não informado.");
            return r;
        }

        public static void Periodo(DateTime inicio, DateTime fim)
        {
            if (inicio == default(DateTime) || fim < inicio)
                throw new ApisulErro(Codigos.DataInvalida, "Período da viagem inválido: de " + inicio.ToString("dd/MM/yyyy HH:mm") + " a " + fim.ToString("dd/MM/yyyy HH:mm") + ".");
        }

        public static decimal Positivo(decimal valor, string nome)
        {
            if (valor <= 0)
                throw new ApisulErro(Codigos.ValorInvalido, nome + " deve ser maior que zero: " + Valor(valor) + ".");
            return valor;
        }

        public static string Valor(decimal valor)
        {
            return valor.ToString("#,##0.00", CultureInfo.GetCultureInfo("pt-BR"));
        }

        /// <summary>A party of the request that must be the operation's.</summary>
        public static void Parte(string informado, string registrado, string nome, string ciot)
        {
            if (!string.IsNullOrWhiteSpace(informado) && informado.Trim() != registrado)
                throw new ApisulErro(Codigos.ParteDivergente, nome + " " + informado.Trim() + " não é o da operação do CIOT " + ciot + " (" + registrado + ").");
        }
    }
}
