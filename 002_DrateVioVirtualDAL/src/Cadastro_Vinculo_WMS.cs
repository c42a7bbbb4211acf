using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for the label printing settings of WMS clients (public.cadastro_vinculo_wms),
    /// keyed by grupo, empresa, filial, unidade, cnpjcpfcodigo and tipodocumento.
    /// </summary>
    public class Cadastro_Vinculo_WMS : BaseDALFactory
    {
        public Cadastro_Vinculo_WMS(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "cadastro_vinculo_wms";
        }

        /// <summary>
        /// The label settings of one client (pCnpjCpfCodigo) for one
        /// document type in a unit; an empty list when the client has none, or the code is null.
        /// </summary>
        public IList<Types.Cadastro_Vinculo_WMS> configuracaoClienteWMS(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, int pTipoDocumento)
        {
            return SelectParametrizado<List<Types.Cadastro_Vinculo_WMS>>(
                "SELECT * FROM cadastro_vinculo_wms" +
                " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND cnpjcpfcodigo = @p4 AND tipodocumento = @p5",
                pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigo, pTipoDocumento);
        }
    }
}
