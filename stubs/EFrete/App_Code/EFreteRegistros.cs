// What the eFrete stand-in (stubs/EFrete) records of the requests it served, so that later requests and restarts see
// it: the users and the tokens that LogonService issued, the transport operations of PefService (CIOT, state, trips,
// payments, protocols, history) and the drivers, owners and vehicles of MotoristasService, ProprietariosService and
// VeiculosService. All of it is one XML file, App_Data/registros.xml (written at run time, git-ignored), read and
// written under one lock per request; a request that fails leaves the file as it was.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web.Hosting;
using System.Xml.Serialization;
using DrateVio.Stubs.EFrete.Pef;

namespace DrateVio.Stubs.EFrete
{
    [XmlRoot("RegistrosEFrete")]
    public class Registros
    {
        /// <summary>How long a token that Login issued is accepted.</summary>
        public static readonly TimeSpan ValidadeToken = TimeSpan.FromHours(24);

        public long UltimoCiot;
        public long UltimoProtocolo;
        public List<Usuario> Usuarios = new List<Usuario>();
        public List<Sessao> Sessoes = new List<Sessao>();
        public List<OperacaoRegistrada> Operacoes = new List<OperacaoRegistrada>();
        public List<MotoristaRegistrado> Motoristas = new List<MotoristaRegistrado>();
        public List<ProprietarioRegistrado> Proprietarios = new List<ProprietarioRegistrado>();
        public List<VeiculoRegistrado> Veiculos = new List<VeiculoRegistrado>();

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

        static Registros Carregar()
        {
            string arquivo = Arquivo;
            if (!File.Exists(arquivo))
                return new Registros();
            using (var leitor = File.OpenRead(arquivo))
                return (Registros)Serializador.Deserialize(leitor);
        }

        static void Gravar(Registros registros)
        {
            string arquivo = Arquivo, temporario = arquivo + ".tmp";
            using (var escritor = File.Create(temporario))
                Serializador.Serialize(escritor, registros);
            if (File.Exists(arquivo))
                File.Replace(temporario, arquivo, null);
            else
                File.Move(temporario, arquivo);
        }

        /// <summary>Runs a request that only reads the records.</summary>
        public static T Ler<T>(Func<Registros, T> acao)
        {
            lock (Trava)
                return acao(Carregar());
        }

        /// <summary>Runs a request that changes the records; they are written only when it ends without an error.</summary>
        public static T Alterar<T>(Func<Registros, T> acao)
        {
            lock (Trava)
            {
                Registros registros = Carregar();
                T resultado = acao(registros);
                Gravar(registros);
                return resultado;
            }
        }

        /// <summary>
        /// A CIOT: 12 digits of the stand-in's sequence, "/", and a 4-digit verification code computed from that number
        /// and the head office's CNPJ (e.g. 000000000007/4821).
        /// </summary>
        public string NovoCiot(long matrizCnpj)
        {
            UltimoCiot++;
            string numero = UltimoCiot.ToString("D12");
            int verificador = 0;
            foreach (char c in numero + matrizCnpj.ToString("D14"))
                verificador = (verificador * 31 + (c - '0') + 7) % 10000;
            return numero + "/" + verificador.ToString("D4");
        }

        /// <summary>A protocol: the date (yyyyMMdd) and 6 digits of the stand-in's sequence.</summary>
        public string NovoProtocolo()
        {
            UltimoProtocolo++;
            return DateTime.Now.ToString("yyyyMMdd") + (UltimoProtocolo % 1000000).ToString("D6");
        }

