/*
 * Runs freight contracts and their instalments at administrator 3 end to end. Each test builds a
 * contract with the helpers from ContratoFreteEFreteTests, adds administrator 3's configuration,
 * and calls ContratoFrete or Parcela, which talk to the administrator's web service and write its
 * answer back. Assertions then read the contract, its payables (contaapagar), its recorded return
 * messages and its kept request files straight from the tables. Most tests first declare the
 * contract through Emitido, because querying, updating, rectifying, closing, cancelling and paying
 * act on a contract that already has its CIOT. The payment tests first move the planned departure
 * into the past so that the trip counts as started.
 */
using System;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.PEF;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using Xunit;
using static DrateVio.Tests.ContratoFreteEFreteTests;
using Parcelas = DrateVio.Virtual.Services.PEF.Parcela;

namespace DrateVio.Tests
{
    /// <summary>
    /// The freight contracts (PEF) of the Apisul administrator (administradorapef 3) through Services.PEF.ContratoFrete
    /// and Parcela, against the Apisul PEF stand-in that start-web.sh serves (the URL rows of 008_pef_apisul.sql point
    /// at it). Group 78, with the contract of the eFrete tests: freight 1000, an advance of 300 and a balance of 700,
    /// paid by card; Apisul pays them when the trip starts (the contract's planned departure, tomorrow unless a test
    /// moves it).
    /// </summary>
    public class ContratoFreteApisulTests
    {
        /// <summary>
        /// Group 78 is passed to every helper from ContratoFreteEFreteTests, each of which takes
        /// the group as an argument.
        /// </summary>
        private const int Grupo = 78;

        /// <summary>A new Apisul contract waiting to be sent, whose trip has started when <paramref name="pIniciada"/>.</summary>
        private static long ContratoApisul(PelvivioConnection c, bool pIniciada = false, int pUsuario = 7801)
        {
            // The 3 given to Contrato is the administrator number, the same one the configuration
            // below is written for.
            long sequencia = Contrato(c, pUsuario, Grupo, 3);
            // ON CONFLICT DO NOTHING keeps the first configuration written, so the login and the
            // password that one test looks for in the kept request stay the same across runs.
            c.ExecuteNonQuery("INSERT INTO administradorapef_configuracao (administradorapef, grupo, empresa, versao, ambienteemissao, loginid, loginusuario, loginsenha)" +
                              " VALUES (3, @p0, 1, '1.0', 2, 'DRATEVIO78', 'dratevio', 'senha-de-teste') ON CONFLICT DO NOTHING", Grupo);
            // Setting the planned departure an hour in the past puts it behind now, so the trip
            // counts as started for payments made right away.
            if (pIniciada)
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET dtprevisaosaida = now() - interval '1 hour' WHERE grupo = @p0 AND sequencia = @p1", Grupo, sequencia);
            return sequencia;
        }

        /// <summary>A new contract declared at Apisul (issued, with its CIOT).</summary>
        private static long Emitido(PelvivioConnection c, bool pIniciada = false)
        {
            long sequencia = ContratoApisul(c, pIniciada);
            // Every later operation needs this declaration to have gone through, so it is asserted
            // here, with the service's message shown if it fails.
            RetornoWSDrateVio envio = new ContratoFrete(c).Enviar(Grupo, 1, sequencia);
            Assert.True(envio.SituacaoEnvio == SituacaoEnvio.Enviado, envio.MensagemCompleta);
            return sequencia;
        }

        /// <summary>The payable of the contract's advance (the balance is the next one).</summary>
        private static int Adiantamento(long pSequencia)
        {
            // Only the last eight digits of the sequence are kept before multiplying by 3, so the
            // result always fits an int. For example, 1234567890 gives 34567890 * 3 = 103703670,
            // and the largest possible, 99999999 * 3 = 299999997, is far below int.MaxValue.
            return (int)(pSequencia % 100000000) * 3;
        }

        private static object ContaAPagar(PelvivioConnection c, int pSequencia, string pColuna)
        {
            // The column name is placed in the query text. The payable is looked up at company 1,
            // branch 1 and unit 1, which these contracts use throughout.
            return c.ExecuteScalar("SELECT " + pColuna + " FROM contaapagar WHERE grupo = @p0 AND empresa = 1 AND filial = 1 AND unidade = 1 AND sequencia = @p1", Grupo, pSequencia);
        }

