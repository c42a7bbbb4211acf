using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The files exchanged for an invoice's NFS-e: one row per operation (Types.NFSe.Enums.TipoArquivoNFSe), its request and its reply.</summary>
    public class NotaFiscalServico_ArquivoNFSe : BaseBLL
    {
        public NotaFiscalServico_ArquivoNFSe(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// Keeps the request (<paramref name="pArquivoEnvio"/>) or the reply (<paramref name="pArquivoRetorno"/>)
        /// of the operation, in the invoice's row of that operation (a new one, numbered after the
        /// invoice's last, the first time); a null one leaves what the row holds.
        /// </summary>
        public void Gravar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pOperacao, string pArquivoEnvio, string pArquivoRetorno)
        {
            DAL.NotaFiscalServico_ArquivoNFSe dal = new DAL.NotaFiscalServico_ArquivoNFSe(Conexao);
            Types.NotaFiscalServico_ArquivoNFSe arquivo = dal.SelectForUpdate(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pOperacao);
            bool existe = arquivo.HasRow;
            if (!existe)
            {
                arquivo.SequenciaArquivo = dal.GeraSequencia(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                arquivo.Operacao = pOperacao;
            }
            if (pArquivoEnvio != null)
                arquivo.ArquivoEnvio = pArquivoEnvio;
            if (pArquivoRetorno != null)
                arquivo.ArquivoRetorno = pArquivoRetorno;
            if (existe)
                dal.Update(arquivo);
            else
                dal.Insert(arquivo);
        }

        /// <summary>The request of the invoice's issue (operation 1); empty when none was kept.</summary>
        public string PegarXmlEnvio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return new DAL.NotaFiscalServico_ArquivoNFSe(Conexao).PegarXmlEnvio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }
    }
}
