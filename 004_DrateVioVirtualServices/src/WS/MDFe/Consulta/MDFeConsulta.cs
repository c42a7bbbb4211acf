// Client of the SEFAZ MDF-e service MDFeConsulta (MDF-e status by access key, layouts 1.00/3.00).
namespace DrateVio.Virtual.Services.WS.MDFe.Consulta {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP 1.2 client for a single operation. No Url is set here, so the endpoint must be assigned
    /// before mdfeConsultaMDF is called.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="MDFeConsultaSoap12", Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsulta")]
    public class MDFeConsulta : SoapHttpClientProtocol {

        /// <summary>
        /// Holds the mdfeCabecMsg header. While it is null, no header is written into the request.
        /// </summary>
        private mdfeCabecMsg mdfeCabecMsgValueField;

        public MDFeConsulta() {
            // Soap12 matches the binding declared on the class. Without it the base class would
            // send SOAP 1.1 envelopes.
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// The SoapHeaderAttribute below finds this member by its name as a string, so a rename
        /// breaks the mapping at run time, not at compile time.
        /// </summary>
        public mdfeCabecMsg mdfeCabecMsgValue {
            get {
                return this.mdfeCabecMsgValueField;
            }
            set {
                this.mdfeCabecMsgValueField = value;
            }
        }

        /// <summary>
        /// InOut sends the header and lets a header in the reply replace mdfeCabecMsgValue. Bare
        /// writes mdfeDadosMsg directly as the body element.
        /// </summary>
        [SoapHeaderAttribute("mdfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsulta/mdfeConsultaMDF", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsulta")]
        public XmlNode mdfeConsultaMDF([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsulta")] XmlNode mdfeDadosMsg) {
            // Invoke posts to Url, and a SOAP fault surfaces as a SoapException.
            object[] results = this.Invoke("mdfeConsultaMDF", new object[] {
                        mdfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// This mdfeCabecMsg belongs to this namespace only, so a header object built for another MDF-e
    /// client cannot be assigned to this one's property.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsulta")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsulta", IsNullable=false)]
    public class mdfeCabecMsg : SoapHeader {

        private string cUFField;

        private string versaoDadosField;

        public string cUF {
            get {
                return this.cUFField;
            }
            set {
                this.cUFField = value;
            }
        }

        public string versaoDados {
            get {
                return this.versaoDadosField;
            }
            set {
                this.versaoDadosField = value;
            }
        }
    }
}
