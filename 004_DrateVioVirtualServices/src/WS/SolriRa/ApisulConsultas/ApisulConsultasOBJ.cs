namespace DrateVio.Virtual.Services.WS.SolriRa.ApisulConsultas {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ApisulConsultasOBJSoap", Namespace="http://wseapisul.apisul.com.br")]
    public partial class ApisulConsultasOBJ : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private LOGIN lOGINValueField;
        
        private System.Threading.SendOrPostCallback GetTiposCargaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCidadeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientesTransportadoraOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaisOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPontosOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPontoEntregaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTransportadorasClienteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVeiculoTransportadoraOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCdSMPOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSMPDocOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSMPOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntradaSaidaPontosOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPontoInboundOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProjetoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTecnologiaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetModelosRotaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRotaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVeiculoOperationCompleted;
        
        private System.Threading.SendOrPostCallback LocalizaCargaTransponderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPontoEntrega1OperationCompleted;
        
        private System.Threading.SendOrPostCallback LocalizaCargaNfCompletoOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerificaRetornoSMPBackgroundOperationCompleted;
        
        private System.Threading.SendOrPostCallback LocalizaMotoristaOperationCompleted;
        
        private System.Threading.SendOrPostCallback AcompanhaViagemOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPlanoViagemOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ApisulConsultasOBJ() {
            this.Url = global::DrateVio.Virtual.Services.Properties.Settings.Default.Services_WS_SolriRa_Homologacao_ApisulConsultas_ApisulConsultasOBJ;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public LOGIN LOGINValue {
            get {
                return this.lOGINValueField;
            }
            set {
                this.lOGINValueField = value;
            }
        }

        /// <remarks/>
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
        
        /// <remarks/>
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
        public event GetTiposCargaCompletedEventHandler GetTiposCargaCompleted;
        
        /// <remarks/>
        public event GetCidadeCompletedEventHandler GetCidadeCompleted;
        
        /// <remarks/>
        public event GetClientesTransportadoraCompletedEventHandler GetClientesTransportadoraCompleted;
        
        /// <remarks/>
        public event GetPaisCompletedEventHandler GetPaisCompleted;
        
        /// <remarks/>
        public event GetPontosCompletedEventHandler GetPontosCompleted;
        
        /// <remarks/>
        public event GetPontoEntregaCompletedEventHandler GetPontoEntregaCompleted;
        
        /// <remarks/>
        public event GetTransportadorasClienteCompletedEventHandler GetTransportadorasClienteCompleted;
        
        /// <remarks/>
        public event GetVeiculoTransportadoraCompletedEventHandler GetVeiculoTransportadoraCompleted;
        
        /// <remarks/>
        public event GetCdSMPCompletedEventHandler GetCdSMPCompleted;
        
        /// <remarks/>
        public event GetSMPDocCompletedEventHandler GetSMPDocCompleted;
        
        /// <remarks/>
        public event GetSMPCompletedEventHandler GetSMPCompleted;
        
        /// <remarks/>
        public event GetEntradaSaidaPontosCompletedEventHandler GetEntradaSaidaPontosCompleted;
        
        /// <remarks/>
        public event GetPontoInboundCompletedEventHandler GetPontoInboundCompleted;
        
        /// <remarks/>
        public event GetProjetoCompletedEventHandler GetProjetoCompleted;
        
        /// <remarks/>
        public event GetTecnologiaCompletedEventHandler GetTecnologiaCompleted;
        
        /// <remarks/>
        public event GetModelosRotaCompletedEventHandler GetModelosRotaCompleted;
        
        /// <remarks/>
        public event GetRotaCompletedEventHandler GetRotaCompleted;
        
        /// <remarks/>
        public event GetVeiculoCompletedEventHandler GetVeiculoCompleted;
        
        /// <remarks/>
        public event LocalizaCargaTransponderCompletedEventHandler LocalizaCargaTransponderCompleted;
        
        /// <remarks/>
        public event GetPontoEntrega1CompletedEventHandler GetPontoEntrega1Completed;
        
        /// <remarks/>
        public event LocalizaCargaNfCompletoCompletedEventHandler LocalizaCargaNfCompletoCompleted;
        
        /// <remarks/>
        public event VerificaRetornoSMPBackgroundCompletedEventHandler VerificaRetornoSMPBackgroundCompleted;
        
        /// <remarks/>
        public event LocalizaMotoristaCompletedEventHandler LocalizaMotoristaCompleted;
        
        /// <remarks/>
        public event AcompanhaViagemCompletedEventHandler AcompanhaViagemCompleted;
        
        /// <remarks/>
        public event getPlanoViagemCompletedEventHandler getPlanoViagemCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetTiposCarga", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_TIPOSCARGA")]
        public GetTiposCargaResponseAPISUL_TIPOSCARGA GetTiposCarga(string dsDescricao) {
            object[] results = this.Invoke("GetTiposCarga", new object[] {
                        dsDescricao});
            return ((GetTiposCargaResponseAPISUL_TIPOSCARGA)(results[0]));
        }
        
        /// <remarks/>
        public void GetTiposCargaAsync(string dsDescricao) {
            this.GetTiposCargaAsync(dsDescricao, null);
        }
        
        /// <remarks/>
        public void GetTiposCargaAsync(string dsDescricao, object userState) {
            if ((this.GetTiposCargaOperationCompleted == null)) {
                this.GetTiposCargaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTiposCargaOperationCompleted);
            }
            this.InvokeAsync("GetTiposCarga", new object[] {
                        dsDescricao}, this.GetTiposCargaOperationCompleted, userState);
        }
        
        private void OnGetTiposCargaOperationCompleted(object arg) {
            if ((this.GetTiposCargaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTiposCargaCompleted(this, new GetTiposCargaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetCidade", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_CIDADES")]
        public GetCidadeResponseAPISUL_CIDADES GetCidade(string pds_cidade, string pds_uf, string pds_pais) {
            object[] results = this.Invoke("GetCidade", new object[] {
                        pds_cidade,
                        pds_uf,
                        pds_pais});
            return ((GetCidadeResponseAPISUL_CIDADES)(results[0]));
        }
        
        /// <remarks/>
        public void GetCidadeAsync(string pds_cidade, string pds_uf, string pds_pais) {
            this.GetCidadeAsync(pds_cidade, pds_uf, pds_pais, null);
        }
        
        /// <remarks/>
        public void GetCidadeAsync(string pds_cidade, string pds_uf, string pds_pais, object userState) {
            if ((this.GetCidadeOperationCompleted == null)) {
                this.GetCidadeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCidadeOperationCompleted);
            }
            this.InvokeAsync("GetCidade", new object[] {
                        pds_cidade,
                        pds_uf,
                        pds_pais}, this.GetCidadeOperationCompleted, userState);
        }
        
        private void OnGetCidadeOperationCompleted(object arg) {
            if ((this.GetCidadeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCidadeCompleted(this, new GetCidadeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetClientesTransportadora", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_CLIENTESTRANSPORTADORA")]
        public GetClientesTransportadoraResponseAPISUL_CLIENTESTRANSPORTADORA GetClientesTransportadora(string dsCliente, string nuCnpj) {
            object[] results = this.Invoke("GetClientesTransportadora", new object[] {
                        dsCliente,
                        nuCnpj});
            return ((GetClientesTransportadoraResponseAPISUL_CLIENTESTRANSPORTADORA)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientesTransportadoraAsync(string dsCliente, string nuCnpj) {
            this.GetClientesTransportadoraAsync(dsCliente, nuCnpj, null);
        }
        
        /// <remarks/>
        public void GetClientesTransportadoraAsync(string dsCliente, string nuCnpj, object userState) {
            if ((this.GetClientesTransportadoraOperationCompleted == null)) {
                this.GetClientesTransportadoraOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientesTransportadoraOperationCompleted);
            }
            this.InvokeAsync("GetClientesTransportadora", new object[] {
                        dsCliente,
                        nuCnpj}, this.GetClientesTransportadoraOperationCompleted, userState);
        }
        
        private void OnGetClientesTransportadoraOperationCompleted(object arg) {
            if ((this.GetClientesTransportadoraCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetClientesTransportadoraCompleted(this, new GetClientesTransportadoraCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetPais", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_PAISES")]
        public GetPaisResponseAPISUL_PAISES GetPais(string pds_pais) {
            object[] results = this.Invoke("GetPais", new object[] {
                        pds_pais});
            return ((GetPaisResponseAPISUL_PAISES)(results[0]));
        }
        
        /// <remarks/>
        public void GetPaisAsync(string pds_pais) {
            this.GetPaisAsync(pds_pais, null);
        }
        
        /// <remarks/>
        public void GetPaisAsync(string pds_pais, object userState) {
            if ((this.GetPaisOperationCompleted == null)) {
                this.GetPaisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPaisOperationCompleted);
            }
            this.InvokeAsync("GetPais", new object[] {
                        pds_pais}, this.GetPaisOperationCompleted, userState);
        }
        
        private void OnGetPaisOperationCompleted(object arg) {
            if ((this.GetPaisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPaisCompleted(this, new GetPaisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetPontos", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_PONTOSGEO")]
        public GetPontosResponseAPISUL_PONTOSGEO GetPontos(string dsCodigo, string dsNome, string cdTipoPonto) {
            object[] results = this.Invoke("GetPontos", new object[] {
                        dsCodigo,
                        dsNome,
                        cdTipoPonto});
            return ((GetPontosResponseAPISUL_PONTOSGEO)(results[0]));
        }
        
        /// <remarks/>
        public void GetPontosAsync(string dsCodigo, string dsNome, string cdTipoPonto) {
            this.GetPontosAsync(dsCodigo, dsNome, cdTipoPonto, null);
        }
        
        /// <remarks/>
        public void GetPontosAsync(string dsCodigo, string dsNome, string cdTipoPonto, object userState) {
            if ((this.GetPontosOperationCompleted == null)) {
                this.GetPontosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPontosOperationCompleted);
            }
            this.InvokeAsync("GetPontos", new object[] {
                        dsCodigo,
                        dsNome,
                        cdTipoPonto}, this.GetPontosOperationCompleted, userState);
        }
        
        private void OnGetPontosOperationCompleted(object arg) {
            if ((this.GetPontosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPontosCompleted(this, new GetPontosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetPontoEntrega", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_PONTOSENTREGA")]
        public GetPontoEntregaResponseAPISUL_PONTOSENTREGA GetPontoEntrega(string dsPonto, string nuCnpj, string nuCodigoCliente) {
            object[] results = this.Invoke("GetPontoEntrega", new object[] {
                        dsPonto,
                        nuCnpj,
                        nuCodigoCliente});
            return ((GetPontoEntregaResponseAPISUL_PONTOSENTREGA)(results[0]));
        }
        
        /// <remarks/>
        public void GetPontoEntregaAsync(string dsPonto, string nuCnpj, string nuCodigoCliente) {
            this.GetPontoEntregaAsync(dsPonto, nuCnpj, nuCodigoCliente, null);
        }
        
        /// <remarks/>
        public void GetPontoEntregaAsync(string dsPonto, string nuCnpj, string nuCodigoCliente, object userState) {
            if ((this.GetPontoEntregaOperationCompleted == null)) {
                this.GetPontoEntregaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPontoEntregaOperationCompleted);
            }
            this.InvokeAsync("GetPontoEntrega", new object[] {
                        dsPonto,
                        nuCnpj,
                        nuCodigoCliente}, this.GetPontoEntregaOperationCompleted, userState);
        }
        
        private void OnGetPontoEntregaOperationCompleted(object arg) {
            if ((this.GetPontoEntregaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPontoEntregaCompleted(this, new GetPontoEntregaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetTransportadorasCliente", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_TRANSPORTADORA")]
        public GetTransportadorasClienteResponseAPISUL_TRANSPORTADORA GetTransportadorasCliente(string dsTransportadora, string nuCnpj) {
            object[] results = this.Invoke("GetTransportadorasCliente", new object[] {
                        dsTransportadora,
                        nuCnpj});
            return ((GetTransportadorasClienteResponseAPISUL_TRANSPORTADORA)(results[0]));
        }
        
        /// <remarks/>
        public void GetTransportadorasClienteAsync(string dsTransportadora, string nuCnpj) {
            this.GetTransportadorasClienteAsync(dsTransportadora, nuCnpj, null);
        }
        
        /// <remarks/>
        public void GetTransportadorasClienteAsync(string dsTransportadora, string nuCnpj, object userState) {
            if ((this.GetTransportadorasClienteOperationCompleted == null)) {
                this.GetTransportadorasClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTransportadorasClienteOperationCompleted);
            }
            this.InvokeAsync("GetTransportadorasCliente", new object[] {
                        dsTransportadora,
                        nuCnpj}, this.GetTransportadorasClienteOperationCompleted, userState);
        }
        
        private void OnGetTransportadorasClienteOperationCompleted(object arg) {
            if ((this.GetTransportadorasClienteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTransportadorasClienteCompleted(this, new GetTransportadorasClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetVeiculoTransportadora", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_VEICULO")]
        public GetVeiculoTransportadoraResponseAPISUL_VEICULO GetVeiculoTransportadora(string dsPlacaVeiculo, string nuClassificacao, string cdEntidade) {
            object[] results = this.Invoke("GetVeiculoTransportadora", new object[] {
                        dsPlacaVeiculo,
                        nuClassificacao,
                        cdEntidade});
            return ((GetVeiculoTransportadoraResponseAPISUL_VEICULO)(results[0]));
        }
        
        /// <remarks/>
        public void GetVeiculoTransportadoraAsync(string dsPlacaVeiculo, string nuClassificacao, string cdEntidade) {
            this.GetVeiculoTransportadoraAsync(dsPlacaVeiculo, nuClassificacao, cdEntidade, null);
        }
        
        /// <remarks/>
        public void GetVeiculoTransportadoraAsync(string dsPlacaVeiculo, string nuClassificacao, string cdEntidade, object userState) {
            if ((this.GetVeiculoTransportadoraOperationCompleted == null)) {
                this.GetVeiculoTransportadoraOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVeiculoTransportadoraOperationCompleted);
            }
            this.InvokeAsync("GetVeiculoTransportadora", new object[] {
                        dsPlacaVeiculo,
                        nuClassificacao,
                        cdEntidade}, this.GetVeiculoTransportadoraOperationCompleted, userState);
        }
        
        private void OnGetVeiculoTransportadoraOperationCompleted(object arg) {
            if ((this.GetVeiculoTransportadoraCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVeiculoTransportadoraCompleted(this, new GetVeiculoTransportadoraCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetCdSMP", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_CDSMP")]
        public GetCdSMPResponseAPISUL_CDSMP GetCdSMP(string nuSmp, string anoSmp) {
            object[] results = this.Invoke("GetCdSMP", new object[] {
                        nuSmp,
                        anoSmp});
            return ((GetCdSMPResponseAPISUL_CDSMP)(results[0]));
        }
        
        /// <remarks/>
        public void GetCdSMPAsync(string nuSmp, string anoSmp) {
            this.GetCdSMPAsync(nuSmp, anoSmp, null);
        }
        
        /// <remarks/>
        public void GetCdSMPAsync(string nuSmp, string anoSmp, object userState) {
            if ((this.GetCdSMPOperationCompleted == null)) {
                this.GetCdSMPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCdSMPOperationCompleted);
            }
            this.InvokeAsync("GetCdSMP", new object[] {
                        nuSmp,
                        anoSmp}, this.GetCdSMPOperationCompleted, userState);
        }
        
        private void OnGetCdSMPOperationCompleted(object arg) {
            if ((this.GetCdSMPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCdSMPCompleted(this, new GetCdSMPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetSMPDoc", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="")]
        public GetSMPDocResult GetSMPDoc(string doc_controle) {
            object[] results = this.Invoke("GetSMPDoc", new object[] {
                        doc_controle});
            return ((GetSMPDocResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetSMPDocAsync(string doc_controle) {
            this.GetSMPDocAsync(doc_controle, null);
        }
        
        /// <remarks/>
        public void GetSMPDocAsync(string doc_controle, object userState) {
            if ((this.GetSMPDocOperationCompleted == null)) {
                this.GetSMPDocOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSMPDocOperationCompleted);
            }
            this.InvokeAsync("GetSMPDoc", new object[] {
                        doc_controle}, this.GetSMPDocOperationCompleted, userState);
        }
        
        private void OnGetSMPDocOperationCompleted(object arg) {
            if ((this.GetSMPDocCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSMPDocCompleted(this, new GetSMPDocCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetSMP", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_SMP")]
        public GetSMPResponseAPISUL_SMP GetSMP(decimal cdSmp) {
            object[] results = this.Invoke("GetSMP", new object[] {
                        cdSmp});
            return ((GetSMPResponseAPISUL_SMP)(results[0]));
        }
        
        /// <remarks/>
        public void GetSMPAsync(decimal cdSmp) {
            this.GetSMPAsync(cdSmp, null);
        }
        
        /// <remarks/>
        public void GetSMPAsync(decimal cdSmp, object userState) {
            if ((this.GetSMPOperationCompleted == null)) {
                this.GetSMPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSMPOperationCompleted);
            }
            this.InvokeAsync("GetSMP", new object[] {
                        cdSmp}, this.GetSMPOperationCompleted, userState);
        }
        
        private void OnGetSMPOperationCompleted(object arg) {
            if ((this.GetSMPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSMPCompleted(this, new GetSMPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetEntradaSaidaPontos", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_ENTRADASAIDAPONTOS")]
        public GetEntradaSaidaPontosResponseAPISUL_ENTRADASAIDAPONTOS GetEntradaSaidaPontos([System.Xml.Serialization.XmlArrayItemAttribute("PESQUISA", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] GetEntradaSaidaPontosPESQUISA[] APISUL) {
            object[] results = this.Invoke("GetEntradaSaidaPontos", new object[] {
                        APISUL});
            return ((GetEntradaSaidaPontosResponseAPISUL_ENTRADASAIDAPONTOS)(results[0]));
        }
        
        /// <remarks/>
        public void GetEntradaSaidaPontosAsync(GetEntradaSaidaPontosPESQUISA[] APISUL) {
            this.GetEntradaSaidaPontosAsync(APISUL, null);
        }
        
        /// <remarks/>
        public void GetEntradaSaidaPontosAsync(GetEntradaSaidaPontosPESQUISA[] APISUL, object userState) {
            if ((this.GetEntradaSaidaPontosOperationCompleted == null)) {
                this.GetEntradaSaidaPontosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntradaSaidaPontosOperationCompleted);
            }
            this.InvokeAsync("GetEntradaSaidaPontos", new object[] {
                        APISUL}, this.GetEntradaSaidaPontosOperationCompleted, userState);
        }
        
        private void OnGetEntradaSaidaPontosOperationCompleted(object arg) {
            if ((this.GetEntradaSaidaPontosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEntradaSaidaPontosCompleted(this, new GetEntradaSaidaPontosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetPontoInbound", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_PONTOSINBOUND")]
        public GetPontoInboundResponseAPISUL_PONTOSINBOUND GetPontoInbound(string dsPonto, string nuCnpj, string nuCodigoCliente) {
            object[] results = this.Invoke("GetPontoInbound", new object[] {
                        dsPonto,
                        nuCnpj,
                        nuCodigoCliente});
            return ((GetPontoInboundResponseAPISUL_PONTOSINBOUND)(results[0]));
        }
        
        /// <remarks/>
        public void GetPontoInboundAsync(string dsPonto, string nuCnpj, string nuCodigoCliente) {
            this.GetPontoInboundAsync(dsPonto, nuCnpj, nuCodigoCliente, null);
        }
        
        /// <remarks/>
        public void GetPontoInboundAsync(string dsPonto, string nuCnpj, string nuCodigoCliente, object userState) {
            if ((this.GetPontoInboundOperationCompleted == null)) {
                this.GetPontoInboundOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPontoInboundOperationCompleted);
            }
            this.InvokeAsync("GetPontoInbound", new object[] {
                        dsPonto,
                        nuCnpj,
                        nuCodigoCliente}, this.GetPontoInboundOperationCompleted, userState);
        }
        
        private void OnGetPontoInboundOperationCompleted(object arg) {
            if ((this.GetPontoInboundCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPontoInboundCompleted(this, new GetPontoInboundCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetProjeto", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_PROJETOS")]
        public GetProjetoResponseAPISUL_PROJETOS GetProjeto(string dsProjeto, string cdCliente) {
            object[] results = this.Invoke("GetProjeto", new object[] {
                        dsProjeto,
                        cdCliente});
            return ((GetProjetoResponseAPISUL_PROJETOS)(results[0]));
        }
        
        /// <remarks/>
        public void GetProjetoAsync(string dsProjeto, string cdCliente) {
            this.GetProjetoAsync(dsProjeto, cdCliente, null);
        }
        
        /// <remarks/>
        public void GetProjetoAsync(string dsProjeto, string cdCliente, object userState) {
            if ((this.GetProjetoOperationCompleted == null)) {
                this.GetProjetoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProjetoOperationCompleted);
            }
            this.InvokeAsync("GetProjeto", new object[] {
                        dsProjeto,
                        cdCliente}, this.GetProjetoOperationCompleted, userState);
        }
        
        private void OnGetProjetoOperationCompleted(object arg) {
            if ((this.GetProjetoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProjetoCompleted(this, new GetProjetoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetTecnologia", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_TECNOLOGIAS")]
        public GetTecnologiaResponseAPISUL_TECNOLOGIAS GetTecnologia(string nuIdentificador, string cdFabricante) {
            object[] results = this.Invoke("GetTecnologia", new object[] {
                        nuIdentificador,
                        cdFabricante});
            return ((GetTecnologiaResponseAPISUL_TECNOLOGIAS)(results[0]));
        }
        
        /// <remarks/>
        public void GetTecnologiaAsync(string nuIdentificador, string cdFabricante) {
            this.GetTecnologiaAsync(nuIdentificador, cdFabricante, null);
        }
        
        /// <remarks/>
        public void GetTecnologiaAsync(string nuIdentificador, string cdFabricante, object userState) {
            if ((this.GetTecnologiaOperationCompleted == null)) {
                this.GetTecnologiaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTecnologiaOperationCompleted);
            }
            this.InvokeAsync("GetTecnologia", new object[] {
                        nuIdentificador,
                        cdFabricante}, this.GetTecnologiaOperationCompleted, userState);
        }
        
        private void OnGetTecnologiaOperationCompleted(object arg) {
            if ((this.GetTecnologiaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTecnologiaCompleted(this, new GetTecnologiaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetModelosRota", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_MODELOSROTA")]
        public GetModelosRotaResponseAPISUL_MODELOSROTA GetModelosRota(string dsModeloRota, string dsApelidoModeloRota) {
            object[] results = this.Invoke("GetModelosRota", new object[] {
                        dsModeloRota,
                        dsApelidoModeloRota});
            return ((GetModelosRotaResponseAPISUL_MODELOSROTA)(results[0]));
        }
        
        /// <remarks/>
        public void GetModelosRotaAsync(string dsModeloRota, string dsApelidoModeloRota) {
            this.GetModelosRotaAsync(dsModeloRota, dsApelidoModeloRota, null);
        }
        
        /// <remarks/>
        public void GetModelosRotaAsync(string dsModeloRota, string dsApelidoModeloRota, object userState) {
            if ((this.GetModelosRotaOperationCompleted == null)) {
                this.GetModelosRotaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetModelosRotaOperationCompleted);
            }
            this.InvokeAsync("GetModelosRota", new object[] {
                        dsModeloRota,
                        dsApelidoModeloRota}, this.GetModelosRotaOperationCompleted, userState);
        }
        
        private void OnGetModelosRotaOperationCompleted(object arg) {
            if ((this.GetModelosRotaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetModelosRotaCompleted(this, new GetModelosRotaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetRota", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_ROTA")]
        public GetRotaResponseAPISUL_ROTA GetRota(string cdCidadeOrigem, string cdCidadeDestino) {
            object[] results = this.Invoke("GetRota", new object[] {
                        cdCidadeOrigem,
                        cdCidadeDestino});
            return ((GetRotaResponseAPISUL_ROTA)(results[0]));
        }
        
        /// <remarks/>
        public void GetRotaAsync(string cdCidadeOrigem, string cdCidadeDestino) {
            this.GetRotaAsync(cdCidadeOrigem, cdCidadeDestino, null);
        }
        
        /// <remarks/>
        public void GetRotaAsync(string cdCidadeOrigem, string cdCidadeDestino, object userState) {
            if ((this.GetRotaOperationCompleted == null)) {
                this.GetRotaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRotaOperationCompleted);
            }
            this.InvokeAsync("GetRota", new object[] {
                        cdCidadeOrigem,
                        cdCidadeDestino}, this.GetRotaOperationCompleted, userState);
        }
        
        private void OnGetRotaOperationCompleted(object arg) {
            if ((this.GetRotaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRotaCompleted(this, new GetRotaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetVeiculo", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_VEICULO")]
        public GetVeiculoResponseAPISUL_VEICULO GetVeiculo(string dsPlacaVeiculo, string nuClassificacao) {
            object[] results = this.Invoke("GetVeiculo", new object[] {
                        dsPlacaVeiculo,
                        nuClassificacao});
            return ((GetVeiculoResponseAPISUL_VEICULO)(results[0]));
        }
        
        /// <remarks/>
        public void GetVeiculoAsync(string dsPlacaVeiculo, string nuClassificacao) {
            this.GetVeiculoAsync(dsPlacaVeiculo, nuClassificacao, null);
        }
        
        /// <remarks/>
        public void GetVeiculoAsync(string dsPlacaVeiculo, string nuClassificacao, object userState) {
            if ((this.GetVeiculoOperationCompleted == null)) {
                this.GetVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVeiculoOperationCompleted);
            }
            this.InvokeAsync("GetVeiculo", new object[] {
                        dsPlacaVeiculo,
                        nuClassificacao}, this.GetVeiculoOperationCompleted, userState);
        }
        
        private void OnGetVeiculoOperationCompleted(object arg) {
            if ((this.GetVeiculoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVeiculoCompleted(this, new GetVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/LocalizaCargaTransponder", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_VIAGENS")]
        public LocalizaCargaTransponderResponseAPISUL_VIAGENS LocalizaCargaTransponder([System.Xml.Serialization.XmlArrayItemAttribute("VIAGEM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] LocalizaCargaTransponderVIAGEM[] VIAGENS) {
            object[] results = this.Invoke("LocalizaCargaTransponder", new object[] {
                        VIAGENS});
            return ((LocalizaCargaTransponderResponseAPISUL_VIAGENS)(results[0]));
        }
        
        /// <remarks/>
        public void LocalizaCargaTransponderAsync(LocalizaCargaTransponderVIAGEM[] VIAGENS) {
            this.LocalizaCargaTransponderAsync(VIAGENS, null);
        }
        
        /// <remarks/>
        public void LocalizaCargaTransponderAsync(LocalizaCargaTransponderVIAGEM[] VIAGENS, object userState) {
            if ((this.LocalizaCargaTransponderOperationCompleted == null)) {
                this.LocalizaCargaTransponderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLocalizaCargaTransponderOperationCompleted);
            }
            this.InvokeAsync("LocalizaCargaTransponder", new object[] {
                        VIAGENS}, this.LocalizaCargaTransponderOperationCompleted, userState);
        }
        
        private void OnLocalizaCargaTransponderOperationCompleted(object arg) {
            if ((this.LocalizaCargaTransponderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LocalizaCargaTransponderCompleted(this, new LocalizaCargaTransponderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.WebMethodAttribute(MessageName="GetPontoEntrega1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/GetPontoEntregaApelido", RequestElementName="GetPontoEntregaApelido", RequestNamespace="http://wseapisul.apisul.com.br", ResponseElementName="GetPontoEntregaApelidoResponse", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_PONTOSENTREGA")]
        public GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGA GetPontoEntrega(string dsPonto, string nuCnpj, string nuCodigoCliente, string dsApelido) {
            object[] results = this.Invoke("GetPontoEntrega1", new object[] {
                        dsPonto,
                        nuCnpj,
                        nuCodigoCliente,
                        dsApelido});
            return ((GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGA)(results[0]));
        }
        
        /// <remarks/>
        public void GetPontoEntrega1Async(string dsPonto, string nuCnpj, string nuCodigoCliente, string dsApelido) {
            this.GetPontoEntrega1Async(dsPonto, nuCnpj, nuCodigoCliente, dsApelido, null);
        }
        
        /// <remarks/>
        public void GetPontoEntrega1Async(string dsPonto, string nuCnpj, string nuCodigoCliente, string dsApelido, object userState) {
            if ((this.GetPontoEntrega1OperationCompleted == null)) {
                this.GetPontoEntrega1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPontoEntrega1OperationCompleted);
            }
            this.InvokeAsync("GetPontoEntrega1", new object[] {
                        dsPonto,
                        nuCnpj,
                        nuCodigoCliente,
                        dsApelido}, this.GetPontoEntrega1OperationCompleted, userState);
        }
        
        private void OnGetPontoEntrega1OperationCompleted(object arg) {
            if ((this.GetPontoEntrega1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPontoEntrega1Completed(this, new GetPontoEntrega1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/LocalizaCargaNfCompleto", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("VIAGENS")]
        public LocalizaCargaNfCompletoResponseVIAGENS LocalizaCargaNfCompleto(LocalizaCargaNfCompletoVIAGENS1 VIAGENS1) {
            object[] results = this.Invoke("LocalizaCargaNfCompleto", new object[] {
                        VIAGENS1});
            return ((LocalizaCargaNfCompletoResponseVIAGENS)(results[0]));
        }
        
        /// <remarks/>
        public void LocalizaCargaNfCompletoAsync(LocalizaCargaNfCompletoVIAGENS1 VIAGENS1) {
            this.LocalizaCargaNfCompletoAsync(VIAGENS1, null);
        }
        
        /// <remarks/>
        public void LocalizaCargaNfCompletoAsync(LocalizaCargaNfCompletoVIAGENS1 VIAGENS1, object userState) {
            if ((this.LocalizaCargaNfCompletoOperationCompleted == null)) {
                this.LocalizaCargaNfCompletoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLocalizaCargaNfCompletoOperationCompleted);
            }
            this.InvokeAsync("LocalizaCargaNfCompleto", new object[] {
                        VIAGENS1}, this.LocalizaCargaNfCompletoOperationCompleted, userState);
        }
        
        private void OnLocalizaCargaNfCompletoOperationCompleted(object arg) {
            if ((this.LocalizaCargaNfCompletoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LocalizaCargaNfCompletoCompleted(this, new LocalizaCargaNfCompletoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/VerificaRetornoSMPBackground", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APISUL_VERIFICARETORNOSMP")]
        public VerificaRetornoSMPBackgroundResponseAPISUL_VERIFICARETORNOSMP VerificaRetornoSMPBackground(string pds_documento, string pds_dt_envio) {
            object[] results = this.Invoke("VerificaRetornoSMPBackground", new object[] {
                        pds_documento,
                        pds_dt_envio});
            return ((VerificaRetornoSMPBackgroundResponseAPISUL_VERIFICARETORNOSMP)(results[0]));
        }
        
        /// <remarks/>
        public void VerificaRetornoSMPBackgroundAsync(string pds_documento, string pds_dt_envio) {
            this.VerificaRetornoSMPBackgroundAsync(pds_documento, pds_dt_envio, null);
        }
        
        /// <remarks/>
        public void VerificaRetornoSMPBackgroundAsync(string pds_documento, string pds_dt_envio, object userState) {
            if ((this.VerificaRetornoSMPBackgroundOperationCompleted == null)) {
                this.VerificaRetornoSMPBackgroundOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerificaRetornoSMPBackgroundOperationCompleted);
            }
            this.InvokeAsync("VerificaRetornoSMPBackground", new object[] {
                        pds_documento,
                        pds_dt_envio}, this.VerificaRetornoSMPBackgroundOperationCompleted, userState);
        }
        
        private void OnVerificaRetornoSMPBackgroundOperationCompleted(object arg) {
            if ((this.VerificaRetornoSMPBackgroundCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerificaRetornoSMPBackgroundCompleted(this, new VerificaRetornoSMPBackgroundCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/LocalizaMotorista", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("MOTORISTAS")]
        public LocalizaMotoristaResponseMOTORISTAS LocalizaMotorista(string pds_cidade, string pds_uf_sigla, string pds_data, string pds_nu_cnpj) {
            object[] results = this.Invoke("LocalizaMotorista", new object[] {
                        pds_cidade,
                        pds_uf_sigla,
                        pds_data,
                        pds_nu_cnpj});
            return ((LocalizaMotoristaResponseMOTORISTAS)(results[0]));
        }
        
        /// <remarks/>
        public void LocalizaMotoristaAsync(string pds_cidade, string pds_uf_sigla, string pds_data, string pds_nu_cnpj) {
            this.LocalizaMotoristaAsync(pds_cidade, pds_uf_sigla, pds_data, pds_nu_cnpj, null);
        }
        
        /// <remarks/>
        public void LocalizaMotoristaAsync(string pds_cidade, string pds_uf_sigla, string pds_data, string pds_nu_cnpj, object userState) {
            if ((this.LocalizaMotoristaOperationCompleted == null)) {
                this.LocalizaMotoristaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLocalizaMotoristaOperationCompleted);
            }
            this.InvokeAsync("LocalizaMotorista", new object[] {
                        pds_cidade,
                        pds_uf_sigla,
                        pds_data,
                        pds_nu_cnpj}, this.LocalizaMotoristaOperationCompleted, userState);
        }
        
        private void OnLocalizaMotoristaOperationCompleted(object arg) {
            if ((this.LocalizaMotoristaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LocalizaMotoristaCompleted(this, new LocalizaMotoristaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/AcompanhaViagem", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("LOCALIZACAO_VIAGEM")]
        public AcompanhaViagemResponseLOCALIZACAO_VIAGEM AcompanhaViagem(string pnu_smp, string pnu_ano_smp, string pds_placa_cavalo) {
            object[] results = this.Invoke("AcompanhaViagem", new object[] {
                        pnu_smp,
                        pnu_ano_smp,
                        pds_placa_cavalo});
            return ((AcompanhaViagemResponseLOCALIZACAO_VIAGEM)(results[0]));
        }
        
        /// <remarks/>
        public void AcompanhaViagemAsync(string pnu_smp, string pnu_ano_smp, string pds_placa_cavalo) {
            this.AcompanhaViagemAsync(pnu_smp, pnu_ano_smp, pds_placa_cavalo, null);
        }
        
        /// <remarks/>
        public void AcompanhaViagemAsync(string pnu_smp, string pnu_ano_smp, string pds_placa_cavalo, object userState) {
            if ((this.AcompanhaViagemOperationCompleted == null)) {
                this.AcompanhaViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAcompanhaViagemOperationCompleted);
            }
            this.InvokeAsync("AcompanhaViagem", new object[] {
                        pnu_smp,
                        pnu_ano_smp,
                        pds_placa_cavalo}, this.AcompanhaViagemOperationCompleted, userState);
        }
        
        private void OnAcompanhaViagemOperationCompleted(object arg) {
            if ((this.AcompanhaViagemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AcompanhaViagemCompleted(this, new AcompanhaViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/getPlanoViagem", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="")]
        public getPlanoViagemResult getPlanoViagem(decimal cdCliente, decimal NumSMP, decimal Ano, string DocControle, decimal PlanoViagem) {
            object[] results = this.Invoke("getPlanoViagem", new object[] {
                        cdCliente,
                        NumSMP,
                        Ano,
                        DocControle,
                        PlanoViagem});
            return ((getPlanoViagemResult)(results[0]));
        }
        
        /// <remarks/>
        public void getPlanoViagemAsync(decimal cdCliente, decimal NumSMP, decimal Ano, string DocControle, decimal PlanoViagem) {
            this.getPlanoViagemAsync(cdCliente, NumSMP, Ano, DocControle, PlanoViagem, null);
        }
        
        /// <remarks/>
        public void getPlanoViagemAsync(decimal cdCliente, decimal NumSMP, decimal Ano, string DocControle, decimal PlanoViagem, object userState) {
            if ((this.getPlanoViagemOperationCompleted == null)) {
                this.getPlanoViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPlanoViagemOperationCompleted);
            }
            this.InvokeAsync("getPlanoViagem", new object[] {
                        cdCliente,
                        NumSMP,
                        Ano,
                        DocControle,
                        PlanoViagem}, this.getPlanoViagemOperationCompleted, userState);
        }
        
        private void OngetPlanoViagemOperationCompleted(object arg) {
            if ((this.getPlanoViagemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPlanoViagemCompleted(this, new getPlanoViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
}
