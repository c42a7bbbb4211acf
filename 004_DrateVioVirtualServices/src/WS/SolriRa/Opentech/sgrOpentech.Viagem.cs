/*
 * Calls remote SOAP operations over HTTP through the SoapHttpClientProtocol base, offering most
 * operations both as a blocking call and as an event-based asynchronous call. A blocking method
 * passes its arguments, in signature order, to Invoke under the operation's name and casts the
 * first returned value to sgrData. An asynchronous pair works in two steps: the short overload
 * forwards a null user state, and the full overload caches one SendOrPostCallback per operation
 * and starts InvokeAsync. When the reply arrives, the base class runs that callback, which
 * repackages the outcome into an operation-specific event-args object and raises the matching
 * completion event only if a handler is attached.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.WS.SolriRa.Opentech {
    using System.Xml.Serialization;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Convenience overload that forwards every argument unchanged with a null user state. The
        /// call cannot then be singled out by CancelAsync, and the completion handler sees
        /// UserState as null.
        /// </summary>
        public void sgrAdicionarPessoaFisicaRapidoAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax) {
            this.sgrAdicionarPessoaFisicaRapidoAsync(chaveacesso, cdpas, cdcliente, cdpaisorigem, numDocOrgExp, numDocUF, strDocVinculo, dtDocEmissao, dtDocEmissaoCNH, dtDocVencCNH, dtDocVencMOOP, strDocCPF, strDocRG, strDocNrCNH, strDocCategoria, strDocNrRegistro, dtDpNascimento, numDpNacionalidade, strDpNome, numEndCidade, strEndFone1, strEndFone2, strEndFax, null);
        }
        
        /// <summary>
        /// Starts the request without blocking, so the caller learns the outcome only through the
        /// sgrAdicionarPessoaFisicaRapidoCompleted event, never through a return value. Date-like
        /// values such as dtDocEmissao and dtDpNascimento travel as plain strings, so their format
        /// is whatever the caller supplies; nothing on this side checks or converts them.
        /// </summary>
        public void sgrAdicionarPessoaFisicaRapidoAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax, object userState) {
            // The delegate is created on the first call and reused by every later one, so repeated
            // calls do not allocate a new callback. Once set, the field stays non-null for the
            // life of this proxy instance.
            if ((this.sgrAdicionarPessoaFisicaRapidoOperationCompleted == null)) {
                this.sgrAdicionarPessoaFisicaRapidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarPessoaFisicaRapidoOperationCompleted);
            }
            // The name string must match a method of this class that carries the SOAP method
            // attribute, because the base class looks up serialization metadata by that name. The
            // value at each index is written under the element of the parameter at that index. If
            // two same-typed ints such as cdpas and cdcliente swap places, each is sent under the
            // other's element with no error.
            this.InvokeAsync("sgrAdicionarPessoaFisicaRapido", new object[] {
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
                        strEndFax}, this.sgrAdicionarPessoaFisicaRapidoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous request finishes; arg is the InvokeCompletedEventArgs built
        /// by the base class. InvokeAsync posts completion through the synchronization context
        /// captured when the call started, so in a UI application this normally runs on the thread
        /// that began the request.
        /// </summary>
        private void OnsgrAdicionarPessoaFisicaRapidoOperationCompleted(object arg) {
            // With no subscriber, the results, any error and the cancellation flag are all dropped
            // here, so a failed call started without a handler leaves no trace.
            if ((this.sgrAdicionarPessoaFisicaRapidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged. An
                // exception from the remote call therefore reaches the handler as a value instead
                // of being thrown on this thread.
                this.sgrAdicionarPessoaFisicaRapidoCompleted(this, new sgrAdicionarPessoaFisicaRapidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking form of the V2 operation. It takes the 23 values of the V1 asynchronous pair
        /// above plus four more (cdEntidadeMOPP, nrMOPP, dtContratacao, nrMatricula), 27 in all.
        /// The attribute fixes the SOAP action, the request and response namespaces, literal
        /// encoding and the wrapped parameter style.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarPessoaFisicaRapidoV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarPessoaFisicaRapidoV2(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax, int cdEntidadeMOPP, string nrMOPP, string dtContratacao, string nrMatricula) {
            // Invoke serializes the array into one wrapper element named after the operation,
            // sends it, and blocks until the reply arrives. A SOAP fault or transport failure
            // surfaces as an exception thrown from this line rather than as a returned value.
            object[] results = this.Invoke("sgrAdicionarPessoaFisicaRapidoV2", new object[] {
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
                        strEndFax,
                        cdEntidadeMOPP,
                        nrMOPP,
                        dtContratacao,
                        nrMatricula});
            // In a wrapped response, element 0 holds the operation's return value. The cast yields
            // null if the reply carried no result element and throws InvalidCastException if the
            // object is not an sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards all 27 values with a null user state. Several such calls can be outstanding at
        /// once, but none can be cancelled individually.
        /// </summary>
        public void sgrAdicionarPessoaFisicaRapidoV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax, int cdEntidadeMOPP, string nrMOPP, string dtContratacao, string nrMatricula) {
            this.sgrAdicionarPessoaFisicaRapidoV2Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, numDocOrgExp, numDocUF, strDocVinculo, dtDocEmissao, dtDocEmissaoCNH, dtDocVencCNH, dtDocVencMOOP, strDocCPF, strDocRG, strDocNrCNH, strDocCategoria, strDocNrRegistro, dtDpNascimento, numDpNacionalidade, strDpNome, numEndCidade, strEndFone1, strEndFone2, strEndFax, cdEntidadeMOPP, nrMOPP, dtContratacao, nrMatricula, null);
        }
        
        /// <summary>
        /// Takes the same 27 values as the blocking V2 call plus userState. A non-null userState
        /// identifies this request for CancelAsync, and the base class rejects a state equal to
        /// that of another call still in flight.
        /// </summary>
        public void sgrAdicionarPessoaFisicaRapidoV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax, int cdEntidadeMOPP, string nrMOPP, string dtContratacao, string nrMatricula, object userState) {
            // V1 and V2 keep separate callback fields and separate events, so a handler attached
            // to one version never receives the other's replies.
            if ((this.sgrAdicionarPessoaFisicaRapidoV2OperationCompleted == null)) {
                this.sgrAdicionarPessoaFisicaRapidoV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarPessoaFisicaRapidoV2OperationCompleted);
            }
            // Carries the same 27 values in the same order as the blocking V2 call. The two lists
            // must stay in step, because only array position decides which element each value
            // lands in; appending a new parameter means adding it at the matching index in both
            // places.
            this.InvokeAsync("sgrAdicionarPessoaFisicaRapidoV2", new object[] {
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
                        strEndFax,
                        cdEntidadeMOPP,
                        nrMOPP,
                        dtContratacao,
                        nrMatricula}, this.sgrAdicionarPessoaFisicaRapidoV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the V2 outcome. For example, a request that times out reaches the handler with
        /// Error set, instead of throwing on the thread that started it.
        /// </summary>
        private void OnsgrAdicionarPessoaFisicaRapidoV2OperationCompleted(object arg) {
            // The event is read when the reply arrives, not when the call starts, so a handler
            // attached after starting the call but before completion still receives this result.
            if ((this.sgrAdicionarPessoaFisicaRapidoV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAdicionarPessoaFisicaRapidoV2Completed(this, new sgrAdicionarPessoaFisicaRapidoV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only the access key and a plate string. No trimming or case change happens on this
        /// side, so the server receives nrplaca exactly as passed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrVerificaViagemVeiculo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrVerificaViagemVeiculo(string chaveacesso, string nrplaca) {
            // A two-element array: index 0 is chaveacesso and index 1 is nrplaca, matching the
            // signature order.
            object[] results = this.Invoke("sgrVerificaViagemVeiculo", new object[] {
                        chaveacesso,
                        nrplaca});
            return ((sgrData)(results[0]));
        }
        
        public void sgrVerificaViagemVeiculoAsync(string chaveacesso, string nrplaca) {
            // A null state here means the handler must rely on the sender and event args alone to
            // tell which plate this reply belongs to, if several lookups overlap.
            this.sgrVerificaViagemVeiculoAsync(chaveacesso, nrplaca, null);
        }
        
        /// <summary>
        /// To tell overlapping plate lookups apart in the shared completion event, pass a distinct
        /// userState per call; for example, passing the plate itself lets the handler read it back
        /// from UserState. Two in-flight calls must not share a non-null state.
        /// </summary>
        public void sgrVerificaViagemVeiculoAsync(string chaveacesso, string nrplaca, object userState) {
            if ((this.sgrVerificaViagemVeiculoOperationCompleted == null)) {
                // The bound method is private, so completion always flows through it before any
                // subscriber sees the result.
                this.sgrVerificaViagemVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrVerificaViagemVeiculoOperationCompleted);
            }
            this.InvokeAsync("sgrVerificaViagemVeiculo", new object[] {
                        chaveacesso,
                        nrplaca}, this.sgrVerificaViagemVeiculoOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the InvokeCompletedEventArgs the base class hands to the callback registered in
        /// InvokeAsync. The cast therefore holds for every request started through the overload
        /// above.
        /// </summary>
        private void OnsgrVerificaViagemVeiculoOperationCompleted(object arg) {
            if ((this.sgrVerificaViagemVeiculoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrVerificaViagemVeiculoCompleted(this, new sgrVerificaViagemVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// cdPaisOrigem is an int and is serialized as its decimal text. Together with nrPlaca and
        /// the key it forms a three-element request, written in the order key, plate, country code.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrConsultaCodigoVeiculo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrConsultaCodigoVeiculo(string chaveacesso, string nrPlaca, int cdPaisOrigem) {
            // The array order mirrors the signature. Inserting a parameter in the signature
            // without inserting its value at the same index would shift every later value into the
            // wrong element.
            object[] results = this.Invoke("sgrConsultaCodigoVeiculo", new object[] {
                        chaveacesso,
                        nrPlaca,
                        cdPaisOrigem});
            return ((sgrData)(results[0]));
        }
        
        public void sgrConsultaCodigoVeiculoAsync(string chaveacesso, string nrPlaca, int cdPaisOrigem) {
            // Forwards with a null user state, so cancelling this request through CancelAsync is
            // not possible.
            this.sgrConsultaCodigoVeiculoAsync(chaveacesso, nrPlaca, cdPaisOrigem, null);
        }
        
        /// <summary>
        /// The callback field is instance state, so each proxy instance builds its own delegate on
        /// its first asynchronous call.
        /// </summary>
        public void sgrConsultaCodigoVeiculoAsync(string chaveacesso, string nrPlaca, int cdPaisOrigem, object userState) {
            if ((this.sgrConsultaCodigoVeiculoOperationCompleted == null)) {
                this.sgrConsultaCodigoVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrConsultaCodigoVeiculoOperationCompleted);
            }
            // Returns as soon as the request is queued. The lookup's sgrData arrives later through
            // sgrConsultaCodigoVeiculoCompleted, or is lost if no handler is attached by then.
            this.InvokeAsync("sgrConsultaCodigoVeiculo", new object[] {
                        chaveacesso,
                        nrPlaca,
                        cdPaisOrigem}, this.sgrConsultaCodigoVeiculoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the lookup outcome in sgrConsultaCodigoVeiculoCompletedEventArgs, keeping the
        /// caller's userState so the handler can match the reply to its request.
        /// </summary>
        private void OnsgrConsultaCodigoVeiculoOperationCompleted(object arg) {
            if ((this.sgrConsultaCodigoVeiculoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrConsultaCodigoVeiculoCompleted(this, new sgrConsultaCodigoVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Forwards a free-text address and a client code to the remote operation. The serializer
        /// escapes XML-special characters such as &amp; and &lt; in the address; this code does no
        /// escaping of its own.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrConsultaGoogleMaps", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrConsultaGoogleMaps(string chaveacesso, int cdCli, string endereco) {
            // Three values in order: key, client code, address. An empty address string is still
            // sent as an empty element; nothing here filters it out.
            object[] results = this.Invoke("sgrConsultaGoogleMaps", new object[] {
                        chaveacesso,
                        cdCli,
                        endereco});
            return ((sgrData)(results[0]));
        }
        
        public void sgrConsultaGoogleMapsAsync(string chaveacesso, int cdCli, string endereco) {
            // Null user state. Overlapping address lookups cannot be told apart by UserState in
            // the shared completion event.
            this.sgrConsultaGoogleMapsAsync(chaveacesso, cdCli, endereco, null);
        }
        
        /// <summary>
        /// A non-null userState such as the address itself lets the completion handler match each
        /// reply to its query. Two pending calls must not share a non-null state.
        /// </summary>
        public void sgrConsultaGoogleMapsAsync(string chaveacesso, int cdCli, string endereco, object userState) {
            if ((this.sgrConsultaGoogleMapsOperationCompleted == null)) {
                this.sgrConsultaGoogleMapsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrConsultaGoogleMapsOperationCompleted);
            }
            // The request is built at call time from the current argument values, so later changes
            // to the caller's variables do not affect a request already started.
            this.InvokeAsync("sgrConsultaGoogleMaps", new object[] {
                        chaveacesso,
                        cdCli,
                        endereco}, this.sgrConsultaGoogleMapsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises sgrConsultaGoogleMapsCompleted with the relayed outcome; the sgrData result stays
        /// inside the event args for the handler to read.
        /// </summary>
        private void OnsgrConsultaGoogleMapsOperationCompleted(object arg) {
            if ((this.sgrConsultaGoogleMapsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrConsultaGoogleMapsCompleted(this, new sgrConsultaGoogleMapsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a whole array of sgrDocumentoProduto objects in one request. The serializer writes
        /// one child element per entry, so three documents become three entries inside the
        /// documentos element, in array order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrNovaEntregaProduto", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrNovaEntregaProduto(string chaveacesso, int cdpas, int cdcliente, int cdviagem, sgrDocumentoProduto[] documentos) {
            // documentos goes in as a single array at index 4. The serializer expands the array's
            // contents; here it is one slot of the argument list.
            object[] results = this.Invoke("sgrNovaEntregaProduto", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        documentos});
            return ((sgrData)(results[0]));
        }
        
        public void sgrNovaEntregaProdutoAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, sgrDocumentoProduto[] documentos) {
            // Forwards the same array reference with a null user state.
            this.sgrNovaEntregaProdutoAsync(chaveacesso, cdpas, cdcliente, cdviagem, documentos, null);
        }
        
        /// <summary>
        /// The array is serialized when the request is sent, not here. Changing its entries after
        /// this call, while the request is pending, can affect what is sent.
        /// </summary>
        public void sgrNovaEntregaProdutoAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, sgrDocumentoProduto[] documentos, object userState) {
            if ((this.sgrNovaEntregaProdutoOperationCompleted == null)) {
                this.sgrNovaEntregaProdutoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrNovaEntregaProdutoOperationCompleted);
            }
            this.InvokeAsync("sgrNovaEntregaProduto", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        documentos}, this.sgrNovaEntregaProdutoOperationCompleted, userState);
        }
        
        /// <summary>
        /// The delivery reply reaches subscribers of sgrNovaEntregaProdutoCompleted only. V2 and V3
        /// replies use their own events.
        /// </summary>
        private void OnsgrNovaEntregaProdutoOperationCompleted(object arg) {
            if ((this.sgrNovaEntregaProdutoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrNovaEntregaProdutoCompleted(this, new sgrNovaEntregaProdutoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V2 of the delivery call differs from V1 only in the element type of documentos,
        /// sgrDocumentoProdutosSeq. The other four arguments are the same, so moving between
        /// versions means building a different array, not changing the rest of the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrNovaEntregaProdutoV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrNovaEntregaProdutoV2(string chaveacesso, int cdpas, int cdcliente, int cdviagem, sgrDocumentoProdutosSeq[] documentos) {
            // Same five-slot layout as V1: key, cdpas, cdcliente, cdviagem, then the document
            // array.
            object[] results = this.Invoke("sgrNovaEntregaProdutoV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        documentos});
            // Returns the same sgrData type as V1, so callers can switch versions without changing
            // how they read the reply.
            return ((sgrData)(results[0]));
        }
        
        public void sgrNovaEntregaProdutoV2Async(string chaveacesso, int cdpas, int cdcliente, int cdviagem, sgrDocumentoProdutosSeq[] documentos) {
            // Null user state; the V2 completion event is separate from V1's, so handlers must be
            // attached to the version actually called.
            this.sgrNovaEntregaProdutoV2Async(chaveacesso, cdpas, cdcliente, cdviagem, documentos, null);
        }
        
        /// <summary>
        /// The lazily built delegate here targets the V2 completion method. Copying this block for
        /// a new version requires changing the field, the method and the event together, or replies
        /// will be routed to the wrong event.
        /// </summary>
        public void sgrNovaEntregaProdutoV2Async(string chaveacesso, int cdpas, int cdcliente, int cdviagem, sgrDocumentoProdutosSeq[] documentos, object userState) {
            if ((this.sgrNovaEntregaProdutoV2OperationCompleted == null)) {
                this.sgrNovaEntregaProdutoV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrNovaEntregaProdutoV2OperationCompleted);
            }
            this.InvokeAsync("sgrNovaEntregaProdutoV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        documentos}, this.sgrNovaEntregaProdutoV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the V2 outcome in sgrNovaEntregaProdutoV2CompletedEventArgs and raises the V2
        /// event.
        /// </summary>
        private void OnsgrNovaEntregaProdutoV2OperationCompleted(object arg) {
            if ((this.sgrNovaEntregaProdutoV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrNovaEntregaProdutoV2Completed(this, new sgrNovaEntregaProdutoV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V3 takes sgrDocumentoProdutosSeqV2 entries. Each of the three delivery versions has its
        /// own operation name, callback field and completion event, so they can run concurrently
        /// without sharing handlers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrNovaEntregaProdutoV3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrNovaEntregaProdutoV3(string chaveacesso, int cdpas, int cdcliente, int cdviagem, sgrDocumentoProdutosSeqV2[] documentos) {
            // The name string "sgrNovaEntregaProdutoV3" picks both the remote operation and the
            // local method whose attribute drives serialization.
            object[] results = this.Invoke("sgrNovaEntregaProdutoV3", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        documentos});
            return ((sgrData)(results[0]));
        }
        
        public void sgrNovaEntregaProdutoV3Async(string chaveacesso, int cdpas, int cdcliente, int cdviagem, sgrDocumentoProdutosSeqV2[] documentos) {
            // Null user state; the request cannot be targeted by CancelAsync.
            this.sgrNovaEntregaProdutoV3Async(chaveacesso, cdpas, cdcliente, cdviagem, documentos, null);
        }
        
        /// <summary>
        /// Same asynchronous pattern as the other delivery versions, but bound to V3's field and
        /// completion method.
        /// </summary>
        public void sgrNovaEntregaProdutoV3Async(string chaveacesso, int cdpas, int cdcliente, int cdviagem, sgrDocumentoProdutosSeqV2[] documentos, object userState) {
            if ((this.sgrNovaEntregaProdutoV3OperationCompleted == null)) {
                this.sgrNovaEntregaProdutoV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrNovaEntregaProdutoV3OperationCompleted);
            }
            this.InvokeAsync("sgrNovaEntregaProdutoV3", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        documentos}, this.sgrNovaEntregaProdutoV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays V3 results through sgrNovaEntregaProdutoV3CompletedEventArgs; V1 and V2
        /// subscribers are not notified.
        /// </summary>
        private void OnsgrNovaEntregaProdutoV3OperationCompleted(object arg) {
            if ((this.sgrNovaEntregaProdutoV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrNovaEntregaProdutoV3Completed(this, new sgrNovaEntregaProdutoV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Trip start call keyed by cdpas, cdcliente and cdviagem. It has the same four-value shape
        /// as the finish call below, so only the operation name tells the two requests apart.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrIniciarViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrIniciarViagem(string chaveacesso, int cdpas, int cdcliente, int cdviagem) {
            // Four values in signature order; the trip code is at index 3.
            object[] results = this.Invoke("sgrIniciarViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem});
            return ((sgrData)(results[0]));
        }
        
        public void sgrIniciarViagemAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem) {
            // Null user state. If the same proxy starts several trips at once, the shared
            // completion event is the only link back to each request.
            this.sgrIniciarViagemAsync(chaveacesso, cdpas, cdcliente, cdviagem, null);
        }
        
        /// <summary>
        /// Passing cdviagem as userState lets the sgrIniciarViagemCompleted handler know which trip
        /// the reply concerns without any extra bookkeeping.
        /// </summary>
        public void sgrIniciarViagemAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, object userState) {
            if ((this.sgrIniciarViagemOperationCompleted == null)) {
                this.sgrIniciarViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrIniciarViagemOperationCompleted);
            }
            this.InvokeAsync("sgrIniciarViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem}, this.sgrIniciarViagemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the start outcome and raises sgrIniciarViagemCompleted when a handler is attached.
        /// </summary>
        private void OnsgrIniciarViagemOperationCompleted(object arg) {
            if ((this.sgrIniciarViagemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrIniciarViagemCompleted(this, new sgrIniciarViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Trip finish call. Its arguments match the start call, so mixing up the two method names
        /// would send the request to the other operation with no local error.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrFinalizarViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrFinalizarViagem(string chaveacesso, int cdpas, int cdcliente, int cdviagem) {
            // The operation name string must stay in step with the method name, because metadata
            // lookup uses it.
            object[] results = this.Invoke("sgrFinalizarViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem});
            return ((sgrData)(results[0]));
        }
        
        public void sgrFinalizarViagemAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem) {
            // Null user state; the request cannot be cancelled individually.
            this.sgrFinalizarViagemAsync(chaveacesso, cdpas, cdcliente, cdviagem, null);
        }
        
        /// <summary>
        /// The callback field for finishing is separate from the one for starting, so start and
        /// finish replies land in their own events even when both are pending.
        /// </summary>
        public void sgrFinalizarViagemAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, object userState) {
            if ((this.sgrFinalizarViagemOperationCompleted == null)) {
                this.sgrFinalizarViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrFinalizarViagemOperationCompleted);
            }
            this.InvokeAsync("sgrFinalizarViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem}, this.sgrFinalizarViagemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises sgrFinalizarViagemCompleted; if nothing is subscribed, the outcome, including any
        /// error, is discarded.
        /// </summary>
        private void OnsgrFinalizarViagemOperationCompleted(object arg) {
            if ((this.sgrFinalizarViagemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrFinalizarViagemCompleted(this, new sgrFinalizarViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Trip cancellation. flencerramonitoracao is an int, not a bool, and is sent unchanged, so
        /// the caller chooses whatever value the server expects; dsjustificativa is free text sent
        /// as given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrCancelarViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrCancelarViagem(string chaveacesso, int cdpas, int cdcliente, int cdviagem, int flencerramonitoracao, string dsjustificativa) {
            // Six values: the flag at index 4 and the justification at index 5, matching the
            // signature.
            object[] results = this.Invoke("sgrCancelarViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        flencerramonitoracao,
                        dsjustificativa});
            return ((sgrData)(results[0]));
        }
        
        public void sgrCancelarViagemAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, int flencerramonitoracao, string dsjustificativa) {
            // Null user state; forwards the flag and justification unchanged.
            this.sgrCancelarViagemAsync(chaveacesso, cdpas, cdcliente, cdviagem, flencerramonitoracao, dsjustificativa, null);
        }
        
        /// <summary>
        /// Bound to the cancellation completion method on the first call; later cancellations reuse
        /// the same delegate.
        /// </summary>
        public void sgrCancelarViagemAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, int flencerramonitoracao, string dsjustificativa, object userState) {
            if ((this.sgrCancelarViagemOperationCompleted == null)) {
                this.sgrCancelarViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrCancelarViagemOperationCompleted);
            }
            this.InvokeAsync("sgrCancelarViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        flencerramonitoracao,
                        dsjustificativa}, this.sgrCancelarViagemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the cancellation outcome in sgrCancelarViagemCompletedEventArgs and raises the
        /// matching event.
        /// </summary>
        private void OnsgrCancelarViagemOperationCompleted(object arg) {
            if ((this.sgrCancelarViagemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrCancelarViagemCompleted(this, new sgrCancelarViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Cancels one delivery within a trip, identified by document number, a tax-number string
        /// and a product code. nrcnpjcpf is sent as text, so any leading zeros the caller includes
        /// are kept.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrCancelarEntrega", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrCancelarEntrega(string chaveacesso, int cdpas, int cdcliente, int cdviagem, string nrdoc, string nrcnpjcpf, int cdprod) {
            // Seven values: nrdoc, nrcnpjcpf and cdprod occupy indexes 4 to 6, after the four
            // identifiers every trip call shares.
            object[] results = this.Invoke("sgrCancelarEntrega", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        nrdoc,
                        nrcnpjcpf,
                        cdprod});
            return ((sgrData)(results[0]));
        }
        
        public void sgrCancelarEntregaAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, string nrdoc, string nrcnpjcpf, int cdprod) {
            // Null user state; all seven identifying values are forwarded unchanged.
            this.sgrCancelarEntregaAsync(chaveacesso, cdpas, cdcliente, cdviagem, nrdoc, nrcnpjcpf, cdprod, null);
        }
        
        /// <summary>
        /// Using a distinct userState per cancelled delivery lets the completion handler match each
        /// reply to its document when several are pending.
        /// </summary>
        public void sgrCancelarEntregaAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, string nrdoc, string nrcnpjcpf, int cdprod, object userState) {
            if ((this.sgrCancelarEntregaOperationCompleted == null)) {
                this.sgrCancelarEntregaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrCancelarEntregaOperationCompleted);
            }
            this.InvokeAsync("sgrCancelarEntrega", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        nrdoc,
                        nrcnpjcpf,
                        cdprod}, this.sgrCancelarEntregaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises sgrCancelarEntregaCompleted with the relayed outcome and the caller's state.
        /// </summary>
        private void OnsgrCancelarEntregaOperationCompleted(object arg) {
            if ((this.sgrCancelarEntregaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrCancelarEntregaCompleted(this, new sgrCancelarEntregaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lists options for one client code. Like every operation here, the reply is an sgrData,
        /// so callers know what kind of response they hold only by which method they called.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaTPOperacao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaTPOperacao(string chaveacesso, int cdcli) {
            // Two values: key, then client code.
            object[] results = this.Invoke("sgrListaTPOperacao", new object[] {
                        chaveacesso,
                        cdcli});
            return ((sgrData)(results[0]));
        }
        
        public void sgrListaTPOperacaoAsync(string chaveacesso, int cdcli) {
            // Null user state; forwards the client code unchanged.
            this.sgrListaTPOperacaoAsync(chaveacesso, cdcli, null);
        }
        
        /// <summary>
        /// Builds the callback on the first call, then starts the request and returns immediately.
        /// </summary>
        public void sgrListaTPOperacaoAsync(string chaveacesso, int cdcli, object userState) {
            if ((this.sgrListaTPOperacaoOperationCompleted == null)) {
                this.sgrListaTPOperacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaTPOperacaoOperationCompleted);
            }
            this.InvokeAsync("sgrListaTPOperacao", new object[] {
                        chaveacesso,
                        cdcli}, this.sgrListaTPOperacaoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises sgrListaTPOperacaoCompleted when a handler is attached.
        /// </summary>
        private void OnsgrListaTPOperacaoOperationCompleted(object arg) {
            if ((this.sgrListaTPOperacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrListaTPOperacaoCompleted(this, new sgrListaTPOperacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the access key and asks for a list with no client filter. Its request array
        /// has a single element, the only one-element array among these operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaModelosGeral", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaModelosGeral(string chaveacesso) {
            // A one-element array: chaveacesso at index 0.
            object[] results = this.Invoke("sgrListaModelosGeral", new object[] {
                        chaveacesso});
            return ((sgrData)(results[0]));
        }
        
        public void sgrListaModelosGeralAsync(string chaveacesso) {
            // Null user state; the only argument is the access key.
            this.sgrListaModelosGeralAsync(chaveacesso, null);
        }
        
        /// <summary>
        /// Completion is reported through the callback bound below rather than through a return
        /// value.
        /// </summary>
        public void sgrListaModelosGeralAsync(string chaveacesso, object userState) {
            if ((this.sgrListaModelosGeralOperationCompleted == null)) {
                this.sgrListaModelosGeralOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaModelosGeralOperationCompleted);
            }
            // Each call gets its own pending operation in the base class, so several model-list
            // requests can run at once; distinct non-null userState values keep them apart.
            this.InvokeAsync("sgrListaModelosGeral", new object[] {
                        chaveacesso}, this.sgrListaModelosGeralOperationCompleted, userState);
        }
    }
}
