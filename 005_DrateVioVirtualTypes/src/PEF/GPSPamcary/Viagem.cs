using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary
{
    /// <summary>
    /// The fields "viagem.*" of a request to Pamcard: a freight contract or trip with its parties,
    /// vehicles, trip, values, documents and instalments, and what an operation on it names (the
    /// ids, the CIOT, the reason of a cancelling, the instalment and its situation, a route). Only
    /// the properties set are sent.
    /// </summary>
    [Serializable]
    public class Viagem : BaseCampos
    {
        /// <summary>The contract's id in the system (pagamentoeletronicofrete.sequencia).</summary>
        [AtributoCampoPEF("id.cliente")]
        public long? IdCliente { get { return Get<long?>(); } set { Set(value); } }

        /// <summary>The trip's id at Pamcard (idviagemadministradora).</summary>
        [AtributoCampoPEF("id")]
        public string Id { get { return Get<string>(); } set { Set(value); } }

        /// <summary>The CNPJ of the hiring company (its head office).</summary>
        [AtributoCampoPEF("contratante.documento.numero", ValidadorRegex = @"^\d{14}$")]
        public string ContratanteDocumento { get { return Get<string>(); } set { Set(value); } }

        /// <summary>The CNPJ of the hiring branch.</summary>
        [AtributoCampoPEF("unidade.documento.numero", ValidadorRegex = @"^\d{14}$")]
        public string UnidadeDocumento { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("contratado.documento.numero")]
        public string ContratadoDocumento { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("contratado.nome", Tamanho = 100)]
        public string ContratadoNome { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("contratado.rntrc")]
        public string ContratadoRntrc { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("motorista.documento.numero")]
        public string MotoristaDocumento { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("motorista.nome", Tamanho = 100)]
        public string MotoristaNome { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("veiculo.placa", Tamanho = 7)]
        public string VeiculoPlaca { get { return Get<string>(); } set { Set(value); } }

        /// <summary>The vehicle's category for the tolls.</summary>
        [AtributoCampoPEF("veiculo.categoria")]
        public string VeiculoCategoria { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("carreta.qtde")]
        public int? QuantidadeCarretas { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("carretaN")]
        public List<Carreta> Carretas { get { return Get<List<Carreta>>(); } set { Set(value); } }

        [AtributoCampoPEF("origem.cidade.ibge", ValidadorRegex = @"^\d{7}$")]
        public int? OrigemCidadeIbge { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("destino.cidade.ibge", ValidadorRegex = @"^\d{7}$")]
        public int? DestinoCidadeIbge { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("partida.data", Mascara = "dd/MM/yyyy")]
        public DateTime? DataPartida { get { return Get<DateTime?>(); } set { Set(value); } }

        [AtributoCampoPEF("termino.data", Mascara = "dd/MM/yyyy")]
        public DateTime? DataTermino { get { return Get<DateTime?>(); } set { Set(value); } }

        [AtributoCampoPEF("carga.peso", Decimais = 3)]
        public decimal? CargaPeso { get { return Get<decimal?>(); } set { Set(value); } }

        /// <summary>The goods' nature code.</summary>
        [AtributoCampoPEF("carga.natureza")]
        public string CargaNatureza { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("frete.valor", Decimais = 2)]
        public decimal? FreteValor { get { return Get<decimal?>(); } set { Set(value); } }

        [AtributoCampoPEF("frete.inss.valor", Decimais = 2)]
        public decimal? FreteInss { get { return Get<decimal?>(); } set { Set(value); } }

        [AtributoCampoPEF("frete.irrf.valor", Decimais = 2)]
        public decimal? FreteIrrf { get { return Get<decimal?>(); } set { Set(value); } }

        [AtributoCampoPEF("frete.sestsenat.valor", Decimais = 2)]
        public decimal? FreteSestSenat { get { return Get<decimal?>(); } set { Set(value); } }

        [AtributoCampoPEF("pedagio.valor", Decimais = 2)]
        public decimal? PedagioValor { get { return Get<decimal?>(); } set { Set(value); } }

        [AtributoCampoPEF("documento.qtde")]
        public int? QuantidadeDocumentos { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("documentoN")]
        public List<DocumentoViagem> Documentos { get { return Get<List<DocumentoViagem>>(); } set { Set(value); } }

        [AtributoCampoPEF("parcela.qtde")]
        public int? QuantidadeParcelas { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("parcelaN")]
        public List<ParcelaViagem> Parcelas { get { return Get<List<ParcelaViagem>>(); } set { Set(value); } }

        /// <summary>The one instalment an instalment operation is about.</summary>
        [AtributoCampoPEF("parcela")]
        public ParcelaViagem Parcela { get { return Get<ParcelaViagem>(); } set { Set(value); } }

        [AtributoCampoPEF("antt.ciot.numero")]
        public string NumeroCiot { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("cancelamento.motivo", Tamanho = 255)]
        public string MotivoCancelamento { get { return Get<string>(); } set { Set(value); } }

        /// <summary>The route's id at Pamcard, once it was registered.</summary>
        [AtributoCampoPEF("rota.id")]
        public string RotaId { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("rota.nome", Tamanho = 100)]
        public string RotaNome { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("ponto.qtde")]
        public int? QuantidadePontos { get { return Get<int?>(); } set { Set(value); } }

        /// <summary>The cities of the route, in order.</summary>
        [AtributoCampoPEF("pontoN")]
        public List<PontoRota> Pontos { get { return Get<List<PontoRota>>(); } set { Set(value); } }
    }

    /// <summary>A trailer of the trip ("viagem.carretaN.*").</summary>
    [Serializable]
    public class Carreta : BaseCampos
    {
        [AtributoCampoPEF("placa", Tamanho = 7)]
        public string Placa { get { return Get<string>(); } set { Set(value); } }
    }

    /// <summary>A document the contract pays for ("viagem.documentoN.*"): its type (6 freight bill, 23 manifest), number and series.</summary>
    [Serializable]
    public class DocumentoViagem : BaseCampos
    {
        [AtributoCampoPEF("tipo")]
        public int? Tipo { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("numero")]
        public int? Numero { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("serie")]
        public string Serie { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("emissao.data", Mascara = "dd/MM/yyyy")]
        public DateTime? DataEmissao { get { return Get<DateTime?>(); } set { Set(value); } }
    }

    /// <summary>
    /// An instalment of the contract ("viagem.parcelaN.*", or "viagem.parcela.*" for the one an
    /// instalment operation is about): its number in the system, kind (1 advance, 2 balance), value,
    /// due date, how it is paid (1 deposit, 2 card) and to whom, and the situation it is set to.
    /// </summary>
    [Serializable]
    public class ParcelaViagem : BaseCampos
    {
        [AtributoCampoPEF("numero.cliente")]
        public long? NumeroCliente { get { return Get<long?>(); } set { Set(value); } }

        [AtributoCampoPEF("tipo")]
        public int? Tipo { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("valor", Decimais = 2)]
        public decimal? Valor { get { return Get<decimal?>(); } set { Set(value); } }

        [AtributoCampoPEF("data", Mascara = "dd/MM/yyyy")]
        public DateTime? DataVencimento { get { return Get<DateTime?>(); } set { Set(value); } }

        [AtributoCampoPEF("efetivacao.tipo")]
        public int? FormaPagamento { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("favorecido.documento.numero")]
        public string FavorecidoDocumento { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("favorecido.conta.banco")]
        public int? Banco { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("favorecido.conta.agencia")]
        public string Agencia { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("favorecido.conta.numero")]
        public string Conta { get { return Get<string>(); } set { Set(value); } }

        /// <summary>1 checking, 2 savings.</summary>
        [AtributoCampoPEF("favorecido.conta.tipo")]
        public int? TipoConta { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("cartao.numero")]
        public string NumeroCartao { get { return Get<string>(); } set { Set(value); } }

        /// <summary>The administrator's code of the situation the instalment is set to.</summary>
        [AtributoCampoPEF("status.id")]
        public string Status { get { return Get<string>(); } set { Set(value); } }
    }

    /// <summary>A city of a route ("viagem.pontoN.*"), by its IBGE code.</summary>
    [Serializable]
    public class PontoRota : BaseCampos
    {
        [AtributoCampoPEF("cidade.ibge", ValidadorRegex = @"^\d{7}$")]
        public int? CidadeIbge { get { return Get<int?>(); } set { Set(value); } }
    }
}
