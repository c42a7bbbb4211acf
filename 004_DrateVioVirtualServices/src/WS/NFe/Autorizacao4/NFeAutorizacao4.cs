// Client of the SEFAZ NF-e 4.00 service NFeAutorizacao4 (lot authorisation).
namespace DrateVio.Virtual.Services.WS.NFe.Autorizacao4 {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// The class declares no SOAP header member, so requests carry only the body. Url must still be
    /// set before either operation is called.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NFeAutorizacao4Soap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4")]
    public class NFeAutorizacao4 : SoapHttpClientProtocol {

        public NFeAutorizacao4() {
            // Soap12 makes the envelope match the NFeAutorizacao4Soap12 binding, since the base
            // class sends SOAP 1.1 unless told otherwise.
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// The return element is named nfeResultMsg explicitly, so the reply is matched by that
        /// name. Bare writes nfeDadosMsg directly as the body.
        /// </summary>
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4/nfeAutorizacaoLote", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("nfeResultMsg", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4")]
        public XmlNode nfeAutorizacaoLote([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4")] XmlNode nfeDadosMsg) {
            // Invoke posts to Url. results[0] is the nfeResultMsg node, and a SOAP fault surfaces
            // as a SoapException.
            object[] results = this.Invoke("nfeAutorizacaoLote", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }

        /// <summary>
        /// This operation returns the same nfeResultMsg element, but takes a string that is written
        /// as the escaped text of an nfeDadosMsgZip element.
        /// </summary>
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4/nfeAutorizacaoLoteZip", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("nfeResultMsg", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4")]
        public XmlNode nfeAutorizacaoLoteZip([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4")] string nfeDadosMsgZip) {
            object[] results = this.Invoke("nfeAutorizacaoLoteZip", new object[] {
                        nfeDadosMsgZip});
            return ((XmlNode)(results[0]));
        }
    }
}
