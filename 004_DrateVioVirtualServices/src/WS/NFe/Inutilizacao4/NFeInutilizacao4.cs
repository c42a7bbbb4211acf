// Client of the SEFAZ NF-e 4.00 service NFeInutilizacao4 (voiding of number ranges).
namespace DrateVio.Virtual.Services.WS.NFe.Inutilizacao4 {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP 1.2 proxy with no SOAP header member: only the body is sent. The caller must assign the
    /// endpoint Url.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NFeInutilizacao4Soap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeInutilizacao4")]
    public class NFeInutilizacao4 : SoapHttpClientProtocol {

        /// <summary>
        /// Aligns the envelope with the Soap12 binding; without this the base class sends SOAP 1.1.
        /// </summary>
        public NFeInutilizacao4() {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// The response element is explicitly named nfeResultMsg in the NFeInutilizacao4 namespace,
        /// so a reply must use that element for deserialization to succeed.
        /// </summary>
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NFeInutilizacao4/nfeInutilizacaoNF", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("nfeResultMsg", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeInutilizacao4")]
        public XmlNode nfeInutilizacaoNF([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeInutilizacao4")] XmlNode nfeDadosMsg) {
            // A SOAP fault throws SoapException; on success results[0] is the response node,
            // returned as is.
            object[] results = this.Invoke("nfeInutilizacaoNF", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }
}
