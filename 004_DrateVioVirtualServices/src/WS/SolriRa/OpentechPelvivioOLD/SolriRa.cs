namespace DrateVio.Virtual.Services.WS.SolriRa.OpentechPelvivioOLD {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// The system's legacy risk service (SolriRa.asmx), which sends to Opentech, as wsdl.exe writes its
    /// client, with the operations the callers use: EnviarDocumentos (the manifests a user marked)
    /// and CancelarViagem (a manifest's trip, with the reason), each answering a text. The callers
    /// set the address, http://{MachineName}/SolriRa/SolriRa.asmx.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SolriRaSoap", Namespace="http://tempuri.org/")]
    public partial class SolriRa : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public SolriRa() {
            this.Url = global::DrateVio.Virtual.Services.Properties.Settings.Default.Services_WS_SolriRa_OpentechPelvivioOLD_SolriRa;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EnviarDocumentos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EnviarDocumentos(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario) {
            object[] results = this.Invoke("EnviarDocumentos", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pCodigoUsuario});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CancelarViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CancelarViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciador, int pSerie, int pNumero, string pJustificativa) {
            object[] results = this.Invoke("CancelarViagem", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciador,
                        pSerie,
                        pNumero,
                        pJustificativa});
            return ((string)(results[0]));
        }
    }
}
