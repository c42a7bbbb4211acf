using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The files exchanged with the risk managers about a trip document (public.arquivogerenciadorarisco).</summary>
    public class ArquivoGerenciadoraRisco : BaseBLL
    {
        public ArquivoGerenciadoraRisco(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public static long GeraSequencia(PelvivioConnection pConexao)
        {
            return new DAL.ArquivoGerenciadoraRisco(pConexao).GeraSequencia();
        }

        public static int Insert(PelvivioConnection pConexao, Types.ArquivoGerenciadoraRisco pArquivo)
        {
            return new DAL.ArquivoGerenciadoraRisco(pConexao).Insert(pArquivo);
        }

        /// <summary>Deletes the document's files of one operation, so that only the latest exchange is kept.</summary>
        public static int Delete(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pOperacao)
        {
            return new DAL.ArquivoGerenciadoraRisco(pConexao).Delete(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pOperacao);
        }
    }
}
