using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL.PEF
{
    /// <summary>
    /// The instalments of the freight contracts: the payables (contaapagar) a contract pays, with
    /// their situation at the administrator (situacaopefinterno: 1 waiting, 2 in processing, 3 paid;
    /// situacaopefadministradora: the administrator's code) and the user's mark to pay them.
    /// </summary>
    public partial class Parcela : BaseBLL
    {
        public Parcela(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The administrator of the contract the instalment belongs to.</summary>
        public static Adiministradora ObterAdministradoraParcela(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            return Geral.ObterAdministradora(pConexao, pGrupo, pEmpresa, ContaAPagar.ObterSequenciaPEF(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia));
        }

        /// <summary>Records the instalment's situation (its own and the administrator's).</summary>
        public static void AtualizaSituacao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, Adiministradora pAdministradora,
                                            int pSituacaoInterna, string pSituacaoAdministradora)
        {
            new DAL.PagamentoEletronicoFrete(pConexao).AtualizaSituacaoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pSituacaoInterna, pSituacaoAdministradora, null);
        }

        /// <summary>Takes the user's mark to pay off the instalment.</summary>
        public static void Desmarcar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            new DAL.ContaAPagar(pConexao).Desmarcar(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        }

        /// <summary>The instalment's situation that the administrator's one (in its layout version) stands for.</summary>
        public static SituacaoViagem ObterSituacaoInterna(PelvivioConnection pConexao, string pSituacaoAdministradora, Adiministradora pAdministradora, string pVersao)
        {
            return new DAL.PEF.ContratoFrete(pConexao).ObterSituacaoInterno(pAdministradora, pVersao, pSituacaoAdministradora);
        }

        /// <summary>The instalments of the group and company that the user marked to pay.</summary>
        public static List<Types.ContaAPagar> CarregaMarcadas(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pUsuario)
        {
            return new DAL.ContaAPagar(pConexao).Marcadas(pGrupo, pEmpresa, pUsuario);
        }

        /// <summary>The sequences of the unit's instalments still in processing at their administrator.</summary>
        public static List<long> CarregaParcelasEmProcessamento(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            return new DAL.ContaAPagar(pConexao).EmProcessamento(pGrupo, pEmpresa, pFilial, pUnidade);
        }
    }
}
