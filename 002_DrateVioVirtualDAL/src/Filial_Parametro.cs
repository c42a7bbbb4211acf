using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the branches' settings per document type (public.filial_parametro), keyed by grupo, empresa, filial and tipodocumento.</summary>
    public class Filial_Parametro : BaseDALFactory
    {
        public Filial_Parametro(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "filial_parametro";
        }

        public Types.Filial_Parametro Select(int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento, string[] pCamposCarregar)
        {
            return SelectOnde<Types.Filial_Parametro>(pCamposCarregar, "grupo = @p0 AND empresa = @p1 AND filial = @p2 AND tipodocumento = @p3", pGrupo, pEmpresa, pFilial, pTipoDocumento);
        }
    }
}
