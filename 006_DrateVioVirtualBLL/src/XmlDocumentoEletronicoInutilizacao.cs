/*
 * Records a number-range void by handing an already filled Types object to
 * DAL.XmlDocumentoEletronicoInutilizacao.Insert and returning its int result. Unlike the
 * cancellation class, no existing row is looked up first.
 */
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The XML of the number-range voids and SEFAZ's answers (public.xmldocumentoeletronicoinutilizacao).</summary>
    public class XmlDocumentoEletronicoInutilizacao : BaseBLL<XmlDocumentoEletronicoInutilizacao, Types.XmlDocumentoEletronicoInutilizacao, Columns.XmlDocumentoEletronicoInutilizacao>
    {
        public XmlDocumentoEletronicoInutilizacao()
        {
        }

        public XmlDocumentoEletronicoInutilizacao(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public int Insert(Types.XmlDocumentoEletronicoInutilizacao pXml)
        {
            return new DAL.XmlDocumentoEletronicoInutilizacao(Conexao).Insert(pXml);
        }
    }
}
