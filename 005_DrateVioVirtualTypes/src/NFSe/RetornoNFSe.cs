using DrateVio.Virtual.Types.NFSe.Enums;

namespace DrateVio.Virtual.Types.NFSe
{
    /// <summary>
    /// The result of a request on an invoice's NFS-e (issue, cancel, reprint, reply, DANFSe): the
    /// invoice's keys, how the request ended, the NFS-e's situation and the message.
    /// </summary>
    public class RetornoNFSe
    {
        public Types.Enums.TipoDocumento TipoDocumento { get; set; }

        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public int Filial { get; set; }

        public int Unidade { get; set; }

        public int DiferenciadorNumero { get; set; }

        public int Serie { get; set; }

        public int NumeroSequencia { get; set; }

        public SituacaoProcessamento SituacaoProcessamento { get; set; }

        public SituacaoArquivo SituacaoNFSe { get; set; }

        public string Mensagem { get; set; }

        /// <summary>Where the DANFSe was exported (ExportarDANFSe); null otherwise.</summary>
        public string ArquivoDANFSe { get; set; }
    }
}
