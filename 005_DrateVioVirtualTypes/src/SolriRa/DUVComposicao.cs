using System;
using System.Collections.Generic;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.SolriRa.Enums;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// A document (conhecimento or coleta) carried on a trip, with its cargo and addresses.
    /// </summary>
    [Serializable]
    public class DUVComposicao
    {
        public int GrupoDocumento { get; set; }

        public int EmpresaDocumento { get; set; }

        public int FilialDocumento { get; set; }

        public int UnidadeDocumento { get; set; }

        public int DiferenciadorNumeroDocumento { get; set; }

        public int SerieDocumento { get; set; }

        public int NumeroSequenciaDocumento { get; set; }

        public global::DrateVio.Virtual.Types.Enums.TipoDocumento TipoDocumento { get; set; }

        public int CodigoProjetoApisul { get; set; }

        public string NomeMercadoriaApisul { get; set; }

        public decimal ValorMercadoria { get; set; }

        public Cadastro Remetente { get; set; }

        public string FilialApelido { get; set; }

        public string FilialCnpj { get; set; }

        public int FilialDestino { get; set; }

        public string FilialDestinoCnpj { get; set; }

        /// <summary>
        /// Never null.
        /// </summary>
        public DUVEndereco EnderecoOrigem { get; set; } = new DUVEndereco();

        /// <summary>
        /// Never null.
        /// </summary>
        public DUVEndereco EnderecoDestino { get; set; } = new DUVEndereco();

        /// <summary>
        /// The trip the document belongs to.
        /// </summary>
        public DUV DUV { get; set; }
    }
}
