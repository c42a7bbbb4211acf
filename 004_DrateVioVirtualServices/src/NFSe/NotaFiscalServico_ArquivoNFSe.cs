/*
 * Both methods forward to BLL.NotaFiscalServico_ArquivoNFSe.Gravar with the invoice keys and the
 * file type as an int. The send path fills the request argument and leaves the reply argument
 * null, and the receive path does the reverse.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe.Enums;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>Keeps the files of an invoice's NFS-e exchanges in notafiscalservico_arquivonfse: one row per operation, with its request and its reply.</summary>
    public static class NotaFiscalServico_ArquivoNFSe
    {
        public static void GravarArquivoEnvio(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero,
            string pArquivo, TipoArquivoNFSe pTipoArquivo)
        {
            // The file goes in the request slot, with null for the reply.
            new BLL.NotaFiscalServico_ArquivoNFSe(pConexao).Gravar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, (int)pTipoArquivo, pArquivo, null);
        }

        public static void GravarArquivoRetorno(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero,
            string pArquivo, TipoArquivoNFSe pTipoArquivo)
        {
            // The file goes in the reply slot, with null for the request.
            new BLL.NotaFiscalServico_ArquivoNFSe(pConexao).Gravar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, (int)pTipoArquivo, null, pArquivo);
        }
    }
}
