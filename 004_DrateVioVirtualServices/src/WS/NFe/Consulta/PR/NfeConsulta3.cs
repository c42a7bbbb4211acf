// Client of the SEFA-PR (Parana) NF-e service NfeConsulta3 (NF-e status by access key, layout 3.10).
namespace DrateVio.Virtual.Services.WS.NFe.Consulta.PR {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NfeConsultaSoap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta3")]
    public class NfeConsulta3 : SoapHttpClientProtocol {

        /// <summary>
        /// The SoapHeaderAttribute on nfeConsultaNF finds this header by the member name
        /// "nfeCabecMsgValue". Because the direction is InOut, the header from the reply replaces
        /// the value held here.
        /// </summary>
        private nfeCabecMsg nfeCabecMsgValueField;

        public NfeConsulta3() {
            // The declared binding is NfeConsultaSoap12. Leaving the base class at its default
            // would send a SOAP 1.1 envelope instead.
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
        /// The caller must assign Url and nfeCabecMsgValue first, since neither is set in this
        /// class. The node passed in goes into the body unwrapped as nfeDadosMsg. A SOAP fault
        /// surfaces as a SoapException thrown by Invoke; otherwise the first array entry is the
        /// reply node.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta3/nfeConsultaNF", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta3")]
        public XmlNode nfeConsultaNF([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta3")] XmlNode nfeDadosMsg) {
            object[] results = this.Invoke("nfeConsultaNF", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// This header serializes into the NfeConsulta3 namespace, so the nfeCabecMsg classes of the
    /// other service namespaces cannot stand in for it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta3")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta3", IsNullable=false)]
    public class nfeCabecMsg : SoapHeader {

        private string cUFField;

        private string versaoDadosField;

        /// <summary>
        /// Both values are plain strings, so their format is up to the caller. An element whose
        /// value is null is omitted from the header.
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
