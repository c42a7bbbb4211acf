using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for the files exchanged with the risk managers (public.arquivogerenciadorarisco),
    /// keyed by their own sequence and found by the trip document they are about.
    /// </summary>
    public class ArquivoGerenciadoraRisco : BaseDALFactory
    {
        public ArquivoGerenciadoraRisco(PelvivioConnection pConexao) : base(pConexao)
        {
            Tabela = "arquivogerenciadorarisco";
        }

        public long GeraSequencia()
        {
            return Convert.ToInt64(ExecuteScalar("SELECT fnc_sequence('arquivogerenciadorarisco',NULL,NULL,NULL,NULL,NULL,NULL)"));
        }

        /// <summary>Deletes the files of one operation about the document.</summary>
        public int Delete(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pOperacao)
        {
            return ExecuteNonQuery("DELETE FROM arquivogerenciadorarisco WHERE grupodocumentoorigem = @p0 AND empresadocumentoorigem = @p1 AND filialdocumentoorigem = @p2" +
                                   " AND unidadedocumentoorigem = @p3 AND diferenciadornumerodocumentoorigem = @p4 AND seriedocumentoorigem = @p5" +
                                   " AND numerosequenciadocumentoorigem = @p6 AND operacao = @p7",
                                   pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pOperacao);
        }
    }
}
