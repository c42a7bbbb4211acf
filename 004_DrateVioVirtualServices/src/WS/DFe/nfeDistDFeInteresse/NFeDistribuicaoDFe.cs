// Client of the Ambiente Nacional service NFeDistribuicaoDFe (distribution of DF-e of interest to the party).
namespace DrateVio.Virtual.Services.WS.DFe.nfeDistDFeInteresse {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// The class declares no SOAP header member, so these requests carry only the body.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NFeDistribuicaoDFeSoap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeDistribuicaoDFe")]
    public class NFeDistribuicaoDFe : SoapHttpClientProtocol {

        public NFeDistribuicaoDFe() {
            // Sends SOAP 1.2 envelopes to match the Soap12 binding, since the base class sends
            // SOAP 1.1 unless told otherwise.
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// Wrapped means nfeDadosMsg is placed inside an nfeDistDFeInteresse element in the request
        /// namespace, and the result is read back from inside a response wrapper in the response
        /// namespace.
        /// </summary>
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NFeDistribuicaoDFe/nfeDistDFeInteresse", RequestNamespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeDistribuicaoDFe", ResponseNamespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeDistribuicaoDFe", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public XmlNode nfeDistDFeInteresse(XmlNode nfeDadosMsg) {
            // results[0] is the node unwrapped from the response. A SOAP fault is raised as a
            // SoapException instead of being returned.
            object[] results = this.Invoke("nfeDistDFeInteresse", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }
}
