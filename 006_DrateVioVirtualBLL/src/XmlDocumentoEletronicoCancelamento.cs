/*
 * Insert keeps one row per access key. It turns the sent and returned XML documents into text with
 * OuterXml, then asks the DAL whether that key already has a row to pick between update and
 * insert.
 */
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The XML of the cancellations of electronic documents and SEFAZ's answers (public.xmldocumentoeletronicocancelamento).</summary>
    public class XmlDocumentoEletronicoCancelamento : BaseBLL<XmlDocumentoEletronicoCancelamento, Types.XmlDocumentoEletronicoCancelamento, Columns.XmlDocumentoEletronicoCancelamento>
    {
        public XmlDocumentoEletronicoCancelamento()
        {
        }

        public XmlDocumentoEletronicoCancelamento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>Stores (or replaces) the cancellation sent for the document with the access key and SEFAZ's answer.</summary>
        public void Insert(string pChaveAcesso, System.DateTime? pDtCancelamento, System.Xml.XmlDocument pXmlEnvio, System.Xml.XmlDocument pXmlRetorno)
        {
            DAL.XmlDocumentoEletronicoCancelamento dal = new DAL.XmlDocumentoEletronicoCancelamento(Conexao);
            // A null document is stored as null, not as empty text.
            Types.XmlDocumentoEletronicoCancelamento xml = new Types.XmlDocumentoEletronicoCancelamento
            {
                ChaveAcesso = pChaveAcesso,
                DtCancelamento = pDtCancelamento,
                XmlEnvio = pXmlEnvio == null ? null : pXmlEnvio.OuterXml,
                XmlRetorno = pXmlRetorno == null ? null : pXmlRetorno.OuterXml
            };
            // Only whether a row exists matters, so just the chaveacesso column is read. A second
            // call with the same key therefore overwrites the first one's XML and date rather than
            // adding a row.
            if (dal.Select(pChaveAcesso, new[] { "chaveacesso" }).HasRow)
                dal.Update(xml);
            else
                dal.Insert(xml);
        }
    }
}
