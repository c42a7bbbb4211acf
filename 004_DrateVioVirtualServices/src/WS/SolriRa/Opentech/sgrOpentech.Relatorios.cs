/*
 * Wraps seven SOAP operations of a remote service as client methods on the sgrOpentech proxy, each
 * returning an sgrData value. Every operation has the same shape. A blocking method hands its
 * arguments to the base class Invoke and casts the first result, and a pair of Async overloads
 * start the same request through InvokeAsync. A private handler then turns the framework's
 * completion arguments into an operation-specific Completed event. Each operation owns its own
 * lazily created SendOrPostCallback field and its own event, so completions of different
 * operations never cross.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.Opentech {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    

    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute fixes the SOAP action, request and response namespaces, literal use and
        /// wrapped parameter style. Invoke finds this metadata by the method name it is given, so
        /// that string must stay equal to this method's name. Wrapped style sends all eight
        /// arguments as child elements of one request element named after the operation, and each
        /// child is named after its parameter, so renaming a parameter changes the XML the server
        /// receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelDesempenhoViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelDesempenhoViagem(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, int cdviagem, int cdtransp, string nrplaca) {
            // Blocks the calling thread until the response arrives. A SOAP fault or a transport
            // failure surfaces as an exception thrown from Invoke, never as a value in results.
            // The array order must match this method's parameter order, because the serializer
            // pairs values with parameters by position; swapping cdviagem and cdtransp here would
            // silently send each value under the other's element.
            object[] results = this.Invoke("sgrRelDesempenhoViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicio,
                        dtfim,
                        cdviagem,
                        cdtransp,
                        nrplaca});
            // Slot 0 holds the deserialized return element; later slots would carry out or ref
            // parameters, and this operation has none. If the response has no return element the
            // slot is null, and the cast passes that null straight to the caller.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Starts the call with a null userState. Several calls started this way may be pending at
        /// once, but their completions cannot be told apart by state.
        /// </summary>
        public void sgrRelDesempenhoViagemAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, int cdviagem, int cdtransp, string nrplaca) {
            this.sgrRelDesempenhoViagemAsync(chaveacesso, cdpas, cdcliente, dtinicio, dtfim, cdviagem, cdtransp, nrplaca, null);
        }
        
        /// <summary>
        /// Returns at once without waiting; the outcome arrives later through
        /// sgrRelDesempenhoViagemCompleted. userState is handed back unchanged in the event
        /// arguments, so a caller can match a completion to the call that started it. The base
        /// class rejects a non-null state that a still-pending call is already using.
        /// </summary>
        public void sgrRelDesempenhoViagemAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, int cdviagem, int cdtransp, string nrplaca, object userState) {
            // The delegate is created on the first asynchronous call and reused by every later
            // call of this operation, instead of allocating a new callback each time.
            if ((this.sgrRelDesempenhoViagemOperationCompleted == null)) {
                this.sgrRelDesempenhoViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelDesempenhoViagemOperationCompleted);
            }
            // Passes the same operation name as the blocking method, so both forms read the same
            // attribute metadata and send identical XML for identical arguments. InvokeAsync
            // captures the caller's synchronization context, so the completion handler runs on the
            // starting thread when it has one, such as a UI thread, and otherwise on a pool
            // thread.
            this.InvokeAsync("sgrRelDesempenhoViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicio,
                        dtfim,
                        cdviagem,
                        cdtransp,
                        nrplaca}, this.sgrRelDesempenhoViagemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked through the callback stored above after the request ends, whether it succeeded,
        /// failed or was cancelled.
        /// </summary>
        private void OnsgrRelDesempenhoViagemOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, errors included, so a caller that starts
            // the async form without subscribing never learns that the call failed.
            if ((this.sgrRelDesempenhoViagemCompleted != null)) {
                // InvokeAsync posts an InvokeCompletedEventArgs as the callback argument, which is
                // why a direct cast is used here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the raw results array, the error, the cancel flag and the userState into
                // this operation's own event-args type, then raises the event with the proxy as
                // sender. When Error is set or Cancelled is true, the results carry no usable
                // answer.
                this.sgrRelDesempenhoViagemCompleted(this, new sgrRelDesempenhoViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as the other operations but with its own SOAP action. It takes seven
        /// arguments, and placa and tipo travel as strings exactly as the caller gives them: the
        /// proxy does no trimming, case change or validation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelColetaseEntregas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelColetaseEntregas(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, string placa, string tipo) {
            // The two DateTime values are written by the XML serializer in date-time form. The
            // proxy does not check that dtinicio precedes dtfim, so any range rule is enforced
            // only by the server.
            object[] results = this.Invoke("sgrRelColetaseEntregas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicio,
                        dtfim,
                        placa,
                        tipo});
            // A missing return element gives null here as well, so callers should expect a null
            // sgrData as a possible outcome.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the overload below with a null userState, as the other parameterless-state
        /// overloads in this class do.
        /// </summary>
        public void sgrRelColetaseEntregasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, string placa, string tipo) {
            this.sgrRelColetaseEntregasAsync(chaveacesso, cdpas, cdcliente, dtinicio, dtfim, placa, tipo, null);
        }
        
        /// <summary>
        /// Same pattern as the other asynchronous starters: the call returns before the request is
        /// sent, and the answer comes through sgrRelColetaseEntregasCompleted, with userState
        /// echoed back for matching.
        /// </summary>
        public void sgrRelColetaseEntregasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, string placa, string tipo, object userState) {
            // Each operation keeps a separate callback field, so this test sees only the
            // collection-and-delivery callback and never one built for another operation.
            if ((this.sgrRelColetaseEntregasOperationCompleted == null)) {
                this.sgrRelColetaseEntregasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelColetaseEntregasOperationCompleted);
            }
            // The argument list must match the blocking method's order exactly; a mismatch would
            // serialize values under the wrong element names without any compile-time error,
            // because the array is untyped.
            this.InvokeAsync("sgrRelColetaseEntregas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicio,
                        dtfim,
                        placa,
                        tipo}, this.sgrRelColetaseEntregasOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured when sgrRelColetaseEntregasAsync was called.
        /// </summary>
        private void OnsgrRelColetaseEntregasOperationCompleted(object arg) {
            // Reading the event field once for the null test and again for the call is safe only
            // while no other thread unsubscribes in between.
            if ((this.sgrRelColetaseEntregasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args object receives the whole results array; which slot it exposes as
                // the answer is decided by that args type.
                this.sgrRelColetaseEntregasCompleted(this, new sgrRelColetaseEntregasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the same sixteen values as sgrRelRelacaoAutorizacaoEmbarque, in the same order,
        /// followed by flVinculo as a seventeenth string. Each of the four bool flags is its own
        /// element, so every combination, all false included, reaches the server uninterpreted.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelRelacaoAutorizacaoEmbarqueV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelRelacaoAutorizacaoEmbarqueV2(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, string flVinculo) {
            // The integer filters are sent as plain numbers; the proxy gives zero or negative
            // codes no special meaning, so whether zero means "no filter" is up to the server.
            object[] results = this.Invoke("sgrRelRelacaoAutorizacaoEmbarqueV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        nrAE,
                        cdCidadeOrigem,
                        cdCidadeDestino,
                        cdMot1,
                        cdCavalo,
                        cdCarreta1,
                        cdCarreta2,
                        flAndamento,
                        flAguardandoIni,
                        flConcluida,
                        flCancelada,
                        dtPrevInicio,
                        dtPrevFim,
                        flVinculo});
            // Null when the response carries no return element, as with the other operations.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Same seventeen parameters as the blocking V2 method, forwarded with a null userState.
        /// </summary>
        public void sgrRelRelacaoAutorizacaoEmbarqueV2Async(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, string flVinculo) {
            this.sgrRelRelacaoAutorizacaoEmbarqueV2Async(chaveacesso, cdpas, cdcliente, nrAE, cdCidadeOrigem, cdCidadeDestino, cdMot1, cdCavalo, cdCarreta1, cdCarreta2, flAndamento, flAguardandoIni, flConcluida, flCancelada, dtPrevInicio, dtPrevFim, flVinculo, null);
        }
        
        /// <summary>
        /// Starts the V2 operation without waiting; completion is reported through
        /// sgrRelRelacaoAutorizacaoEmbarqueV2Completed, separate from the event for the non-V2
        /// operation.
        /// </summary>
        public void sgrRelRelacaoAutorizacaoEmbarqueV2Async(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, string flVinculo, object userState) {
            // Lazily creates the V2 callback once and keeps it for the proxy's lifetime.
            if ((this.sgrRelRelacaoAutorizacaoEmbarqueV2OperationCompleted == null)) {
                this.sgrRelRelacaoAutorizacaoEmbarqueV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelRelacaoAutorizacaoEmbarqueV2OperationCompleted);
            }
            // The operation name selects the V2 SOAP action; passing the non-V2 name here would
            // send a seventeen-element payload to an operation that declares sixteen.
            this.InvokeAsync("sgrRelRelacaoAutorizacaoEmbarqueV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        nrAE,
                        cdCidadeOrigem,
                        cdCidadeDestino,
                        cdMot1,
                        cdCavalo,
                        cdCarreta1,
                        cdCarreta2,
                        flAndamento,
                        flAguardandoIni,
                        flConcluida,
                        flCancelada,
                        dtPrevInicio,
                        dtPrevFim,
                        flVinculo}, this.sgrRelRelacaoAutorizacaoEmbarqueV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Called once per finished V2 request, after success, failure or cancellation.
        /// </summary>
        private void OnsgrRelRelacaoAutorizacaoEmbarqueV2OperationCompleted(object arg) {
            // Without a subscriber the V2 outcome is discarded, errors included.
            if ((this.sgrRelRelacaoAutorizacaoEmbarqueV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw results, error, cancel flag and state to the V2 event-args type
                // and raises the V2 event.
                this.sgrRelRelacaoAutorizacaoEmbarqueV2Completed(this, new sgrRelRelacaoAutorizacaoEmbarqueV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Extends the V2 parameter list with campoOrdem and cdtransp at the end, giving nineteen
        /// arguments under its own SOAP action. campoOrdem is sent as free text, and the proxy does
        /// not restrict it to any set of values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelRelacaoAutorizacaoEmbarqueOrdenacao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelRelacaoAutorizacaoEmbarqueOrdenacao(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, string flVinculo, string campoOrdem, int cdtransp) {
            // Positions 1 to 17 match the V2 operation exactly, and the two new values follow
            // last; inserting them elsewhere would shift every later element onto the wrong
            // parameter name.
            object[] results = this.Invoke("sgrRelRelacaoAutorizacaoEmbarqueOrdenacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        nrAE,
                        cdCidadeOrigem,
                        cdCidadeDestino,
                        cdMot1,
                        cdCavalo,
                        cdCarreta1,
                        cdCarreta2,
                        flAndamento,
                        flAguardandoIni,
                        flConcluida,
                        flCancelada,
                        dtPrevInicio,
                        dtPrevFim,
                        flVinculo,
                        campoOrdem,
                        cdtransp});
            // The cast yields null when the return element is absent.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards all nineteen arguments unchanged with a null userState.
        /// </summary>
        public void sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoAsync(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, string flVinculo, string campoOrdem, int cdtransp) {
            this.sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoAsync(chaveacesso, cdpas, cdcliente, nrAE, cdCidadeOrigem, cdCidadeDestino, cdMot1, cdCavalo, cdCarreta1, cdCarreta2, flAndamento, flAguardandoIni, flConcluida, flCancelada, dtPrevInicio, dtPrevFim, flVinculo, campoOrdem, cdtransp, null);
        }
        
        /// <summary>
        /// Asynchronous form of the ordering operation; its result arrives through
        /// sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompleted.
        /// </summary>
        public void sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoAsync(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, string flVinculo, string campoOrdem, int cdtransp, object userState) {
            // The callback is built on first use and shared by every later call of this operation.
            if ((this.sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoOperationCompleted == null)) {
                this.sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelRelacaoAutorizacaoEmbarqueOrdenacaoOperationCompleted);
            }
            // Same nineteen-value order as the blocking method, so both forms produce the same
            // request body.
            this.InvokeAsync("sgrRelRelacaoAutorizacaoEmbarqueOrdenacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        nrAE,
                        cdCidadeOrigem,
                        cdCidadeDestino,
                        cdMot1,
                        cdCavalo,
                        cdCarreta1,
                        cdCarreta2,
                        flAndamento,
                        flAguardandoIni,
                        flConcluida,
                        flCancelada,
                        dtPrevInicio,
                        dtPrevFim,
                        flVinculo,
                        campoOrdem,
                        cdtransp}, this.sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the ordering request ends, in the captured synchronization context.
        /// </summary>
        private void OnsgrRelRelacaoAutorizacaoEmbarqueOrdenacaoOperationCompleted(object arg) {
            // Drops the result when no handler is attached.
            if ((this.sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the operation's event with its own event-args type, carrying the raw
                // results array along with the error, cancel flag and state.
                this.sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompleted(this, new sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The base form of the three authorization queries, with sixteen arguments: no flVinculo
        /// and no ordering or cdtransp values. The V2 and ordering operations each use a separate
        /// SOAP action rather than optional fields on this one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelRelacaoAutorizacaoEmbarque", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelRelacaoAutorizacaoEmbarque(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim) {
            // dtPrevInicio and dtPrevFim are DateTime values and so are always sent. DateTime
            // cannot be null, which leaves no way through this signature to omit a date bound.
            object[] results = this.Invoke("sgrRelRelacaoAutorizacaoEmbarque", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        nrAE,
                        cdCidadeOrigem,
                        cdCidadeDestino,
                        cdMot1,
                        cdCavalo,
                        cdCarreta1,
                        cdCarreta2,
                        flAndamento,
                        flAguardandoIni,
                        flConcluida,
                        flCancelada,
                        dtPrevInicio,
                        dtPrevFim});
            // Null here means the response had no return element.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards the sixteen arguments with a null userState.
        /// </summary>
        public void sgrRelRelacaoAutorizacaoEmbarqueAsync(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim) {
            this.sgrRelRelacaoAutorizacaoEmbarqueAsync(chaveacesso, cdpas, cdcliente, nrAE, cdCidadeOrigem, cdCidadeDestino, cdMot1, cdCavalo, cdCarreta1, cdCarreta2, flAndamento, flAguardandoIni, flConcluida, flCancelada, dtPrevInicio, dtPrevFim, null);
        }
        
        /// <summary>
        /// Starts the base authorization query without blocking; the answer arrives through
        /// sgrRelRelacaoAutorizacaoEmbarqueCompleted.
        /// </summary>
        public void sgrRelRelacaoAutorizacaoEmbarqueAsync(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, object userState) {
            // Lazily creates the callback for this operation only.
            if ((this.sgrRelRelacaoAutorizacaoEmbarqueOperationCompleted == null)) {
                this.sgrRelRelacaoAutorizacaoEmbarqueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelRelacaoAutorizacaoEmbarqueOperationCompleted);
            }
            // Uses the base operation name, so the wire request matches the blocking method's
            // sixteen elements.
            this.InvokeAsync("sgrRelRelacaoAutorizacaoEmbarque", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        nrAE,
                        cdCidadeOrigem,
                        cdCidadeDestino,
                        cdMot1,
                        cdCavalo,
                        cdCarreta1,
                        cdCarreta2,
                        flAndamento,
                        flAguardandoIni,
                        flConcluida,
                        flCancelada,
                        dtPrevInicio,
                        dtPrevFim}, this.sgrRelRelacaoAutorizacaoEmbarqueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the base authorization query.
        /// </summary>
        private void OnsgrRelRelacaoAutorizacaoEmbarqueOperationCompleted(object arg) {
            // Discards the outcome when nobody has subscribed.
            if ((this.sgrRelRelacaoAutorizacaoEmbarqueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data in this operation's event-args type before raising the
                // event.
                this.sgrRelRelacaoAutorizacaoEmbarqueCompleted(this, new sgrRelRelacaoAutorizacaoEmbarqueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends forty-one values in one wrapped request. Unlike the report operations, every date
        /// here is a string (dtDocEmissao, dtDpNascimento and the others), so the proxy applies no
        /// date format and sends whatever text the caller supplies. Referencias is serialized as a
        /// nested sequence of sgrRefPessoais elements after all the scalar fields.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarPessoaFisica", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarPessoaFisica(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, sgrRefPessoais[] Referencias) {
            // The positional order is long and easy to break: moving one line shifts every later
            // value onto its neighbour's element name. Because most neighbours share the same
            // type, such a slip still compiles.
            object[] results = this.Invoke("sgrGerarPessoaFisica", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocMOOP,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        numDpProfissao,
                        numDpEstCivil,
                        numDpSitResidencia,
                        numDpNrAno,
                        numDpNrMeses,
                        numDpNacionalidade,
                        numDpNaturalidade,
                        dtDpNascimento,
                        strDpNome,
                        strDpPai,
                        strDpMae,
                        strDpConjuge,
                        strDpSexo,
                        numEndCidade,
                        strEndRua,
                        strEndBairro,
                        strEndNumero,
                        strEndComplemento,
                        strEndCEP,
                        strEndFone1,
                        strEndFone2,
                        strEndFax,
                        strEndEmail,
                        strTipoPF,
                        Referencias});
            // A response without a return element yields null.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards all forty-one arguments with a null userState.
        /// </summary>
        public void sgrGerarPessoaFisicaAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, sgrRefPessoais[] Referencias) {
            this.sgrGerarPessoaFisicaAsync(chaveacesso, cdpas, cdcliente, cdpaisorigem, numDocOrgExp, numDocUF, strDocVinculo, dtDocEmissao, dtDocMOOP, dtDocEmissaoCNH, dtDocVencCNH, strDocCPF, strDocRG, strDocNrCNH, strDocCategoria, strDocNrRegistro, numDpProfissao, numDpEstCivil, numDpSitResidencia, numDpNrAno, numDpNrMeses, numDpNacionalidade, numDpNaturalidade, dtDpNascimento, strDpNome, strDpPai, strDpMae, strDpConjuge, strDpSexo, numEndCidade, strEndRua, strEndBairro, strEndNumero, strEndComplemento, strEndCEP, strEndFone1, strEndFone2, strEndFax, strEndEmail, strTipoPF, Referencias, null);
        }
        
        /// <summary>
        /// Asynchronous form of sgrGerarPessoaFisica; the outcome is reported through
        /// sgrGerarPessoaFisicaCompleted, and userState is echoed back for matching.
        /// </summary>
        public void sgrGerarPessoaFisicaAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, sgrRefPessoais[] Referencias, object userState) {
            // Creates the callback once and reuses it on every later call.
            if ((this.sgrGerarPessoaFisicaOperationCompleted == null)) {
                this.sgrGerarPessoaFisicaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarPessoaFisicaOperationCompleted);
            }
            // Must list the same forty-one values in the same order as the blocking method, ending
            // with Referencias.
            this.InvokeAsync("sgrGerarPessoaFisica", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocMOOP,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        numDpProfissao,
                        numDpEstCivil,
                        numDpSitResidencia,
                        numDpNrAno,
                        numDpNrMeses,
                        numDpNacionalidade,
                        numDpNaturalidade,
                        dtDpNascimento,
                        strDpNome,
                        strDpPai,
                        strDpMae,
                        strDpConjuge,
                        strDpSexo,
                        numEndCidade,
                        strEndRua,
                        strEndBairro,
                        strEndNumero,
                        strEndComplemento,
                        strEndCEP,
                        strEndFone1,
                        strEndFone2,
                        strEndFax,
                        strEndEmail,
                        strTipoPF,
                        Referencias}, this.sgrGerarPessoaFisicaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sgrGerarPessoaFisica, run after success, failure or cancellation.
        /// </summary>
        private void OnsgrGerarPessoaFisicaOperationCompleted(object arg) {
            // With no subscriber the outcome is lost, errors included.
            if ((this.sgrGerarPessoaFisicaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with this operation's own event-args type.
                this.sgrGerarPessoaFisicaCompleted(this, new sgrGerarPessoaFisicaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the forty-one parameters of sgrGerarPessoaFisica plus seven more, from nrMOPP to
        /// dtVctoPsi, placed between strTipoPF and Referencias, for forty-eight in all.
        /// cdEntidadeMOPP is the only integer among the seven; the four added dates are strings,
        /// like the other dates here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarPessoaFisicaV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarPessoaFisicaV2(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias) {
            // The seven added values sit between strTipoPF and Referencias. Referencias stays last
            // in the array just as in the signature, because position decides which element name
            // each value is written under.
            object[] results = this.Invoke("sgrGerarPessoaFisicaV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocMOOP,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        numDpProfissao,
                        numDpEstCivil,
                        numDpSitResidencia,
                        numDpNrAno,
                        numDpNrMeses,
                        numDpNacionalidade,
                        numDpNaturalidade,
                        dtDpNascimento,
                        strDpNome,
                        strDpPai,
                        strDpMae,
                        strDpConjuge,
                        strDpSexo,
                        numEndCidade,
                        strEndRua,
                        strEndBairro,
                        strEndNumero,
                        strEndComplemento,
                        strEndCEP,
                        strEndFone1,
                        strEndFone2,
                        strEndFax,
                        strEndEmail,
                        strTipoPF,
                        nrMOPP,
                        nrMatriculaCliente,
                        cdEntidadeMOPP,
                        dtContratacaoCliente,
                        dtVctoAso,
                        dtVctoRec,
                        dtVctoPsi,
                        Referencias});
            // Null when the return element is absent.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards all forty-eight arguments with a null userState.
        /// </summary>
        public void sgrGerarPessoaFisicaV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias) {
            this.sgrGerarPessoaFisicaV2Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, numDocOrgExp, numDocUF, strDocVinculo, dtDocEmissao, dtDocMOOP, dtDocEmissaoCNH, dtDocVencCNH, strDocCPF, strDocRG, strDocNrCNH, strDocCategoria, strDocNrRegistro, numDpProfissao, numDpEstCivil, numDpSitResidencia, numDpNrAno, numDpNrMeses, numDpNacionalidade, numDpNaturalidade, dtDpNascimento, strDpNome, strDpPai, strDpMae, strDpConjuge, strDpSexo, numEndCidade, strEndRua, strEndBairro, strEndNumero, strEndComplemento, strEndCEP, strEndFone1, strEndFone2, strEndFax, strEndEmail, strTipoPF, nrMOPP, nrMatriculaCliente, cdEntidadeMOPP, dtContratacaoCliente, dtVctoAso, dtVctoRec, dtVctoPsi, Referencias, null);
        }
        
        /// <summary>
        /// Asynchronous form of the V2 operation; its result arrives through
        /// sgrGerarPessoaFisicaV2Completed, separate from the non-V2 event.
        /// </summary>
        public void sgrGerarPessoaFisicaV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias, object userState) {
            // Lazily creates the V2 callback once per proxy instance.
            if ((this.sgrGerarPessoaFisicaV2OperationCompleted == null)) {
                this.sgrGerarPessoaFisicaV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarPessoaFisicaV2OperationCompleted);
            }
            // Uses the V2 operation name and the same forty-eight-value order as the blocking V2
            // method.
            this.InvokeAsync("sgrGerarPessoaFisicaV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocMOOP,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        numDpProfissao,
                        numDpEstCivil,
                        numDpSitResidencia,
                        numDpNrAno,
                        numDpNrMeses,
                        numDpNacionalidade,
                        numDpNaturalidade,
                        dtDpNascimento,
                        strDpNome,
                        strDpPai,
                        strDpMae,
                        strDpConjuge,
                        strDpSexo,
                        numEndCidade,
                        strEndRua,
                        strEndBairro,
                        strEndNumero,
                        strEndComplemento,
                        strEndCEP,
                        strEndFone1,
                        strEndFone2,
                        strEndFax,
                        strEndEmail,
                        strTipoPF,
                        nrMOPP,
                        nrMatriculaCliente,
                        cdEntidadeMOPP,
                        dtContratacaoCliente,
                        dtVctoAso,
                        dtVctoRec,
                        dtVctoPsi,
                        Referencias}, this.sgrGerarPessoaFisicaV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sgrGerarPessoaFisicaV2.
        /// </summary>
        private void OnsgrGerarPessoaFisicaV2OperationCompleted(object arg) {
            // Without a subscriber the result and any error are dropped.
            if ((this.sgrGerarPessoaFisicaV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes results, error, cancel flag and state to the V2 event-args type and
                // raises the V2 event with the proxy as sender.
                this.sgrGerarPessoaFisicaV2Completed(this, new sgrGerarPessoaFisicaV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
