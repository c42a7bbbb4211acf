// Client of the SEFAZ CT-e service CteRetRecepcao (result of a lot by receipt, layouts 2.00/3.00).
namespace DrateVio.Virtual.Services.WS.CTe.RetRecepcao {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP 1.2 client. Url isn't set by the constructor, so the caller supplies the endpoint
    /// before cteRetRecepcao.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="CteRetRecepcaoSoap12", Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteRetRecepcao")]
    public class CteRetRecepcao : SoapHttpClientProtocol {

        /// <summary>
        /// Header for each query. Being InOut, it is overwritten by a header found in the answer,
        /// so review it before reusing the client.
        /// </summary>
        private cteCabecMsg cteCabecMsgValueField;

        public CteRetRecepcao() {
            // Required by the Soap12 binding named above; the default protocol would be SOAP 1.1.
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// Bound by the name "cteCabecMsgValue" in SoapHeaderAttribute; keep the two in step.
        /// </summary>
        public cteCabecMsg cteCabecMsgValue {
            get {
                return this.cteCabecMsgValueField;
            }
            set {
                this.cteCabecMsgValueField = value;
            }
        }

        /// <summary>
        /// The query document passed in becomes the body element unchanged, with no wrapper,
        /// because of Bare and Literal. The answer's body element is returned for the caller to
        /// parse.
        /// </summary>
        [SoapHeaderAttribute("cteCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/cte/wsdl/CteRetRecepcao/cteRetRecepcao", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteRetRecepcao")]
        public XmlNode cteRetRecepcao([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteRetRecepcao")] XmlNode cteDadosMsg) {
            // Invoke matches this string to the method name, sends header and body, and throws
            // SoapException on a fault.
            object[] results = this.Invoke("cteRetRecepcao", new object[] {
                        cteDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// Header type tied to the CteRetRecepcao namespace, distinct from the other CT-e headers.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteRetRecepcao")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteRetRecepcao", IsNullable=false)]
    public class cteCabecMsg : SoapHeader {

        private string cUFField;

        private string versaoDadosField;

        /// <summary>
        /// State code, as text.
        /// </summary>
        public string cUF {
            get {
                return this.cUFField;
            }
            set {
                this.cUFField = value;
            }
        }

        /// <summary>
        /// Layout version of the query message, for example "3.00".
        /// </summary>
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
