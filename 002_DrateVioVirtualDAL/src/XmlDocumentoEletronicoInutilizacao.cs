using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the XML of the number-range voids (public.xmldocumentoeletronicoinutilizacao).</summary>
    public class XmlDocumentoEletronicoInutilizacao : BaseDALFactory
    {
        public XmlDocumentoEletronicoInutilizacao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "xmldocumentoeletronicoinutilizacao";
        }

    }
}
