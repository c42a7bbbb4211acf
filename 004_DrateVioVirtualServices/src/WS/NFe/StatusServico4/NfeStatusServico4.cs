// Client of the SEFAZ NF-e 4.00 service NFeStatusServico4 (service status).
namespace DrateVio.Virtual.Services.WS.NFe.StatusServico4 {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Has no SOAP header member, so a request carries only nfeDadosMsg; the endpoint comes from
    /// the inherited Url, which the caller sets.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NFeStatusServico4Soap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeStatusServico4")]
    public class NfeStatusServico4 : SoapHttpClientProtocol {

        public NfeStatusServico4() {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// The reply body is matched by the element name nfeResultMsg in the NFeStatusServico4
        /// namespace, not by the C# method name.
        /// </summary>
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NFeStatusServico4/nfeStatusServicoNF", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("nfeResultMsg", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeStatusServico4")]
        public XmlNode nfeStatusServicoNF([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeStatusServico4")] XmlNode nfeDadosMsg) {
            // Invoke finds this method's attributes by the name given, which must stay equal to
            // the C# method name; results[0] is the reply body element.
            object[] results = this.Invoke("nfeStatusServicoNF", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }
}
