using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for the units' setup of the NFS-e integrators (public.integradoranfse_configuracao),
    /// keyed by grupo, empresa, filial, unidade and integradora, and for the integrators' addresses
    /// by environment (public.integradoranfse_url).
    /// </summary>
    public class IntegradoraNFSe_Configuracao : BaseDALFactory
    {
        public IntegradoraNFSe_Configuracao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "integradoranfse_configuracao";
        }

        public Types.IntegradoraNFSe_Configuracao Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pIntegradora, string[] pCamposCarregar)
        {
            return SelectOnde<Types.IntegradoraNFSe_Configuracao>(pCamposCarregar, "grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND integradora = @p4",
                pGrupo, pEmpresa, pFilial, pUnidade, pIntegradora);
        }

        /// <summary>The address of the integrator's service in the environment (1 production, 2 homologation); null when none is recorded.</summary>
        public string PegaUrl(int pIntegradora, int pAmbiente)
        {
            return Cast.ToNullableString(ExecuteScalar("SELECT url FROM integradoranfse_url WHERE integradora = @p0 AND ambiente = @p1", pIntegradora, pAmbiente));
        }
    }
}
