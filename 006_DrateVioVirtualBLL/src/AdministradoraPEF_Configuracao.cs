using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The companies' setup of the PEF administrators (public.administradorapef_configuracao), by
    /// administrator, group and company.
    /// </summary>
    public class AdministradoraPEF_Configuracao : BaseBLL
    {
        public AdministradoraPEF_Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The company's setup of the administrator; HasRow false when there is none.</summary>
        public static Types.AdministradoraPEF_Configuracao Select(PelvivioConnection pConexao, int pAdministradora, int pGrupo, int pEmpresa)
        {
            return new DAL.AdministradoraPEF_Configuracao(pConexao).Select(pAdministradora, pGrupo, pEmpresa);
        }
    }
}
