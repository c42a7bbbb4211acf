// Client of the SEFAZ NF-e service RecepcaoEvento (events: CC-e, cancellation, recipient manifestation; event layout 1.00, national WSDL).
namespace DrateVio.Virtual.Services.WS.NFe.RecepcaoEvento {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP 1.2 proxy for nfeRecepcaoEvento. The endpoint is not set here, so the caller must
    /// assign Url before use.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="RecepcaoEventoSoap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento")]
    public class RecepcaoEvento : SoapHttpClientProtocol {

        /// <summary>
        /// Holds the header written into each request. It stays null until assigned.
        /// </summary>
        private nfeCabecMsg nfeCabecMsgValueField;

        /// <summary>
        /// Switches the envelope to SOAP 1.2 as the Soap12 binding requires; the base default is
        /// SOAP 1.1.
        /// </summary>
        public RecepcaoEvento() {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// The SoapHeader attribute refers to this property by the string nfeCabecMsgValue, so a
        /// rename breaks header binding at run time.
        /// </summary>
        public nfeCabecMsg nfeCabecMsgValue {
            get {
                return this.nfeCabecMsgValueField;
            }
            set {
                this.nfeCabecMsgValueField = value;
            }
        }

        /// <summary>
        /// InOut sends the header and replaces it with any header in the response. Bare and Literal
        /// put nfeDadosMsg directly into the body, so the caller passes the complete request
        /// element in the RecepcaoEvento namespace.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento/nfeRecepcaoEvento", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento")]
        public XmlNode nfeRecepcaoEvento([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento")] XmlNode nfeDadosMsg) {
            // Performs the blocking call. A SOAP fault becomes SoapException and network failures
            // become WebException; otherwise results[0] is the response element.
            object[] results = this.Invoke("nfeRecepcaoEvento", new object[] {
                        nfeDadosMsg});
            // Returns the raw response for the caller to parse.
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// Header type for the RecepcaoEvento namespace. Only this class serializes the header
    /// correctly for this service, even though other services have same-named ones.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", IsNullable=false)]
    public class nfeCabecMsg : SoapHeader {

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