        public static string Hash(string texto)
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(texto ?? "")));
        }

        /// <summary>
        /// The checks that every call but Login goes through, in this order: the integrator hash, a token that Login
        /// issued to that integrator and has not expired, and the operation's layout version (1 to versaoMaxima).
        /// </summary>
        public Sessao Autenticar(string token, string integrador, int versao, int versaoMaxima, string operacao)
        {
            if (string.IsNullOrWhiteSpace(integrador))
                throw new EFreteErro(Codigos.IntegradorAusente, "Integrador não informado.");
            if (string.IsNullOrWhiteSpace(token))
                throw new EFreteErro(Codigos.TokenAusente, "Token não informado: autentique-se no LogonService (Login) e envie o token recebido.");
            Sessao sessao = Sessoes.FirstOrDefault(s => s.Token == token.Trim());
            if (sessao == null)
                throw new EFreteErro(Codigos.TokenInvalido, "Token inválido: " + token + ".");
            if (sessao.Validade < DateTime.Now)
                throw new EFreteErro(Codigos.TokenExpirado, "Token expirado em " + Verificar.DataHora(sessao.Validade) + ": faça o Login novamente.");
            if (sessao.Integrador != integrador.Trim())
                throw new EFreteErro(Codigos.TokenDeOutroIntegrador, "O token informado foi emitido para outro integrador.");
            VerificarVersao(versao, versaoMaxima, operacao);
            return sessao;
        }

        public static void VerificarVersao(int versao, int versaoMaxima, string operacao)
        {
            if (versao < 1 || versao > versaoMaxima)
                throw new EFreteErro(Codigos.VersaoNaoAtendida, "Versão " + versao + " de " + operacao + " não é atendida (versões 1 a " + versaoMaxima + ").");
        }

        public OperacaoRegistrada Operacao(Sessao sessao, string codigo)
        {
            string c = Verificar.Obrigatorio(codigo, "CodigoIdentificacaoOperacao");
            OperacaoRegistrada operacao = Operacoes.FirstOrDefault(o => o.Codigo == c && o.Integrador == sessao.Integrador);
            if (operacao == null)
                throw new EFreteErro(Codigos.OperacaoNaoEncontrada, "Operação de transporte " + c + " não encontrada.");
            return operacao;
        }

        public MotoristaRegistrado Motorista(string integrador, long cpf)
        {
            return Motoristas.FirstOrDefault(m => m.Integrador == integrador && m.Dados.CPF == cpf);
        }

        public ProprietarioRegistrado Proprietario(string integrador, long cnpj)
        {
            return Proprietarios.FirstOrDefault(p => p.Integrador == integrador && p.Dados.CNPJ == cnpj);
        }

        public VeiculoRegistrado Veiculo(string integrador, string placa)
        {
            return Veiculos.FirstOrDefault(v => v.Integrador == integrador && v.Dados.Placa == placa);
        }
    }

    public class Usuario
    {
        public string Integrador;
        public string Nome;
        public string SenhaHash;
        public DateTime Cadastro;
    }

    public class Sessao
    {
        public string Token;
        public string Integrador;
        public string Usuario;
        public DateTime Emissao;
        public DateTime Validade;
    }

    /// <summary>A transport operation (CIOT) of PefService.</summary>
    public class OperacaoRegistrada
    {
        public string Codigo;
        public string Integrador;
        public string Usuario;
        public EstadoCiot Estado;
        public DateTime Registro;
        public long MatrizCNPJ;
        public long? FilialCNPJ;
        public string IdOperacaoCliente;
        public TipoViagem TipoViagem;
        public bool EmissaoGratuita;
        public bool BloquearNaoEquiparado;
        public DateTime? DataInicioViagem;
        public DateTime? DataFimViagem;
        public int? CodigoMunicipioOrigem;
        public int? CodigoMunicipioDestino;
        public int? CodigoNCMNaturezaCarga;
        public decimal? PesoCarga;
        public Impostos Impostos;
        public Contratante Contratante;
        public Contratado Contratado;
        public Motorista Motorista;
        public Subcontratante Subcontratante;
        public Consignatario Consignatario;
        public Destinatario Destinatario;
        public TomadorServico TomadorServico;
        public List<string> Veiculos = new List<string>();
        public string ObservacoesAoTransportador;
        public string ObservacoesAoCredenciado;
        public int? QuantidadeSaques;
        public decimal? ValorSaques;
        public int? QuantidadeTransferencias;
        public decimal? ValorTransferencias;
        public List<ViagemRegistrada> Viagens = new List<ViagemRegistrada>();
        public List<PagamentoRegistrado> Pagamentos = new List<PagamentoRegistrado>();
        public string ProtocoloCancelamento;
        public string MotivoCancelamento;
        public DateTime? DataCancelamento;
        public string ProtocoloEncerramento;
        public DateTime? DataEncerramento;
        public decimal? PesoCargaEncerramento;
        public Impostos ImpostosEncerramento;
        public int? QuantidadeSaquesEncerramento;
        public int? QuantidadeTransferenciasEncerramento;
        public List<string> Historico = new List<string>();

        public void Registrar(string evento)
        {
            Historico.Add(Verificar.DataHora(DateTime.Now) + " " + evento);
        }

        /// <summary>Refuses a change that the operation's state does not allow (only an open operation changes).</summary>
        public void ExigirAberta(string acao)
        {
            if (Estado == EstadoCiot.Cancelado)
                throw new EFreteErro(Codigos.OperacaoCancelada, "Operação de transporte " + Codigo + " está cancelada (protocolo " + ProtocoloCancelamento + ") e não permite " + acao + ".");
            if (Estado == EstadoCiot.Encerrado)
                throw new EFreteErro(Codigos.OperacaoEncerrada, "Operação de transporte " + Codigo + " está encerrada (protocolo " + ProtocoloEncerramento + ") e não permite " + acao + ".");
        }

        public string ProtocoloDoEstado
        {
            get { return Estado == EstadoCiot.Cancelado ? ProtocoloCancelamento : Estado == EstadoCiot.Encerrado ? ProtocoloEncerramento : null; }
        }
    }

    public class ViagemRegistrada
    {
        public string DocumentoViagem;
        public int CodigoMunicipioOrigem;
        public int CodigoMunicipioDestino;
        public ViagemValores Valores;
        public TipoPagamento TipoPagamento;
        public List<NotaFiscalRegistrada> NotasFiscais = new List<NotaFiscalRegistrada>();
        public DateTime Registro;
        public string Origem;
    }

    public class NotaFiscalRegistrada
    {
        public string Numero;
        public string Serie;
        public DateTime? Data;
        public decimal ValorTotal;
        public decimal ValorDaMercadoriaPorUnidade;
        public decimal QuantidadeDaMercadoriaNoEmbarque;
        public int? CodigoNCMNaturezaCarga;
        public string UnidadeDeMedidaDaMercadoria;
        public string TipoDeCalculo;
        public string ToleranciaDePerdaDeMercadoria;
    }

    public class PagamentoRegistrado
    {
        public string IdPagamentoCliente;
        public DateTime DataDeLiberacao;
        public decimal Valor;
        public TipoPagamento TipoPagamento;
        public CategoriaPagamento Categoria;
        public string Documento;
        public InformacoesBancarias InformacoesBancarias;
        public DateTime Registro;
        public string Origem;

        /// <summary>Cancelled with its operation; else released once its release date is reached; else scheduled.</summary>
        public EstadoTransacao Estado(OperacaoRegistrada operacao)
        {
            if (operacao.Estado == EstadoCiot.Cancelado)
                return EstadoTransacao.Cancelado;
            return DataDeLiberacao <= DateTime.Now ? EstadoTransacao.Liberado : EstadoTransacao.Agendado;
        }
    }

    public class MotoristaRegistrado
    {
        public string Integrador;
        public DateTime Cadastro;
        public DateTime Atualizacao;
        public Motoristas.Motorista Dados;
    }

    public class ProprietarioRegistrado
    {
        public string Integrador;
        public DateTime Cadastro;
        public DateTime Atualizacao;
        public Proprietarios.Proprietario Dados;
    }

    public class VeiculoRegistrado
    {
        public string Integrador;
        public DateTime Cadastro;
        public DateTime Atualizacao;
        public Veiculos.Veiculo Dados;
    }
}
