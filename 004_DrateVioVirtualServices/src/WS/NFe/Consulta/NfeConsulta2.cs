// Client of the SEFAZ NF-e service NfeConsulta2 (NF-e status by access key, layouts 2.00/3.10, national WSDL).
namespace DrateVio.Virtual.Services.WS.NFe.Consulta {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NfeConsulta2Soap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2")]
    public class NfeConsulta2 : SoapHttpClientProtocol {

        /// <summary>
        /// Holds the header that the SoapHeaderAttribute on nfeConsultaNF2 finds by the string
        /// "nfeCabecMsgValue", so renaming the property breaks that binding. Because the direction
        /// is InOut, the header read from the reply is also written back into this member.
        /// </summary>
        private nfeCabecMsg nfeCabecMsgValueField;

        public NfeConsulta2() {
            // The binding is declared as SOAP 1.2. Without this line the base class would send a
            // SOAP 1.1 envelope, which this binding does not describe.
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
        /// Url is never set here, so set it and nfeCabecMsgValue before calling. With the Bare
        /// style, the given node becomes the body element nfeDadosMsg as it stands. Invoke returns
        /// the reply's single result node as the only array entry, or throws SoapException on a
        /// fault.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2/nfeConsultaNF2", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2")]
        public XmlNode nfeConsultaNF2([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2")] XmlNode nfeDadosMsg) {
            object[] results = this.Invoke("nfeConsultaNF2", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// Its root namespace must match this service's WSDL namespace. That is why each service
    /// namespace declares its own nfeCabecMsg instead of sharing one.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2", IsNullable=false)]
    public class nfeCabecMsg : SoapHeader {

        private string cUFField;

        private string versaoDadosField;

        /// <summary>
        /// cUF and versaoDados are sent exactly as the caller formats them. A null value is left
        /// out of the header.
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
