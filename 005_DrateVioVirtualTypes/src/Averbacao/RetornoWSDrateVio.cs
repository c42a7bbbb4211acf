using System;
using DrateVio.Virtual.Types.Averbacao.Enums;

namespace DrateVio.Virtual.Types.Averbacao
{
    /// <summary>
    /// What the endorsement of a document gives back to its caller (and what the Averbacao web
    /// service answers): the endorsement record it was about, where it stands, the message and the
    /// insurer's protocol.
    /// </summary>
    [Serializable]
    public class RetornoWSDrateVio
    {
        public int GrupoAverbacao { get; set; }
        public int EmpresaAverbacao { get; set; }
        public long SequenciaAverbacao { get; set; }

        /// <summary>Handed to the administrator (0) until the sending says otherwise.</summary>
        public SituacaoEnvio SituacaoEnvio { get; set; }
        public string MensagemCompleta { get; set; }
        public string NumeroProtocolo { get; set; }
    }
}
