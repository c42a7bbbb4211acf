namespace DrateVio.Virtual.Services.WS.SolriRa.Opentech {
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int[] acessorios) {
            this.sgrAdicionarVeiculoRapidoAsync(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpVeic, cdCor, nrAnoFab, cdTipoCar, cdCidLicencia, nrPlaca, cdEmpRastrea, cdEnderRastr, acessorios, null);
        }

        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int[] acessorios, object userState) {
            if ((this.sgrAdicionarVeiculoRapidoOperationCompleted == null)) {
                this.sgrAdicionarVeiculoRapidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarVeiculoRapidoOperationCompleted);
            }
            this.InvokeAsync("sgrAdicionarVeiculoRapido", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        acessorios}, this.sgrAdicionarVeiculoRapidoOperationCompleted, userState);
        }

        private void OnsgrAdicionarVeiculoRapidoOperationCompleted(object arg) {
            if ((this.sgrAdicionarVeiculoRapidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAdicionarVeiculoRapidoCompleted(this, new sgrAdicionarVeiculoRapidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAtualizarOperacaoVeiculoMotorista", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAtualizarOperacaoVeiculoMotorista(string chaveacesso, int cdpas, int cdcliente, string flTipo, int cdpaisorigem, string nrPlacanrDocMotorista, int cdoperacao) {
            object[] results = this.Invoke("sgrAtualizarOperacaoVeiculoMotorista", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        flTipo,
                        cdpaisorigem,
                        nrPlacanrDocMotorista,
                        cdoperacao});
            return ((sgrData)(results[0]));
        }

        /// <remarks/>
        public void sgrAtualizarOperacaoVeiculoMotoristaAsync(string chaveacesso, int cdpas, int cdcliente, string flTipo, int cdpaisorigem, string nrPlacanrDocMotorista, int cdoperacao) {
            this.sgrAtualizarOperacaoVeiculoMotoristaAsync(chaveacesso, cdpas, cdcliente, flTipo, cdpaisorigem, nrPlacanrDocMotorista, cdoperacao, null);
        }

        /// <remarks/>
        public void sgrAtualizarOperacaoVeiculoMotoristaAsync(string chaveacesso, int cdpas, int cdcliente, string flTipo, int cdpaisorigem, string nrPlacanrDocMotorista, int cdoperacao, object userState) {
            if ((this.sgrAtualizarOperacaoVeiculoMotoristaOperationCompleted == null)) {
                this.sgrAtualizarOperacaoVeiculoMotoristaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAtualizarOperacaoVeiculoMotoristaOperationCompleted);
            }
            this.InvokeAsync("sgrAtualizarOperacaoVeiculoMotorista", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        flTipo,
                        cdpaisorigem,
                        nrPlacanrDocMotorista,
                        cdoperacao}, this.sgrAtualizarOperacaoVeiculoMotoristaOperationCompleted, userState);
        }

        private void OnsgrAtualizarOperacaoVeiculoMotoristaOperationCompleted(object arg) {
            if ((this.sgrAtualizarOperacaoVeiculoMotoristaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAtualizarOperacaoVeiculoMotoristaCompleted(this, new sgrAtualizarOperacaoVeiculoMotoristaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAtualizarUnidadeRespVeiculoMotorista", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAtualizarUnidadeRespVeiculoMotorista(string chaveacesso, int cdpas, int cdcliente, string flTipo, int cdpaisorigem, string nrPlacanrDocMotorista, int cdunidaderesp) {
            object[] results = this.Invoke("sgrAtualizarUnidadeRespVeiculoMotorista", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        flTipo,
                        cdpaisorigem,
                        nrPlacanrDocMotorista,
                        cdunidaderesp});
            return ((sgrData)(results[0]));
        }

        /// <remarks/>
        public void sgrAtualizarUnidadeRespVeiculoMotoristaAsync(string chaveacesso, int cdpas, int cdcliente, string flTipo, int cdpaisorigem, string nrPlacanrDocMotorista, int cdunidaderesp) {
            this.sgrAtualizarUnidadeRespVeiculoMotoristaAsync(chaveacesso, cdpas, cdcliente, flTipo, cdpaisorigem, nrPlacanrDocMotorista, cdunidaderesp, null);
        }

        /// <remarks/>
        public void sgrAtualizarUnidadeRespVeiculoMotoristaAsync(string chaveacesso, int cdpas, int cdcliente, string flTipo, int cdpaisorigem, string nrPlacanrDocMotorista, int cdunidaderesp, object userState) {
            if ((this.sgrAtualizarUnidadeRespVeiculoMotoristaOperationCompleted == null)) {
                this.sgrAtualizarUnidadeRespVeiculoMotoristaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAtualizarUnidadeRespVeiculoMotoristaOperationCompleted);
            }
            this.InvokeAsync("sgrAtualizarUnidadeRespVeiculoMotorista", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        flTipo,
                        cdpaisorigem,
                        nrPlacanrDocMotorista,
                        cdunidaderesp}, this.sgrAtualizarUnidadeRespVeiculoMotoristaOperationCompleted, userState);
        }

        private void OnsgrAtualizarUnidadeRespVeiculoMotoristaOperationCompleted(object arg) {
            if ((this.sgrAtualizarUnidadeRespVeiculoMotoristaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAtualizarUnidadeRespVeiculoMotoristaCompleted(this, new sgrAtualizarUnidadeRespVeiculoMotoristaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarVeiculoRapidoComp", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarVeiculoRapidoComp(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, string nrFrota, int[] acessorios) {
            object[] results = this.Invoke("sgrAdicionarVeiculoRapidoComp", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        nrFrota,
                        acessorios});
            return ((sgrData)(results[0]));
        }

        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, string nrFrota, int[] acessorios) {
            this.sgrAdicionarVeiculoRapidoCompAsync(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpVeic, cdCor, nrAnoFab, cdTipoCar, cdCidLicencia, nrPlaca, cdEmpRastrea, cdEnderRastr, nrFrota, acessorios, null);
        }

        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, string nrFrota, int[] acessorios, object userState) {
            if ((this.sgrAdicionarVeiculoRapidoCompOperationCompleted == null)) {
                this.sgrAdicionarVeiculoRapidoCompOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarVeiculoRapidoCompOperationCompleted);
            }
            this.InvokeAsync("sgrAdicionarVeiculoRapidoComp", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        nrFrota,
                        acessorios}, this.sgrAdicionarVeiculoRapidoCompOperationCompleted, userState);
        }

        private void OnsgrAdicionarVeiculoRapidoCompOperationCompleted(object arg) {
            if ((this.sgrAdicionarVeiculoRapidoCompCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAdicionarVeiculoRapidoCompCompleted(this, new sgrAdicionarVeiculoRapidoCompCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarVeiculoRapidoCompV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarVeiculoRapidoCompV2(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, string nrFrota, string flVinculo, int[] acessorios) {
            object[] results = this.Invoke("sgrAdicionarVeiculoRapidoCompV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        nrFrota,
                        flVinculo,
                        acessorios});
            return ((sgrData)(results[0]));
        }

        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, string nrFrota, string flVinculo, int[] acessorios) {
            this.sgrAdicionarVeiculoRapidoCompV2Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpVeic, cdCor, nrAnoFab, cdTipoCar, cdCidLicencia, nrPlaca, cdEmpRastrea, cdEnderRastr, nrFrota, flVinculo, acessorios, null);
        }

        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, string nrFrota, string flVinculo, int[] acessorios, object userState) {
            if ((this.sgrAdicionarVeiculoRapidoCompV2OperationCompleted == null)) {
                this.sgrAdicionarVeiculoRapidoCompV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarVeiculoRapidoCompV2OperationCompleted);
            }
            this.InvokeAsync("sgrAdicionarVeiculoRapidoCompV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        nrFrota,
                        flVinculo,
                        acessorios}, this.sgrAdicionarVeiculoRapidoCompV2OperationCompleted, userState);
        }

        private void OnsgrAdicionarVeiculoRapidoCompV2OperationCompleted(object arg) {
            if ((this.sgrAdicionarVeiculoRapidoCompV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAdicionarVeiculoRapidoCompV2Completed(this, new sgrAdicionarVeiculoRapidoCompV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarVeiculoRapidoCompV3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarVeiculoRapidoCompV3(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string nrFrota, string flVinculo, int[] acessorios) {
            object[] results = this.Invoke("sgrAdicionarVeiculoRapidoCompV3", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        nrFrota,
                        flVinculo,
                        acessorios});
            return ((sgrData)(results[0]));
        }

        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string nrFrota, string flVinculo, int[] acessorios) {
            this.sgrAdicionarVeiculoRapidoCompV3Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpVeic, cdCor, nrAnoFab, cdTipoCar, cdCidLicencia, nrPlaca, cdEmpRastrea, cdEnderRastr, cdEmpRastrea2, cdEnderRastr2, nrFrota, flVinculo, acessorios, null);
        }

        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string nrFrota, string flVinculo, int[] acessorios, object userState) {
            if ((this.sgrAdicionarVeiculoRapidoCompV3OperationCompleted == null)) {
                this.sgrAdicionarVeiculoRapidoCompV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarVeiculoRapidoCompV3OperationCompleted);
            }
            this.InvokeAsync("sgrAdicionarVeiculoRapidoCompV3", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        nrFrota,
                        flVinculo,
                        acessorios}, this.sgrAdicionarVeiculoRapidoCompV3OperationCompleted, userState);
        }

        private void OnsgrAdicionarVeiculoRapidoCompV3OperationCompleted(object arg) {
            if ((this.sgrAdicionarVeiculoRapidoCompV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAdicionarVeiculoRapidoCompV3Completed(this, new sgrAdicionarVeiculoRapidoCompV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarVeiculoRapidoCompV4", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarVeiculoRapidoCompV4(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string nrFrota, string flVinculo, decimal vlCapPallets, decimal vlTara, decimal vlCapVol, decimal vlCapPeso, int[] acessorios) {
            object[] results = this.Invoke("sgrAdicionarVeiculoRapidoCompV4", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        nrFrota,
                        flVinculo,
                        vlCapPallets,
                        vlTara,
                        vlCapVol,
                        vlCapPeso,
                        acessorios});
            return ((sgrData)(results[0]));
        }

        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV4Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string nrFrota, string flVinculo, decimal vlCapPallets, decimal vlTara, decimal vlCapVol, decimal vlCapPeso, int[] acessorios) {
            this.sgrAdicionarVeiculoRapidoCompV4Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpVeic, cdCor, nrAnoFab, cdTipoCar, cdCidLicencia, nrPlaca, cdEmpRastrea, cdEnderRastr, cdEmpRastrea2, cdEnderRastr2, nrFrota, flVinculo, vlCapPallets, vlTara, vlCapVol, vlCapPeso, acessorios, null);
        }

        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV4Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string nrFrota, string flVinculo, decimal vlCapPallets, decimal vlTara, decimal vlCapVol, decimal vlCapPeso, int[] acessorios, object userState) {
            if ((this.sgrAdicionarVeiculoRapidoCompV4OperationCompleted == null)) {
                this.sgrAdicionarVeiculoRapidoCompV4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarVeiculoRapidoCompV4OperationCompleted);
            }
            this.InvokeAsync("sgrAdicionarVeiculoRapidoCompV4", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        nrFrota,
                        flVinculo,
                        vlCapPallets,
                        vlTara,
                        vlCapVol,
                        vlCapPeso,
                        acessorios}, this.sgrAdicionarVeiculoRapidoCompV4OperationCompleted, userState);
        }

        private void OnsgrAdicionarVeiculoRapidoCompV4OperationCompleted(object arg) {
            if ((this.sgrAdicionarVeiculoRapidoCompV4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAdicionarVeiculoRapidoCompV4Completed(this, new sgrAdicionarVeiculoRapidoCompV4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaDireitosAcesso", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaDireitosAcesso(string chaveacesso, string cdsistema) {
            object[] results = this.Invoke("sgrListaDireitosAcesso", new object[] {
                        chaveacesso,
                        cdsistema});
            return ((sgrData)(results[0]));
        }

        /// <remarks/>
        public void sgrListaDireitosAcessoAsync(string chaveacesso, string cdsistema) {
            this.sgrListaDireitosAcessoAsync(chaveacesso, cdsistema, null);
        }

        /// <remarks/>
        public void sgrListaDireitosAcessoAsync(string chaveacesso, string cdsistema, object userState) {
            if ((this.sgrListaDireitosAcessoOperationCompleted == null)) {
                this.sgrListaDireitosAcessoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaDireitosAcessoOperationCompleted);
            }
            this.InvokeAsync("sgrListaDireitosAcesso", new object[] {
                        chaveacesso,
                        cdsistema}, this.sgrListaDireitosAcessoOperationCompleted, userState);
        }

        private void OnsgrListaDireitosAcessoOperationCompleted(object arg) {
            if ((this.sgrListaDireitosAcessoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrListaDireitosAcessoCompleted(this, new sgrListaDireitosAcessoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrValidaAcesso", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrValidaAcesso(string chaveacesso, string codigoAPL) {
            object[] results = this.Invoke("sgrValidaAcesso", new object[] {
                        chaveacesso,
                        codigoAPL});
            return ((sgrData)(results[0]));
        }

        /// <remarks/>
        public void sgrValidaAcessoAsync(string chaveacesso, string codigoAPL) {
            this.sgrValidaAcessoAsync(chaveacesso, codigoAPL, null);
        }

        /// <remarks/>
        public void sgrValidaAcessoAsync(string chaveacesso, string codigoAPL, object userState) {
            if ((this.sgrValidaAcessoOperationCompleted == null)) {
                this.sgrValidaAcessoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrValidaAcessoOperationCompleted);
            }
            this.InvokeAsync("sgrValidaAcesso", new object[] {
                        chaveacesso,
                        codigoAPL}, this.sgrValidaAcessoOperationCompleted, userState);
        }

        private void OnsgrValidaAcessoOperationCompleted(object arg) {
            if ((this.sgrValidaAcessoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrValidaAcessoCompleted(this, new sgrValidaAcessoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrData {
        
        private int returnIDField;
        
        private string returnDescriptionField;
        
        private string returnKeyField;
        
        private System.Data.DataSet returnDatasetField;
        
        /// <remarks/>
        public int ReturnID {
            get {
                return this.returnIDField;
            }
            set {
                this.returnIDField = value;
            }
        }
        
        /// <remarks/>
        public string ReturnDescription {
            get {
                return this.returnDescriptionField;
            }
            set {
                this.returnDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string ReturnKey {
            get {
                return this.returnKeyField;
            }
            set {
                this.returnKeyField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataSet ReturnDataset {
            get {
                return this.returnDatasetField;
            }
            set {
                this.returnDatasetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrRefPessoais {

        private int cdRefPesField;

        private string strNomeField;

        private int numTpRelacionamentoField;

        private int numEndCidadeField;

        private string strEndRuaField;

        private string strEndNumeroField;

        private string strEndComplementoField;

        private string strEndBairroField;

        private string strEndCEPField;

        private string strFone1Field;

        private string strFone2Field;

        /// <remarks/>
        public int cdRefPes {
            get {
                return this.cdRefPesField;
            }
            set {
                this.cdRefPesField = value;
            }
        }

        /// <remarks/>
        public string strNome {
            get {
                return this.strNomeField;
            }
            set {
                this.strNomeField = value;
            }
        }

        /// <remarks/>
        public int numTpRelacionamento {
            get {
                return this.numTpRelacionamentoField;
            }
            set {
                this.numTpRelacionamentoField = value;
            }
        }

        /// <remarks/>
        public int numEndCidade {
            get {
                return this.numEndCidadeField;
            }
            set {
                this.numEndCidadeField = value;
            }
        }

        /// <remarks/>
        public string strEndRua {
            get {
                return this.strEndRuaField;
            }
            set {
                this.strEndRuaField = value;
            }
        }

        /// <remarks/>
        public string strEndNumero {
            get {
                return this.strEndNumeroField;
            }
            set {
                this.strEndNumeroField = value;
            }
        }

        /// <remarks/>
        public string strEndComplemento {
            get {
                return this.strEndComplementoField;
            }
            set {
                this.strEndComplementoField = value;
            }
        }

        /// <remarks/>
        public string strEndBairro {
            get {
                return this.strEndBairroField;
            }
            set {
                this.strEndBairroField = value;
            }
        }

        /// <remarks/>
        public string strEndCEP {
            get {
                return this.strEndCEPField;
            }
            set {
                this.strEndCEPField = value;
            }
        }

        /// <remarks/>
        public string strFone1 {
            get {
                return this.strFone1Field;
            }
            set {
                this.strFone1Field = value;
            }
        }

        /// <remarks/>
        public string strFone2 {
            get {
                return this.strFone2Field;
            }
            set {
                this.strFone2Field = value;
            }
        }
    }
}
