// Client of the SEFAZ-BA (Bahia) NF-e service NfeStatusServico (service status, layout 3.10).
namespace DrateVio.Virtual.Services.WS.NFe.StatusServico.BA {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// The caller sets the inherited Url and fills nfeCabecMsgValue before calling
    /// nfeStatusServicoNF; the same header object is reused by every later call on this instance.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NfeStatusServicoSoap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico")]
    public class NfeStatusServico : SoapHttpClientProtocol {

        private nfeCabecMsg nfeCabecMsgValueField;

        public NfeStatusServico() {
            // Without this, the base class would send SOAP 1.1 envelopes, which this Soap12
            // binding does not declare.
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
        /// Binds the header to the nfeCabecMsgValue member by name; with InOut it is written into
        /// the request header, and a matching reply header overwrites that member after the call.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico/nfeStatusServicoNF", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico")]
        public XmlNode nfeStatusServicoNF([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico")] XmlNode nfeDadosMsg) {
            // Bare style puts nfeDadosMsg straight into the body; the first result is the reply
            // body element cast to XmlNode, and the string must keep matching the C# method name.
            object[] results = this.Invoke("nfeStatusServicoNF", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// This nfeCabecMsg belongs to the NfeStatusServico namespace and is a distinct type from the
    /// same-named classes in the other client namespaces, so a header can't be passed between
    /// clients; a null cUF or versaoDados leaves out its element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico", IsNullable=false)]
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
