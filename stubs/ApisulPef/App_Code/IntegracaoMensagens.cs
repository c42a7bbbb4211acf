// The messages of Apisul's PEF integration service that the stand-in (stubs/ApisulPef) serves, as the project's WCF
// client (004_DrateVioVirtualServices/src/WS/PEF/Apisul/*.cs) writes and reads them: SOAP 1.1 document/literal
// wrapped, every element in the namespace http://tempuri.org/, and the header Autenticacao (user and password).
// Only the elements the stand-in reads or answers are declared; XmlSerializer passes over the rest of a request.
// The answers keep the client's element order.
using System;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DrateVio.Stubs.ApisulPef
{
    public static class Ns
    {
        public const string Apisul = "http://tempuri.org/";
    }

    /// <summary>The header of every call: the web service user and password.</summary>
    [XmlRoot("Autenticacao", Namespace = Ns.Apisul)]
    [XmlType(Namespace = Ns.Apisul)]
    public class Autenticacao : SoapHeader
    {
        public string Usuario;
        public string Senha;
    }

    [XmlType(Namespace = Ns.Apisul)]
    public enum StatusViagem { Pendente, Declarada, Encerrada, Cancelada }

    [XmlType(Namespace = Ns.Apisul)]
    public enum StatusPagamento { Pendente, Aprovado, Pago, Cancelado, Recusado }

    [XmlType(Namespace = Ns.Apisul)]
    public enum FormaPagamento { Cartao, Transferencia }

    [XmlType(Namespace = Ns.Apisul)]
    public enum TipoConta { Corrente, Poupanca }

    [XmlType(Namespace = Ns.Apisul)]
    public class Excecao
    {
        public string Codigo;
        public string Mensagem;
    }

    // ------------------------------------------------------------------ requests

    [XmlType(Namespace = Ns.Apisul)]
    public class VeiculoWs
    {
        public string Rntc;
        public string Placa;
    }

    /// <summary>The payee of the transfers, with its bank account.</summary>
    [XmlType(Namespace = Ns.Apisul)]
    public class FavorecidoWs
    {
        public string Nome;
        public string CpfCnpj;
        public string NumeroBanco;
        public string Agencia;
        public string AgenciaDv;
        public string Conta;
        public string ContaDv;
        public TipoConta TipoConta;
    }

    [XmlType(Namespace = Ns.Apisul)]
    public class RotaWs
    {
        public string CepOrigem;
        [XmlElement(IsNullable = true)] public int? IdEstadoOrigem;
        [XmlElement(IsNullable = true)] public int? IdCidadeOrigem;
        public string CepDestino;
        [XmlElement(IsNullable = true)] public int? IdEstadoDestino;
        [XmlElement(IsNullable = true)] public int? IdCidadeDestino;
        [XmlElement(IsNullable = true)] public decimal? PesoViagem;
    }

    /// <summary>The values of an operation, as a declaration, rectification or closing gives them.</summary>
    [XmlType(Namespace = Ns.Apisul)]
    public class Valores
    {
        [XmlElement(IsNullable = true)] public decimal? PesoTotalViagem;
        [XmlElement(IsNullable = true)] public decimal? ValorFrete;
        [XmlElement(IsNullable = true)] public decimal? ValorCombustivel;
        [XmlElement(IsNullable = true)] public decimal? ValorPedagio;
        [XmlElement(IsNullable = true)] public decimal? ValorSestSenat;
        [XmlElement(IsNullable = true)] public decimal? ValorIrrf;
        [XmlElement(IsNullable = true)] public decimal? ValorInss;
    }

    [XmlType(Namespace = Ns.Apisul)]
    public class DeclararOperacaoTransporteIntegrada : Valores
    {
        public string CodigoTransporadora;
        public string CnpjCpfContratante;
        public string CnpjCpfContratado;
        public string RntrcContratado;
        public string CpfMotorista;
        public DateTime DataInicio;
        public DateTime DataFim;
        public VeiculoWs[] Veiculos;
        public FavorecidoWs Favorecido;
        public RotaWs[] Rotas;
    }

    [XmlType(Namespace = Ns.Apisul)]
    public class RetificarOperacaoTransporte : Valores
    {
        public string CodigoTransporadora;
        public string NumeroCiot;
        [XmlElement(IsNullable = true)] public DateTime? DataInicio;
        [XmlElement(IsNullable = true)] public DateTime? DataFim;
        public VeiculoWs[] Veiculos;
        public FavorecidoWs Favorecido;
        public RotaWs Rota;
    }

    [XmlType(Namespace = Ns.Apisul)]
    public class EncerrarOperacaoTransporte : Valores
    {
        public string CodigoTransporadora;
        public string NumeroCiot;
        public string CnpjCpfContratado;
        public string RntrcContratado;
        public string CnpjCpfContratante;
        public FavorecidoWs Favorecido;
        public RotaWs[] Rotas;
    }

    [XmlType(Namespace = Ns.Apisul)]
    public class CancelarOperacaoTransporte
    {
        public string CodigoTransporadora;
        public string NumeroCiot;
        public string CnpjCpfContratado;
        public string RntrcContratado;
        public string CnpjCpfContratante;
        public string MotivoCancelamento;
    }

    [XmlType(Namespace = Ns.Apisul)]
    public class ConsultarPagamentoWs
    {
        public string IdPagamento;
        public string NumeroCiot;
        public string CodigoTransporadora;
    }

    // ------------------------------------------------------------------ answers

    [XmlType(Namespace = Ns.Apisul)]
    public class DeclararOperacaoTransporteRetorno
    {
        public int IdentificacaoViagem;
        public bool Sucesso;
        public string NumeroCiot;
        public Excecao Excecao;
        public string AvisoTransportador;
    }

    [XmlType(Namespace = Ns.Apisul)]
    public class RetificarOperacaoTransporteRetorno
    {
        public string NumeroCiot;
        public bool Sucesso;
        public Excecao Excecao;
        public DateTime DataRetificacao;
    }

    [XmlType(Namespace = Ns.Apisul)]
    public class EncerrarOperacaoTransporteRetorno
    {
        public string NumeroCiot;
        public bool Sucesso;
        public Excecao Excecao;
        public string ProtocoloEncerramento;
        public DateTime DataEncerramento;
    }

    [XmlType(Namespace = Ns.Apisul)]
    public class CancelarOperacaoTransporteRetorno
    {
        public string NumeroCiot;
        public bool Sucesso;
        public Excecao Excecao;
        public string ProtocoloCancelamento;
        public DateTime DataCancelamento;
    }

    /// <summary>The hiring party of the operation.</summary>
    [XmlType(Namespace = Ns.Apisul)]
    public class Contratante
    {
        public int IdViagem;
        public string CnpjCpf;
    }

    /// <summary>The hired carrier (TAC) of the operation.</summary>
    [XmlType(Namespace = Ns.Apisul)]
    public class Tac
    {
        public int IdViagem;
        public string Rntrc;
        public string CnpjCpf;
    }

    [XmlType(Namespace = Ns.Apisul)]
    public class Viagem
    {
        public int Id;
        public string CPFMotorista;
        public StatusViagem Status;
        public decimal PesoTotal;
        public string NumeroCiot;
        public string ProtocoloAutorizacao;
        public string ProtocoloEncerramento;
        public string ProtocoloCancelamento;
        public string MotivoCancelamento;
        public string RNTRC;
        public string PlacaVeiculo;
        public DateTime DataInicio;
        public DateTime DataFim;
        public DateTime DataInclusao;
        [XmlElement(IsNullable = true)] public DateTime? DataAlteracao;
        [XmlElement(IsNullable = true)] public DateTime? DataEncerramento;
        [XmlElement(IsNullable = true)] public DateTime? DataCancelamento;
        public int QuantidadeParcela;
        public decimal ValorFrete;
        public decimal ValorPedagio;
        public decimal ValorCombustivel;
        public decimal ValorSestSenat;
        public decimal ValorIrrf;
        public decimal ValorInss;
        public bool PagamentoFinalizado;
        public bool PagamentoCartao;
        public bool PagamentoTransferencia;
    }

    /// <summary>A payment of an operation: Apisul's own id, the carrier's (IdPagamento) and its situation.</summary>
    [XmlType(Namespace = Ns.Apisul)]
    public class Pagamento
    {
        public int Id;
        public string NumeroViagem;
        public string Motivo;
        public string NomeFavorecido;
        public string CpfFavorecido;
        public DateTime DataVencimento;
        public DateTime DataInclusao;
        [XmlElement(IsNullable = true)] public DateTime? DataFinal;
        public StatusPagamento StatusPagamento;
        public FormaPagamento FormaPagamento;
        public string IdPagamento;
    }

    /// <summary>The answer of the CIOT query; MensagemErro says why it has no operation.</summary>
    [XmlType(Namespace = Ns.Apisul)]
    public class Ciot
    {
        public Contratante Contratante;
        public Tac Tac;
        public Viagem Viagem;
        public Pagamento[] Pagamentos;
        public DateTime DataDeclaracao;
        public string MensagemErro;
    }
}
