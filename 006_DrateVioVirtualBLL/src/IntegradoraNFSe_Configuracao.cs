using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The units' setup of the NFS-e integrators and the integrators' addresses.</summary>
    public class IntegradoraNFSe_Configuracao : BaseBLL
    {
        public IntegradoraNFSe_Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The unit's setup of the integrator (HasRow false when it has none).</summary>
        public Types.IntegradoraNFSe_Configuracao Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pIntegradora)
        {
            return new DAL.IntegradoraNFSe_Configuracao(Conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pIntegradora, null);
        }

        /// <summary>The address of the integrator's service in the environment; null when none is recorded.</summary>
        public string PegaUrl(int pIntegradora, int pAmbiente)
        {
            return new DAL.IntegradoraNFSe_Configuracao(Conexao).PegaUrl(pIntegradora, pAmbiente);
        }
    }
}
