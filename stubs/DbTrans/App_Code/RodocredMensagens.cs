// The messages of Rodocred's web service that the stand-in (stubs/DbTrans) serves, as the project's proxy
// (004_DrateVioVirtualServices/src/WS/PEF/DbTrans/*.cs) writes and reads them: each request and answer is one element
// of the namespace https://ws.rodocred.com.br/ (SOAP document/literal, bare), with its children in that namespace.
// Only the elements the stand-in reads or answers are declared; XmlSerializer passes over the rest of a request.
using System;
using System.Xml.Serialization;

namespace DrateVio.Stubs.DbTrans
{
    public static class Ns
    {
        public const string Rodocred = "https://ws.rodocred.com.br/";
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class IdentificacaoIntegracaoType
    {
        public int IdClienteRodocred { get; set; }
        public string TokenAutenticacao { get; set; }
        public long NumeroTransacao { get; set; }
        public string VersaoServico { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ExcecaoType
    {
        public string CodigoExcecao { get; set; }
        /// <summary>Validacao, Negocio or Sistema.</summary>
        public string TipoExcecao { get; set; }
        public string MensagemExcecao { get; set; }
    }

    /// <summary>The answer's head: OK with the session's identification, or ERRO with the exception.</summary>
    [XmlType(Namespace = Ns.Rodocred)]
    public class RetornoMensagem
    {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }
        public string StatusRetorno { get; set; }
        public ExcecaoType Excecao { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class Requisicao
    {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class Resposta
    {
        public RetornoMensagem RetornoMensagem { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class AutenticarClienteRequest
    {
        public int IdClienteRodocred { get; set; }
        public string LoginIntegracao { get; set; }
        public string ChaveAutenticacao { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class AutenticarClienteResponse : Resposta { }

    // ------------------------------------------------------------------ registers

    [XmlType(Namespace = Ns.Rodocred)]
    public class Transportador
    {
        public string CNPJCPFTransportador { get; set; }
        public string RNTRC { get; set; }
        public string NomeTransportador { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class Motorista
    {
        public string CPFMotorista { get; set; }
        public string NomeMotorista { get; set; }
        public string NumeroCNH { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class Veiculo
    {
        public string PlacaVeiculo { get; set; }
        public int TipoVeiculo { get; set; }
        public string QtdeEixos { get; set; }
        public string TipoRodagem { get; set; }
        public string RNTRC { get; set; }
        public string CNPJCPF { get; set; }
    }

    /// <summary>One register's outcome: the carrier's CNPJ/CPF, the driver's CPF or the vehicle's plate.</summary>
    [XmlType(Namespace = Ns.Rodocred)]
    public class CadastroRetorno
    {
        public string CNPJCPF { get; set; }
        public string CPFMotorista { get; set; }
        public string PlacaVeiculo { get; set; }
        public string StatusRetorno { get; set; }
        public ExcecaoType Excecao { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ManterTransportadorRequest : Requisicao
    {
        public string Operacao { get; set; }
        [XmlElement("Transportador")]
        public Transportador[] Transportador { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ManterTransportadorResponse : Resposta
    {
        [XmlElement("TranportadorRetorno")]
        public CadastroRetorno[] TranportadorRetorno { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ManterMotoristaRequest : Requisicao
    {
        public string Operacao { get; set; }
        [XmlElement("Motorista")]
        public Motorista[] Motorista { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ManterMotoristaResponse : Resposta
    {
        [XmlArrayItem("Retorno")]
        public CadastroRetorno[] Motoristas { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ManterVeiculoRequest : Requisicao
    {
        public string Operacao { get; set; }
        [XmlElement("Veiculo")]
        public Veiculo[] Veiculo { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ManterVeiculoResponse : Resposta
    {
        [XmlArrayItem("Retorno")]
        public CadastroRetorno[] Veiculos { get; set; }
    }

    // ------------------------------------------------------------------ trips and their operations

    [XmlType(Namespace = Ns.Rodocred)]
    public class DadosViagem
    {
        public DateTime Embarque { get; set; }
        public DateTime PrevisaoEntrega { get; set; }
        public string DocumentoRef { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ValoresViagem
    {
        public decimal ValorFrete { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class EventoOperacao
    {
        public string CodigoEventoOperacao { get; set; }
        public decimal ValorEvento { get; set; }
    }

    /// <summary>A trip operation as programmed (ProgramacaoViagem) or asked about (ManterOperacaoViagem).</summary>
    [XmlType(Namespace = Ns.Rodocred)]
    public class OperacaoViagem
    {
        public int IDOperacaoViagem { get; set; }
        public string CodigoOperacao { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime DataOperacao { get; set; }
        [XmlElement("EventoOperacao")]
        public EventoOperacao[] EventoOperacao { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ManterViagemRequest : Requisicao
    {
        public string Operacao { get; set; }
        public DadosViagem DadosViagem { get; set; }
        public Transportador Transportador { get; set; }
        [XmlElement("VeiculosViagem")]
        public Veiculo[] VeiculosViagem { get; set; }
        [XmlElement("MotoristaViagem")]
        public Motorista[] MotoristaViagem { get; set; }
        public ValoresViagem ValoresViagem { get; set; }
        [XmlArrayItem("OperacaoViagem")]
        public OperacaoViagem[] ProgramacaoViagem { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class CIOT
    {
        public string CodigoOperacaoTransporte { get; set; }
        public string CodigoOperacaoTransporteDV { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ManterViagemResponse : Resposta
    {
        public string NumeroViagem { get; set; }
        public CIOT CIOT { get; set; }
        public string SituacaoViagem { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class CancelarViagemRequest : Requisicao
    {
        public string NumeroViagem { get; set; }
        public string MotivoCancelamento { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class CancelarViagemResponse : Resposta
    {
        public string NumeroViagem { get; set; }
        public string SituacaoViagem { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ConsultarViagensRequest : Requisicao
    {
        public string NumeroViagem { get; set; }
        public string DocumentoRef { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ViagemListada
    {
        public string NumeroViagem { get; set; }
        public CIOT CIOT { get; set; }
        public string PlacaVeiculo { get; set; }
        public DateTime DataSituacaoViagem { get; set; }
        public string SituacaoViagem { get; set; }
        public decimal ValorFrete { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ConsultarViagensResponse : Resposta
    {
        [XmlArrayItem("Viagem")]
        public ViagemListada[] ListaViagens { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class RegistroOperacao
    {
        public int IDOperacaoViagem { get; set; }
        public string CodigoOperacao { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime DataRegistro { get; set; }
        public decimal ValorOperacao { get; set; }
        public string ObservacaoRegistro { get; set; }
    }

    /// <summary>One trip operation's outcome, with its situation when it was asked about.</summary>
    [XmlType(Namespace = Ns.Rodocred)]
    public class OperacaoRetorno
    {
        public int IDOperacaoViagem { get; set; }
        public string SituacaoOperacaoViagem { get; set; }
        public string StatusRetorno { get; set; }
        public ExcecaoType Excecao { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class RegistrarOperacaoViagemRequest : Requisicao
    {
        public string NumeroViagem { get; set; }
        [XmlElement("RegistroOperacao")]
        public RegistroOperacao[] RegistroOperacao { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class RegistrarOperacaoViagemResponse : Resposta
    {
        [XmlElement("RegistroOperacaoRetorno")]
        public OperacaoRetorno[] RegistroOperacaoRetorno { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ManterOperacaoViagemRequest : Requisicao
    {
        public string Operacao { get; set; }
        public string NumeroViagem { get; set; }
        [XmlElement("OperacaoViagem")]
        public OperacaoViagem[] OperacaoViagem { get; set; }
    }

    [XmlType(Namespace = Ns.Rodocred)]
    public class ManterOperacaoViagemResponse : Resposta
    {
        [XmlElement("OperacaoViagemRetorno")]
        public OperacaoRetorno[] OperacaoViagemRetorno { get; set; }
    }
}
