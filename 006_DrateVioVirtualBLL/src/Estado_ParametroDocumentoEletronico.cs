using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The states' web services of the electronic documents (public.estado_parametrodocumentoeletronico).</summary>
    public class Estado_ParametroDocumentoEletronico : BaseBLL<Estado_ParametroDocumentoEletronico, Types.Estado_ParametroDocumentoEletronico, Columns.Estado_ParametroDocumentoEletronico>
    {
        public Estado_ParametroDocumentoEletronico()
        {
        }

        public Estado_ParametroDocumentoEletronico(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.Estado_ParametroDocumentoEletronico Select(string pPais, string pSigla, int pTipoDocumento, int pServicoDocumentoEletronico)
        {
            return new DAL.Estado_ParametroDocumentoEletronico(Conexao).Select(pPais, pSigla, pTipoDocumento, pServicoDocumentoEletronico, Colunas());
        }

        public static Types.Estado_ParametroDocumentoEletronico Select(PelvivioConnection pConexao, string pPais, string pSigla, int pTipoDocumento, int pServicoDocumentoEletronico)
        {
            return new DAL.Estado_ParametroDocumentoEletronico(pConexao).Select(pPais, pSigla, pTipoDocumento, pServicoDocumentoEletronico, null);
        }

        /// <summary>
        /// The layout version the UF uses for the document type (the newest among its services), which
        /// decides the generation of the web services called ("4.00", "3.10", ...).
        /// </summary>
        public static string VersaoLayout(PelvivioConnection pConexao, string pSigla, Types.Enums.TipoDocumento pTipoDocumento)
        {
            return new DAL.Estado_ParametroDocumentoEletronico(pConexao).VersaoLayout("BRA", pSigla, (int)pTipoDocumento);
        }
    }
}
