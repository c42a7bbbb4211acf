using System;
using System.Collections.Generic;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.SolriRa.Enums;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Key of a trip document sent to a risk manager (the manifest, or the origin document of a
    /// stored risk record), with the manager, layout and send status that pick how it is sent.
    /// </summary>
    [Serializable]
    public class DUVResumido
    {
        public GerenciadoraRisco GerenciadoraRisco { get; set; }

        public VersaoLayout VersaoLayout { get; set; }

        public global::DrateVio.Virtual.Types.Enums.TipoDocumento TipoDocumento { get; set; }

        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public int Filial { get; set; }

        public int Unidade { get; set; }

        public int DiferenciadorNumero { get; set; }

        public int Serie { get; set; }

        public int NumeroSequencia { get; set; }

        /// <summary>
        /// Sequence of the gerenciamentorisco record; 0 when the document was read from the manifest.
        /// </summary>
        public long SequenciaGR { get; set; }

        public SituacaoEnvioGR SituacaoEnvioGR { get; set; }

        /// <summary>
        /// Emission type of the risk record (gerenciamentorisco.tipoemissao); 2 is manual emission.
        /// </summary>
        public int tipoemissao { get; set; }
    }
}
