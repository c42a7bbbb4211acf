using System;
using System.Xml.Serialization;

// The requests to Apisul's PEF web service as the business layer builds them from the database.
// Each has the XML shape (type names, namespace http://tempuri.org/, element names and order) of
// the service's proxy type of the same name, so the adapter reads the serialized request back
// into the proxy type (XmlSerializer) and sends it. Only the elements that are filled.
namespace DrateVio.Virtual.Types.PEF.Apisul
{
    /// <summary>Declaration of a transport operation with its vehicles, payee and route (it gets the CIOT).</summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class DeclararOperacaoTransporteIntegrada
    {
        /// <summary>The carrier's code at Apisul (the configuration's login ID).</summary>
        [XmlElement(Order = 0)] public string CodigoTransporadora { get; set; }
        [XmlElement(Order = 1)] public string CnpjCpfContratante { get; set; }
        [XmlElement(Order = 2)] public string CnpjCpfContratado { get; set; }
        [XmlElement(Order = 3)] public string RntrcContratado { get; set; }
        [XmlElement(Order = 4)] public string CpfMotorista { get; set; }
        [XmlElement(Order = 5)] public DateTime DataInicio { get; set; }
        [XmlElement(Order = 6)] public DateTime DataFim { get; set; }
        [XmlElement(IsNullable = true, Order = 7)] public decimal? PesoTotalViagem { get; set; }
        [XmlElement(Order = 8)] public decimal ValorFrete { get; set; }
        [XmlElement(Order = 10)] public decimal ValorPedagio { get; set; }
        [XmlElement(IsNullable = true, Order = 11)] public decimal? ValorSestSenat { get; set; }
        [XmlElement(IsNullable = true, Order = 12)] public decimal? ValorIrrf { get; set; }
        [XmlElement(IsNullable = true, Order = 13)] public decimal? ValorInss { get; set; }
        [XmlArray(Order = 16)] public VeiculoWs[] Veiculos { get; set; }
        [XmlElement(Order = 17)] public FavorecidoWs Favorecido { get; set; }
        [XmlArray(Order = 18)] public RotaWs[] Rotas { get; set; }
    }

    /// <summary>Rectification of a declared operation (its CIOT): dates, vehicles, values, payee and route.</summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class RetificarOperacaoTransporte
    {
        [XmlElement(Order = 0)] public string CodigoTransporadora { get; set; }
        [XmlElement(Order = 1)] public string NumeroCiot { get; set; }
        [XmlElement(IsNullable = true, Order = 2)] public DateTime? DataInicio { get; set; }
        [XmlElement(IsNullable = true, Order = 3)] public DateTime? DataFim { get; set; }
        [XmlArray(Order = 4)] public VeiculoWs[] Veiculos { get; set; }
        [XmlElement(IsNullable = true, Order = 5)] public decimal? ValorFrete { get; set; }
        [XmlElement(IsNullable = true, Order = 7)] public decimal? ValorPedagio { get; set; }
        [XmlElement(IsNullable = true, Order = 8)] public decimal? ValorSestSenat { get; set; }
        [XmlElement(IsNullable = true, Order = 9)] public decimal? ValorIrrf { get; set; }
        [XmlElement(IsNullable = true, Order = 10)] public decimal? ValorInss { get; set; }
        [XmlElement(Order = 13)] public FavorecidoWs Favorecido { get; set; }
        [XmlElement(Order = 14)] public RotaWs Rota { get; set; }
    }

