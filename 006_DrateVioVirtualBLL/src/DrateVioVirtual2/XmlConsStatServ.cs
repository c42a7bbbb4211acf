/*
 * Builds the service-status query for the configured document type, and hosts Filho, the helper
 * that every XML builder here uses to append a child element.
 */
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

    /// <summary>
    /// The query of the status of SEFAZ's services of the configuration's document type:
    /// consStatServ (NF-e), consStatServCte (CT-e), consStatServMDFe (MDF-e).
    /// </summary>
    public class XmlConsStatServ : IXmlConsStatServ
    {
        private readonly IConfiguracao configuracao;

        public XmlConsStatServ(IConfiguracao pConfiguracao)
        {
            configuracao = pConfiguracao;
        }

        public XmlDocument ConsultaStatusServico()
        {
            TipoDocumento tipo = configuracao.TipoDocumento;
            // NFe gives consStatServ, CTe gives consStatServCte, and every other type gives
            // consStatServMDFe.
            string raiz = tipo == TipoDocumento.NFe ? "consStatServ" : "consStatServ" + (tipo == TipoDocumento.CTe ? "Cte" : "MDFe");
            XmlDocument xml = new XmlDocument();
            XmlElement consulta = xml.CreateElement(raiz, Sefaz.Namespace(tipo));
            consulta.SetAttribute("versao", configuracao.Versao);
            xml.AppendChild(consulta);
            Filho(consulta, "tpAmb", configuracao.AmbienteEmissao.GetXmlEnumValue());
            // Only the NF-e query carries cUF, which sits between tpAmb and xServ.
            if (tipo == TipoDocumento.NFe)
                Filho(consulta, "cUF", configuracao.CodigoIBGEEstado.ToString("00"));
            Filho(consulta, "xServ", "STATUS");
            return xml;
        }

        internal static XmlElement Filho(XmlElement pPai, string pNome, string pTexto)
        {
            // Children take the parent's namespace URI, so the whole tree stays in the root's
            // namespace; a null text leaves the element empty, which is how container elements are
            // made.
            XmlElement filho = pPai.OwnerDocument.CreateElement(pNome, pPai.NamespaceURI);
            if (pTexto != null)
                filho.InnerText = pTexto;
            pPai.AppendChild(filho);
            return filho;
        }
    }
}
