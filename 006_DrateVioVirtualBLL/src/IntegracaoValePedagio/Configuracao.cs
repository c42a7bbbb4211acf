using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL.IntegracaoValePedagio
{
    /// <summary>
    /// The settings of the integration of the toll vouchers with their administrator: the company's
    /// setup of the administrator (GPS Pamcary, the one homologated for toll vouchers).
    /// </summary>
    public partial class Configuracao : BaseBLL
    {
        public Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The settings of the toll voucher's integration: those of the administrator the voucher goes through (valepedagio.administradorapef, else the company's default).</summary>
        public static ConfiguracaoIntegracao Carregar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            int? administradora = new DAL.PEF.Administradoras.GPSPamcary(pConexao).AdministradoraValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            if (administradora == null)
                throw new Exception(string.Format("Vale-pedágio {0}/{1}/{2}/{3}/{4}/{5} não encontrado.", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia));
            // A voucher not sent yet names none: it goes to the company's default administrator.
            if (administradora.Value == 0)
                administradora = (int)ValePedagio.AdministradoraPefPadrao(pConexao, pGrupo, pEmpresa);
            return Carregar(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, administradora.Value);
        }

        /// <summary>
        /// The settings of the integration with the administrator (its code, Types.PEF.Enums.Adiministradora):
        /// the company's setup of it; the branch and unit are those the request is made for.
        /// </summary>
        public static ConfiguracaoIntegracao Carregar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pAdministradora)
        {
            object administradora = EnumHelper.TryParseEnum(typeof(Adiministradora), pAdministradora.ToString());
            if (administradora == null)
                throw new Exception(string.Format("Não foi possível identificar a administradora de código {0}.", pAdministradora));

            switch ((Adiministradora)administradora)
            {
                case Adiministradora.GPSPamcary:
                    return PEF.Administradoras.GPSPamcary.CarregarConfiguracao(pConexao, pGrupo, pEmpresa);
                default:
                    throw new NotImplementedException(string.Format("Integração de Vale Pedágio não homologada para a administradora {0}.",
                                                                    ((Adiministradora)administradora).DescriptionOf()));
            }
        }
    }
}