    /// <summary>Closing of a declared operation with its final values.</summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class EncerrarOperacaoTransporte
    {
        [XmlElement(Order = 0)] public string CodigoTransporadora { get; set; }
        [XmlElement(Order = 1)] public string NumeroCiot { get; set; }
        [XmlElement(Order = 2)] public string CnpjCpfContratado { get; set; }
        [XmlElement(Order = 3)] public string RntrcContratado { get; set; }
        [XmlElement(Order = 4)] public string CnpjCpfContratante { get; set; }
        [XmlElement(IsNullable = true, Order = 5)] public decimal? PesoTotalViagem { get; set; }
        [XmlElement(Order = 6)] public decimal ValorFrete { get; set; }
        [XmlElement(Order = 8)] public decimal ValorPedagio { get; set; }
        [XmlElement(IsNullable = true, Order = 9)] public decimal? ValorSestSenat { get; set; }
        [XmlElement(IsNullable = true, Order = 10)] public decimal? ValorIrrf { get; set; }
        [XmlElement(IsNullable = true, Order = 11)] public decimal? ValorInss { get; set; }
        [XmlElement(Order = 14)] public FavorecidoWs Favorecido { get; set; }
        [XmlArray(Order = 15)] public RotaWs[] Rotas { get; set; }
    }

    /// <summary>Cancellation of a declared operation, with its reason.</summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class CancelarOperacaoTransporte
    {
        [XmlElement(Order = 0)] public string CodigoTransporadora { get; set; }
        [XmlElement(Order = 1)] public string NumeroCiot { get; set; }
        [XmlElement(Order = 2)] public string CnpjCpfContratado { get; set; }
        [XmlElement(Order = 3)] public string RntrcContratado { get; set; }
        [XmlElement(Order = 4)] public string CnpjCpfContratante { get; set; }
        [XmlElement(Order = 5)] public string MotivoCancelamento { get; set; }
    }

    /// <summary>
    /// The CIOT query: the body of the service's ConsultarCiot message (its header, the
    /// authentication, is set by the adapter).
    /// </summary>
    [Serializable]
    public class ConsultarCiotRequest
    {
        public string codigoTransporadora;

        public string numeroCiot;
    }

    /// <summary>The query of a payment of an operation: by the payment's id at Apisul, else by the CIOT.</summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class ConsultarPagamentoWs
    {
        [XmlElement(Order = 0)] public string IdPagamento { get; set; }
        [XmlElement(Order = 1)] public string NumeroCiot { get; set; }
        [XmlElement(Order = 2)] public string CodigoTransporadora { get; set; }
    }

    /// <summary>A vehicle of the operation: its plate and its owner's RNTRC.</summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class VeiculoWs
    {
        [XmlElement(Order = 0)] public string Rntc { get; set; }
        [XmlElement(Order = 1)] public string Placa { get; set; }
    }

    /// <summary>Who the freight is paid to, and the bank account it is deposited into.</summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class FavorecidoWs
    {
        [XmlElement(Order = 0)] public string Nome { get; set; }
        [XmlElement(Order = 1)] public string CpfCnpj { get; set; }
        [XmlElement(Order = 2)] public string NumeroBanco { get; set; }
        [XmlElement(Order = 3)] public string Agencia { get; set; }
        [XmlElement(Order = 4)] public string AgenciaDv { get; set; }
        [XmlElement(Order = 5)] public string Conta { get; set; }
        [XmlElement(Order = 6)] public string ContaDv { get; set; }
        [XmlElement(Order = 7)] public TipoConta TipoConta { get; set; }
    }

    /// <summary>Kind of the payee's bank account.</summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public enum TipoConta
    {
        Corrente,
        Poupanca,
    }

    /// <summary>
    /// The route of the operation: where it starts and ends (postcode, and the state and city by
    /// their IBGE codes) and the cargo's weight.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class RotaWs
    {
        [XmlElement(Order = 0)] public string CepOrigem { get; set; }
        [XmlElement(IsNullable = true, Order = 1)] public int? IdEstadoOrigem { get; set; }
        [XmlElement(IsNullable = true, Order = 2)] public int? IdCidadeOrigem { get; set; }
        [XmlElement(Order = 3)] public string CepDestino { get; set; }
        [XmlElement(IsNullable = true, Order = 4)] public int? IdEstadoDestino { get; set; }
        [XmlElement(IsNullable = true, Order = 5)] public int? IdCidadeDestino { get; set; }
        [XmlElement(IsNullable = true, Order = 7)] public decimal? PesoViagem { get; set; }
    }
}
