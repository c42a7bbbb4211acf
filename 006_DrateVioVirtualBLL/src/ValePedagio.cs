using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The toll vouchers (public.valepedagio), keyed by group, company, branch, unit, sequence
    /// differentiator and sequence, and the company's settings of them (empresa_parametro of
    /// document type 76).
    /// </summary>
    public class ValePedagio : BaseBLL
    {
        public ValePedagio(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The company's default administrator of toll vouchers: the one its parameters name
        /// (cadastro_vinculo_parametro.codigoadministradoravalepedagio of the administrator's
        /// registration); 0 when none is named.
        /// </summary>
        public static Adiministradora AdministradoraPefPadrao(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            return (Adiministradora)new DAL.ValePedagio(pConexao).CodigoAdministradoraPadrao(pGrupo, pEmpresa);
        }

        /// <summary>The voucher's data that its integration sends (trip, vehicles, route and payment).</summary>
        public static Types.ValePedagio PegarDadosIntegracaoGPSPamcary(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                                                      int pDiferenciadorSequencia, int pSequencia)
        {
            return new DAL.ValePedagio(pConexao).PegarDadosIntegracaoGPSPamcary(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
        }

        /// <summary>Writes the columns of the voucher that were set.</summary>
        public static int Update(PelvivioConnection pConexao, Types.ValePedagio pValePedagio)
        {
            return new DAL.ValePedagio(pConexao).Update(pValePedagio);
        }

        /// <summary>Whether the company releases a voucher as soon as its trip is declared.</summary>
        public static bool LiberarAutomaticamente(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            return new DAL.ValePedagio(pConexao).LiberarAutomaticamente(pGrupo, pEmpresa);
        }
    }
}
