using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.IntegracaoValePedagio.Enums;
using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL.PEF
{
    /// <summary>The tolls of the trips: what an administrator's toll situation stands for in the system.</summary>
    public partial class Pedagio : BaseBLL
    {
        /// <summary>The kind (administradorapef_situacao.tipo) of the tolls' situations.</summary>
        private const int TipoSituacaoPedagio = 3;

        public Pedagio(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The voucher's situation that the administrator's toll situation (in its layout version)
        /// stands for (administradorapef_situacao, tipo 3); one not registered stops the operation.
        /// </summary>
        public static CodigoSituacaoDrateVio ObterSituacaoInterna(PelvivioConnection pConexao, string pSituacaoAdministradora, Adiministradora pAdministradora, string pVersao)
        {
            string situacao = new DAL.AdministradoraPEF_Situacao(pConexao).ObterSituacaoInterna(pAdministradora, pVersao, pSituacaoAdministradora, TipoSituacaoPedagio);
            if (string.IsNullOrEmpty(situacao))
                throw new Exception(string.Format("Situação de Pedágio \"{0}\" não cadastrada para a administradora de PEF {1} versão {2}",
                                                  pSituacaoAdministradora, pAdministradora.DescriptionOf(), pVersao));
            return (CodigoSituacaoDrateVio)Enum.Parse(typeof(CodigoSituacaoDrateVio), situacao);
        }
    }
}
