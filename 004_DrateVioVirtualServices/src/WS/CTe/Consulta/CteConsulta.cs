// Client of the SEFAZ CT-e service CteConsulta (CT-e status by access key, layouts 2.00/3.00).
namespace DrateVio.Virtual.Services.WS.CTe.Consulta {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Talks SOAP 1.2 to the binding named here. The constructor sets no Url, so the caller has to
    /// assign the endpoint to Url before calling.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="CteConsultaSoap12", Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteConsulta")]
    public class CteConsulta : SoapHttpClientProtocol {

        /// <summary>
        /// Header sent with every cteConsultaCT call. Because the direction is InOut, a header in
        /// the answer is written back into this field.
        /// </summary>
        private cteCabecMsg cteCabecMsgValueField;

        public CteConsulta() {
            // The Soap12 binding needs this; without it the request would go out as a SOAP 1.1
            // envelope.
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// The framework finds this member by the name given in SoapHeaderAttribute, so renaming it
        /// means renaming that string too.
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
        /// With Bare and Literal, cteDadosMsg goes into the SOAP body unwrapped, as the body
        /// element itself. The answer's body element comes back as the returned XmlNode.
        /// </summary>
        [SoapHeaderAttribute("cteCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/cte/wsdl/CteConsulta/cteConsultaCT", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteConsulta")]
        public XmlNode cteConsultaCT([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteConsulta")] XmlNode cteDadosMsg) {
            // Invoke finds the operation by this method's name and sends the header and body. It
            // throws SoapException when the service answers with a fault.
            object[] results = this.Invoke("cteConsultaCT", new object[] {
                        cteDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// Each service declares its own cteCabecMsg in its own namespace. A header object built for
    /// one client therefore can't be handed to another.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteConsulta")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteConsulta", IsNullable=false)]
    public class cteCabecMsg : SoapHeader {

        private string cUFField;

        private string versaoDadosField;

        /// <summary>
        /// State code of the UF, carried as text.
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
        /// Layout version of the message in cteDadosMsg, for example "3.00".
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
