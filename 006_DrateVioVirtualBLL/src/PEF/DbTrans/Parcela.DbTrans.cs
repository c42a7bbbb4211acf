using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL.PEF
{
    public partial class Parcela
    {
        /// <summary>
        /// Records the instalment's situation (its own and the administrator's) and, when the
        /// administrator gave one, the date it paid it off (kept in the payable's observation).
        /// </summary>
        public static void AtualizaSituacao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, Adiministradora pAdministradora,
                                            int pSituacaoInterna, string pSituacaoAdministradora, string pDataPagamentoParcela)
        {
            new DAL.PagamentoEletronicoFrete(pConexao).AtualizaSituacaoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pSituacaoInterna, pSituacaoAdministradora, pDataPagamentoParcela);
        }
    }
}
