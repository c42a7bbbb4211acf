// Client of the SEFAZ-BA (Bahia) NF-e service NfeInutilizacao (voiding of number ranges, layout 3.10).
namespace DrateVio.Virtual.Services.WS.NFe.Inutilizacao.BA {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NfeInutilizacaoSoap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao")]
    public class NfeInutilizacao : SoapHttpClientProtocol {

        /// <summary>
        /// The SoapHeaderAttribute on nfeInutilizacaoNF reaches this field through the property
        /// named "nfeCabecMsgValue", so that name must not change. Because the direction is InOut,
        /// the reply's header is written back into it.
        /// </summary>
        private nfeCabecMsg nfeCabecMsgValueField;

        public NfeInutilizacao() {
            // This binding is declared as SOAP 1.2. Left at the base class's default, the client
            // would post a SOAP 1.1 envelope.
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
        /// Set Url and nfeCabecMsgValue before calling, since this class assigns neither. The
        /// caller's node goes into the body unwrapped as nfeDadosMsg. Invoke either returns a
        /// one-entry array with the reply node or throws SoapException when the service answers
        /// with a fault.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao/nfeInutilizacaoNF", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao")]
        public XmlNode nfeInutilizacaoNF([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao")] XmlNode nfeDadosMsg) {
            object[] results = this.Invoke("nfeInutilizacaoNF", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// The root namespace must be NfeInutilizacao's own. That is why this namespace keeps its own
    /// nfeCabecMsg rather than reusing one from another service.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao", IsNullable=false)]
    public class nfeCabecMsg : SoapHeader {

        private string cUFField;

        private string versaoDadosField;

        /// <summary>
        /// Both fields are sent as the strings the caller supplies, with no formatting here. A null
        /// one leaves its element out.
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
