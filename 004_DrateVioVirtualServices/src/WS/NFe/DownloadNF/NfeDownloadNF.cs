// Client of the Ambiente Nacional NF-e service NfeDownloadNF (download of NF-e issued to the recipient, MD-e).
namespace DrateVio.Virtual.Services.WS.NFe.DownloadNF {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NfeDownloadNFSoap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeDownloadNF")]
    public class NfeDownloadNF : SoapHttpClientProtocol {

        /// <summary>
        /// The string "nfeCabecMsgValue" in the SoapHeaderAttribute ties the header to this member,
        /// so keep the name. With InOut, the header carried by the reply is stored back here.
        /// </summary>
        private nfeCabecMsg nfeCabecMsgValueField;

        public NfeDownloadNF() {
            // The binding is NfeDownloadNFSoap12. Without this line the default SOAP 1.1 envelope
            // would be sent.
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
        /// Url and nfeCabecMsgValue are not set in this class, so set both beforehand. Bare style
        /// means the given node is the body element nfeDadosMsg with no wrapper. The reply node
        /// comes back as the single entry of the array, and a fault is thrown as SoapException
        /// instead.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeDownloadNF/nfeDownloadNF", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeDownloadNF")]
        public XmlNode nfeDownloadNF([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeDownloadNF")] XmlNode nfeDadosMsg) {
            object[] results = this.Invoke("nfeDownloadNF", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// Serialized under the NfeDownloadNF namespace. A header class from another service namespace
    /// would carry the wrong namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeDownloadNF")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeDownloadNF", IsNullable=false)]
    public class nfeCabecMsg : SoapHeader {

        private string cUFField;

        private string versaoDadosField;

        /// <summary>
        /// cUF and versaoDados travel exactly as the caller sets them. A property left null is
        /// omitted from the header.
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
