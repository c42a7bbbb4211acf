// Client of the SEFAZ NF-e service NfeRecepcao2 (lot reception, layout 2.00, national WSDL).
namespace DrateVio.Virtual.Services.WS.NFe.RecepcaoLote {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP 1.2 proxy for nfeRecepcaoLote2. The constructor sets no Url, so the caller must assign
    /// the endpoint.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NfeRecepcao2Soap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeRecepcao2")]
    public class NfeRecepcao2 : SoapHttpClientProtocol {

        /// <summary>
        /// Backing field for the outgoing header. It is null until nfeCabecMsgValue is set.
        /// </summary>
        private nfeCabecMsg nfeCabecMsgValueField;

        /// <summary>
        /// Makes the envelope SOAP 1.2 to agree with the Soap12 binding; the default would be SOAP
        /// 1.1.
        /// </summary>
        public NfeRecepcao2() {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// Bound by name from the SoapHeader attribute on the method, so both must change together.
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
        /// The header travels with the request and is overwritten by any reply header (InOut). With
        /// Bare style, nfeDadosMsg becomes the body element itself, in the NfeRecepcao2 namespace.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeRecepcao2/nfeRecepcaoLote2", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeRecepcao2")]
        public XmlNode nfeRecepcaoLote2([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeRecepcao2")] XmlNode nfeDadosMsg) {
            // Sends the request synchronously. A SOAP fault throws SoapException; success leaves
            // one element, the response node, in results.
            object[] results = this.Invoke("nfeRecepcaoLote2", new object[] {
                        nfeDadosMsg});
            // Gives back the response node as-is.
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// Header in the NfeRecepcao2 namespace. It is distinct from the same-named types of other
    /// services, which serialize under different namespaces.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeRecepcao2")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeRecepcao2", IsNullable=false)]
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
