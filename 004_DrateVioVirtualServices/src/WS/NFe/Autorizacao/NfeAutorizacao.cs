// Client of the SEFAZ NF-e service NfeAutorizacao (lot authorisation, layout 3.10, national WSDL).
namespace DrateVio.Virtual.Services.WS.NFe.Autorizacao {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP 1.2 client with two operations that share one header property. The constructor sets no
    /// Url, so the endpoint must be assigned before either call.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NfeAutorizacaoSoap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao")]
    public class NfeAutorizacao : SoapHttpClientProtocol {

        /// <summary>
        /// A single header store serves both nfeAutorizacaoLote and nfeAutorizacaoLoteZip. While it
        /// is null, neither request carries an nfeCabecMsg header.
        /// </summary>
        private nfeCabecMsg nfeCabecMsgValueField;

        public NfeAutorizacao() {
            // Soap12 makes the envelope match the binding declared on the class, since the base
            // class sends SOAP 1.1 unless told otherwise.
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// Both SoapHeaderAttribute declarations below refer to this member by its name as a
        /// string, so renaming it breaks both operations at run time, not at compile time.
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
        /// InOut sends the header and then replaces nfeCabecMsgValue with any header in the reply,
        /// so a call through either operation can change what the next call sends. Bare writes
        /// nfeDadosMsg directly in the body.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao/nfeAutorizacaoLote", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao")]
        public XmlNode nfeAutorizacaoLote([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao")] XmlNode nfeDadosMsg) {
            // Invoke posts to Url. A SOAP fault surfaces as a SoapException, and results[0] is the
            // body element returned.
            object[] results = this.Invoke("nfeAutorizacaoLote", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }

        /// <summary>
        /// This operation uses the same header and the same namespace as nfeAutorizacaoLote, but
        /// its own SOAPAction and a string parameter.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao/nfeAutorizacaoLoteZip", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao")]
        public XmlNode nfeAutorizacaoLoteZip([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao")] string nfeDadosMsgZip) {
            // The reply is read back as an XmlNode, just as for the uncompressed operation.
            object[] results = this.Invoke("nfeAutorizacaoLoteZip", new object[] {
                        nfeDadosMsgZip});
            return ((XmlNode)(results[0]));
        }
    }

    /// <summary>
    /// The XmlRoot namespace ties this header to the NfeAutorizacao namespace. Its two strings
    /// become child elements in declaration order, and a null one is left out.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", IsNullable=false)]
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
