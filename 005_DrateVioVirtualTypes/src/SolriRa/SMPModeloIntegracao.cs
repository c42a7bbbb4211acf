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
    }
}
