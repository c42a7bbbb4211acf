namespace DrateVio.Virtual.Services.br.gov.sc.sef.sathomologa.webservices {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// The SEF/SC DIME validator's web reference, as wsdl.exe writes its client, with the operation
    /// Interno.DimeSC calls: ValidarDime (the DIME file's text and the layout version, empty for the
    /// current one), answered with the validation's status and the errors found, each with its line.
    /// The address is the setting Services_br_gov_sc_sef_sathomologa_webservices_ValidadorDime.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ValidadorDimeSoap", Namespace="http://tempuri.org/")]
    public partial class ValidadorDime : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ValidadorDime() {
            this.Url = global::DrateVio.Virtual.Services.Properties.Settings.Default.Services_br_gov_sc_sef_sathomologa_webservices_ValidadorDime;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ValidarDime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DtoRetorno ValidarDime(string conteudoArquivo, string versaoLeiaute) {
            object[] results = this.Invoke("ValidarDime", new object[] {
                        conteudoArquivo,
                        versaoLeiaute});
            return ((DtoRetorno)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DtoRetorno {
        
        private StatusValidacao statusField;
        
        private DtoErro[] errosField;
        
        /// <remarks/>
        public StatusValidacao Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public DtoErro[] Erros {
            get {
                return this.errosField;
            }
            set {
                this.errosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum StatusValidacao {
        
        /// <remarks/>
        Valida,
        
        /// <remarks/>
        Invalida,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DtoErro {
        
        private int linhaField;
        
        private string mensagemField;
        
        /// <remarks/>
        public int Linha {
            get {
                return this.linhaField;
            }
            set {
                this.linhaField = value;
            }
        }
        
        /// <remarks/>
        public string Mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
    }
}
