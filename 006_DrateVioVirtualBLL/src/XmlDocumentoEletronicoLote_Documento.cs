/*
 * Keeps SEFAZ's answer for each document inside a lot. A row is found by the lot's key plus the
 * document's branch, unit and sequence. GeraSequencia asks the DAL for a sequence value within one
 * lot. SelectByLoteDocumento re-reads the row matching a filled object, and Insert or Update write
 * it. Every method builds a new DAL on the instance's connection.
 */
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The XML of SEFAZ's answers about the documents of the lots (public.xmldocumentoeletronicolote_documento).</summary>
    public class XmlDocumentoEletronicoLote_Documento : BaseBLL<XmlDocumentoEletronicoLote_Documento, Types.XmlDocumentoEletronicoLote_Documento, Columns.XmlDocumentoEletronicoLote_Documento>
    {
        public XmlDocumentoEletronicoLote_Documento()
        {
        }

        public XmlDocumentoEletronicoLote_Documento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public long GeraSequencia(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            return new DAL.XmlDocumentoEletronicoLote_Documento(Conexao).GeraSequencia(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
        }

        /// <summary>The row stored for the same lot and document as <paramref name="pXml"/> (HasRow false when none is).</summary>
        public Types.XmlDocumentoEletronicoLote_Documento SelectByLoteDocumento(Types.XmlDocumentoEletronicoLote_Documento pXml)
        {
            // Only the key fields of pXml are read, so it can be an object that is about to be
            // written. A null pXml throws NullReferenceException before any query runs.
            return new DAL.XmlDocumentoEletronicoLote_Documento(Conexao).Select(pXml.Grupo, pXml.Empresa, pXml.Uf, pXml.TipoDocumento, pXml.NumeroLote,
                                                                                 pXml.FilialDocumento, pXml.UnidadeDocumento, pXml.NumeroSequenciaDocumento, Colunas());
        }

        public int Insert(Types.XmlDocumentoEletronicoLote_Documento pXml)
        {
            return new DAL.XmlDocumentoEletronicoLote_Documento(Conexao).Insert(pXml);
        }

        public int Update(Types.XmlDocumentoEletronicoLote_Documento pXml)
        {
            return new DAL.XmlDocumentoEletronicoLote_Documento(Conexao).Update(pXml);
        }
    }
}
