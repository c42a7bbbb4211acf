/*
 * Describes the vehicle of a trip request as plain settable properties plus a list of trackers.
 * Values are taken as given, with no checks. A new instance has Rastreadores null, Autonomo and
 * Emblemado false, and IdVeiculo 0.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Vehicle of a trip request.
    /// </summary>
    [Serializable]
    public class VeiculoModeloIntegracao
    {
        public string EmitenteCNPJ { get; set; }

        public short IdTipoClassificacao { get; set; }

        public string TipoVeiculo { get; set; }

        public int? IdPerfil { get; set; }

        public int? IdTipoFaturamento { get; set; }

        public bool Autonomo { get; set; }

        public string Marca { get; set; }

        public string Modelo { get; set; }

        public int? IdCor { get; set; }

        public int? IdTipoCombustivel { get; set; }

        public string Placa { get; set; }

        public string Renavam { get; set; }

        public string Chassi { get; set; }

        public string ANTT { get; set; }

        public string Observacao { get; set; }

        /// <summary>
        /// Both years are nullable and unchecked, so AnoModelo may be earlier than AnoFabricacao.
        /// </summary>
        public int? AnoFabricacao { get; set; }

        public int? AnoModelo { get; set; }

        public bool Emblemado { get; set; }

        public string Frota { get; set; }

        public List<RastreadorModeloIntegracao> Rastreadores { get; set; }

        public int IdVeiculo { get; set; }
    }
}
