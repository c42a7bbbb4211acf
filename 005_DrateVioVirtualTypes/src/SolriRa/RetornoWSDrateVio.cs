using System;
using DrateVio.Virtual.Types.SolriRa.Enums;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// What a sending to a risk manager gives back to its caller: the trip document it was about
    /// (its key, as a DUVResumido), how the sending went, the manager's message and what the
    /// manager gave the trip (its SMP number and year, its result code), or the city, tracker or
    /// vehicle a lookup or a register was about.
    /// </summary>
    [Serializable]
    public class RetornoWSDrateVio : DUVResumido
    {
        public SituacaoEnvio SituacaoEnvio { get; set; }

        public string Mensagem { get; set; }

        /// <summary>The number of the trip request (SMP) at the risk manager.</summary>
        public string NumeroSMP { get; set; }

        public int AnoSMP { get; set; }

        /// <summary>The manager's result code of the line (CD_RESULTADO).</summary>
        public int CodigoSituacaoGerenciadora { get; set; }

        /// <summary>The risk record a request was about (its sequence, as SequenciaGR).</summary>
        public long SequenciaGegerenciamentoRisco { get; set; }

        public int NumeroDocumento { get; set; }

        public string Pais { get; set; }

        public string UF { get; set; }

        public string Cidade { get; set; }

        public int CodigoTecnologia { get; set; }

        public string NumeroIdenticacaoRastreador { get; set; }

        public string PlacaVeiculo { get; set; }
    }
}
