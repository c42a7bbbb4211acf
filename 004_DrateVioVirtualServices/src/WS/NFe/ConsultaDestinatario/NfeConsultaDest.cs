// Client of the Ambiente Nacional NF-e service NfeConsultaDest (NF-e issued to the recipient, MD-e).
namespace DrateVio.Virtual.Services.WS.NFe.ConsultaDestinatario {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NfeConsultaDestSoap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsultaDest")]
    public class NfeConsultaDest : SoapHttpClientProtocol {

        /// <summary>
        /// Backs the member that the SoapHeaderAttribute names by string, so the property name must
        /// stay "nfeCabecMsgValue". Because the direction is InOut, the framework also writes the
        /// reply's header into it.
        /// </summary>
        private nfeCabecMsg nfeCabecMsgValueField;

        public NfeConsultaDest() {
            // The service's binding is declared for SOAP 1.2. Without this line the request would
            // go out as a SOAP 1.1 envelope.
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        public nfeCabecMsg nfeCabecMsgValue {
            get {
                return this.nfeCabecMsgValueField;
            }
            set {
                this.nfeCabecMsgValueField = value;
            }
        }

        /// <summary>
        /// Both Url and nfeCabecMsgValue must be assigned before calling, since this class never
        /// sets them. With Bare parameters the caller's node is placed directly in the body as
        /// nfeDadosMsg. Invoke yields a one-entry array holding the reply node, or raises
        /// SoapException on a fault.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsultaDest/nfeConsultaNFDest", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsultaDest")]
        public XmlNode nfeConsultaNFDest([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsultaDest")] XmlNode nfeDadosMsg) {
            object[] results = this.Invoke("nfeConsultaNFDest", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// Its root namespace has to equal the NfeConsultaDest WSDL namespace. For that reason each
    /// service namespace defines its own copy of this header class.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsultaDest")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsultaDest", IsNullable=false)]
    public class nfeCabecMsg : SoapHeader {

        private string cUFField;

        private string versaoDadosField;

        /// <summary>
        /// The state code and the data version go out as the strings the caller puts here. A null
        /// one produces no element.
        /// </summary>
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
