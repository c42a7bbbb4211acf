using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the companies' settings (public.empresa_configuracao), keyed by grupo and empresa.</summary>
    public class Empresa_Configuracao : BaseDALFactory
    {
        public Empresa_Configuracao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "empresa_configuracao";
        }

        public Types.Empresa_Configuracao Select(int pGrupo, int pEmpresa, string[] pCamposCarregar)
        {
            return SelectOnde<Types.Empresa_Configuracao>(pCamposCarregar, "grupo = @p0 AND empresa = @p1", pGrupo, pEmpresa);
        }
    }
}
