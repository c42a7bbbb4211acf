using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary
{
    /// <summary>
    /// The fields "viagem.*" of a toll voucher's request to Pamcard (IntegracaoValePedagio): the
    /// hiring company (head office) and, once the trip was declared, Pamcard's id of it. Each
    /// operation is a class of its own; only the properties set are sent.
    /// </summary>
    [Serializable]
    public abstract class Trip : BaseCampos
    {
        [AtributoCampoPEF("contratante.documento.numero", ValidadorRegex = @"^\d{14}$")]
        public string ContratanteDocumento { get { return Get<string>(); } set { Set(value); } }

        /// <summary>The trip's id at Pamcard (valepedagio.idviagemadministradora).</summary>
        [AtributoCampoPEF("id")]
        public string Id { get { return Get<string>(); } set { Set(value); } }
    }

    /// <summary>
    /// The declaration of the voucher's trip (context INSERIR): its id in the system, the branch,
    /// the vehicle and its trailers, where it goes (cities, the route's id at Pamcard or its
    /// cities, and the routing choices) and how the tolls are paid (card or tag).
    /// </summary>
    [Serializable]
    public class InsertTrip : Trip
    {
        /// <summary>The voucher's trip id in the system (valepedagio.idviageminterno, else its key).</summary>
        [AtributoCampoPEF("id.cliente")]
        public string IdCliente { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("unidade.documento.numero", ValidadorRegex = @"^\d{14}$")]
        public string UnidadeDocumento { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("veiculo.placa", Tamanho = 7)]
        public string VeiculoPlaca { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("carreta.qtde")]
        public int? QuantidadeCarretas { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("carretaN")]
        public List<Carreta> Carretas { get { return Get<List<Carreta>>(); } set { Set(value); } }

        [AtributoCampoPEF("partida.data", Mascara = "dd/MM/yyyy")]
        public DateTime? DataPartida { get { return Get<DateTime?>(); } set { Set(value); } }

        [AtributoCampoPEF("origem.cidade.ibge", ValidadorRegex = @"^\d{7}$")]
        public int? OrigemCidadeIbge { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("destino.cidade.ibge", ValidadorRegex = @"^\d{7}$")]
        public int? DestinoCidadeIbge { get { return Get<int?>(); } set { Set(value); } }

        /// <summary>The route's id at Pamcard, once the voucher's route (trajeto) was registered there.</summary>
        [AtributoCampoPEF("rota.id")]
        public string RotaId { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("ponto.qtde")]
        public int? QuantidadePontos { get { return Get<int?>(); } set { Set(value); } }

        /// <summary>The cities of the voucher's route in order, when it was not registered at Pamcard.</summary>
        [AtributoCampoPEF("pontoN")]
        public List<PontoRota> Pontos { get { return Get<List<PontoRota>>(); } set { Set(value); } }

        /// <summary>Whether the tolls are for the way back too (valepedagio.idavolta).</summary>
        [AtributoCampoPEF("rota.idavolta")]
        public int? IdaVolta { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("rota.caminho")]
        public int? Caminho { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("rota.solucao")]
        public int? Solucao { get { return Get<int?>(); } set { Set(value); } }

        /// <summary>How the tolls are paid (valepedagio.formapagamento; 2 the card).</summary>
        [AtributoCampoPEF("pedagio.efetivacao.tipo")]
        public int? FormaPagamento { get { return Get<int?>(); } set { Set(value); } }

        [AtributoCampoPEF("pedagio.cartao.numero")]
        public string NumeroCartao { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("pedagio.tag.numero")]
        public string NumeroTag { get { return Get<string>(); } set { Set(value); } }
    }

    /// <summary>The cancelling of the voucher's trip (context CANCELAR).</summary>
    [Serializable]
    public class CancelTrip : Trip
    {
    }

    /// <summary>The query of the voucher's trip (context CONSULTAR_VIAGEM): Pamcard answers its viagem.status.</summary>
    [Serializable]
    public class FindTrip : Trip
    {
    }

    /// <summary>The query of the trip's tolls (context CONSULTAR_SITUACAO_PEDAGIO): Pamcard answers viagem.pedagio.status.id.</summary>
    [Serializable]
    public class FindTollStatus : Trip
    {
    }

    /// <summary>The change of the trip's toll situation (context ALTERAR_SITUACAO_PEDAGIO), e.g. its release.</summary>
    [Serializable]
    public class UpdateTollStatus : Trip
    {
        /// <summary>Pamcard's code of the situation the tolls are set to (Enums.SituacaoValePedagio).</summary>
        [AtributoCampoPEF("pedagio.status.id")]
        public string Status { get { return Get<string>(); } set { Set(value); } }
    }
}