        /// <summary>The messages recorded for the contract, each as "operation: message", in order.</summary>
        private static string[] Retornos(PelvivioConnection c, long pSequencia)
        {
            // string_agg joins the contract's return rows in sequenciaretorno order, separated by
            // newlines, and the split turns them back into one entry per row with the operation
            // code first. The tests see 3 for the declaration and 9 for the closing.
            return ((string)c.ExecuteScalar("SELECT string_agg(tipoprocessamento || ': ' || mensagem, E'\\n' ORDER BY sequenciaretorno) FROM pagamentoeletronicofrete_retorno" +
                                             " WHERE grupo = @p0 AND empresa = 1 AND sequencia = @p1", Grupo, pSequencia)).Split('\n');
        }

        private static string ArquivoEnvio(PelvivioConnection c, long pSequencia, TipoProcessamento pOperacao)
        {
            // Ordering by sequenciaarquivo descending with LIMIT 1 picks the latest request of
            // that operation, so a contract sent more than once yields its newest file.
            return (string)c.ExecuteScalar("SELECT arquivoenvio FROM pagamentoeletronicofrete_arquivo WHERE grupo = @p0 AND empresa = 1 AND sequencia = @p1 AND operacao = @p2" +
                                           " ORDER BY sequenciaarquivo DESC LIMIT 1", Grupo, pSequencia, (int)pOperacao);
        }

        [Fact]
        public void AContractIsDeclaredAtTheAdministratorAndIssuedWithTheCIOT()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = ContratoApisul(c);

                RetornoWSDrateVio envio = new ContratoFrete(c).Enviar(Grupo, 1, sequencia);

