using System.Collections.Generic;
using System.Text;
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
        /// The label settings of one client (pCnpjCpfCodigo, bound as the parameter @p0) for one
        /// document type in a unit; an empty list when the client has none, or the code is null.
        /// </summary>
        public IList<Types.Cadastro_Vinculo_WMS> configuracaoClienteWMS(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, int pTipoDocumento)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT ");
            sql.AppendLine(" 	* ");
            sql.AppendLine(" FROM cadastro_vinculo_wms ");
            sql.AppendLine(" WHERE grupo = " + pGrupo);
            sql.AppendLine(" AND empresa = " + pEmpresa);
            sql.AppendLine(" AND filial = " + pFilial);
            sql.AppendLine(" AND unidade = " + pUnidade);
            sql.AppendLine(" AND cnpjcpfcodigo = @p0 ");
            sql.AppendLine(" AND tipodocumento = " + pTipoDocumento);

            return SelectParametrizado<List<Types.Cadastro_Vinculo_WMS>>(sql.ToString(), (object)pCnpjCpfCodigo ?? System.DBNull.Value);
        }
    }
}
