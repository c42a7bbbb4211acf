/*
 * A lot is found by group, company, UF, document type and lot number. Each instance method builds
 * a new DAL on the instance's connection and passes the call straight through. The static Exists
 * and Insert build a short-lived instance on a given connection for callers that hold none. Insert
 * and Update are separate, so the caller chooses which to call.
 */
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The XML sent for the lots and SEFAZ's answers (public.xmldocumentoeletronicolote).</summary>
    public class XmlDocumentoEletronicoLote : BaseBLL<XmlDocumentoEletronicoLote, Types.XmlDocumentoEletronicoLote, Columns.XmlDocumentoEletronicoLote>
    {
        public XmlDocumentoEletronicoLote()
        {
        }

        public XmlDocumentoEletronicoLote(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public bool Exists(int pGrupo, int pEmpresa, string pUF, Types.Enums.TipoDocumento pTipoDocumento, long pNumeroLote)
        {
            // This overload takes the TipoDocumento enum and passes its int value, while Select
            // takes the int directly. Both must carry the same number to reach one lot.
            return new DAL.XmlDocumentoEletronicoLote(Conexao).Exists(pGrupo, pEmpresa, pUF, (int)pTipoDocumento, pNumeroLote);
        }

        public Types.XmlDocumentoEletronicoLote Select(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            return new DAL.XmlDocumentoEletronicoLote(Conexao).Select(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, Colunas());
        }

        public int Insert(Types.XmlDocumentoEletronicoLote pXml)
        {
            return new DAL.XmlDocumentoEletronicoLote(Conexao).Insert(pXml);
        }

        public int Update(Types.XmlDocumentoEletronicoLote pXml)
        {
            return new DAL.XmlDocumentoEletronicoLote(Conexao).Update(pXml);
        }

        public static bool Exists(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUF, Types.Enums.TipoDocumento pTipoDocumento, long pNumeroLote)
        {
            return new XmlDocumentoEletronicoLote(pConexao).Exists(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
        }

        public static int Insert(PelvivioConnection pConexao, Types.XmlDocumentoEletronicoLote pXml)
        {
            return new XmlDocumentoEletronicoLote(pConexao).Insert(pXml);
        }
    }
}
