//------------------------------------------------------------------------------
// Proxy of the eFrete VeiculosService (http://schemas.ipc.adm.br/efrete/veiculos), as wsdl.exe writes it for the document/literal service,
// with the operations and the members that PEF/Administradoras/EFrete*.cs use. The callers set Url
// from the administrator's web service addresses (BLL.PEF.ContratoFrete.PegaUrlWebService); the default
// is the address of the stand-in (stubs/EFrete) that it was written against.
//------------------------------------------------------------------------------

namespace DrateVio.Virtual.Services.WS.PEF.efrete.veiculosservice {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="VeiculosServiceSoap", Namespace="http://schemas.ipc.adm.br/efrete/veiculos")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Request))]
    public partial class VeiculosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GravarOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObterPorPlacaOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public VeiculosService() {
            this.Url = "http://127.0.0.1:8080/EFrete/VeiculosService.asmx";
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
        public event ObterPorPlacaCompletedEventHandler ObterPorPlacaCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/veiculos/Gravar", RequestNamespace="http://schemas.ipc.adm.br/efrete/veiculos", ResponseNamespace="http://schemas.ipc.adm.br/efrete/veiculos", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects", IsNullable=true)]
        public GravarResponse Gravar([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")] GravarRequest GravarRequest) {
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/veiculos/ObterPorPlaca", RequestNamespace="http://schemas.ipc.adm.br/efrete/veiculos", ResponseNamespace="http://schemas.ipc.adm.br/efrete/veiculos", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects", IsNullable=true)]
        public ObterPorPlacaResponse ObterPorPlaca([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")] ObterPorPlacaRequest ObterPorPlacaRequest) {
            object[] results = this.Invoke("ObterPorPlaca", new object[] {
                        ObterPorPlacaRequest});
            return ((ObterPorPlacaResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ObterPorPlacaAsync(ObterPorPlacaRequest ObterPorPlacaRequest) {
            this.ObterPorPlacaAsync(ObterPorPlacaRequest, null);
        }
        
        /// <remarks/>
        public void ObterPorPlacaAsync(ObterPorPlacaRequest ObterPorPlacaRequest, object userState) {
            if ((this.ObterPorPlacaOperationCompleted == null)) {
                this.ObterPorPlacaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObterPorPlacaOperationCompleted);
            }
            this.InvokeAsync("ObterPorPlaca", new object[] {
                        ObterPorPlacaRequest}, this.ObterPorPlacaOperationCompleted, userState);
        }
        
        private void OnObterPorPlacaOperationCompleted(object arg) {
            if ((this.ObterPorPlacaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObterPorPlacaCompleted(this, new ObterPorPlacaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterPorPlacaRequest))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterPorPlacaResponse))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public partial class Veiculo {
        
        private string placaField;
        
        private long renavamField;
        
        private string chassiField;
        
        private long rNTRCField;
        
        private System.Nullable<int> numeroDeEixosField;
        
        private int codigoMunicipioField;
        
        private string marcaField;
        
        private string modeloField;
        
        private System.Nullable<int> anoFabricacaoField;
        
        private System.Nullable<int> anoModeloField;
        
        private string corField;
        
        private System.Nullable<int> taraField;
        
        private System.Nullable<int> capacidadeKgField;
        
        private System.Nullable<int> capacidadeM3Field;
        
        /// <remarks/>
        public string Placa {
            get {
                return this.placaField;
            }
            set {
                this.placaField = value;
            }
        }
        
        /// <remarks/>
        public long Renavam {
            get {
                return this.renavamField;
            }
            set {
                this.renavamField = value;
            }
        }
        
        /// <remarks/>
        public string Chassi {
            get {
                return this.chassiField;
            }
            set {
                this.chassiField = value;
            }
        }
        
        /// <remarks/>
        public long RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> NumeroDeEixos {
            get {
                return this.numeroDeEixosField;
            }
            set {
                this.numeroDeEixosField = value;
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
        public string Marca {
            get {
                return this.marcaField;
            }
            set {
                this.marcaField = value;
            }
        }
        
        /// <remarks/>
        public string Modelo {
            get {
                return this.modeloField;
            }
            set {
                this.modeloField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AnoFabricacao {
            get {
                return this.anoFabricacaoField;
            }
            set {
                this.anoFabricacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AnoModelo {
            get {
                return this.anoModeloField;
            }
            set {
                this.anoModeloField = value;
            }
        }
        
        /// <remarks/>
        public string Cor {
            get {
                return this.corField;
            }
            set {
                this.corField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Tara {
            get {
                return this.taraField;
            }
            set {
                this.taraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CapacidadeKg {
            get {
                return this.capacidadeKgField;
            }
            set {
                this.capacidadeKgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CapacidadeM3 {
            get {
                return this.capacidadeM3Field;
            }
            set {
                this.capacidadeM3Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public partial class GravarRequest : Request {
        
        private Veiculo veiculoField;
        
        /// <remarks/>
        public Veiculo Veiculo {
            get {
                return this.veiculoField;
            }
            set {
                this.veiculoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public partial class ObterPorPlacaRequest : Request {
        
        private string placaField;
        
        private long rNTRCField;
        
        /// <remarks/>
        public string Placa {
            get {
                return this.placaField;
            }
            set {
                this.placaField = value;
            }
        }
        
        /// <remarks/>
        public long RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public partial class GravarResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public partial class ObterPorPlacaResponse : Response {
        
        private Veiculo veiculoField;
        
        /// <remarks/>
        public Veiculo Veiculo {
            get {
                return this.veiculoField;
            }
            set {
                this.veiculoField = value;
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
    public delegate void ObterPorPlacaCompletedEventHandler(object sender, ObterPorPlacaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ObterPorPlacaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ObterPorPlacaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ObterPorPlacaResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ObterPorPlacaResponse)(this.results[0]));
            }
        }
    }
}
