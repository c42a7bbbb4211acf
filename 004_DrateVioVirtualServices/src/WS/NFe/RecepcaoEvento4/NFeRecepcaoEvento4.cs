// Client of the SEFAZ NF-e 4.00 service NFeRecepcaoEvento4 (events).
namespace DrateVio.Virtual.Services.WS.NFe.RecepcaoEvento4 {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP 1.2 proxy without a header member, so requests carry only the body. The caller supplies
    /// the Url.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NFeRecepcaoEvento4Soap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeRecepcaoEvento4")]
    public class NFeRecepcaoEvento4 : SoapHttpClientProtocol {

        /// <summary>
        /// Required so the envelope is SOAP 1.2 as the binding declares, instead of the base
        /// default SOAP 1.1.
        /// </summary>
        public NFeRecepcaoEvento4() {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// The return element is named nfeResultMsg explicitly, so the reply body must use that
        /// name in the NFeRecepcaoEvento4 namespace.
        /// </summary>
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NFeRecepcaoEvento4/nfeRecepcaoEvento", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("nfeResultMsg", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeRecepcaoEvento4")]
        public XmlNode nfeRecepcaoEvento([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeRecepcaoEvento4")] XmlNode nfeDadosMsg) {
            // Faults throw SoapException; otherwise the one response node in results[0] is
            // returned unparsed.
            object[] results = this.Invoke("nfeRecepcaoEvento", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }
}