                Assert.True(envio.SituacaoEnvio == SituacaoEnvio.Enviado, envio.MensagemCompleta);
                Assert.Equal("Declaração de Operação de Transporte realizada com Sucesso.", envio.MensagemCompleta);
                // The CIOT comes back as 12 digits and is stored on the contract together with the
                // administrator's trip id.
                Assert.Matches(@"^\d{12}$", envio.NumeroCIOT);
                Assert.Equal((int)SituacaoViagem.Emitida, Situacao(c, sequencia, Grupo));
                Assert.Equal(envio.NumeroCIOT, Coluna(c, sequencia, "numerociot", Grupo));
                Assert.Equal(envio.IdViagemAdministradora, Coluna(c, sequencia, "idviagemadministradora", Grupo));
                // The declaration writes exactly one return message, with code 3 and the same text
                // as the answer.
                Assert.Equal(new[] { "3: " + envio.MensagemCompleta }, Retornos(c, sequencia));
                // The request is kept without the web service password.
                string arquivo = ArquivoEnvio(c, sequencia, TipoProcessamento.Declarar);
                // Contratado, from the eFrete tests, must appear in the request as the contracted
                // party's CNPJ or CPF.
                Assert.Contains(">" + Contratado + "</CnpjCpfContratado>", arquivo);
                Assert.DoesNotContain("senha-de-teste", arquivo);
            }
        }

        [Fact]
        public void AQueryReadsTheOperationOfTheCIOTAtTheAdministrator()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);

                RetornoWSDrateVio consulta = new ContratoFrete(c).Consultar(Grupo, 1, sequencia);

                Assert.True(consulta.SituacaoEnvio == SituacaoEnvio.Enviado, consulta.MensagemCompleta);
                Assert.Equal("Consulta de CIOT realizada com Sucesso.", consulta.MensagemCompleta);
                // The query keeps the administrator's own word, Declarada, apart from the system's
                // situation code, which stays Emitida.
                Assert.Equal("Declarada", consulta.CodigoSituacaoAdministradora);
                Assert.Equal((int)SituacaoViagem.Emitida, consulta.CodigoSituacaoDrateVio);
                Assert.Equal(Coluna(c, sequencia, "numerociot", Grupo), consulta.NumeroCIOT);
                // The query's protocol has 15 digits, unlike the 12 of the CIOT.
                Assert.Matches(@"^\d{15}$", consulta.NumeroProtocolo);
            }
        }

        [Fact]
        public void AnUpdateClosesAnOperationWhosePaymentsTheAdministratorMadeAll()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c, true);
                // The trip started an hour ago and the integration type is set before Atualizar,
                // which then finds every payment made and closes the operation.
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET integracao = @p0 WHERE grupo = @p1 AND sequencia = @p2", (int)TipoIntegracao.WsApisul, Grupo, sequencia);

                RetornoWSDrateVio atualizacao = new ContratoFrete(c).Atualizar(Grupo, 1, sequencia);

                Assert.True(atualizacao.SituacaoEnvio == SituacaoEnvio.Enviado, atualizacao.MensagemCompleta);
                // Closing stores both the opening and the closing protocol, each 15 digits long,
                // and adds a code 9 return message after the declaration's.
                Assert.Equal((int)SituacaoViagem.Encerrada, Situacao(c, sequencia, Grupo));
                Assert.Equal("Encerrada", Coluna(c, sequencia, "situacaoadministradora", Grupo));
                Assert.Matches(@"^\d{15}$", (string)Coluna(c, sequencia, "numeroprotocoloabertura", Grupo));
                Assert.Matches(@"^\d{15}$", (string)Coluna(c, sequencia, "numeroprotocoloencerramento", Grupo));
                Assert.Equal("9: Encerramento de Operação de Transporte realizada com Sucesso.", Retornos(c, sequencia).Last());
            }
        }

        [Fact]
        public void ARectificationSendsTheContractAsItIsNowAndTakesOverTheOperation()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);
                // The freight is raised on the contract only, after the declaration, so the
                // rectification has to read the contract as it is now.
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET valortotalfrete = 1200 WHERE grupo = @p0 AND sequencia = @p1", Grupo, sequencia);

                RetornoWSDrateVio retificacao = new ContratoFrete(c).Retificar(Grupo, 1, sequencia);

                Assert.True(retificacao.SituacaoEnvio == SituacaoEnvio.Enviado, retificacao.MensagemCompleta);
                Assert.Equal("Retificação de Operação de Transporte realizada com Sucesso.", retificacao.MensagemCompleta);
                // The new value is sent with a dot and two decimals, as 1200.00.
                Assert.Contains(">1200.00</ValorFrete>", ArquivoEnvio(c, sequencia, TipoProcessamento.Retificar));
                // A rectification leaves the operation declared and the contract issued.
                Assert.Equal("Declarada", Coluna(c, sequencia, "situacaoadministradora", Grupo));
                Assert.Equal((int)SituacaoViagem.Emitida, Situacao(c, sequencia, Grupo));
            }
        }

        [Fact]
        public void AClosedOperationKeepsItsProtocolAndIsNotClosedAgain()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);
                // One service object makes both calls, so the second closing meets the state the
                // first one left.
                var servico = new ContratoFrete(c);

                RetornoWSDrateVio encerramento = servico.Encerrar(Grupo, 1, sequencia);
                RetornoWSDrateVio outro = servico.Encerrar(Grupo, 1, sequencia);

                Assert.True(encerramento.SituacaoEnvio == SituacaoEnvio.Enviado, encerramento.MensagemCompleta);
                Assert.Equal((int)SituacaoViagem.Encerrada, encerramento.CodigoSituacaoDrateVio);
                Assert.Equal((int)SituacaoViagem.Encerrada, Situacao(c, sequencia, Grupo));
                Assert.Equal(encerramento.NumeroProtocolo, Coluna(c, sequencia, "numeroprotocolo", Grupo));
                // The administrator refuses the second closing with OPE003. Its message ends in a
                // tab, which the assertion keeps, and the contract stays closed.
                Assert.Equal(SituacaoEnvio.Erro, outro.SituacaoEnvio);
                Assert.StartsWith("OPE003 - CIOT " + encerramento.NumeroCIOT + " encerrado em ", outro.MensagemCompleta);
                Assert.EndsWith(": não pode ser encerrado.\t", outro.MensagemCompleta);
                Assert.Equal((int)SituacaoViagem.Encerrada, Situacao(c, sequencia, Grupo));
            }
        }

        [Fact]
        public void ACancelledOperationKeepsItsReasonAndTheAdministratorsProtocol()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);

                // The reason is written both to the contract's motivocancelamento and to the
                // request of the CancelarPropriaTransportadora operation, where the last assertion
                // looks for it.
                RetornoWSDrateVio cancelamento = new ContratoFrete(c).Cancelar(Grupo, 1, sequencia, "Carga desistida pelo cliente");

                Assert.True(cancelamento.SituacaoEnvio == SituacaoEnvio.Enviado, cancelamento.MensagemCompleta);
                Assert.Equal((int)SituacaoViagem.Cancelada, Situacao(c, sequencia, Grupo));
                Assert.Equal(cancelamento.NumeroProtocolo, Coluna(c, sequencia, "numeroprotocolo", Grupo));
                Assert.Equal("Carga desistida pelo cliente", Coluna(c, sequencia, "motivocancelamento", Grupo));
                Assert.Contains(">Carga desistida pelo cliente</MotivoCancelamento>", ArquivoEnvio(c, sequencia, TipoProcessamento.CancelarPropriaTransportadora));
            }
        }

        [Fact]
        public void AnInstalmentIsPaidOnceTheTripStartedAndTheContractIsUpdated()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c, true);

                // Branch 1, unit 1 and the advance's payable sequence identify the instalment.
                RetornoWSDrateVio pagamento = new Parcelas(c).Pagar(Grupo, 1, 1, 1, Adiantamento(sequencia));

                Assert.True(pagamento.SituacaoEnvio == SituacaoEnvio.Enviado, pagamento.MensagemCompleta);
                Assert.Equal("Pago", pagamento.CodigoSituacaoAdministradora);
                Assert.Equal(3, pagamento.CodigoSituacaoDrateVio);
                // The paid advance gets 3 as its internal situation, while the balance, the next
                // sequence, stays at 1.
                Assert.Equal(3, ContaAPagar(c, Adiantamento(sequencia), "situacaopefinterno"));
                Assert.Equal("Pago", ContaAPagar(c, Adiantamento(sequencia), "situacaopefadministradora"));
                Assert.Equal(1, ContaAPagar(c, Adiantamento(sequencia) + 1, "situacaopefinterno"));
                // Paying one instalment leaves the operation declared and the contract issued.
                Assert.Equal("Declarada", Coluna(c, sequencia, "situacaoadministradora", Grupo));
                Assert.Equal((int)SituacaoViagem.Emitida, Situacao(c, sequencia, Grupo));
            }
        }

        [Fact]
        public void OnlyTheInstalmentsTheUserMarkedArePaid()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // The contract is built but not yet declared, so the third instalment and the
                // raised freight go into its declaration.
                long sequencia = ContratoApisul(c, true);
                int adiantamento = Adiantamento(sequencia), saldo = adiantamento + 1, outra = adiantamento + 2;
                // outra is a third payable, two after the advance. The freight becomes 300 + 700 +
                // 150 = 1150, so it still equals the sum of the instalments.
                Parcela(c, sequencia, outra, 2, 150, 5, Grupo);
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET valortotalfrete = 1150 WHERE grupo = @p0 AND sequencia = @p1", Grupo, sequencia);
                Assert.True(new ContratoFrete(c).Enviar(Grupo, 1, sequencia).SituacaoEnvio == SituacaoEnvio.Enviado);
                // Marks of user 7803 left by earlier runs are cleared first, across the whole
                // group, so PagarMarcadas sees only the two marked here.
                c.ExecuteNonQuery("UPDATE contaapagar SET usuariomarcacao = NULL WHERE grupo = @p0 AND usuariomarcacao = 7803", Grupo);
                c.ExecuteNonQuery("UPDATE contaapagar SET usuariomarcacao = 7803 WHERE grupo = @p0 AND sequencia IN (@p1, @p2)", Grupo, adiantamento, saldo);

                var pagamentos = new Parcelas(c).PagarMarcadas(Grupo, 1, 7803);

                // The results come back in advance-then-balance order, and the unmarked third
                // payable stays at 1.
                Assert.Equal(new[] { adiantamento, saldo }, pagamentos.Select(r => r.SequenciaParcela));
                Assert.All(pagamentos, r => Assert.True(r.SituacaoEnvio == SituacaoEnvio.Enviado, r.MensagemCompleta));
                Assert.Equal(3, ContaAPagar(c, adiantamento, "situacaopefinterno"));
                Assert.Equal(3, ContaAPagar(c, saldo, "situacaopefinterno"));
                Assert.Equal(1, ContaAPagar(c, outra, "situacaopefinterno"));
            }
        }

        [Fact]
        public void TheInstalmentsSituationIsReadAtTheAdministrator()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // Without a started trip, the administrator still reports the advance as pending.
                long sequencia = Emitido(c);

                RetornoWSDrateVio situacao = new Parcelas(c).ConsultarSituacao(Grupo, 1, 1, 1, Adiantamento(sequencia));

                Assert.True(situacao.SituacaoEnvio == SituacaoEnvio.Enviado, situacao.MensagemCompleta);
                Assert.Equal("Consulta de Pagamento realizada com Sucesso.", situacao.MensagemCompleta);
                Assert.Equal("Pendente", situacao.CodigoSituacaoAdministradora);
                Assert.Equal(1, situacao.CodigoSituacaoDrateVio);
                // A query only reports: situacaopefadministradora stays NULL, unlike
                // AtualizarSituacao in the next test, which writes Pendente.
                Assert.Equal(DBNull.Value, ContaAPagar(c, Adiantamento(sequencia), "situacaopefadministradora"));
            }
        }

        [Fact]
        public void TheInstalmentsSituationIsUpdatedFromTheAdministratorWhateverItIs()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);

                RetornoWSDrateVio situacao = new Parcelas(c).AtualizarSituacao(Grupo, 1, 1, 1, Adiantamento(sequencia));

                Assert.True(situacao.SituacaoEnvio == SituacaoEnvio.Enviado, situacao.MensagemCompleta);
                // The update writes the administrator's word even though nothing changed, and the
                // internal situation stays 1.
                Assert.Equal(1, ContaAPagar(c, Adiantamento(sequencia), "situacaopefinterno"));
                Assert.Equal("Pendente", ContaAPagar(c, Adiantamento(sequencia), "situacaopefadministradora"));
                Assert.Equal("Declarada", Coluna(c, sequencia, "situacaoadministradora", Grupo));
            }
        }

        [Fact]
        public void ATransferTheBankRefusesLeavesTheInstalmentWaitingAndTakesItsMarkOff()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = ContratoApisul(c, true);
                // Every payable of the contract, found by sequenciapef, is set to a bank transfer
                // at bank 0 and marked by user 7805 before the declaration, so the declaration's
                // request carries those bank details.
                c.ExecuteNonQuery("UPDATE contaapagar SET formapagamento = 1, banco = 0, agencia = '1234', conta = '56789', digitoconta = '0', tipoconta = 1, usuariomarcacao = 7805" +
                                  " WHERE grupo = @p0 AND sequenciapef = @p1", Grupo, sequencia);
                Assert.True(new ContratoFrete(c).Enviar(Grupo, 1, sequencia).SituacaoEnvio == SituacaoEnvio.Enviado);

                // The payment call itself succeeds; the refusal comes back as the administrator's
                // situation, Recusado.
                RetornoWSDrateVio pagamento = new Parcelas(c).Pagar(Grupo, 1, 1, 1, Adiantamento(sequencia));

                Assert.True(pagamento.SituacaoEnvio == SituacaoEnvio.Enviado, pagamento.MensagemCompleta);
                Assert.Equal("Recusado", pagamento.CodigoSituacaoAdministradora);
                Assert.Equal(1, pagamento.CodigoSituacaoDrateVio);
                // A refused transfer takes the mark off and stores no administrator situation, so
                // the instalment waits to be marked again.
                Assert.Equal(DBNull.Value, ContaAPagar(c, Adiantamento(sequencia), "usuariomarcacao"));
                Assert.Equal(DBNull.Value, ContaAPagar(c, Adiantamento(sequencia), "situacaopefadministradora"));
                // Bank 0 is sent padded to three digits.
                Assert.Contains(">000</NumeroBanco>", ArquivoEnvio(c, sequencia, TipoProcessamento.Declarar));
            }
        }

        [Fact]
        public void APaymentTheAdministratorRefusesIsReturnedAsItsFaultAndTheMarkTakenOff()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // A first contract, with its trip started, is declared and its advance queried
                // successfully; that advance's sequence then becomes the id borrowed below.
                long outro = Emitido(c, true);
                Assert.True(new Parcelas(c).ConsultarSituacao(Grupo, 1, 1, 1, Adiantamento(outro)).SituacaoEnvio == SituacaoEnvio.Enviado);
                long sequencia = Emitido(c, true);
                // The instalment has the id at Apisul of the other contract's advance.
                c.ExecuteNonQuery("UPDATE contaapagar SET idparcelapef = @p1, usuariomarcacao = 7806 WHERE grupo = @p0 AND sequencia = @p2", Grupo, Adiantamento(outro), Adiantamento(sequencia));

                // The id names a payment of the other CIOT, so the administrator refuses it with
                // PAG001, in a message ending in a tab.
                RetornoWSDrateVio pagamento = new Parcelas(c).Pagar(Grupo, 1, 1, 1, Adiantamento(sequencia));

                Assert.Equal(SituacaoEnvio.Erro, pagamento.SituacaoEnvio);
                Assert.Equal("PAG001 - Pagamento " + Adiantamento(outro) + " pertence ao CIOT " + Coluna(c, outro, "numerociot", Grupo) +
                             ", não ao " + Coluna(c, sequencia, "numerociot", Grupo) + ".\t", pagamento.MensagemCompleta);
                // On this refusal the mark is taken off and the internal situation stays 1. No
                // return message is recorded for the payment, so the declaration's stays the only
                // one.
                Assert.Equal(DBNull.Value, ContaAPagar(c, Adiantamento(sequencia), "usuariomarcacao"));
                Assert.Equal(1, ContaAPagar(c, Adiantamento(sequencia), "situacaopefinterno"));
                Assert.Equal(new[] { "3: Declaração de Operação de Transporte realizada com Sucesso." }, Retornos(c, sequencia));
            }
        }
    }
}
