// Client of the SEFAZ CT-e service CteRecepcaoEvento (events, layouts 2.00/3.00).
namespace DrateVio.Virtual.Services.WS.CTe.RecepcaoEvento {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Client over SOAP 1.2. No Url is assigned in the constructor, so the endpoint is whatever the
    /// caller sets on Url before calling cteRecepcaoEvento.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="CteRecepcaoEventoSoap12", Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteRecepcaoEvento")]
    public class CteRecepcaoEvento : SoapHttpClientProtocol {

        /// <summary>
        /// Header object sent with each event call. With direction InOut, a header in the reply is
        /// written back into this field.
        /// </summary>
        private cteCabecMsg cteCabecMsgValueField;

        public CteRecepcaoEvento() {
            // Needed because the binding is Soap12; without it a SOAP 1.1 envelope would be sent.
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// SoapHeaderAttribute names this member as "cteCabecMsgValue". The property and that
        /// string must change together.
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
        /// Bare, literal style: the event document passed in is the SOAP body element itself. The
        /// reply's body element is handed back unparsed.
        /// </summary>
        [SoapHeaderAttribute("cteCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/cte/wsdl/CteRecepcaoEvento/cteRecepcaoEvento", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteRecepcaoEvento")]
        public XmlNode cteRecepcaoEvento([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteRecepcaoEvento")] XmlNode cteDadosMsg) {
            // Invoke resolves the operation by this name, serializes header and body, and
            // deserializes the reply. A fault from the service is thrown as SoapException.
            object[] results = this.Invoke("cteRecepcaoEvento", new object[] {
                        cteDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// Bound to the CteRecepcaoEvento namespace, so this header type can't be swapped with the one
    /// of another CT-e client.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteRecepcaoEvento")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteRecepcaoEvento", IsNullable=false)]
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
        /// Layout version of the event message, for example "3.00".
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
