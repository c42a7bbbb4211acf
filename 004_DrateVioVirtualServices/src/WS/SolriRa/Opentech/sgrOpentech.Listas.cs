#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.SolriRa.Opentech {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs when a queued sgrListaModelosGeral request finishes, whether it succeeded, failed
        /// or was cancelled. The completion data arrives as a plain object because
        /// SendOrPostCallback takes a single object argument.
        /// </summary>
        private void OnsgrListaModelosGeralOperationCompleted(object arg) {
            // With no subscriber the outcome, including any error, is dropped silently, and
            // nothing is thrown from here.
            if ((this.sgrListaModelosGeralCompleted != null)) {
                // The protocol base hands its completion data as InvokeCompletedEventArgs. This
                // cast would throw InvalidCastException if the handler were wired to a callback
                // that passes anything else.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes this proxy as sender so handlers can tell which client instance
                // completed. Results, Error, Cancelled and UserState are forwarded unchanged, so a
                // failed request reaches subscribers with Error set rather than as a thrown
                // exception.
                this.sgrListaModelosGeralCompleted(this, new sgrListaModelosGeralCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaPontosApoioCliente", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaPontosApoioCliente(string chaveacesso, int cdcli) {
            // Invoke looks up the proxy method named by this string to read its SoapDocumentMethod
            // attribute, so the string must stay equal to this method's name. The array entries
            // are matched to the method's parameters by position, so chaveacesso must stay first
            // and cdcli second. The call blocks until the response arrives, and a SOAP fault
            // surfaces as an exception.
            object[] results = this.Invoke("sgrListaPontosApoioCliente", new object[] {
                        chaveacesso,
                        cdcli});
            // With the wrapped literal binding, the operation's return value comes back as the
            // first element of the results array. It is cast to sgrData without further checks.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrListaPontosApoioClienteAsync(string chaveacesso, int cdcli) {
            // Starts the same request with a null userState. Completion handlers therefore cannot
            // tell apart concurrent calls made through this overload by their state.
            this.sgrListaPontosApoioClienteAsync(chaveacesso, cdcli, null);
        }
        
        /// <remarks/>
        public void sgrListaPontosApoioClienteAsync(string chaveacesso, int cdcli, object userState) {
            // The callback delegate is built only on the first asynchronous call and then reused
            // for every later one. All sgrListaPontosApoioCliente completions therefore go through
            // the same handler.
            if ((this.sgrListaPontosApoioClienteOperationCompleted == null)) {
                // The delegate wraps an instance method, so the callback is bound to this proxy
                // object.
                this.sgrListaPontosApoioClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaPontosApoioClienteOperationCompleted);
            }
            // Returns immediately: the request runs in the background, and its outcome arrives
            // later only through the callback, posted to the synchronization context captured when
            // the call starts. The name passed is the blocking method's name, so the attribute on
            // sgrListaPontosApoioCliente governs this request too.
            this.InvokeAsync("sgrListaPontosApoioCliente", new object[] {
                        chaveacesso,
                        cdcli}, this.sgrListaPontosApoioClienteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context when a sgrListaPontosApoioCliente request ends, in any of
        /// its three outcomes: success, failure or cancellation.
        /// </summary>
        private void OnsgrListaPontosApoioClienteOperationCompleted(object arg) {
            // Without a subscriber the reply is discarded, because nothing else keeps the results
            // of an asynchronous call.
            if ((this.sgrListaPontosApoioClienteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the forwarded values in sgrListaPontosApoioClienteCompletedEventArgs.
                // Results is the same array the blocking call indexes, so when Error is null and
                // the call was not cancelled, its first element holds the sgrData reply.
                this.sgrListaPontosApoioClienteCompleted(this, new sgrListaPontosApoioClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaVeicViagAtraso", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaVeicViagAtraso(string chaveacesso, int cdcli, System.DateTime dtIni, System.DateTime dtFim, int cdTransp, int cdCidOrig, int cdCidDestDocumento) {
            // Sends seven values in declared order. dtIni and dtFim travel as DateTime values
            // written by the XML serializer, so no date formatting happens in this code.
            // Reordering entries here would still compile but would pair values with the wrong
            // parameter elements, since the int parameters cdTransp, cdCidOrig and
            // cdCidDestDocumento share a type and are matched only by position.
            object[] results = this.Invoke("sgrListaVeicViagAtraso", new object[] {
                        chaveacesso,
                        cdcli,
                        dtIni,
                        dtFim,
                        cdTransp,
                        cdCidOrig,
                        cdCidDestDocumento});
            // Same single-result unpacking as the other queries: element zero is the sgrData
            // reply.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrListaVeicViagAtrasoAsync(string chaveacesso, int cdcli, System.DateTime dtIni, System.DateTime dtFim, int cdTransp, int cdCidOrig, int cdCidDestDocumento) {
            // Delegates to the state-taking overload with userState null, so request building
            // lives in one place.
            this.sgrListaVeicViagAtrasoAsync(chaveacesso, cdcli, dtIni, dtFim, cdTransp, cdCidOrig, cdCidDestDocumento, null);
        }
        
        /// <remarks/>
        public void sgrListaVeicViagAtrasoAsync(string chaveacesso, int cdcli, System.DateTime dtIni, System.DateTime dtFim, int cdTransp, int cdCidOrig, int cdCidDestDocumento, object userState) {
            // Creates the shared completion callback for this operation once, on the first
            // asynchronous call.
            if ((this.sgrListaVeicViagAtrasoOperationCompleted == null)) {
                this.sgrListaVeicViagAtrasoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaVeicViagAtrasoOperationCompleted);
            }
            // The array must mirror the blocking method's parameter order exactly, because
            // InvokeAsync serializes it against sgrListaVeicViagAtraso's signature. userState is
            // not sent to the server; it only comes back in the completion arguments.
            this.InvokeAsync("sgrListaVeicViagAtraso", new object[] {
                        chaveacesso,
                        cdcli,
                        dtIni,
                        dtFim,
                        cdTransp,
                        cdCidOrig,
                        cdCidDestDocumento}, this.sgrListaVeicViagAtrasoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for sgrListaVeicViagAtraso: it turns the generic completion data into
        /// the operation-specific event.
        /// </summary>
        private void OnsgrListaVeicViagAtrasoOperationCompleted(object arg) {
            if ((this.sgrListaVeicViagAtrasoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event arguments carry the raw Results array. The typed reply is read from
                // its first element, just as the blocking method does.
                this.sgrListaVeicViagAtrasoCompleted(this, new sgrListaVeicViagAtrasoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaAtualizacoes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaAtualizacoes(string chaveacesso, System.DateTime dtBase) {
            // Only the access key and dtBase are sent. Because dtBase is a non-nullable DateTime,
            // the serializer always writes a value for it, even DateTime.MinValue, instead of
            // omitting the element.
            object[] results = this.Invoke("sgrListaAtualizacoes", new object[] {
                        chaveacesso,
                        dtBase});
            // The first and only element read from the results is the sgrData reply.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrListaAtualizacoesAsync(string chaveacesso, System.DateTime dtBase) {
            // Null-state shortcut to the overload below.
            this.sgrListaAtualizacoesAsync(chaveacesso, dtBase, null);
        }
        
        /// <remarks/>
        public void sgrListaAtualizacoesAsync(string chaveacesso, System.DateTime dtBase, object userState) {
            // Checking for null means the callback is created once per proxy instance for this
            // operation, not once per call.
            if ((this.sgrListaAtualizacoesOperationCompleted == null)) {
                this.sgrListaAtualizacoesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaAtualizacoesOperationCompleted);
            }
            // Queues the request under the blocking method's name, so both forms share one SOAP
            // action and one binding.
            this.InvokeAsync("sgrListaAtualizacoes", new object[] {
                        chaveacesso,
                        dtBase}, this.sgrListaAtualizacoesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context that started sgrListaAtualizacoesAsync once the background request
        /// completes.
        /// </summary>
        private void OnsgrListaAtualizacoesOperationCompleted(object arg) {
            if ((this.sgrListaAtualizacoesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Any exception from the request is carried in invokeArgs.Error and re-packaged
                // here, not thrown.
                this.sgrListaAtualizacoesCompleted(this, new sgrListaAtualizacoesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarAEv2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarAEv2(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, sgrProduto[] produtos, sgrDocumentoProdutos[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // Sends all 37 parameters in signature order. Many neighbours share a type (the int
            // country codes, and the string plates, document numbers and names), so a misplaced
            // entry still compiles. dtprevini and dtprevfim are plain strings, sent exactly as
            // given with no date conversion here. The four trailing arrays are serialized item by
            // item as sgrProduto, sgrDocumentoProdutos, sgrPontoApoioViagem and
            // sgrSensorTemperatura elements.
            object[] results = this.Invoke("sgrGerarAEv2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigemcavalo,
                        nrplacacavalo,
                        cdpaisorigemcarreta1,
                        nrplacacarreta1,
                        cdpaisorigemcarreta2,
                        nrplacacarreta2,
                        cdpaisorigemmot1,
                        nrdocmotorista1,
                        cdpaisorigemmot2,
                        nrdocmotorista2,
                        nomemot1,
                        nomemot2,
                        cdvincmot1,
                        cdvincmot2,
                        dtprevini,
                        dtprevfim,
                        rastreadorcavalo,
                        cdemprastrcavalo,
                        rastreadorcarreta1,
                        cdemprastrcarreta1,
                        cdcidorigem,
                        cdciddestino,
                        cdrota,
                        vlcarga,
                        cdtransp,
                        nrfonecel,
                        cdtipooperacao,
                        cdembarcador,
                        nrcontrolecarga,
                        nrfrota,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura});
            // As with the list operations, only the first result element is read, and it is cast
            // to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrGerarAEv2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, sgrProduto[] produtos, sgrDocumentoProdutos[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // Forwards every argument unchanged plus a null userState. This list must stay in step
            // with the state-taking overload whenever a parameter is added.
            this.sgrGerarAEv2Async(chaveacesso, cdpas, cdcliente, cdpaisorigemcavalo, nrplacacavalo, cdpaisorigemcarreta1, nrplacacarreta1, cdpaisorigemcarreta2, nrplacacarreta2, cdpaisorigemmot1, nrdocmotorista1, cdpaisorigemmot2, nrdocmotorista2, nomemot1, nomemot2, cdvincmot1, cdvincmot2, dtprevini, dtprevfim, rastreadorcavalo, cdemprastrcavalo, rastreadorcarreta1, cdemprastrcarreta1, cdcidorigem, cdciddestino, cdrota, vlcarga, cdtransp, nrfonecel, cdtipooperacao, cdembarcador, nrcontrolecarga, nrfrota, produtos, documentos, paradas, sensorestemperatura, null);
        }
        
        /// <remarks/>
        public void sgrGerarAEv2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, sgrProduto[] produtos, sgrDocumentoProdutos[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, object userState) {
            // Creates the sgrGerarAEv2 callback once and reuses it for every later call on this
            // proxy.
            if ((this.sgrGerarAEv2OperationCompleted == null)) {
                this.sgrGerarAEv2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarAEv2OperationCompleted);
            }
            // Uses the same 37-entry layout as the blocking sgrGerarAEv2. Any change to one array
            // must be repeated here, or the asynchronous form will send different data.
            this.InvokeAsync("sgrGerarAEv2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigemcavalo,
                        nrplacacavalo,
                        cdpaisorigemcarreta1,
                        nrplacacarreta1,
                        cdpaisorigemcarreta2,
                        nrplacacarreta2,
                        cdpaisorigemmot1,
                        nrdocmotorista1,
                        cdpaisorigemmot2,
                        nrdocmotorista2,
                        nomemot1,
                        nomemot2,
                        cdvincmot1,
                        cdvincmot2,
                        dtprevini,
                        dtprevfim,
                        rastreadorcavalo,
                        cdemprastrcavalo,
                        rastreadorcarreta1,
                        cdemprastrcarreta1,
                        cdcidorigem,
                        cdciddestino,
                        cdrota,
                        vlcarga,
                        cdtransp,
                        nrfonecel,
                        cdtipooperacao,
                        cdembarcador,
                        nrcontrolecarga,
                        nrfrota,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura}, this.sgrGerarAEv2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an asynchronous sgrGerarAEv2 request completes and relays the outcome to
        /// subscribers of sgrGerarAEv2Completed.
        /// </summary>
        private void OnsgrGerarAEv2OperationCompleted(object arg) {
            if ((this.sgrGerarAEv2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments expose the same Results array, so the sgrData reply sits at
                // index zero when there is no error.
                this.sgrGerarAEv2Completed(this, new sgrGerarAEv2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarAEv3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarAEv3(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, sgrProduto[] produtos, sgrDocumentoProdutosSeq[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // Same request as sgrGerarAEv2 with two visible differences. distanciatotal is
            // inserted as the 34th entry, right after nrfrota and before produtos, and documentos
            // is typed sgrDocumentoProdutosSeq[] instead of sgrDocumentoProdutos[]. That gives 38
            // entries, one per parameter.
            object[] results = this.Invoke("sgrGerarAEv3", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigemcavalo,
                        nrplacacavalo,
                        cdpaisorigemcarreta1,
                        nrplacacarreta1,
                        cdpaisorigemcarreta2,
                        nrplacacarreta2,
                        cdpaisorigemmot1,
                        nrdocmotorista1,
                        cdpaisorigemmot2,
                        nrdocmotorista2,
                        nomemot1,
                        nomemot2,
                        cdvincmot1,
                        cdvincmot2,
                        dtprevini,
                        dtprevfim,
                        rastreadorcavalo,
                        cdemprastrcavalo,
                        rastreadorcarreta1,
                        cdemprastrcarreta1,
                        cdcidorigem,
                        cdciddestino,
                        cdrota,
                        vlcarga,
                        cdtransp,
                        nrfonecel,
                        cdtipooperacao,
                        cdembarcador,
                        nrcontrolecarga,
                        nrfrota,
                        distanciatotal,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura});
            // Reply unpacking is the same as in v2: the first element is cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrGerarAEv3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, sgrProduto[] produtos, sgrDocumentoProdutosSeq[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // Passes all 38 arguments plus a null userState, keeping distanciatotal in its 34th
            // position.
            this.sgrGerarAEv3Async(chaveacesso, cdpas, cdcliente, cdpaisorigemcavalo, nrplacacavalo, cdpaisorigemcarreta1, nrplacacarreta1, cdpaisorigemcarreta2, nrplacacarreta2, cdpaisorigemmot1, nrdocmotorista1, cdpaisorigemmot2, nrdocmotorista2, nomemot1, nomemot2, cdvincmot1, cdvincmot2, dtprevini, dtprevfim, rastreadorcavalo, cdemprastrcavalo, rastreadorcarreta1, cdemprastrcarreta1, cdcidorigem, cdciddestino, cdrota, vlcarga, cdtransp, nrfonecel, cdtipooperacao, cdembarcador, nrcontrolecarga, nrfrota, distanciatotal, produtos, documentos, paradas, sensorestemperatura, null);
        }
        
        /// <remarks/>
        public void sgrGerarAEv3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, sgrProduto[] produtos, sgrDocumentoProdutosSeq[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, object userState) {
            // The v3 callback field is separate from v2's, so completions of the two operations
            // never share a handler.
            if ((this.sgrGerarAEv3OperationCompleted == null)) {
                this.sgrGerarAEv3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarAEv3OperationCompleted);
            }
            // Mirrors the blocking v3 array entry for entry. A request sent here without
            // distanciatotal in 34th place would misalign every later element.
            this.InvokeAsync("sgrGerarAEv3", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigemcavalo,
                        nrplacacavalo,
                        cdpaisorigemcarreta1,
                        nrplacacarreta1,
                        cdpaisorigemcarreta2,
                        nrplacacarreta2,
                        cdpaisorigemmot1,
                        nrdocmotorista1,
                        cdpaisorigemmot2,
                        nrdocmotorista2,
                        nomemot1,
                        nomemot2,
                        cdvincmot1,
                        cdvincmot2,
                        dtprevini,
                        dtprevfim,
                        rastreadorcavalo,
                        cdemprastrcavalo,
                        rastreadorcarreta1,
                        cdemprastrcarreta1,
                        cdcidorigem,
                        cdciddestino,
                        cdrota,
                        vlcarga,
                        cdtransp,
                        nrfonecel,
                        cdtipooperacao,
                        cdembarcador,
                        nrcontrolecarga,
                        nrfrota,
                        distanciatotal,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura}, this.sgrGerarAEv3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sgrGerarAEv3 requests. It runs once per finished request.
        /// </summary>
        private void OnsgrGerarAEv3OperationCompleted(object arg) {
            if ((this.sgrGerarAEv3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises sgrGerarAEv3Completed with the forwarded completion values, including the
                // caller's userState so overlapping requests can be matched.
                this.sgrGerarAEv3Completed(this, new sgrGerarAEv3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarAEv4", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarAEv4(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // Extends the v3 layout with pesocarga as the 35th entry, directly after
            // distanciatotal, and switches documentos to sgrDocumentoProdutosSeqV2[]. The array
            // therefore holds 39 entries. Both decimals are passed as decimal values, so no
            // rounding happens in this code.
            object[] results = this.Invoke("sgrGerarAEv4", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigemcavalo,
                        nrplacacavalo,
                        cdpaisorigemcarreta1,
                        nrplacacarreta1,
                        cdpaisorigemcarreta2,
                        nrplacacarreta2,
                        cdpaisorigemmot1,
                        nrdocmotorista1,
                        cdpaisorigemmot2,
                        nrdocmotorista2,
                        nomemot1,
                        nomemot2,
                        cdvincmot1,
                        cdvincmot2,
                        dtprevini,
                        dtprevfim,
                        rastreadorcavalo,
                        cdemprastrcavalo,
                        rastreadorcarreta1,
                        cdemprastrcarreta1,
                        cdcidorigem,
                        cdciddestino,
                        cdrota,
                        vlcarga,
                        cdtransp,
                        nrfonecel,
                        cdtipooperacao,
                        cdembarcador,
                        nrcontrolecarga,
                        nrfrota,
                        distanciatotal,
                        pesocarga,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura});
            // As in v2 and v3, the sgrData reply is the first result element.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrGerarAEv4Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // Forwards the 39 arguments in v4 order and adds a null userState.
            this.sgrGerarAEv4Async(chaveacesso, cdpas, cdcliente, cdpaisorigemcavalo, nrplacacavalo, cdpaisorigemcarreta1, nrplacacarreta1, cdpaisorigemcarreta2, nrplacacarreta2, cdpaisorigemmot1, nrdocmotorista1, cdpaisorigemmot2, nrdocmotorista2, nomemot1, nomemot2, cdvincmot1, cdvincmot2, dtprevini, dtprevfim, rastreadorcavalo, cdemprastrcavalo, rastreadorcarreta1, cdemprastrcarreta1, cdcidorigem, cdciddestino, cdrota, vlcarga, cdtransp, nrfonecel, cdtipooperacao, cdembarcador, nrcontrolecarga, nrfrota, distanciatotal, pesocarga, produtos, documentos, paradas, sensorestemperatura, null);
        }
        
        /// <remarks/>
        public void sgrGerarAEv4Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, object userState) {
            // Creates the v4 callback once, on the first asynchronous call.
            if ((this.sgrGerarAEv4OperationCompleted == null)) {
                this.sgrGerarAEv4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarAEv4OperationCompleted);
            }
            // Must list the same 39 entries as the blocking v4 method, in the same order, ending
            // with the four arrays.
            this.InvokeAsync("sgrGerarAEv4", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigemcavalo,
                        nrplacacavalo,
                        cdpaisorigemcarreta1,
                        nrplacacarreta1,
                        cdpaisorigemcarreta2,
                        nrplacacarreta2,
                        cdpaisorigemmot1,
                        nrdocmotorista1,
                        cdpaisorigemmot2,
                        nrdocmotorista2,
                        nomemot1,
                        nomemot2,
                        cdvincmot1,
                        cdvincmot2,
                        dtprevini,
                        dtprevfim,
                        rastreadorcavalo,
                        cdemprastrcavalo,
                        rastreadorcarreta1,
                        cdemprastrcarreta1,
                        cdcidorigem,
                        cdciddestino,
                        cdrota,
                        vlcarga,
                        cdtransp,
                        nrfonecel,
                        cdtipooperacao,
                        cdembarcador,
                        nrcontrolecarga,
                        nrfrota,
                        distanciatotal,
                        pesocarga,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura}, this.sgrGerarAEv4OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an asynchronous sgrGerarAEv4 request finishes.
        /// </summary>
        private void OnsgrGerarAEv4OperationCompleted(object arg) {
            if ((this.sgrGerarAEv4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises sgrGerarAEv4Completed. Subscribers should check Error and Cancelled
                // before reading the sgrData reply from the results.
                this.sgrGerarAEv4Completed(this, new sgrGerarAEv4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaInformacoesVeiculo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaInformacoesVeiculo(string chaveacesso, string strPlaca) {
            // Selects the vehicle by strPlaca, a string, instead of a numeric code. Request
            // elements take their names from these parameter names, so renaming strPlaca in the
            // signature would change the element sent.
            object[] results = this.Invoke("sgrListaInformacoesVeiculo", new object[] {
                        chaveacesso,
                        strPlaca});
            // Returns the first result element as sgrData, like every other operation here.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrListaInformacoesVeiculoAsync(string chaveacesso, string strPlaca) {
            // Null-state overload; it only forwards.
            this.sgrListaInformacoesVeiculoAsync(chaveacesso, strPlaca, null);
        }
        
        /// <remarks/>
        public void sgrListaInformacoesVeiculoAsync(string chaveacesso, string strPlaca, object userState) {
            // One callback per proxy for sgrListaInformacoesVeiculo, created lazily on first use.
            if ((this.sgrListaInformacoesVeiculoOperationCompleted == null)) {
                this.sgrListaInformacoesVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaInformacoesVeiculoOperationCompleted);
            }
            // Same two entries as the blocking call, in the same order, and returns at once.
            this.InvokeAsync("sgrListaInformacoesVeiculo", new object[] {
                        chaveacesso,
                        strPlaca}, this.sgrListaInformacoesVeiculoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sgrListaInformacoesVeiculo requests.
        /// </summary>
        private void OnsgrListaInformacoesVeiculoOperationCompleted(object arg) {
            if ((this.sgrListaInformacoesVeiculoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises sgrListaInformacoesVeiculoCompleted with the forwarded values.
                this.sgrListaInformacoesVeiculoCompleted(this, new sgrListaInformacoesVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaInformacoesEventos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaInformacoesEventos(string chaveacesso, int nrCliente) {
            // The request elements take their names from this method's parameter names, so
            // renaming nrCliente in the signature would change the element the server receives,
            // even though callers would not notice.
            object[] results = this.Invoke("sgrListaInformacoesEventos", new object[] {
                        chaveacesso,
                        nrCliente});
            // Reads the single sgrData reply from index zero.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrListaInformacoesEventosAsync(string chaveacesso, int nrCliente) {
            // Convenience overload; userState stays null.
            this.sgrListaInformacoesEventosAsync(chaveacesso, nrCliente, null);
        }
        
        /// <remarks/>
        public void sgrListaInformacoesEventosAsync(string chaveacesso, int nrCliente, object userState) {
            // Creates the callback for sgrListaInformacoesEventos once and reuses it afterwards.
            if ((this.sgrListaInformacoesEventosOperationCompleted == null)) {
                this.sgrListaInformacoesEventosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaInformacoesEventosOperationCompleted);
            }
            // Queues the two-entry request and returns immediately.
            this.InvokeAsync("sgrListaInformacoesEventos", new object[] {
                        chaveacesso,
                        nrCliente}, this.sgrListaInformacoesEventosOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context when a sgrListaInformacoesEventos request completes.
        /// </summary>
        private void OnsgrListaInformacoesEventosOperationCompleted(object arg) {
            if ((this.sgrListaInformacoesEventosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Re-packages the completion data into
                // sgrListaInformacoesEventosCompletedEventArgs and raises the event.
                this.sgrListaInformacoesEventosCompleted(this, new sgrListaInformacoesEventosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaInformacoesEventosV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaInformacoesEventosV2(string chaveacesso, int nrCliente, int id) {
            // Adds id as a third entry after nrCliente. The operation name, SOAP action, callback
            // field and event are all separate from sgrListaInformacoesEventos, so both operations
            // can run side by side on one proxy.
            object[] results = this.Invoke("sgrListaInformacoesEventosV2", new object[] {
                        chaveacesso,
                        nrCliente,
                        id});
            // Same unpacking as the other operations: index zero holds the sgrData reply.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrListaInformacoesEventosV2Async(string chaveacesso, int nrCliente, int id) {
            // Forwards the three values with a null userState.
            this.sgrListaInformacoesEventosV2Async(chaveacesso, nrCliente, id, null);
        }
        
        /// <remarks/>
        public void sgrListaInformacoesEventosV2Async(string chaveacesso, int nrCliente, int id, object userState) {
            // Creates the V2 callback once, so repeated calls reuse a single delegate.
            if ((this.sgrListaInformacoesEventosV2OperationCompleted == null)) {
                this.sgrListaInformacoesEventosV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaInformacoesEventosV2OperationCompleted);
            }
            // The three values follow sgrListaInformacoesEventosV2's signature order. The call
            // returns at once, and userState comes back unchanged with the completion data.
            this.InvokeAsync("sgrListaInformacoesEventosV2", new object[] {
                        chaveacesso,
                        nrCliente,
                        id}, this.sgrListaInformacoesEventosV2OperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591
