// Client of the SEFAZ MDF-e service MDFeRetRecepcao (result of a lot by receipt, layouts 1.00/3.00).
namespace DrateVio.Virtual.Services.WS.MDFe.RetRecepcao {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP 1.2 client for a single operation. No Url is set in the constructor, so it must be
    /// assigned before mdfeRetRecepcao is called.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="MDFeRetRecepcaoSoap12", Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao")]
    public class MDFeRetRecepcao : SoapHttpClientProtocol {

        /// <summary>
        /// Holds the mdfeCabecMsg header. While it is null, no header element is sent.
        /// </summary>
        private mdfeCabecMsg mdfeCabecMsgValueField;

        public MDFeRetRecepcao() {
            // Soap12 matches the declared binding. Without it the base class would send SOAP 1.1
            // envelopes.
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// The SoapHeaderAttribute below finds this member by its name as a string, so a rename
        /// breaks the mapping at run time, not at compile time.
        /// </summary>
        public mdfeCabecMsg mdfeCabecMsgValue {
            get {
                return this.mdfeCabecMsgValueField;
            }
            set {
                this.mdfeCabecMsgValueField = value;
            }
        }

        /// <summary>
        /// InOut sends the header and then replaces mdfeCabecMsgValue with any header in the reply.
        /// Bare writes mdfeDadosMsg directly as the body element.
        /// </summary>
        [SoapHeaderAttribute("mdfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao/mdfeRetRecepcao", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao")]
        public XmlNode mdfeRetRecepcao([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao")] XmlNode mdfeDadosMsg) {
            // Invoke posts to Url. results[0] is the body element returned, and a SOAP fault is
            // raised as a SoapException.
            object[] results = this.Invoke("mdfeRetRecepcao", new object[] {
                        mdfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// This header type belongs to this namespace, so an instance built for another MDF-e client
    /// cannot be assigned to this property.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao", IsNullable=false)]
    public class mdfeCabecMsg : SoapHeader {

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
