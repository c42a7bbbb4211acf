namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Client of Rodocred's SOAP 1.1 web service (document/literal, bare: each call sends its
    /// request element and receives its response element, both in https://ws.rodocred.com.br/).
    /// Holds only the operations the PEF administrator DbTrans calls. The caller sets Url: the
    /// ManterOperacao address for AutenticarCliente and ManterViagem, the ManterCadastro address
    /// for the others.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="RodocredSoap", Namespace="https://ws.rodocred.com.br/")]
    public partial class Rodocred : SoapHttpClientProtocol {

        public Rodocred() {
        }

        [SoapDocumentMethodAttribute("https://ws.rodocred.com.br/AutenticarCliente", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("AutenticarClienteResponse", Namespace="https://ws.rodocred.com.br/")]
        public AutenticarClienteResponse AutenticarCliente([XmlElementAttribute("AutenticarClienteRequest", Namespace="https://ws.rodocred.com.br/")] AutenticarClienteRequest AutenticarClienteRequest) {
            object[] results = this.Invoke("AutenticarCliente", new object[] {
                        AutenticarClienteRequest});
            return ((AutenticarClienteResponse)(results[0]));
        }

        [SoapDocumentMethodAttribute("https://ws.rodocred.com.br/ManterViagem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ManterViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterViagemResponse ManterViagem([XmlElementAttribute("ManterViagemRequest", Namespace="https://ws.rodocred.com.br/")] ManterViagemRequest ManterViagemRequest) {
            object[] results = this.Invoke("ManterViagem", new object[] {
                        ManterViagemRequest});
            return ((ManterViagemResponse)(results[0]));
        }

        [SoapDocumentMethodAttribute("https://ws.rodocred.com.br/ManterTransportador", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ManterTransportadorResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterTransportadorResponse ManterTransportador([XmlElementAttribute("ManterTransportadorRequest", Namespace="https://ws.rodocred.com.br/")] ManterTransportadorRequest ManterTransportadorRequest) {
            object[] results = this.Invoke("ManterTransportador", new object[] {
                        ManterTransportadorRequest});
            return ((ManterTransportadorResponse)(results[0]));
        }

        [SoapDocumentMethodAttribute("https://ws.rodocred.com.br/ManterMotorista", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ManterMotoristaResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterMotoristaResponse ManterMotorista([XmlElementAttribute("ManterMotoristaRequest", Namespace="https://ws.rodocred.com.br/")] ManterMotoristaRequest ManterMotoristaRequest) {
            object[] results = this.Invoke("ManterMotorista", new object[] {
                        ManterMotoristaRequest});
            return ((ManterMotoristaResponse)(results[0]));
        }

        [SoapDocumentMethodAttribute("https://ws.rodocred.com.br/ManterVeiculo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ManterVeiculoResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterVeiculoResponse ManterVeiculo([XmlElementAttribute("ManterVeiculoRequest", Namespace="https://ws.rodocred.com.br/")] ManterVeiculoRequest ManterVeiculoRequest) {
            object[] results = this.Invoke("ManterVeiculo", new object[] {
                        ManterVeiculoRequest});
            return ((ManterVeiculoResponse)(results[0]));
        }

        [SoapDocumentMethodAttribute("https://ws.rodocred.com.br/CancelarViagem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("CancelarViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public CancelarViagemResponse CancelarViagem([XmlElementAttribute("CancelarViagemRequest", Namespace="https://ws.rodocred.com.br/")] CancelarViagemRequest CancelarViagemRequest) {
            object[] results = this.Invoke("CancelarViagem", new object[] {
                        CancelarViagemRequest});
            return ((CancelarViagemResponse)(results[0]));
        }

        [SoapDocumentMethodAttribute("https://ws.rodocred.com.br/RegistrarOperacaoViagem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("RegistrarOperacaoViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public RegistrarOperacaoViagemResponse RegistrarOperacaoViagem([XmlElementAttribute("RegistrarOperacaoViagemRequest", Namespace="https://ws.rodocred.com.br/")] RegistrarOperacaoViagemRequest RegistrarOperacaoViagemRequest) {
            object[] results = this.Invoke("RegistrarOperacaoViagem", new object[] {
                        RegistrarOperacaoViagemRequest});
            return ((RegistrarOperacaoViagemResponse)(results[0]));
        }

        [SoapDocumentMethodAttribute("https://ws.rodocred.com.br/ManterOperacaoViagem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ManterOperacaoViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterOperacaoViagemResponse ManterOperacaoViagem([XmlElementAttribute("ManterOperacaoViagemRequest", Namespace="https://ws.rodocred.com.br/")] ManterOperacaoViagemRequest ManterOperacaoViagemRequest) {
            object[] results = this.Invoke("ManterOperacaoViagem", new object[] {
                        ManterOperacaoViagemRequest});
            return ((ManterOperacaoViagemResponse)(results[0]));
        }

        [SoapDocumentMethodAttribute("https://ws.rodocred.com.br/ConsultarViagens", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ConsultarViagensResponse", Namespace="https://ws.rodocred.com.br/")]
        public ConsultarViagensResponse ConsultarViagens([XmlElementAttribute("ConsultarViagensRequest", Namespace="https://ws.rodocred.com.br/")] ConsultarViagensRequest ConsultarViagensRequest) {
            object[] results = this.Invoke("ConsultarViagens", new object[] {
                        ConsultarViagensRequest});
            return ((ConsultarViagensResponse)(results[0]));
        }
    }
}
