/*
 * Wraps five remote SOAP operations, all sent document/literal with wrapped parameters under one
 * request and response namespace. Each takes a long flat list of codes, date strings, text fields
 * and one trailing array, and returns an sgrData reply. Each synchronous method packs its
 * arguments into an object array in signature order, passes it to the inherited Invoke, and casts
 * the first result. Four operations also get an async pair: the short overload forwards with a
 * null user state, the full one lazily caches a completion callback and calls InvokeAsync, and a
 * private handler turns the raw completion into typed event arguments and raises that operation's
 * Completed event. The cached callback fields and those events are the only state these members
 * share besides inherited client settings such as Url.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.Opentech {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarPessoaFisicaV3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarPessoaFisicaV3(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpApelido, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias) {
            // Invoke finds the SOAP mapping by the operation name string and serializes this array
            // positionally against the parameters of the method carrying that name. It then posts
            // the request to the inherited Url and blocks until the reply is read. The array must
            // list all 49 arguments in exactly signature order: swapping two entries of the same
            // type, such as two date strings, would send each value under the other's element name
            // with no error on this side. Dates travel as plain strings, so no parsing or
            // formatting happens here and the text sent is exactly what the caller supplies.
            object[] results = this.Invoke("sgrGerarPessoaFisicaV3", new object[] {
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
                        strDpApelido,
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
            // Invoke returns the decoded reply values with the method's return value at index 0.
            // The cast passes a null there straight through to the caller. A SOAP fault from the
            // service is raised as an exception by Invoke, so this line is not reached in that
            // case.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrGerarPessoaFisicaV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpApelido, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias) {
            // With a null user state, the completed event reports UserState as null, so a handler
            // cannot tell this call apart from other pending calls started the same way. Use the
            // full overload with a distinct token when several calls may be in flight at once.
            this.sgrGerarPessoaFisicaV3Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, numDocOrgExp, numDocUF, strDocVinculo, dtDocEmissao, dtDocMOOP, dtDocEmissaoCNH, dtDocVencCNH, strDocCPF, strDocRG, strDocNrCNH, strDocCategoria, strDocNrRegistro, numDpProfissao, numDpEstCivil, numDpSitResidencia, numDpNrAno, numDpNrMeses, numDpNacionalidade, numDpNaturalidade, dtDpNascimento, strDpNome, strDpApelido, strDpPai, strDpMae, strDpConjuge, strDpSexo, numEndCidade, strEndRua, strEndBairro, strEndNumero, strEndComplemento, strEndCEP, strEndFone1, strEndFone2, strEndFax, strEndEmail, strTipoPF, nrMOPP, nrMatriculaCliente, cdEntidadeMOPP, dtContratacaoCliente, dtVctoAso, dtVctoRec, dtVctoPsi, Referencias, null);
        }
        
        /// <remarks/>
        public void sgrGerarPessoaFisicaV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpApelido, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias, object userState) {
            // The callback delegate is built only on the first async call and kept in this field,
            // so later calls reuse one instance bound to this proxy's private completion handler.
            if ((this.sgrGerarPessoaFisicaV3OperationCompleted == null)) {
                // InvokeAsync posts completions through an AsyncOperation, which raises a
                // SendOrPostCallback on the synchronization context captured when the call starts,
                // for example the UI thread in a forms application.
                this.sgrGerarPessoaFisicaV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarPessoaFisicaV3OperationCompleted);
            }
            // InvokeAsync returns at once and later hands the outcome to the cached callback along
            // with userState. The name string selects the synchronous method's SOAP mapping, so
            // this array is serialized against that method's parameter list. A parameter added or
            // moved in one of the two methods must therefore change at the same position in the
            // other and in both arrays.
            this.InvokeAsync("sgrGerarPessoaFisicaV3", new object[] {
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
                        strDpApelido,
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
                        Referencias}, this.sgrGerarPessoaFisicaV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an async call started through the full overload finishes, whether it
        /// succeeded, failed with an exception or was cancelled.
        /// </summary>
        private void OnsgrGerarPessoaFisicaV3OperationCompleted(object arg) {
            // With no subscriber, the completion, including any error, is dropped silently. A
            // handler must be attached before the reply arrives to see the result.
            if ((this.sgrGerarPessoaFisicaV3Completed != null)) {
                // The argument posted by InvokeAsync is an InvokeCompletedEventArgs carrying the
                // raw result array, any exception, the cancelled flag and the caller's token.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Those four raw values are copied unchanged into the operation's typed event
                // arguments, and the event is raised with this proxy as sender on the thread the
                // callback was posted to. Results still holds the array whose first slot is the
                // sgrData reply.
                this.sgrGerarPessoaFisicaV3Completed(this, new sgrGerarPessoaFisicaV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarVeiculo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarVeiculo(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int[] acessorios) {
            // Same blocking path as the person operation, with 48 arguments in signature order and
            // the accessory code array last. The three decimal values are written by the XML
            // serializer in culture-invariant form, so the current thread culture does not change
            // the decimal separator sent. Every int and decimal is always sent, since value types
            // cannot be left out; a zero goes over the wire as 0, not as an absent field.
            object[] results = this.Invoke("sgrGerarVeiculo", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpComb,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        nrAnoMod,
                        cdTipoCar,
                        vlCapVol,
                        vlCapPeso,
                        vlOdometro,
                        cdCidLicencia,
                        nrPlaca,
                        nrFrota,
                        nrChassi,
                        nrRenavam,
                        nrCert,
                        dtEmis,
                        dtTransf,
                        cdpaisorigemProp,
                        cdOrgaEmisRG,
                        dtExped,
                        nrCGCCPF,
                        nrIdent,
                        cdPaisNac,
                        cdNaturalidade,
                        dtNasc,
                        dsNome,
                        dsPai,
                        dsMae,
                        dsConjuge,
                        flSexo,
                        cdCid,
                        dsRua,
                        nrRua,
                        dsBairro,
                        dsComplRua,
                        nrCEP,
                        nrFone1,
                        nrFone2,
                        nrFax,
                        dsEmail,
                        cdEmpRastrea,
                        cdEnderRastr,
                        acessorios});
            // The first slot of the reply array is the operation's return value. Any transport
            // failure or SOAP fault has already thrown inside Invoke, so only a completed reply
            // reaches this cast.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrGerarVeiculoAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int[] acessorios) {
            // Forwards every argument unchanged plus a null token. The completion handler will
            // therefore see a null UserState for calls made through this overload.
            this.sgrGerarVeiculoAsync(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpComb, cdTpVeic, cdCor, nrAnoFab, nrAnoMod, cdTipoCar, vlCapVol, vlCapPeso, vlOdometro, cdCidLicencia, nrPlaca, nrFrota, nrChassi, nrRenavam, nrCert, dtEmis, dtTransf, cdpaisorigemProp, cdOrgaEmisRG, dtExped, nrCGCCPF, nrIdent, cdPaisNac, cdNaturalidade, dtNasc, dsNome, dsPai, dsMae, dsConjuge, flSexo, cdCid, dsRua, nrRua, dsBairro, dsComplRua, nrCEP, nrFone1, nrFone2, nrFax, dsEmail, cdEmpRastrea, cdEnderRastr, acessorios, null);
        }
        
        /// <remarks/>
        public void sgrGerarVeiculoAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int[] acessorios, object userState) {
            // Filled once, on the first async vehicle call, and reused afterwards. Each operation
            // keeps its own callback field, so completions of different operations never share a
            // handler.
            if ((this.sgrGerarVeiculoOperationCompleted == null)) {
                // The delegate is bound to this instance, so the completion routes back to the
                // same proxy whose event subscribers should receive it.
                this.sgrGerarVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarVeiculoOperationCompleted);
            }
            // The 48-entry array must mirror the synchronous sgrGerarVeiculo array item for item,
            // because InvokeAsync resolves the mapping through that operation name. userState
            // travels with the request and comes back unchanged in the completion arguments.
            this.InvokeAsync("sgrGerarVeiculo", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpComb,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        nrAnoMod,
                        cdTipoCar,
                        vlCapVol,
                        vlCapPeso,
                        vlOdometro,
                        cdCidLicencia,
                        nrPlaca,
                        nrFrota,
                        nrChassi,
                        nrRenavam,
                        nrCert,
                        dtEmis,
                        dtTransf,
                        cdpaisorigemProp,
                        cdOrgaEmisRG,
                        dtExped,
                        nrCGCCPF,
                        nrIdent,
                        cdPaisNac,
                        cdNaturalidade,
                        dtNasc,
                        dsNome,
                        dsPai,
                        dsMae,
                        dsConjuge,
                        flSexo,
                        cdCid,
                        dsRua,
                        nrRua,
                        dsBairro,
                        dsComplRua,
                        nrCEP,
                        nrFone1,
                        nrFone2,
                        nrFax,
                        dsEmail,
                        cdEmpRastrea,
                        cdEnderRastr,
                        acessorios}, this.sgrGerarVeiculoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the plain vehicle operation. It runs on the context captured at
        /// the start of the async call.
        /// </summary>
        private void OnsgrGerarVeiculoOperationCompleted(object arg) {
            // No subscriber means the outcome is discarded, including an Error that would
            // otherwise signal a failed call.
            if ((this.sgrGerarVeiculoCompleted != null)) {
                // The posted object is cast without a type check, so this handler should only be
                // wired as the InvokeAsync callback set up above.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps results, error, cancel flag and token in the operation-specific event
                // arguments before raising sgrGerarVeiculoCompleted.
                this.sgrGerarVeiculoCompleted(this, new sgrGerarVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarVeiculoV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarVeiculoV2(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, int[] acessorios) {
            // Carries the same first 47 values as sgrGerarVeiculo, then inserts eight more (three
            // date strings, two decimals, a flag string and two decimal targets) before the
            // accessory array, giving 56 entries. The accessory array stays last both here and in
            // the signature. Inserting a new value anywhere else would shift every later element
            // name and break the positional match.
            object[] results = this.Invoke("sgrGerarVeiculoV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpComb,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        nrAnoMod,
                        cdTipoCar,
                        vlCapVol,
                        vlCapPeso,
                        vlOdometro,
                        cdCidLicencia,
                        nrPlaca,
                        nrFrota,
                        nrChassi,
                        nrRenavam,
                        nrCert,
                        dtEmis,
                        dtTransf,
                        cdpaisorigemProp,
                        cdOrgaEmisRG,
                        dtExped,
                        nrCGCCPF,
                        nrIdent,
                        cdPaisNac,
                        cdNaturalidade,
                        dtNasc,
                        dsNome,
                        dsPai,
                        dsMae,
                        dsConjuge,
                        flSexo,
                        cdCid,
                        dsRua,
                        nrRua,
                        dsBairro,
                        dsComplRua,
                        nrCEP,
                        nrFone1,
                        nrFone2,
                        nrFax,
                        dsEmail,
                        cdEmpRastrea,
                        cdEnderRastr,
                        dtVctoMapa,
                        dtVctoCapacitacao,
                        dtVctoCalibragem,
                        vlCapPallets,
                        vlTara,
                        flVinculo,
                        nrMetaFinanceiraKm,
                        nrMetaFinanceiraRs,
                        acessorios});
            // Returns the sgrData held in the reply's first slot. A null there is passed back as
            // null rather than raising an error.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrGerarVeiculoV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, int[] acessorios) {
            // Delegates to the full overload with a null token, so concurrent V2 calls made this
            // way cannot be told apart in the completion event.
            this.sgrGerarVeiculoV2Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpComb, cdTpVeic, cdCor, nrAnoFab, nrAnoMod, cdTipoCar, vlCapVol, vlCapPeso, vlOdometro, cdCidLicencia, nrPlaca, nrFrota, nrChassi, nrRenavam, nrCert, dtEmis, dtTransf, cdpaisorigemProp, cdOrgaEmisRG, dtExped, nrCGCCPF, nrIdent, cdPaisNac, cdNaturalidade, dtNasc, dsNome, dsPai, dsMae, dsConjuge, flSexo, cdCid, dsRua, nrRua, dsBairro, dsComplRua, nrCEP, nrFone1, nrFone2, nrFax, dsEmail, cdEmpRastrea, cdEnderRastr, dtVctoMapa, dtVctoCapacitacao, dtVctoCalibragem, vlCapPallets, vlTara, flVinculo, nrMetaFinanceiraKm, nrMetaFinanceiraRs, acessorios, null);
        }
        
        /// <remarks/>
        public void sgrGerarVeiculoV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, int[] acessorios, object userState) {
            // Lazy creation keeps a single callback instance for all V2 async calls on this proxy.
            if ((this.sgrGerarVeiculoV2OperationCompleted == null)) {
                // Points the cached delegate at the V2-specific handler, so each V2 completion
                // raises only sgrGerarVeiculoV2Completed.
                this.sgrGerarVeiculoV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarVeiculoV2OperationCompleted);
            }
            // Must list the same 56 values in the same order as the synchronous V2 array. The
            // operation name string ties this call to that method's SOAP mapping and parameter
            // list, and the completion arrives through the cached V2 callback with userState
            // attached.
            this.InvokeAsync("sgrGerarVeiculoV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpComb,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        nrAnoMod,
                        cdTipoCar,
                        vlCapVol,
                        vlCapPeso,
                        vlOdometro,
                        cdCidLicencia,
                        nrPlaca,
                        nrFrota,
                        nrChassi,
                        nrRenavam,
                        nrCert,
                        dtEmis,
                        dtTransf,
                        cdpaisorigemProp,
                        cdOrgaEmisRG,
                        dtExped,
                        nrCGCCPF,
                        nrIdent,
                        cdPaisNac,
                        cdNaturalidade,
                        dtNasc,
                        dsNome,
                        dsPai,
                        dsMae,
                        dsConjuge,
                        flSexo,
                        cdCid,
                        dsRua,
                        nrRua,
                        dsBairro,
                        dsComplRua,
                        nrCEP,
                        nrFone1,
                        nrFone2,
                        nrFax,
                        dsEmail,
                        cdEmpRastrea,
                        cdEnderRastr,
                        dtVctoMapa,
                        dtVctoCapacitacao,
                        dtVctoCalibragem,
                        vlCapPallets,
                        vlTara,
                        flVinculo,
                        nrMetaFinanceiraKm,
                        nrMetaFinanceiraRs,
                        acessorios}, this.sgrGerarVeiculoV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the outcome of an async V2 call, success or failure alike, after InvokeAsync
        /// posts it back.
        /// </summary>
        private void OnsgrGerarVeiculoV2OperationCompleted(object arg) {
            // The event is raised only when at least one handler is attached; otherwise the result
            // is lost.
            if ((this.sgrGerarVeiculoV2Completed != null)) {
                // The raw completion object exposes Results, Error, Cancelled and UserState, which
                // are forwarded below.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises sgrGerarVeiculoV2Completed with typed arguments built from the raw
                // completion fields and this proxy as the sender.
                this.sgrGerarVeiculoV2Completed(this, new sgrGerarVeiculoV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarVeiculoV3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarVeiculoV3(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, int[] acessorios) {
            // Matches the V2 payload but inserts a second tracker pair, cdEmpRastrea2 and
            // cdEnderRastr2, directly after the first pair, for 58 entries. Those two inserted
            // values shift every later field down by two positions compared with V2. A V2 argument
            // list reused here without adding the pair would misalign the date strings and
            // decimals that follow.
            object[] results = this.Invoke("sgrGerarVeiculoV3", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpComb,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        nrAnoMod,
                        cdTipoCar,
                        vlCapVol,
                        vlCapPeso,
                        vlOdometro,
                        cdCidLicencia,
                        nrPlaca,
                        nrFrota,
                        nrChassi,
                        nrRenavam,
                        nrCert,
                        dtEmis,
                        dtTransf,
                        cdpaisorigemProp,
                        cdOrgaEmisRG,
                        dtExped,
                        nrCGCCPF,
                        nrIdent,
                        cdPaisNac,
                        cdNaturalidade,
                        dtNasc,
                        dsNome,
                        dsPai,
                        dsMae,
                        dsConjuge,
                        flSexo,
                        cdCid,
                        dsRua,
                        nrRua,
                        dsBairro,
                        dsComplRua,
                        nrCEP,
                        nrFone1,
                        nrFone2,
                        nrFax,
                        dsEmail,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        dtVctoMapa,
                        dtVctoCapacitacao,
                        dtVctoCalibragem,
                        vlCapPallets,
                        vlTara,
                        flVinculo,
                        nrMetaFinanceiraKm,
                        nrMetaFinanceiraRs,
                        acessorios});
            // Reads the sgrData from slot zero of the decoded reply. Faults have already surfaced
            // as exceptions from Invoke before this point.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrGerarVeiculoV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, int[] acessorios) {
            // Short form that supplies a null token. Completion handling is identical to the full
            // overload.
            this.sgrGerarVeiculoV3Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpComb, cdTpVeic, cdCor, nrAnoFab, nrAnoMod, cdTipoCar, vlCapVol, vlCapPeso, vlOdometro, cdCidLicencia, nrPlaca, nrFrota, nrChassi, nrRenavam, nrCert, dtEmis, dtTransf, cdpaisorigemProp, cdOrgaEmisRG, dtExped, nrCGCCPF, nrIdent, cdPaisNac, cdNaturalidade, dtNasc, dsNome, dsPai, dsMae, dsConjuge, flSexo, cdCid, dsRua, nrRua, dsBairro, dsComplRua, nrCEP, nrFone1, nrFone2, nrFax, dsEmail, cdEmpRastrea, cdEnderRastr, cdEmpRastrea2, cdEnderRastr2, dtVctoMapa, dtVctoCapacitacao, dtVctoCalibragem, vlCapPallets, vlTara, flVinculo, nrMetaFinanceiraKm, nrMetaFinanceiraRs, acessorios, null);
        }
        
        /// <remarks/>
        public void sgrGerarVeiculoV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, int[] acessorios, object userState) {
            // Built on the first V3 async call only; later calls find the field already set and
            // skip allocation.
            if ((this.sgrGerarVeiculoV3OperationCompleted == null)) {
                // Binds completion to the V3 handler, keeping V3 results separate from the other
                // vehicle variants' events.
                this.sgrGerarVeiculoV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarVeiculoV3OperationCompleted);
            }
            // The 58-entry list must keep the second tracker pair in the same place as the
            // synchronous V3 call. The name-based mapping serializes this array against that
            // method's parameters, and the outcome comes back later through the cached callback
            // with userState.
            this.InvokeAsync("sgrGerarVeiculoV3", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpComb,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        nrAnoMod,
                        cdTipoCar,
                        vlCapVol,
                        vlCapPeso,
                        vlOdometro,
                        cdCidLicencia,
                        nrPlaca,
                        nrFrota,
                        nrChassi,
                        nrRenavam,
                        nrCert,
                        dtEmis,
                        dtTransf,
                        cdpaisorigemProp,
                        cdOrgaEmisRG,
                        dtExped,
                        nrCGCCPF,
                        nrIdent,
                        cdPaisNac,
                        cdNaturalidade,
                        dtNasc,
                        dsNome,
                        dsPai,
                        dsMae,
                        dsConjuge,
                        flSexo,
                        cdCid,
                        dsRua,
                        nrRua,
                        dsBairro,
                        dsComplRua,
                        nrCEP,
                        nrFone1,
                        nrFone2,
                        nrFax,
                        dsEmail,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        dtVctoMapa,
                        dtVctoCapacitacao,
                        dtVctoCalibragem,
                        vlCapPallets,
                        vlTara,
                        flVinculo,
                        nrMetaFinanceiraKm,
                        nrMetaFinanceiraRs,
                        acessorios}, this.sgrGerarVeiculoV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked once per finished async V3 call, on the synchronization context captured at its
        /// start.
        /// </summary>
        private void OnsgrGerarVeiculoV3OperationCompleted(object arg) {
            // Skips all work when nobody subscribed, so errors from unobserved V3 calls go
            // unnoticed.
            if ((this.sgrGerarVeiculoV3Completed != null)) {
                // Cast is unchecked, relying on this method being used only as the InvokeAsync
                // completion callback set up above.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds sgrGerarVeiculoV3CompletedEventArgs from the raw fields and raises the V3
                // completed event with this proxy as sender.
                this.sgrGerarVeiculoV3Completed(this, new sgrGerarVeiculoV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarVeiculoRapido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarVeiculoRapido(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int[] acessorios) {
            // Sends a reduced vehicle payload of 14 values: key, client and country codes, model,
            // type, colour, year, body type, licensing city, plate, one tracker pair and
            // accessories. It follows the same blocking, positional serialization as the full
            // vehicle calls. Owner, document, address and date fields are not part of this request
            // at all, so none of them is sent.
            object[] results = this.Invoke("sgrAdicionarVeiculoRapido", new object[] {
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
                        acessorios});
            // The reply is unpacked the same way as the other operations: the first element of the
            // result array, cast to sgrData, with a null passed through unchanged.
            return ((sgrData)(results[0]));
        }
    }
}
