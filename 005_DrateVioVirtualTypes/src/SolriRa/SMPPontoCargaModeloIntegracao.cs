using System;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Cargo delivered or picked up at a stop of a trip request.
    /// </summary>
    [Serializable]
    public class SMPPontoCargaModeloIntegracao
    {
        public string CNPJRemetente { get; set; }

        public string TipoCarga { get; set; }

        public decimal? ValorCarga { get; set; }

        public string Projeto { get; set; }
    }
}
