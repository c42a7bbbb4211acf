using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Trip request (SMP) in the Apisul 2.0 integration model.
    /// </summary>
    [Serializable]
    public class SMPModeloIntegracao
    {
        public int IdTipoOperacao { get; set; }

        public string CNPJEmbarcador { get; set; }

        public string CNPJTransportadora { get; set; }

        public DateTime DataInicioViagem { get; set; }

        public string DocumentoControle { get; set; }

        public string Manifesto { get; set; }

        public string NomeSolicitante { get; set; }

        public string NomeRota { get; set; }

        public string Observacao { get; set; }

        public List<SMPPontoModeloIntegracao> Pontos { get; set; }

        public List<MotoristaModeloIntegracao> Motoristas { get; set; }

        public List<VeiculoModeloIntegracao> Veiculos { get; set; }

        /// <summary>The SMP's id, number and year at Apisul (0 before it was sent).</summary>
        public long IdSMP { get; set; }

        public int NumeroSMP { get; set; }

        public int AnoSMP { get; set; }

        public int? IdRota { get; set; }

        public int? IdEmitenteEmbarcador { get; set; }

        public int? IdEmitenteTransportadora { get; set; }

        public short? Status { get; set; }

        /// <summary>Trackers of the trip itself (those of its vehicles go with each vehicle).</summary>
        public List<RastreadorModeloIntegracao> Rastreadores { get; set; }
    }
}
