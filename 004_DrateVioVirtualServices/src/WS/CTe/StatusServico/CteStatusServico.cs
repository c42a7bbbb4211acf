// Client of the SEFAZ CT-e service CteStatusServico (service status, layouts 2.00/3.00).
namespace DrateVio.Virtual.Services.WS.CTe.StatusServico {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP 1.2 client for a single operation. The constructor sets no Url, so the endpoint must be
    /// assigned on the instance before cteStatusServicoCT is called.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="CteStatusServicoSoap12", Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteStatusServico")]
    public class CteStatusServico : SoapHttpClientProtocol {

        /// <summary>
        /// Holds the cteCabecMsg SOAP header. While it is null, no header element is written into
        /// the request.
        /// </summary>
        private cteCabecMsg cteCabecMsgValueField;

        public CteStatusServico() {
            // SoapHttpClientProtocol sends SOAP 1.1 envelopes unless told otherwise, so this makes
            // the envelope match the Soap12 binding declared on the class.
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        public cteCabecMsg cteCabecMsgValue {
            get {
                return this.cteCabecMsgValueField;
            }
            set {
                this.cteCabecMsgValueField = value;
            }
        }

        /// <summary>
        /// With InOut, the header is sent from cteCabecMsgValue, and a header in the reply replaces
        /// that property, so a reused instance sends the reply's values next time. Bare places
        /// cteDadosMsg directly in the body, with no wrapper element.
        /// </summary>
        [SoapHeaderAttribute("cteCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/cte/wsdl/CteStatusServico/cteStatusServicoCT", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteStatusServico")]
        public XmlNode cteStatusServicoCT([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteStatusServico")] XmlNode cteDadosMsg) {
            // Invoke writes the header and body and posts them to Url. A SOAP fault surfaces as a
            // SoapException, and results[0] is the one body element returned.
            object[] results = this.Invoke("cteStatusServicoCT", new object[] {
                        cteDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// The XmlRoot namespace makes this header element match the service namespace. Its two strings
    /// become child elements in declaration order, and a null one is left out.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteStatusServico")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteStatusServico", IsNullable=false)]
    public class cteCabecMsg : SoapHeader {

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
