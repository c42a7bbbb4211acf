using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the contingency periods of the branches (public.documentoeletronicocontingencia).</summary>
    public class DocumentoEletronicoContingencia : BaseDALFactory
    {
        public DocumentoEletronicoContingencia(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "documentoeletronicocontingencia";
        }

        /// <summary>The period in which the date falls (the latest one begun by then, unless it had ended).</summary>
        public Types.DocumentoEletronicoContingencia Select(int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento, System.DateTime pData, string[] pCamposCarregar)
        {
            return SelectOnde<Types.DocumentoEletronicoContingencia>(pCamposCarregar,
                "grupo = @p0 AND empresa = @p1 AND filial = @p2 AND tipodocumento = @p3 AND dtinicio <= @p4 AND (dtfim IS NULL OR dtfim >= @p4) ORDER BY dtinicio DESC LIMIT 1",
                pGrupo, pEmpresa, pFilial, pTipoDocumento, pData);
        }
    }
}
