using System;
using System.Collections.Generic;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.SolriRa.Enums;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Apisul settings of a trip: the company's service options and the web service login.
    /// </summary>
    [Serializable]
    public class DUVApisul
    {
        public int? CodigoCliente { get; set; }

        /// <summary>The carrier's code at Apisul (unidade_configuracao.codigotransportadoraapisul).</summary>
        public int? CodigoTransportadora { get; set; }

        public int UtilizaServicoMonitoramento { get; set; }

        public int UtilizaServicoTransponder { get; set; }

        public int UtilizaServicoTeleMonitoramento { get; set; }

        public int QuantidadeMinutosTeleMonitoramento { get; set; }

        public int? CodigoFabricanteRastreador { get; set; }

        public TipoRotaApisul TipoRota { get; set; }

        public bool UtilizaInbound { get; set; }

        public LoginWS LoginWS { get; set; }
    }
}
