/*
 * Fetches one web service row, found by its code, document type and electronic document service,
 * by building a new DAL.ServicoVirtualContingencia_Servico on the instance's Conexao for each
 * call. Select passes the column list from the inherited Colunas().
 */
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The web services of the virtual contingency services (public.servicovirtualcontingencia_servico).</summary>
    public class ServicoVirtualContingencia_Servico : BaseBLL<ServicoVirtualContingencia_Servico, Types.ServicoVirtualContingencia_Servico, Columns.ServicoVirtualContingencia_Servico>
    {
        public ServicoVirtualContingencia_Servico()
        {
        }

        public ServicoVirtualContingencia_Servico(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.ServicoVirtualContingencia_Servico Select(string pCodigo, int pTipoDocumento, int pServicoDocumentoEletronico)
        {
            return new DAL.ServicoVirtualContingencia_Servico(Conexao).Select(pCodigo, pTipoDocumento, pServicoDocumentoEletronico, Colunas());
        }
    }
}
