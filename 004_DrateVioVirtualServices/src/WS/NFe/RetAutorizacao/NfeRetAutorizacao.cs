// Client of the SEFAZ NF-e service NfeRetAutorizacao (result of a lot by receipt, layout 3.10, national WSDL).
namespace DrateVio.Virtual.Services.WS.NFe.RetAutorizacao {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP 1.2 proxy for nfeRetAutorizacaoLote. No endpoint is set here, so the caller assigns Url
    /// before calling.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NfeRetAutorizacaoSoap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao")]
    public class NfeRetAutorizacao : SoapHttpClientProtocol {

        /// <summary>
        /// Header sent with each call on this instance. It stays null until assigned.
        /// </summary>
        private nfeCabecMsg nfeCabecMsgValueField;

        /// <summary>
        /// Forces SOAP 1.2 to match the Soap12 binding; otherwise the base class would send SOAP
        /// 1.1.
        /// </summary>
        public NfeRetAutorizacao() {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// The SoapHeader attribute below locates this property through its literal name, so
        /// renaming one without the other breaks the call at run time.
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
        /// InOut writes the header into the request and replaces it with any header in the reply.
        /// Bare and Literal mean nfeDadosMsg is sent directly as the body element, in the
        /// NfeRetAutorizacao namespace.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao/nfeRetAutorizacaoLote", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao")]
        public XmlNode nfeRetAutorizacaoLote([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao")] XmlNode nfeDadosMsg) {
            // Blocks until the reply arrives. A SOAP fault throws SoapException and transport
            // errors throw WebException; on success results[0] holds the response element.
            object[] results = this.Invoke("nfeRetAutorizacaoLote", new object[] {
                        nfeDadosMsg});
            // Returns the raw response XML for the caller to interpret.
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// Header type for the NfeRetAutorizacao namespace. It cannot replace the same-named classes of
    /// the other services, because each serializes under its own XML namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", IsNullable=false)]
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
