// Client of the SEFAZ-BA (Bahia) NF-e service NfeConsulta (NF-e status by access key, layout 3.10).
namespace DrateVio.Virtual.Services.WS.NFe.Consulta.BA {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP 1.2 proxy for the nfeConsultaNF operation. No Url is assigned here, so the caller must
    /// set the endpoint before invoking.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NfeConsultaSoap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta")]
    public class NfeConsulta : SoapHttpClientProtocol {

        /// <summary>
        /// Holds the header sent with each call. It stays null until the caller assigns
        /// nfeCabecMsgValue.
        /// </summary>
        private nfeCabecMsg nfeCabecMsgValueField;

        /// <summary>
        /// Makes the envelope match the Soap12 binding. Without this the base class would send SOAP
        /// 1.1.
        /// </summary>
        public NfeConsulta() {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// The SoapHeader attribute below finds this property by its name string, so renaming it
        /// without updating that string breaks the call at run time.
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
        /// InOut means the header is written into the request, and a header in the response
        /// overwrites this property. Bare and Literal mean nfeDadosMsg is placed directly as the
        /// body element, with no wrapper.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta/nfeConsultaNF", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta")]
        public XmlNode nfeConsultaNF([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta")] XmlNode nfeDadosMsg) {
            // Invoke serializes the header and body and posts them. A SOAP fault is raised as
            // SoapException; otherwise results holds the single response node.
            object[] results = this.Invoke("nfeConsultaNF", new object[] {
                        nfeDadosMsg});
            // The raw response XML is returned unparsed, so the caller reads the status fields.
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// The header element in the NfeConsulta namespace. This type is distinct from the same-named
    /// header classes of the other services and cannot be swapped for them.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta", IsNullable=false)]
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
