/*
 * Reads one row of the cancellation XML table by its access key, loading only the columns the
 * caller names.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the XML of the cancellations (public.xmldocumentoeletronicocancelamento), keyed by the access key.</summary>
    public class XmlDocumentoEletronicoCancelamento : BaseDALFactory
    {
        public XmlDocumentoEletronicoCancelamento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "xmldocumentoeletronicocancelamento";
        }

        public Types.XmlDocumentoEletronicoCancelamento Select(string pChaveAcesso, string[] pCamposCarregar)
        {
            // The access key is bound to @p0 rather than written into the SQL text.
            return SelectOnde<Types.XmlDocumentoEletronicoCancelamento>(pCamposCarregar, "chaveacesso = @p0", pChaveAcesso);
        }
    }
}
