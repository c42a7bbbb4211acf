//------------------------------------------------------------------------------
// Proxy of the eFrete MotoristasService (http://schemas.ipc.adm.br/efrete/motoristas), as wsdl.exe writes it for the document/literal service,
// with the operations and the members that PEF/Administradoras/EFrete*.cs use. The callers set Url
// from the administrator's web service addresses (BLL.PEF.ContratoFrete.PegaUrlWebService); the default
// is the address of the stand-in (stubs/EFrete) that it was written against.
//------------------------------------------------------------------------------

namespace DrateVio.Virtual.Services.WS.PEF.efrete.motoristasservice {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MotoristasServiceSoap", Namespace="http://schemas.ipc.adm.br/efrete/motoristas")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Request))]
    public partial class MotoristasService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GravarOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObterOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public MotoristasService() {
            this.Url = "http://127.0.0.1:8080/EFrete/MotoristasService.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GravarCompletedEventHandler GravarCompleted;
        
        /// <remarks/>
        public event ObterCompletedEventHandler ObterCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/motoristas/Gravar", RequestNamespace="http://schemas.ipc.adm.br/efrete/motoristas", ResponseNamespace="http://schemas.ipc.adm.br/efrete/motoristas", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects", IsNullable=true)]
        public GravarResponse Gravar([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")] GravarRequest GravarRequest) {
            object[] results = this.Invoke("Gravar", new object[] {
                        GravarRequest});
            return ((GravarResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GravarAsync(GravarRequest GravarRequest) {
            this.GravarAsync(GravarRequest, null);
        }
        
        /// <remarks/>
        public void GravarAsync(GravarRequest GravarRequest, object userState) {
            if ((this.GravarOperationCompleted == null)) {
                this.GravarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGravarOperationCompleted);
            }
            this.InvokeAsync("Gravar", new object[] {
                        GravarRequest}, this.GravarOperationCompleted, userState);
        }
        
        private void OnGravarOperationCompleted(object arg) {
            if ((this.GravarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GravarCompleted(this, new GravarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/motoristas/Obter", RequestNamespace="http://schemas.ipc.adm.br/efrete/motoristas", ResponseNamespace="http://schemas.ipc.adm.br/efrete/motoristas", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects", IsNullable=true)]
        public ObterResponse Obter([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")] ObterRequest ObterRequest) {
            object[] results = this.Invoke("Obter", new object[] {
                        ObterRequest});
            return ((ObterResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ObterAsync(ObterRequest ObterRequest) {
            this.ObterAsync(ObterRequest, null);
        }
        
        /// <remarks/>
        public void ObterAsync(ObterRequest ObterRequest, object userState) {
            if ((this.ObterOperationCompleted == null)) {
                this.ObterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObterOperationCompleted);
            }
            this.InvokeAsync("Obter", new object[] {
                        ObterRequest}, this.ObterOperationCompleted, userState);
        }
        
        private void OnObterOperationCompleted(object arg) {
            if ((this.ObterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObterCompleted(this, new ObterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GravarRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterRequest))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class Request {
        
        private string tokenField;
        
        private string integradorField;
        
        private int versaoField;
        
        /// <remarks/>
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        /// <remarks/>
        public string Integrador {
            get {
                return this.integradorField;
            }
            set {
                this.integradorField = value;
            }
        }
        
        /// <remarks/>
        public int Versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GravarResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterResponse))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class Response {
        
        private bool sucessoField;
        
        private Excecao excecaoField;
        
        /// <remarks/>
        public bool Sucesso {
            get {
                return this.sucessoField;
            }
            set {
                this.sucessoField = value;
            }
        }
        
        /// <remarks/>
        public Excecao Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class Excecao {
        
        private int codigoField;
        
        private string mensagemField;
        
        /// <remarks/>
        public int Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class Endereco {
        
        private string ruaField;
        
        private string numeroField;
        
        private string complementoField;
        
        private string bairroField;
        
        private int codigoMunicipioField;
        
        private string cEPField;
        
        /// <remarks/>
        public string Rua {
            get {
                return this.ruaField;
            }
            set {
                this.ruaField = value;
            }
        }
        
        /// <remarks/>
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        /// <remarks/>
        public string Complemento {
            get {
                return this.complementoField;
            }
            set {
                this.complementoField = value;
            }
        }
        
        /// <remarks/>
        public string Bairro {
            get {
                return this.bairroField;
            }
            set {
                this.bairroField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoMunicipio {
            get {
                return this.codigoMunicipioField;
            }
            set {
                this.codigoMunicipioField = value;
            }
        }
        
        /// <remarks/>
        public string CEP {
            get {
                return this.cEPField;
            }
            set {
                this.cEPField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class Telefones {
        
        private Telefone celularField;
        
        private Telefone fixoField;
        
        /// <remarks/>
        public Telefone Celular {
            get {
                return this.celularField;
            }
            set {
                this.celularField = value;
            }
        }
        
        /// <remarks/>
        public Telefone Fixo {
            get {
                return this.fixoField;
            }
            set {
                this.fixoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class Telefone {
        
        private int dDDField;
        
        private int numeroField;
        
        /// <remarks/>
        public int DDD {
            get {
                return this.dDDField;
            }
            set {
                this.dDDField = value;
            }
        }
        
        /// <remarks/>
        public int Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class GravarRequest : Request {
        
        private long cPFField;
        
        private string nomeField;
        
        private System.Nullable<long> cNHField;
        
        private System.Nullable<System.DateTime> dataNascimentoField;
        
        private Endereco enderecoField;
        
        private Telefones telefonesField;
        
        /// <remarks/>
        public long CPF {
            get {
                return this.cPFField;
            }
            set {
                this.cPFField = value;
            }
        }
        
        /// <remarks/>
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> CNH {
            get {
                return this.cNHField;
            }
            set {
                this.cNHField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataNascimento {
            get {
                return this.dataNascimentoField;
            }
            set {
                this.dataNascimentoField = value;
            }
        }
        
        /// <remarks/>
        public Endereco Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        /// <remarks/>
        public Telefones Telefones {
            get {
                return this.telefonesField;
            }
            set {
                this.telefonesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class ObterRequest : Request {
        
        private long cPFField;
        
        private System.Nullable<long> cNHField;
        
        /// <remarks/>
        public long CPF {
            get {
                return this.cPFField;
            }
            set {
                this.cPFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> CNH {
            get {
                return this.cNHField;
            }
            set {
                this.cNHField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class GravarResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class ObterResponse : Response {
        
        private Motorista motoristaField;
        
        /// <remarks/>
        public Motorista Motorista {
            get {
                return this.motoristaField;
            }
            set {
                this.motoristaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class Motorista {
        
        private long cPFField;
        
        private string nomeField;
        
        private System.Nullable<long> cNHField;
        
        private System.Nullable<System.DateTime> dataNascimentoField;
        
        private Endereco enderecoField;
        
        private Telefones telefonesField;
        
        /// <remarks/>
        public long CPF {
            get {
                return this.cPFField;
            }
            set {
                this.cPFField = value;
            }
        }
        
        /// <remarks/>
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> CNH {
            get {
                return this.cNHField;
            }
            set {
                this.cNHField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataNascimento {
            get {
                return this.dataNascimentoField;
            }
            set {
                this.dataNascimentoField = value;
            }
        }
        
        /// <remarks/>
        public Endereco Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        /// <remarks/>
        public Telefones Telefones {
            get {
                return this.telefonesField;
            }
            set {
                this.telefonesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    public delegate void GravarCompletedEventHandler(object sender, GravarCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GravarCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GravarCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GravarResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GravarResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    public delegate void ObterCompletedEventHandler(object sender, ObterCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ObterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ObterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ObterResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ObterResponse)(this.results[0]));
            }
        }
    }
}
