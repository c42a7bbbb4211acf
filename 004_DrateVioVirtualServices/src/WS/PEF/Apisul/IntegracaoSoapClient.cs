namespace DrateVio.Virtual.Services.WS.PEF.Apisul {

    /// <summary>
    /// Contract of Apisul's PEF web service (an ASMX service: SOAP 1.1 over basicHttpBinding,
    /// namespace http://tempuri.org/, action http://tempuri.org/{operation}); each call carries
    /// the SOAP header Autenticacao (user and password). Only the operations that
    /// PEF.Administradoras.Apisul calls.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="WS.PEF.Apisul.IntegracaoSoap")]
    public interface IntegracaoSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeclararOperacaoTransporte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeclararOperacaoTransporteResponse DeclararOperacaoTransporte(DeclararOperacaoTransporteRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EncerrarOperacaoTransporte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        EncerrarOperacaoTransporteResponse EncerrarOperacaoTransporte(EncerrarOperacaoTransporteRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RetificarOperacaoTransporte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RetificarOperacaoTransporteResponse RetificarOperacaoTransporte(RetificarOperacaoTransporteRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarOperacaoTransporte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CancelarOperacaoTransporteResponse CancelarOperacaoTransporte(CancelarOperacaoTransporteRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCiot", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConsultarCiotResponse ConsultarCiot(ConsultarCiotRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarPagamento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConsultarPagamentoResponse ConsultarPagamento(ConsultarPagamentoRequest request);
    }

    /// <summary>
    /// Header of every call: the web service user and password. Besides the XmlSerializer form
    /// svcutil writes, it carries a data contract of the same shape (namespace
    /// http://tempuri.org/, Usuario then Senha), because Mono's WCF writes typed message headers
    /// with the DataContractSerializer even under XmlSerializerFormat; so the header goes out as
    /// .NET writes it, &lt;Autenticacao xmlns="http://tempuri.org/"&gt;&lt;Usuario/&gt;&lt;Senha/&gt;.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Autenticacao", Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Autenticacao : object, System.ComponentModel.INotifyPropertyChanged {

        private string usuarioField;

        private string senhaField;

        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(Order=0, EmitDefaultValue=false)]
        public string Usuario {
            get { return this.usuarioField; }
            set { this.usuarioField = value; this.RaisePropertyChanged("Usuario"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute(Order=1, EmitDefaultValue=false)]
        public string Senha {
            get { return this.senhaField; }
            set { this.senhaField = value; this.RaisePropertyChanged("Senha"); }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; this.RaisePropertyChanged("AnyAttr"); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporte", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Autenticacao Autenticacao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DeclararOperacaoTransporteIntegrada declararCiot;

        public DeclararOperacaoTransporteRequest() {
        }

        public DeclararOperacaoTransporteRequest(Autenticacao Autenticacao, DeclararOperacaoTransporteIntegrada declararCiot) {
            this.Autenticacao = Autenticacao;
            this.declararCiot = declararCiot;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporteResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DeclararOperacaoTransporteRetorno DeclararOperacaoTransporteResult;

        public DeclararOperacaoTransporteResponse() {
        }

        public DeclararOperacaoTransporteResponse(DeclararOperacaoTransporteRetorno DeclararOperacaoTransporteResult) {
            this.DeclararOperacaoTransporteResult = DeclararOperacaoTransporteResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EncerrarOperacaoTransporte", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class EncerrarOperacaoTransporteRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Autenticacao Autenticacao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public EncerrarOperacaoTransporte encerrarCiot;

        public EncerrarOperacaoTransporteRequest() {
        }

        public EncerrarOperacaoTransporteRequest(Autenticacao Autenticacao, EncerrarOperacaoTransporte encerrarCiot) {
            this.Autenticacao = Autenticacao;
            this.encerrarCiot = encerrarCiot;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EncerrarOperacaoTransporteResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class EncerrarOperacaoTransporteResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public EncerrarOperacaoTransporteRetorno EncerrarOperacaoTransporteResult;

        public EncerrarOperacaoTransporteResponse() {
        }

        public EncerrarOperacaoTransporteResponse(EncerrarOperacaoTransporteRetorno EncerrarOperacaoTransporteResult) {
            this.EncerrarOperacaoTransporteResult = EncerrarOperacaoTransporteResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporte", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Autenticacao Autenticacao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public RetificarOperacaoTransporte retificarCiot;

        public RetificarOperacaoTransporteRequest() {
        }

        public RetificarOperacaoTransporteRequest(Autenticacao Autenticacao, RetificarOperacaoTransporte retificarCiot) {
            this.Autenticacao = Autenticacao;
            this.retificarCiot = retificarCiot;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporteResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public RetificarOperacaoTransporteRetorno RetificarOperacaoTransporteResult;

        public RetificarOperacaoTransporteResponse() {
        }

        public RetificarOperacaoTransporteResponse(RetificarOperacaoTransporteRetorno RetificarOperacaoTransporteResult) {
            this.RetificarOperacaoTransporteResult = RetificarOperacaoTransporteResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarOperacaoTransporte", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarOperacaoTransporteRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Autenticacao Autenticacao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public CancelarOperacaoTransporte cancelarCiot;

        public CancelarOperacaoTransporteRequest() {
        }

        public CancelarOperacaoTransporteRequest(Autenticacao Autenticacao, CancelarOperacaoTransporte cancelarCiot) {
            this.Autenticacao = Autenticacao;
            this.cancelarCiot = cancelarCiot;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarOperacaoTransporteResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarOperacaoTransporteResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public CancelarOperacaoTransporteRetorno CancelarOperacaoTransporteResult;

        public CancelarOperacaoTransporteResponse() {
        }

        public CancelarOperacaoTransporteResponse(CancelarOperacaoTransporteRetorno CancelarOperacaoTransporteResult) {
            this.CancelarOperacaoTransporteResult = CancelarOperacaoTransporteResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiot", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Autenticacao Autenticacao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string codigoTransporadora;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string numeroCiot;

        public ConsultarCiotRequest() {
        }

        public ConsultarCiotRequest(Autenticacao Autenticacao, string codigoTransporadora, string numeroCiot) {
            this.Autenticacao = Autenticacao;
            this.codigoTransporadora = codigoTransporadora;
            this.numeroCiot = numeroCiot;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Ciot ConsultarCiotResult;

        public ConsultarCiotResponse() {
        }

        public ConsultarCiotResponse(Ciot ConsultarCiotResult) {
            this.ConsultarCiotResult = ConsultarCiotResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarPagamento", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarPagamentoRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Autenticacao Autenticacao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ConsultarPagamentoWs consultarPagamento;

        public ConsultarPagamentoRequest() {
        }

        public ConsultarPagamentoRequest(Autenticacao Autenticacao, ConsultarPagamentoWs consultarPagamento) {
            this.Autenticacao = Autenticacao;
            this.consultarPagamento = consultarPagamento;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarPagamentoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarPagamentoResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Pagamento[] ConsultarPagamentoResult;

        public ConsultarPagamentoResponse() {
        }

        public ConsultarPagamentoResponse(Pagamento[] ConsultarPagamentoResult) {
            this.ConsultarPagamentoResult = ConsultarPagamentoResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IntegracaoSoapChannel : IntegracaoSoap, System.ServiceModel.IClientChannel {
    }

    /// <summary>
    /// WCF client of IntegracaoSoap. The parameterless constructor takes the endpoint of the
    /// host's configuration (system.serviceModel/client, contract "WS.PEF.Apisul.IntegracaoSoap",
    /// basicHttpBinding); the caller then replaces its address.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class IntegracaoSoapClient : System.ServiceModel.ClientBase<IntegracaoSoap>, IntegracaoSoap {

        public IntegracaoSoapClient() {
        }

        public IntegracaoSoapClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public IntegracaoSoapClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public IntegracaoSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public IntegracaoSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public DeclararOperacaoTransporteResponse DeclararOperacaoTransporte(DeclararOperacaoTransporteRequest request) {
            return base.Channel.DeclararOperacaoTransporte(request);
        }

        public EncerrarOperacaoTransporteResponse EncerrarOperacaoTransporte(EncerrarOperacaoTransporteRequest request) {
            return base.Channel.EncerrarOperacaoTransporte(request);
        }

        public RetificarOperacaoTransporteResponse RetificarOperacaoTransporte(RetificarOperacaoTransporteRequest request) {
            return base.Channel.RetificarOperacaoTransporte(request);
        }

        public CancelarOperacaoTransporteResponse CancelarOperacaoTransporte(CancelarOperacaoTransporteRequest request) {
            return base.Channel.CancelarOperacaoTransporte(request);
        }

        public ConsultarCiotResponse ConsultarCiot(ConsultarCiotRequest request) {
            return base.Channel.ConsultarCiot(request);
        }

        public ConsultarPagamentoResponse ConsultarPagamento(ConsultarPagamentoRequest request) {
            return base.Channel.ConsultarPagamento(request);
        }
    }
}
