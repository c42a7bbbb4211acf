namespace DrateVio.Virtual.Services.WS.SolriRa.AngelLira {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// AngelLira's import service, as wsdl.exe writes its client, with the operations the callers use:
    /// AgendarViagem (a trip, the XML document the business layer builds), CadastrarCliente and
    /// CancelarViagem, each with the ValidationSoapHeader (user, password, homologation). The
    /// address is the risk manager's (LoginWS.URL); the default is the setting of this machine.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WSImportSoap", Namespace="http://tempuri.org/")]
    public partial class WSImport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private ValidationSoapHeader validationSoapHeaderValueField;
        
        /// <remarks/>
        public ValidationSoapHeader ValidationSoapHeaderValue {
            get {
                return this.validationSoapHeaderValueField;
            }
            set {
                this.validationSoapHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        public WSImport() {
            this.Url = global::DrateVio.Virtual.Services.Properties.Settings.Default.Services_WS_SolriRa_AngelLira_WSImport;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AgendarViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoViagem[] AgendarViagem(System.Xml.XmlNode xml) {
            object[] results = this.Invoke("AgendarViagem", new object[] {
                        xml});
            return ((RetornoViagem[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CadastrarCliente", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoCliente[] CadastrarCliente(Cliente[] clientes) {
            object[] results = this.Invoke("CadastrarCliente", new object[] {
                        clientes});
            return ((RetornoCliente[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CancelarViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoViagem[] CancelarViagem(Cancelamento[] cancelamentos) {
            object[] results = this.Invoke("CancelarViagem", new object[] {
                        cancelamentos});
            return ((RetornoViagem[])(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class ValidationSoapHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string userCodField;
        
        /// <remarks/>
        public string userCod {
            get {
                return this.userCodField;
            }
            set {
                this.userCodField = value;
            }
        }
        
        private string userPwdField;
        
        /// <remarks/>
        public string userPwd {
            get {
                return this.userPwdField;
            }
            set {
                this.userPwdField = value;
            }
        }
        
        private bool homologacaoField;
        
        /// <remarks/>
        public bool homologacao {
            get {
                return this.homologacaoField;
            }
            set {
                this.homologacaoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Cliente {
        
        private string idField;
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        private string cnpjField;
        
        /// <remarks/>
        public string cnpj {
            get {
                return this.cnpjField;
            }
            set {
                this.cnpjField = value;
            }
        }
        
        private string cpfField;
        
        /// <remarks/>
        public string cpf {
            get {
                return this.cpfField;
            }
            set {
                this.cpfField = value;
            }
        }
        
        private string nomeField;
        
        /// <remarks/>
        public string nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        private string fantasiaField;
        
        /// <remarks/>
        public string fantasia {
            get {
                return this.fantasiaField;
            }
            set {
                this.fantasiaField = value;
            }
        }
        
        private string enderecoField;
        
        /// <remarks/>
        public string endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        private string numeroField;
        
        /// <remarks/>
        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        private string complementoField;
        
        /// <remarks/>
        public string complemento {
            get {
                return this.complementoField;
            }
            set {
                this.complementoField = value;
            }
        }
        
        private string bairroField;
        
        /// <remarks/>
        public string bairro {
            get {
                return this.bairroField;
            }
            set {
                this.bairroField = value;
            }
        }
        
        private string cidadeField;
        
        /// <remarks/>
        public string cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
            }
        }
        
        private string ufField;
        
        /// <remarks/>
        public string uf {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
        
        private string cepField;
        
        /// <remarks/>
        public string cep {
            get {
                return this.cepField;
            }
            set {
                this.cepField = value;
            }
        }
        
        private bool isTransportadorField;
        
        /// <remarks/>
        public bool isTransportador {
            get {
                return this.isTransportadorField;
            }
            set {
                this.isTransportadorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RetornoCliente {
        
        private int statusField;
        
        /// <remarks/>
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        private string motivoField;
        
        /// <remarks/>
        public string motivo {
            get {
                return this.motivoField;
            }
            set {
                this.motivoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Cancelamento {
        
        private string v_CargaField;
        
        /// <remarks/>
        public string V_Carga {
            get {
                return this.v_CargaField;
            }
            set {
                this.v_CargaField = value;
            }
        }
        
        private int v_ProcedimentoEmbarqueField;
        
        /// <remarks/>
        public int V_ProcedimentoEmbarque {
            get {
                return this.v_ProcedimentoEmbarqueField;
            }
            set {
                this.v_ProcedimentoEmbarqueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RetornoViagem {
        
        private int statusField;
        
        /// <remarks/>
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        private string motivoField;
        
        /// <remarks/>
        public string motivo {
            get {
                return this.motivoField;
            }
            set {
                this.motivoField = value;
            }
        }
        
        private long codigoField;
        
        /// <remarks/>
        public long codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
    }
}
