// Client of the SEFA-PR (Parana) NF-e service NfeStatusServico3 (service status, layout 3.10).
namespace DrateVio.Virtual.Services.WS.NFe.StatusServico.PR {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// The binding is named NfeStatusServicoSoap12 but lives in the NfeStatusServico3 namespace,
    /// which the action, body and header elements all use.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NfeStatusServicoSoap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico3")]
    public class NfeStatusServico3 : SoapHttpClientProtocol {

        private nfeCabecMsg nfeCabecMsgValueField;

        public NfeStatusServico3() {
            // Needed because SoapHttpClientProtocol sends SOAP 1.1 unless told otherwise.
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
        /// The header comes from nfeCabecMsgValue, located by this string name; on return, a reply
        /// header of the same type overwrites it.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico3/nfeStatusServicoNF", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico3")]
        public XmlNode nfeStatusServicoNF([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico3")] XmlNode nfeDadosMsg) {
            // Invoke takes the C# method name, not the action; Bare style sends nfeDadosMsg as the
            // body element and returns the reply body element in results[0].
            object[] results = this.Invoke("nfeStatusServicoNF", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// Same shape as the other nfeCabecMsg types but bound to the NfeStatusServico3 namespace; cUF
    /// is serialized before versaoDados, and null strings produce no element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico3")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico3", IsNullable=false)]
    public class nfeCabecMsg : SoapHeader {

        /// <summary>
        /// Plain strings: whatever text the caller sets is sent as is, with no checking here.
        /// </summary>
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
