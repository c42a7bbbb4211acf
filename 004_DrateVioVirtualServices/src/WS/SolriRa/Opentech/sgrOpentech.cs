/*
 * Acts as a SOAP client for a remote service. Each remote operation gets a blocking method that
 * passes its arguments to Invoke and casts the first result to sgrData. It also gets a pair of
 * ...Async overloads and a private callback that turns the finished call into a typed ...Completed
 * event. The async path runs from the shorter overload to the full overload with userState, then
 * to a lazily cached SendOrPostCallback field, then InvokeAsync, and finally
 * On...OperationCompleted. Operations share no data beyond those per-operation callback fields and
 * the protocol settings inherited from SoapHttpClientProtocol.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.Opentech {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// A ...Completed event delivers the outcome of the matching ...Async call. Handlers get
        /// the proxy as sender and a typed args object built from Results, Error, Cancelled and
        /// UserState, as the callbacks further down do for their own operations. Those callbacks
        /// raise nothing when the event is null, so a handler must be attached before the call
        /// finishes or its outcome is dropped.
        /// </summary>
        public event sgrColetaEntregaAdicionaContatoCompletedEventHandler sgrColetaEntregaAdicionaContatoCompleted;
        
        public event sgrColetaEntregaListaObservacoesCompletedEventHandler sgrColetaEntregaListaObservacoesCompleted;
        
        public event sgrColetaEntregaListaReservaContatoCompletedEventHandler sgrColetaEntregaListaReservaContatoCompleted;
        
        /// <summary>
        /// sgrColetaEntregaLista and its ...Observacoes, ...ReservaContato and ...AdicionaContato
        /// siblings are separate events with separate handler types. Subscribing to one never
        /// delivers results of the others.
        /// </summary>
        public event sgrColetaEntregaListaCompletedEventHandler sgrColetaEntregaListaCompleted;
        
        public event sgrListaTiposVeiculosCompletedEventHandler sgrListaTiposVeiculosCompleted;
        
        public event sgrListaCoresCompletedEventHandler sgrListaCoresCompleted;
        
        public event sgrListaTiposCarroceriaCompletedEventHandler sgrListaTiposCarroceriaCompleted;
        
        public event sgrListaTiposAcessorioCompletedEventHandler sgrListaTiposAcessorioCompleted;
        
        public event sgrListaTiposCombustivelCompletedEventHandler sgrListaTiposCombustivelCompleted;
        
        public event sgrListaProfissaoCompletedEventHandler sgrListaProfissaoCompleted;
        
        public event sgrListaTiposEstadoCivilCompletedEventHandler sgrListaTiposEstadoCivilCompleted;
        
        public event sgrListaTiposSituacaoResidenciaCompletedEventHandler sgrListaTiposSituacaoResidenciaCompleted;
        
        public event sgrListaTiposRelacionamentoCompletedEventHandler sgrListaTiposRelacionamentoCompleted;
        
        public event sgrListaTiposOperacaoCompletedEventHandler sgrListaTiposOperacaoCompleted;
        
        public event sgrListaTiposVinculoPFCompletedEventHandler sgrListaTiposVinculoPFCompleted;
        
        public event sgrListaTiposVinculoVeicCompletedEventHandler sgrListaTiposVinculoVeicCompleted;
        
        public event sgrListaCamposOrdenacaoCompletedEventHandler sgrListaCamposOrdenacaoCompleted;
        
        public event sgrListaTipoPessoaFisicaCompletedEventHandler sgrListaTipoPessoaFisicaCompleted;
        
        public event sgrListaEmpresasRastreamentoCompletedEventHandler sgrListaEmpresasRastreamentoCompleted;
        
        public event sgrListaUltimaAEVeiculoCompletedEventHandler sgrListaUltimaAEVeiculoCompleted;
        
        public event sgrListaUltimaAEControleCargaCompletedEventHandler sgrListaUltimaAEControleCargaCompleted;
        
        public event sgrRetornaPlacaVeiculoCompletedEventHandler sgrRetornaPlacaVeiculoCompleted;
        
        public event sgrRetornaAECompletedEventHandler sgrRetornaAECompleted;
        
        /// <summary>
        /// sgrRetornaAE and sgrRetornaAEV2 complete through different events. Code that switches to
        /// the V2 operation must move its subscription too, or its handler stops firing.
        /// </summary>
        public event sgrRetornaAEV2CompletedEventHandler sgrRetornaAEV2Completed;
        
        public event sgrAdicionaRefPessoaisCompletedEventHandler sgrAdicionaRefPessoaisCompleted;
        
        public event sgrAtualizaFotoPFCompletedEventHandler sgrAtualizaFotoPFCompleted;
        
        public event sgrRelColetaEntregaTempoRespostaOperadorCompletedEventHandler sgrRelColetaEntregaTempoRespostaOperadorCompleted;
        
        public event sgrRelRotaClienteCompletedEventHandler sgrRelRotaClienteCompleted;
        
        public event sgrRelPFClienteCompletedEventHandler sgrRelPFClienteCompleted;
        
        public event sgrRelHistViagemCompletedEventHandler sgrRelHistViagemCompleted;
        
        public event sgrRelInstRastreamentoCompletedEventHandler sgrRelInstRastreamentoCompleted;
        
        public event sgrRelProgramacaoCompletedEventHandler sgrRelProgramacaoCompleted;
        
        public event sgrRelNaoConformidadesCompletedEventHandler sgrRelNaoConformidadesCompleted;
        
        public event sgrListaTipoNConfCompletedEventHandler sgrListaTipoNConfCompleted;
        
        public event sgrRelRotasCliCompletedEventHandler sgrRelRotasCliCompleted;
        
        public event sgrSituacaoViagemCompletedEventHandler sgrSituacaoViagemCompleted;
        
        public event sgrRelSugestoesReclamacoesCompletedEventHandler sgrRelSugestoesReclamacoesCompleted;
        
        public event sgrRelDesempenhoViagemCompletedEventHandler sgrRelDesempenhoViagemCompleted;
        
        public event sgrRelColetaseEntregasCompletedEventHandler sgrRelColetaseEntregasCompleted;
        
        public event sgrRelRelacaoAutorizacaoEmbarqueV2CompletedEventHandler sgrRelRelacaoAutorizacaoEmbarqueV2Completed;
        
        public event sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompletedEventHandler sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompleted;
        
        public event sgrRelRelacaoAutorizacaoEmbarqueCompletedEventHandler sgrRelRelacaoAutorizacaoEmbarqueCompleted;
        
        public event sgrGerarPessoaFisicaCompletedEventHandler sgrGerarPessoaFisicaCompleted;
        
        /// <summary>
        /// The plain, V2 and V3 forms of sgrGerarPessoaFisica each have their own event and handler
        /// type. A handler fires only for calls started through the ...Async method of the same
        /// name.
        /// </summary>
        public event sgrGerarPessoaFisicaV2CompletedEventHandler sgrGerarPessoaFisicaV2Completed;
        
        public event sgrGerarPessoaFisicaV3CompletedEventHandler sgrGerarPessoaFisicaV3Completed;
        
        public event sgrGerarVeiculoCompletedEventHandler sgrGerarVeiculoCompleted;
        
        public event sgrGerarVeiculoV2CompletedEventHandler sgrGerarVeiculoV2Completed;
        
        public event sgrGerarVeiculoV3CompletedEventHandler sgrGerarVeiculoV3Completed;
        
        public event sgrAdicionarVeiculoRapidoCompletedEventHandler sgrAdicionarVeiculoRapidoCompleted;
        
        public event sgrAtualizarOperacaoVeiculoMotoristaCompletedEventHandler sgrAtualizarOperacaoVeiculoMotoristaCompleted;
        
        public event sgrAtualizarUnidadeRespVeiculoMotoristaCompletedEventHandler sgrAtualizarUnidadeRespVeiculoMotoristaCompleted;
        
        /// <summary>
        /// The four Comp variants and the base sgrAdicionarVeiculoRapido are five independent
        /// events. Attaching one handler to all five requires five subscriptions.
        /// </summary>
        public event sgrAdicionarVeiculoRapidoCompCompletedEventHandler sgrAdicionarVeiculoRapidoCompCompleted;
        
        public event sgrAdicionarVeiculoRapidoCompV2CompletedEventHandler sgrAdicionarVeiculoRapidoCompV2Completed;
        
        public event sgrAdicionarVeiculoRapidoCompV3CompletedEventHandler sgrAdicionarVeiculoRapidoCompV3Completed;
        
        public event sgrAdicionarVeiculoRapidoCompV4CompletedEventHandler sgrAdicionarVeiculoRapidoCompV4Completed;
        
        public event sgrListaDireitosAcessoCompletedEventHandler sgrListaDireitosAcessoCompleted;
        
        /// <summary>
        /// Events are multicast, so several handlers may subscribe. They run in subscription order,
        /// on the SynchronizationContext captured when InvokeAsync was called.
        /// </summary>
        public event sgrValidaAcessoCompletedEventHandler sgrValidaAcessoCompleted;
        
        /// <summary>
        /// The SOAPAction and namespaces must match what the service expects. With Literal use and
        /// Wrapped style the body is one element named after the operation, with one child per
        /// parameter named after the C# parameter. Renaming chaveacesso would therefore change the
        /// XML the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaTipoDocumento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaTipoDocumento(string chaveacesso) {
            // Invoke finds this method by the given name to read its parameter list and
            // serialization settings. So the string must equal this method's name, and the array
            // must follow declaration order. The call blocks for the round trip; a SOAP fault
            // surfaces as SoapException and a transport failure as WebException.
            object[] results = this.Invoke("sgrListaTipoDocumento", new object[] {
                        chaveacesso});
            // results[0] is the deserialized return value; any later entries would hold out or ref
            // parameters, of which this operation has none. A null value passes through the cast
            // as null.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrListaTipoDocumentoAsync(string chaveacesso) {
            // Forwards with a null userState. Trace: sgrListaTipoDocumentoAsync("k") calls the
            // two-argument overload with ("k", null), which reaches InvokeAsync. Later
            // OnsgrListaTipoDocumentoOperationCompleted raises the event with UserState null.
            this.sgrListaTipoDocumentoAsync(chaveacesso, null);
        }
        
        /// <remarks/>
        public void sgrListaTipoDocumentoAsync(string chaveacesso, object userState) {
            // The callback delegate is built on the first async call and cached in this field.
            // Later calls reuse the same SendOrPostCallback instead of allocating a new one each
            // time.
            if ((this.sgrListaTipoDocumentoOperationCompleted == null)) {
                this.sgrListaTipoDocumentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaTipoDocumentoOperationCompleted);
            }
            // InvokeAsync returns at once and the request runs in the background. When it ends,
            // the cached callback is posted to the SynchronizationContext captured here, so in a
            // UI application the completion runs on the calling UI thread. userState comes back
            // unchanged in the event args and is the key CancelAsync takes to cancel this call.
            this.InvokeAsync("sgrListaTipoDocumento", new object[] {
                        chaveacesso}, this.sgrListaTipoDocumentoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async request ends, whether it succeeded, failed or was cancelled.
        /// Failures arrive in Error rather than being thrown, so subscribers must check Error and
        /// Cancelled before reading any result.
        /// </summary>
        private void OnsgrListaTipoDocumentoOperationCompleted(object arg) {
            // With no subscriber, the outcome is discarded without notice, and that includes an
            // error.
            if ((this.sgrListaTipoDocumentoCompleted != null)) {
                // arg is the InvokeCompletedEventArgs supplied by the protocol base class. The
                // cast is the way to reach Results, Error, Cancelled and UserState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is passed on unchanged with the error, the cancellation
                // flag and the caller's userState. Reading the result out of it is left to the
                // typed args class.
                this.sgrListaTipoDocumentoCompleted(this, new sgrListaTipoDocumentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AE and cdCli are ints, so there is no absent value for them: a caller with nothing to
        /// give still sends a number such as 0. Only the string parameters can be null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRetornaPosEntrega", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRetornaPosEntrega(string chaveacesso, int AE, string nrDocumento, string nrCNPJ, int cdCli, string nrContCarga) {
            // AE and cdCli are both int and nrDocumento and nrCNPJ are both string. Swapping
            // either pair in this array still compiles but sends each value under the other's
            // element name.
            object[] results = this.Invoke("sgrRetornaPosEntrega", new object[] {
                        chaveacesso,
                        AE,
                        nrDocumento,
                        nrCNPJ,
                        cdCli,
                        nrContCarga});
            // The response is cast to sgrData the same way as every other blocking call in this
            // class.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRetornaPosEntregaAsync(string chaveacesso, int AE, string nrDocumento, string nrCNPJ, int cdCli, string nrContCarga) {
            // Use the seven-argument overload when several sgrRetornaPosEntrega calls may be
            // pending at once and the handler must tell them apart by UserState.
            this.sgrRetornaPosEntregaAsync(chaveacesso, AE, nrDocumento, nrCNPJ, cdCli, nrContCarga, null);
        }
        
        /// <remarks/>
        public void sgrRetornaPosEntregaAsync(string chaveacesso, int AE, string nrDocumento, string nrCNPJ, int cdCli, string nrContCarga, object userState) {
            if ((this.sgrRetornaPosEntregaOperationCompleted == null)) {
                this.sgrRetornaPosEntregaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRetornaPosEntregaOperationCompleted);
            }
            // Packs the arguments in the same order as the blocking call, so both paths produce
            // the same request body.
            this.InvokeAsync("sgrRetornaPosEntrega", new object[] {
                        chaveacesso,
                        AE,
                        nrDocumento,
                        nrCNPJ,
                        cdCli,
                        nrContCarga}, this.sgrRetornaPosEntregaOperationCompleted, userState);
        }
        
        private void OnsgrRetornaPosEntregaOperationCompleted(object arg) {
            if ((this.sgrRetornaPosEntregaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Each operation has its own args type. A handler written for
                // sgrRetornaPosEntregaCompleted cannot be attached to another operation's event.
                this.sgrRetornaPosEntregaCompleted(this, new sgrRetornaPosEntregaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Cavalo and Carreta1 are int arrays and Frota is a string array. In the wrapped literal
        /// body each array becomes one element named after its parameter, with one child per item.
        /// For example, Cavalo = {12, 34} gives
        /// &lt;Cavalo&gt;&lt;int&gt;12&lt;/int&gt;&lt;int&gt;34&lt;/int&gt;&lt;/Cavalo&gt;. The
        /// three bool flags are always sent as true or false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelPosVeic", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelPosVeic(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, int[] Cavalo, int[] Carreta1, string[] Frota) {
            // The ten values follow signature order. The three bools sit side by side, so a
            // misordered array compiles and sends the flags under the wrong names.
            object[] results = this.Invoke("sgrRelPosVeic", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        Cidade,
                        PtoApoio,
                        PtoRef,
                        ControleCarga,
                        Cavalo,
                        Carreta1,
                        Frota});
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelPosVeicAsync(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, int[] Cavalo, int[] Carreta1, string[] Frota) {
            // Defaults userState to null, as the other short overloads do.
            this.sgrRelPosVeicAsync(chaveacesso, cdpas, cdcliente, Cidade, PtoApoio, PtoRef, ControleCarga, Cavalo, Carreta1, Frota, null);
        }
        
        /// <remarks/>
        public void sgrRelPosVeicAsync(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, int[] Cavalo, int[] Carreta1, string[] Frota, object userState) {
            if ((this.sgrRelPosVeicOperationCompleted == null)) {
                this.sgrRelPosVeicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelPosVeicOperationCompleted);
            }
            // The ten values go in the same order as in sgrRelPosVeic, so both paths build the
            // same body.
            this.InvokeAsync("sgrRelPosVeic", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        Cidade,
                        PtoApoio,
                        PtoRef,
                        ControleCarga,
                        Cavalo,
                        Carreta1,
                        Frota}, this.sgrRelPosVeicOperationCompleted, userState);
        }
        
        private void OnsgrRelPosVeicOperationCompleted(object arg) {
            if ((this.sgrRelPosVeicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with sgrRelPosVeicCompletedEventArgs, the args type tied to
                // this operation.
                this.sgrRelPosVeicCompleted(this, new sgrRelPosVeicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Compared with sgrRelPosVeic, Cavalo and Carreta here are sgrVeiculo arrays, the second
        /// array is named Carreta rather than Carreta1, and cdtransp is added at the end. Callers
        /// moving between the two operations must rebuild these arguments, not just reorder them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelPosicaoVeiculo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelPosicaoVeiculo(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, sgrVeiculo[] Cavalo, sgrVeiculo[] Carreta, string[] Frota, int cdtransp) {
            // Eleven values follow signature order, with cdtransp last after Frota.
            object[] results = this.Invoke("sgrRelPosicaoVeiculo", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        Cidade,
                        PtoApoio,
                        PtoRef,
                        ControleCarga,
                        Cavalo,
                        Carreta,
                        Frota,
                        cdtransp});
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelPosicaoVeiculoAsync(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, sgrVeiculo[] Cavalo, sgrVeiculo[] Carreta, string[] Frota, int cdtransp) {
            // Forwards with a null userState.
            this.sgrRelPosicaoVeiculoAsync(chaveacesso, cdpas, cdcliente, Cidade, PtoApoio, PtoRef, ControleCarga, Cavalo, Carreta, Frota, cdtransp, null);
        }
        
        /// <remarks/>
        public void sgrRelPosicaoVeiculoAsync(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, sgrVeiculo[] Cavalo, sgrVeiculo[] Carreta, string[] Frota, int cdtransp, object userState) {
            if ((this.sgrRelPosicaoVeiculoOperationCompleted == null)) {
                this.sgrRelPosicaoVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelPosicaoVeiculoOperationCompleted);
            }
            // Same eleven values in the same order as the blocking call.
            this.InvokeAsync("sgrRelPosicaoVeiculo", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        Cidade,
                        PtoApoio,
                        PtoRef,
                        ControleCarga,
                        Cavalo,
                        Carreta,
                        Frota,
                        cdtransp}, this.sgrRelPosicaoVeiculoOperationCompleted, userState);
        }
        
        private void OnsgrRelPosicaoVeiculoOperationCompleted(object arg) {
            if ((this.sgrRelPosicaoVeiculoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the invoke outcome in sgrRelPosicaoVeiculoCompletedEventArgs for
                // subscribers.
                this.sgrRelPosicaoVeiculoCompleted(this, new sgrRelPosicaoVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// dtinicial and dtfinal go out as xs:dateTime. A Local value carries the machine's UTC
        /// offset, a Utc value a Z suffix, and an Unspecified value no zone. The same clock time
        /// can therefore reach the server as different instants. The client does not check that
        /// dtinicial comes before dtfinal.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelColetaEntregaAlertasTemperatura", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelColetaEntregaAlertasTemperatura(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp) {
            // Same six-parameter shape as sgrRelColetaEntregaTemperaturas further down; only the
            // operation name and SOAPAction differ. Code copied between them must also change the
            // name string passed to Invoke.
            object[] results = this.Invoke("sgrRelColetaEntregaAlertasTemperatura", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp});
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaAlertasTemperaturaAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp) {
            // Forwards with a null userState.
            this.sgrRelColetaEntregaAlertasTemperaturaAsync(chaveacesso, cdpas, cdcliente, dtinicial, dtfinal, cdtransp, null);
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaAlertasTemperaturaAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, object userState) {
            if ((this.sgrRelColetaEntregaAlertasTemperaturaOperationCompleted == null)) {
                this.sgrRelColetaEntregaAlertasTemperaturaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelColetaEntregaAlertasTemperaturaOperationCompleted);
            }
            // InvokeAsync gets the same six values in the same order as the blocking call.
            this.InvokeAsync("sgrRelColetaEntregaAlertasTemperatura", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp}, this.sgrRelColetaEntregaAlertasTemperaturaOperationCompleted, userState);
        }
        
        private void OnsgrRelColetaEntregaAlertasTemperaturaOperationCompleted(object arg) {
            if ((this.sgrRelColetaEntregaAlertasTemperaturaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrRelColetaEntregaAlertasTemperaturaCompleted(this, new sgrRelColetaEntregaAlertasTemperaturaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// visLojas is an int rather than a bool, so any integer is sent as given. nrplaca and
        /// nrfrota are free strings with no format check on the client.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelColetaEntregaDistanciaPercorrida", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelColetaEntregaDistanciaPercorrida(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, int cdpaisorigemveic, string nrplaca, int visLojas, string nrfrota) {
            // The ten values follow signature order. cdtransp and cdpaisorigemveic are adjacent
            // ints, and a swap between them would not be caught at compile time.
            object[] results = this.Invoke("sgrRelColetaEntregaDistanciaPercorrida", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp,
                        cdpaisorigemveic,
                        nrplaca,
                        visLojas,
                        nrfrota});
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaDistanciaPercorridaAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, int cdpaisorigemveic, string nrplaca, int visLojas, string nrfrota) {
            // Forwards with a null userState.
            this.sgrRelColetaEntregaDistanciaPercorridaAsync(chaveacesso, cdpas, cdcliente, dtinicial, dtfinal, cdtransp, cdpaisorigemveic, nrplaca, visLojas, nrfrota, null);
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaDistanciaPercorridaAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, int cdpaisorigemveic, string nrplaca, int visLojas, string nrfrota, object userState) {
            if ((this.sgrRelColetaEntregaDistanciaPercorridaOperationCompleted == null)) {
                this.sgrRelColetaEntregaDistanciaPercorridaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelColetaEntregaDistanciaPercorridaOperationCompleted);
            }
            // Same ten values in the same order as the blocking call.
            this.InvokeAsync("sgrRelColetaEntregaDistanciaPercorrida", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp,
                        cdpaisorigemveic,
                        nrplaca,
                        visLojas,
                        nrfrota}, this.sgrRelColetaEntregaDistanciaPercorridaOperationCompleted, userState);
        }
        
        private void OnsgrRelColetaEntregaDistanciaPercorridaOperationCompleted(object arg) {
            if ((this.sgrRelColetaEntregaDistanciaPercorridaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrRelColetaEntregaDistanciaPercorridaCompleted(this, new sgrRelColetaEntregaDistanciaPercorridaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// tiporelatorio is a plain string that the client accepts and sends unchanged. cddest sits
        /// between tiporelatorio and nrfrota, so any array built by position must keep that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelColetaEntregaListaEntregas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelColetaEntregaListaEntregas(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, int cdpaisorigemveic, string nrplaca, string tiporelatorio, int cddest, string nrfrota) {
            // Eleven values in signature order, ending with nrfrota.
            object[] results = this.Invoke("sgrRelColetaEntregaListaEntregas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp,
                        cdpaisorigemveic,
                        nrplaca,
                        tiporelatorio,
                        cddest,
                        nrfrota});
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaListaEntregasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, int cdpaisorigemveic, string nrplaca, string tiporelatorio, int cddest, string nrfrota) {
            // Forwards with a null userState.
            this.sgrRelColetaEntregaListaEntregasAsync(chaveacesso, cdpas, cdcliente, dtinicial, dtfinal, cdtransp, cdpaisorigemveic, nrplaca, tiporelatorio, cddest, nrfrota, null);
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaListaEntregasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, int cdpaisorigemveic, string nrplaca, string tiporelatorio, int cddest, string nrfrota, object userState) {
            if ((this.sgrRelColetaEntregaListaEntregasOperationCompleted == null)) {
                this.sgrRelColetaEntregaListaEntregasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelColetaEntregaListaEntregasOperationCompleted);
            }
            // Same eleven values in the same order as the blocking call.
            this.InvokeAsync("sgrRelColetaEntregaListaEntregas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp,
                        cdpaisorigemveic,
                        nrplaca,
                        tiporelatorio,
                        cddest,
                        nrfrota}, this.sgrRelColetaEntregaListaEntregasOperationCompleted, userState);
        }
        
        private void OnsgrRelColetaEntregaListaEntregasOperationCompleted(object arg) {
            if ((this.sgrRelColetaEntregaListaEntregasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrRelColetaEntregaListaEntregasCompleted(this, new sgrRelColetaEntregaListaEntregasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the neighbouring temperature operations, this one has cdpaisorigemveic and
        /// nrplaca but no cdtransp. Its seven-value array ends with nrplaca.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelColetaEntregaHistoricoTemperaturas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelColetaEntregaHistoricoTemperaturas(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdpaisorigemveic, string nrplaca) {
            // The seven values follow signature order.
            object[] results = this.Invoke("sgrRelColetaEntregaHistoricoTemperaturas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdpaisorigemveic,
                        nrplaca});
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaHistoricoTemperaturasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdpaisorigemveic, string nrplaca) {
            // Forwards with a null userState.
            this.sgrRelColetaEntregaHistoricoTemperaturasAsync(chaveacesso, cdpas, cdcliente, dtinicial, dtfinal, cdpaisorigemveic, nrplaca, null);
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaHistoricoTemperaturasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdpaisorigemveic, string nrplaca, object userState) {
            if ((this.sgrRelColetaEntregaHistoricoTemperaturasOperationCompleted == null)) {
                this.sgrRelColetaEntregaHistoricoTemperaturasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelColetaEntregaHistoricoTemperaturasOperationCompleted);
            }
            // Same seven values in the same order as the blocking call.
            this.InvokeAsync("sgrRelColetaEntregaHistoricoTemperaturas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdpaisorigemveic,
                        nrplaca}, this.sgrRelColetaEntregaHistoricoTemperaturasOperationCompleted, userState);
        }
        
        private void OnsgrRelColetaEntregaHistoricoTemperaturasOperationCompleted(object arg) {
            if ((this.sgrRelColetaEntregaHistoricoTemperaturasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises sgrRelColetaEntregaHistoricoTemperaturasCompleted with its own args type.
                this.sgrRelColetaEntregaHistoricoTemperaturasCompleted(this, new sgrRelColetaEntregaHistoricoTemperaturasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Shares the exact parameter list of sgrRelColetaEntregaAlertasTemperatura, so the same
        /// DateTime and range notes apply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelColetaEntregaTemperaturas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelColetaEntregaTemperaturas(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp) {
            // The six values follow signature order.
            object[] results = this.Invoke("sgrRelColetaEntregaTemperaturas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp});
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaTemperaturasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp) {
            // Forwards with a null userState.
            this.sgrRelColetaEntregaTemperaturasAsync(chaveacesso, cdpas, cdcliente, dtinicial, dtfinal, cdtransp, null);
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaTemperaturasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, object userState) {
            if ((this.sgrRelColetaEntregaTemperaturasOperationCompleted == null)) {
                this.sgrRelColetaEntregaTemperaturasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelColetaEntregaTemperaturasOperationCompleted);
            }
            // Same six values in the same order as the blocking call.
            this.InvokeAsync("sgrRelColetaEntregaTemperaturas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp}, this.sgrRelColetaEntregaTemperaturasOperationCompleted, userState);
        }
        
        private void OnsgrRelColetaEntregaTemperaturasOperationCompleted(object arg) {
            if ((this.sgrRelColetaEntregaTemperaturasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the invoke outcome in sgrRelColetaEntregaTemperaturasCompletedEventArgs
                // for subscribers.
                this.sgrRelColetaEntregaTemperaturasCompleted(this, new sgrRelColetaEntregaTemperaturasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes 23 parameters. All the date-like ones (dtDocEmissao, dtDocEmissaoCNH,
        /// dtDocVencCNH, dtDocVencMOOP, dtDpNascimento) are strings, so the client neither parses
        /// nor formats them. Their text is sent exactly as given, and any format rule is the
        /// server's.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarPessoaFisicaRapido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarPessoaFisicaRapido(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax) {
            // Many adjacent parameters share a type: four date strings in a row, and int codes
            // such as numDocOrgExp and numDocUF. A misplaced entry compiles yet sends values under
            // the wrong element names, so this array must mirror the signature exactly.
            object[] results = this.Invoke("sgrAdicionarPessoaFisicaRapido", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        dtDocVencMOOP,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        dtDpNascimento,
                        numDpNacionalidade,
                        strDpNome,
                        numEndCidade,
                        strEndFone1,
                        strEndFone2,
                        strEndFax});
            // The call blocks for the whole round trip, and on a fault it throws instead of
            // returning. The cast is reached only for a successful response.
            return ((sgrData)(results[0]));
        }
    }
}
