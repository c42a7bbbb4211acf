/*
 * Runs operations on an electronic freight payment record (send, cancel, query, sync, correct,
 * close, change values and fetch a PDF) by passing each one to one of several administrator
 * clients. Each single-record method loads the record by group, company and sequence and rejects a
 * Sequencia of 0. It then resolves the administrator and picks a client call, often branching on
 * whether Viagem equals 1. Exceptions are caught and turned into a RetornoWSDrateVio marked
 * SituacaoEnvio.Erro. EnviarPendetes loops Enviar and Retificar over pending work, and every call
 * shares the one connection held by the class.
 */
using System;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.PEF.Administradoras;
using DrateVio.Virtual.Types.PEF.Enums;
using System.Collections.Generic;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.BLL.PEF;

namespace DrateVio.Virtual.Services.PEF
{
    /// <summary>
    /// Each public operation builds a new administrator client on every call, so nothing but the
    /// connection carries over between calls.
    /// </summary>
    public class ContratoFrete
    {
        /// <summary>
        /// Used for every DAL read, Geral lookup, BLL load, administrator client and log write in
        /// this class.
        /// </summary>
        private PelvivioConnection conexao;

        public ContratoFrete(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// For GPSPamcary, Viagem == 1 chooses the trip insert and any other value chooses the
        /// contract insert. DbTrans, Apisul and EFrete accept only non-trip records. Every
        /// exception raised here, including the not-found and not-supported ones, becomes an Erro
        /// result and is also logged with its stack trace.
        /// </summary>
        public RetornoWSDrateVio Enviar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // Starts as a default object so the catch block always has something to fill; a
            // successful administrator call replaces it with that call's own result.
            var wRetorno = new RetornoWSDrateVio(true);
            try
            {
                // The DAL read sits inside the try, so a database failure also comes back as an
                // error result instead of leaving the method.
                var wPEF = new DAL.PagamentoEletronicoFrete(conexao).Select(pGrupo, pEmpresa, pSequenciaPEF);

                // A Sequencia of 0 means not found. For example, asking for sequence 57 with no
                // matching row gives MensagemCompleta "...Sequência 57 não encontrado." and never
                // reaches the administrator lookup.
                if (wPEF.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                // Resolved from the same group, company and sequence; this value alone selects the
                // switch branch below.
                var wAdm = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (wAdm)
                {
                    case Adiministradora.GPSPamcary:
                        var wGPS = new GPSPamcary(conexao, pGrupo, pEmpresa);
                        // The comparison is with 1 exactly, so 0 or any other value takes the
                        // contract path.
                        if (wPEF.Viagem == 1)
                            wRetorno = wGPS.InserirViagem(pSequenciaPEF);
                        else
                            wRetorno = wGPS.InserirContratoFrete(pSequenciaPEF);
                        break;
                    case Adiministradora.DBTrans:
                        var wDbTrans = new DbTrans(conexao, pGrupo, pEmpresa);

                        // Trip records are refused before any DbTrans call, so nothing is sent for
                        // them.
                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"EnviarViagem\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        wRetorno = wDbTrans.IncluirContratoFrete(pSequenciaPEF);
                        break;
                    // The ExpressoAzul value is served by the Apisul client, whose calls take
                    // group and company again besides the sequence.
                    case Adiministradora.ExpressoAzul:
                        var wApisul = new Apisul(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"EnviarViagem\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        wRetorno = wApisul.DeclararOperacaoTransporte(pGrupo, pEmpresa, pSequenciaPEF);
                        break;
                    case Adiministradora.EFrete:
                        var wEFrete = new EFrete(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"EnviarViagem\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        wRetorno = wEFrete.AdicionarOperacaoTransporte(pSequenciaPEF);
                        break;
                    // Any other administrator value ends here and becomes an error result naming
                    // it through DescriptionOf.
                    default:
                        throw new NotImplementedException("Método \"Enviar\" não homologado para a administradora de PEF " + wAdm.DescriptionOf());
                }
            }
            catch (Exception ex)
            {
                // If the administrator call threw, wRetorno still holds the default object created
                // above, so these fields identify the record. Only ex.Message is kept, not inner
                // exception text.
                wRetorno.GrupoPEF = pGrupo;
                wRetorno.EmpresaPEF = pEmpresa;
                wRetorno.SequenciaPEF = pSequenciaPEF;
                wRetorno.MensagemCompleta = ex.Message;
                wRetorno.SituacaoEnvio = SituacaoEnvio.Erro;

                // Only Enviar and ContratoFretePDF write failures to the log; the other operations
                // report them solely through the returned object.
                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erros);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erros);
            }

            return wRetorno;
        }

        /// <summary>
        /// Runs pending sends first and pending corrections second, appending one result per
        /// sequence in that order, so an empty list on either side adds nothing. Enviar and
        /// Retificar absorb each item's failure, so the loops always run to the end. An exception
        /// from either loading call is not caught here and leaves the method.
        /// </summary>
        public List<RetornoWSDrateVio> EnviarPendetes(int pGrupo, int pEmpresa, int pCodigoUsuario)
        {
            var wRetorno = new List<RetornoWSDrateVio>();

            var wTransmissoesPendentes = BLL.PEF.ContratoFrete.CarregarTransmissoesPendentes(conexao, pGrupo, pEmpresa, pCodigoUsuario);

            foreach (var wPEF in wTransmissoesPendentes)
            {
                // pCodigoUsuario only filters what is loaded; Enviar receives the sequence alone.
                wRetorno.Add(Enviar(pGrupo, pEmpresa, wPEF));
            }

            // Loaded only after every pending send has been attempted.
            var wRetificacoesPendentes = BLL.PEF.ContratoFrete.CarregarRetificacoesPendentes(conexao, pGrupo, pEmpresa, pCodigoUsuario);

            foreach (var wPEF in wRetificacoesPendentes)
            {
                wRetorno.Add(Retificar(pGrupo, pEmpresa, wPEF));
            }

            return wRetorno;
        }

        /// <summary>
        /// Passes pMotivoCancelamento unchanged to the administrator's cancel call. Unlike the
        /// other three administrators, the GPSPamcary branch does not test Viagem, so trip and
        /// contract records both go to CancelarContratoFrete. Failures are returned but not logged.
        /// </summary>
        public RetornoWSDrateVio Cancelar(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoCancelamento)
        {
            var wRetorno = new RetornoWSDrateVio(true);
            try
            {
                var wPEF = new DAL.PagamentoEletronicoFrete(conexao).Select(pGrupo, pEmpresa, pSequenciaPEF);

                if (wPEF.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                var wAdm = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (wAdm)
                {
                    case Adiministradora.GPSPamcary:
                        var wGPS = new GPSPamcary(conexao, pGrupo, pEmpresa);
                        wRetorno = wGPS.CancelarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF, pMotivoCancelamento);
                        break;
                    case Adiministradora.DBTrans:
                        var wDbTrans = new DbTrans(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"CancelarViagem\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        wRetorno = wDbTrans.CancelarContratoFrete(pSequenciaPEF, pMotivoCancelamento);
                        break;
                    case Adiministradora.ExpressoAzul:
                        var wApisul = new Apisul(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"CancelarViagem\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        wRetorno = wApisul.CancelamentoOperacaoTransporte(pGrupo, pEmpresa, pSequenciaPEF, pMotivoCancelamento);
                        break;
                    case Adiministradora.EFrete:
                        var wEFrete = new EFrete(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"CancelarViagem\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        wRetorno = wEFrete.CancelarOperacaoTransporte(pSequenciaPEF, pMotivoCancelamento);
                        break;
                    default:
                        throw new NotImplementedException("Método \"Cancelar\" não homologado para a administradora de PEF " + wAdm.DescriptionOf());
                }
            }
            catch (Exception ex)
            {
                wRetorno.GrupoPEF = pGrupo;
                wRetorno.EmpresaPEF = pEmpresa;
                wRetorno.SequenciaPEF = pSequenciaPEF;
                wRetorno.MensagemCompleta = ex.Message;
                wRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
            }

            return wRetorno;
        }

        /// <summary>
        /// Asks the administrator for the record's current state. For GPSPamcary, trip records go
        /// to ConsultarViagem and contracts to ConsultarContratoFrete; the result is whatever the
        /// client call returns.
        /// </summary>
        public RetornoWSDrateVio Consultar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var wRetorno = new RetornoWSDrateVio(true);
            try
            {
                var wPEF = new DAL.PagamentoEletronicoFrete(conexao).Select(pGrupo, pEmpresa, pSequenciaPEF);

                if (wPEF.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                var wAdm = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (wAdm)
                {
                    case Adiministradora.GPSPamcary:
                        var wGPS = new GPSPamcary(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            wRetorno = wGPS.ConsultarViagem(pGrupo, pEmpresa, pSequenciaPEF);
                        else
                            wRetorno = wGPS.ConsultarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                        break;
                    case Adiministradora.DBTrans:
                        var wDbTrans = new DbTrans(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"ConsultarViagem\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        wRetorno = wDbTrans.ConsultarContratoFrete(pSequenciaPEF);
                        break;
                    case Adiministradora.ExpressoAzul:
                        var wApisul = new Apisul(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"ConsultarViagem\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        // Apisul answers a query through ConsultarCIOT, which takes group and
                        // company as well as the sequence.
                        wRetorno = wApisul.ConsultarCIOT(pGrupo, pEmpresa, pSequenciaPEF);

                        break;
                    case Adiministradora.EFrete:
                        var wEFrete = new EFrete(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"ConsultarViagem\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        // For EFrete the query is this lookup by the client-side operation id, the
                        // same call Atualizar makes for EFrete.
                        wRetorno = wEFrete.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(pSequenciaPEF);

                        break;
                    default:
                        throw new NotImplementedException("Método \"Consultar\" não homologado para a administradora de PEF " + wAdm.DescriptionOf());
                }
            }
            catch (Exception ex)
            {
                wRetorno.GrupoPEF = pGrupo;
                wRetorno.EmpresaPEF = pEmpresa;
                wRetorno.SequenciaPEF = pSequenciaPEF;
                wRetorno.MensagemCompleta = ex.Message;
                wRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
            }

            return wRetorno;
        }

        /// <summary>
        /// GPSPamcary splits trip and contract sync, DbTrans and Apisul sync contracts only, and
        /// EFrete repeats the identification-code lookup Consultar uses. Errors are returned
        /// without logging.
        /// </summary>
        public RetornoWSDrateVio Atualizar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var wRetorno = new RetornoWSDrateVio(true);
            try
            {
                var wPEF = new DAL.PagamentoEletronicoFrete(conexao).Select(pGrupo, pEmpresa, pSequenciaPEF);

                if (wPEF.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                var wTipoIntegracao = Geral.ObterTipoIntegracao(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                var wAdm = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (wAdm)
                {
                    case Adiministradora.GPSPamcary:
                        var wGPS = new GPSPamcary(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            wRetorno = wGPS.SincronizarViagem(pGrupo, pEmpresa, pSequenciaPEF);
                        else
                            wRetorno = wGPS.SincronizarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                        break;
                    case Adiministradora.DBTrans:
                        var wDbTrans = new DbTrans(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"Atualizar\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        // DbTrans receives only the sequence here; group and company reach it
                        // through its constructor.
                        wRetorno = wDbTrans.SincronizarContratoFrete(pSequenciaPEF);
                        break;
                    case Adiministradora.ExpressoAzul:
                        var wApisul = new Apisul(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"Atualizar\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        wRetorno = wApisul.SincronizarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                        break;
                    case Adiministradora.EFrete:
                        var wEFrete = new EFrete(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"Atualizar\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        wRetorno = wEFrete.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(pSequenciaPEF);
                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"Atualizar\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                wRetorno.GrupoPEF = pGrupo;
                wRetorno.EmpresaPEF = pEmpresa;
                wRetorno.SequenciaPEF = pSequenciaPEF;
                wRetorno.MensagemCompleta = ex.Message;
                wRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
            }

            return wRetorno;
        }

        /// <summary>
        /// Sends a correction for an existing record. DBTrans has no branch here, so its records
        /// fall to default and come back as an Erro result, including every DBTrans record that
        /// EnviarPendetes passes to this method.
        /// </summary>
        public RetornoWSDrateVio Retificar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var wRetorno = new RetornoWSDrateVio(true);
            try
            {
                var wPEF = new DAL.PagamentoEletronicoFrete(conexao).Select(pGrupo, pEmpresa, pSequenciaPEF);

                if (wPEF.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                var wAdm = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (wAdm)
                {
                    case Adiministradora.GPSPamcary:
                        var wGPS = new GPSPamcary(conexao, pGrupo, pEmpresa);
                        if (wPEF.Viagem == 1)
                            wRetorno = wGPS.AlterarViagem(pGrupo, pEmpresa, pSequenciaPEF);
                        else
                            wRetorno = wGPS.AlterarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                        break;
                    case Adiministradora.ExpressoAzul:
                        var wApisul = new Apisul(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"AlterarViagem\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        wRetorno = wApisul.RetificarOperacaoTransporte(pGrupo, pEmpresa, pSequenciaPEF);
                        break;
                    case Adiministradora.EFrete:
                        var wEFrete = new EFrete(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"AlterarViagem\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        wRetorno = wEFrete.RetificarOperacaoTransporte(pSequenciaPEF);
                        break;
                    default:
                        throw new NotImplementedException("Método \"Retificar\" não homologado para a administradora de PEF " + wAdm.DescriptionOf());
                }
            }
            catch (Exception ex)
            {
                wRetorno.GrupoPEF = pGrupo;
                wRetorno.EmpresaPEF = pEmpresa;
                wRetorno.SequenciaPEF = pSequenciaPEF;
                wRetorno.MensagemCompleta = ex.Message;
                wRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
            }

            return wRetorno;
        }

        /// <summary>
        /// Closes a contract. Only GPSPamcary, ExpressoAzul (Apisul) and EFrete are handled;
        /// DBTrans lands in default.
        /// </summary>
        public RetornoWSDrateVio Encerrar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var wRetorno = new RetornoWSDrateVio(true);
            try
            {
                var wPEF = new DAL.PagamentoEletronicoFrete(conexao).Select(pGrupo, pEmpresa, pSequenciaPEF);

                if (wPEF.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                // This test runs before the administrator lookup, so a trip record fails with this
                // message whatever its administrator is.
                if (wPEF.Viagem == 1)
                    throw new Exception("Pagamento Eletrônico de Frete por viagem não possue encerramento.");

                var wAdm = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (wAdm)
                {
                    case Adiministradora.GPSPamcary:
                        // In this method each client is disposed as soon as its call returns or
                        // throws; the other operations do not dispose their clients.
                        using (var wGPS = new GPSPamcary(conexao, pGrupo, pEmpresa))
                            wRetorno = wGPS.EncerrarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                        break;
                    case Adiministradora.ExpressoAzul:
                        using (var wApisul = new Apisul(conexao, pGrupo, pEmpresa))
                        {
                            wRetorno = wApisul.EncerrarOperacaoTransporte(pGrupo, pEmpresa, pSequenciaPEF);
                        }
                        break;
                    case Adiministradora.EFrete:
                        using (var wEFrete = new EFrete(conexao, pGrupo, pEmpresa))
                        {
                            wRetorno = wEFrete.EncerrarOperacaoTransporte(pSequenciaPEF);
                        }
                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"Encerrar\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                wRetorno.GrupoPEF = pGrupo;
                wRetorno.EmpresaPEF = pEmpresa;
                wRetorno.SequenciaPEF = pSequenciaPEF;
                wRetorno.MensagemCompleta = ex.Message;
                wRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
            }

            return wRetorno;
        }

        /// <summary>
        /// Changes the values of a contract that has already been sent. Only GPSPamcary and EFrete
        /// are handled, and both refuse trip records.
        /// </summary>
        public RetornoWSDrateVio Alterar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var wRetorno = new RetornoWSDrateVio(true);

            try
            {
                var wPEF = new DAL.PagamentoEletronicoFrete(conexao).Select(pGrupo, pEmpresa, pSequenciaPEF);

                if (wPEF.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                var wAdm = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (wAdm)
                {
                    case Adiministradora.GPSPamcary:
                        var wGPS = new GPSPamcary(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"Alterar valores de contrato de frete Viagem\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        wRetorno = wGPS.AlterarValoresContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);

                        break;
                    case Adiministradora.EFrete:
                        var wEFrete = new EFrete(conexao, pGrupo, pEmpresa);

                        if (wPEF.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"Alterar valores de contrato de frete Viagem\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                        // EFrete needs two calls, the trip first and then the payment. If
                        // AdicionarViagem returns any situation other than Autorizada, that result
                        // is returned and the payment call is skipped. If it is Autorizada, the
                        // payment call's result replaces it, so the caller sees only the second
                        // outcome.
                        wRetorno = wEFrete.AdicionarViagem(pSequenciaPEF);

                        if (wRetorno.SituacaoEnvio == SituacaoEnvio.Autorizada) wRetorno = wEFrete.AdicionarPagamento(pSequenciaPEF);

                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"Alterar valores de contrato de frete\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                // If AdicionarPagamento throws after an authorised AdicionarViagem, the object
                // filled here is the one AdicionarViagem returned. Its other fields stay as they
                // were while the situation becomes Erro.
                wRetorno.GrupoPEF = pGrupo;
                wRetorno.EmpresaPEF = pEmpresa;
                wRetorno.SequenciaPEF = pSequenciaPEF;
                wRetorno.MensagemCompleta = ex.Message;
                wRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
            }

            return wRetorno;
        }

        /// <summary>
        /// Fetches the contract document. Only EFrete non-trip records are supported; every other
        /// case throws NotImplementedException and comes back as a logged Erro result.
        /// </summary>
        public RetornoWSDrateVio ContratoFretePDF(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var wRetorno = new RetornoWSDrateVio(true);
            try
            {
                var wPEF = new DAL.PagamentoEletronicoFrete(conexao).Select(pGrupo, pEmpresa, pSequenciaPEF);

                if (wPEF.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                var wAdm = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                if (wAdm == Adiministradora.EFrete)
                {
                    var wEFrete = new EFrete(conexao, pGrupo, pEmpresa);

                    if (wPEF.Viagem == 1)
                        throw new NotImplementedException(string.Format("Método \"ObterPDF\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));

                    wRetorno = wEFrete.ObterOperacaoTransportePdf(pSequenciaPEF);

                }
                else
                {
                    throw new NotImplementedException(string.Format("Método \"ObterPDF\" não homologado para a administradora de PEF {0}", wAdm.DescriptionOf()));
                }
            }
            catch (Exception EX)
            {
                wRetorno.GrupoPEF = pGrupo;
                wRetorno.EmpresaPEF = pEmpresa;
                wRetorno.SequenciaPEF = pSequenciaPEF;
                wRetorno.MensagemCompleta = EX.Message;
                wRetorno.SituacaoEnvio = SituacaoEnvio.Erro;

                conexao.WriteLineLog(EX.Message, TipoMensagemLog.Erros);
                conexao.WriteLineLog(EX.StackTrace, TipoMensagemLog.Erros);
            }

            return wRetorno;
        }
    }
}
