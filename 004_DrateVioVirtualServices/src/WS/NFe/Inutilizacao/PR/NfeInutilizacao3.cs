// Client of the SEFA-PR (Parana) NF-e service NfeInutilizacao3 (voiding of number ranges, layout 3.10).
namespace DrateVio.Virtual.Services.WS.NFe.Inutilizacao.PR {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Same shape as NfeInutilizacao2 but with its own namespace and action. Url is not set in the
    /// constructor, so it must be assigned, along with nfeCabecMsgValue, before nfeInutilizacaoNF
    /// is called.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="NfeInutilizacaoSoap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao3")]
    public class NfeInutilizacao3 : SoapHttpClientProtocol {

        /// <summary>
        /// Sent on each call made through this instance. Being InOut, it is overwritten with any
        /// header the response carries.
        /// </summary>
        private nfeCabecMsg nfeCabecMsgValueField;

        public NfeInutilizacao3() {
            // SOAP 1.2 is needed for the Soap12 binding, since the protocol default is 1.1.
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
        /// The string names the header property. The namespace here differs from NfeInutilizacao2,
        /// so the two nfeCabecMsg classes cannot be swapped. Bare style sends nfeDadosMsg as the
        /// whole body.
        /// </summary>
        [SoapHeaderAttribute("nfeCabecMsgValue", Direction=SoapHeaderDirection.InOut)]
        [SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao3/nfeInutilizacaoNF", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao3")]
        public XmlNode nfeInutilizacaoNF([XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao3")] XmlNode nfeDadosMsg) {
            // The name passed to Invoke selects this method's SOAP metadata and must match the
            // method name. The single response element comes back as results[0].
            object[] results = this.Invoke("nfeInutilizacaoNF", new object[] {
                        nfeDadosMsg});
            return ((XmlNode)(results[0]));
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao3")]
    [XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao3", IsNullable=false)]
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
