/*
 * Integration tests that drive freight contracts for administrator 2 through ContratoFrete (send,
 * query, cancel, update) and its instalments through Parcela (pay, pay marked, query, update),
 * against the HTTP host the configured rows point at. Each test builds a fresh contract with
 * ContratoDbTrans, or one already sent with Emitido, using the shared helpers of
 * ContratoFreteEFreteTests. It then checks three things: the returned RetornoWSDrateVio, the rows
 * the services wrote in pagamentoeletronicofrete and contaapagar, and the message log and
 * request/response files read back by Retornos and Arquivo. All tests share group 77, company 1,
 * and the PelvivioConnection opened in each test.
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
    /// The freight contracts (PEF) of the DbTrans administrator (Rodocred, administradorapef 2) through
    /// Services.PEF.ContratoFrete and Parcela, against the Rodocred stand-in that start-web.sh serves (the URL rows
    /// of 007_pef_dbtrans.sql point at it). Group 77, with the contract of the eFrete tests: freight 1000, an
    /// advance of 300 due tomorrow and a balance of 700 due in three days, programmed as the trip's operations.
    /// </summary>
    public class ContratoFreteDbTransTests
    {
        /// <summary>
        /// Every query and service call here filters on this group, so these tests only read and
        /// change their own rows.
        /// </summary>
        private const int Grupo = 77;

        /// <summary>
        /// A new DbTrans contract waiting to be sent, with the vehicle and driver as Rodocred registers them, of a
        /// client the host has not seen before (the company's client id is set to the contract's number), so that
        /// the host knows none of its parties yet.
        /// </summary>
        private static long ContratoDbTrans(PelvivioConnection c, int pUsuario = 7701)
        {
            // The trailing 2 selects the same administrator that the configuration row below is
            // written for.
            long sequencia = Contrato(c, pUsuario, Grupo, 2);
            // Every contract reuses this plate and the shared driver, so these updates overwrite
            // the same rows on each run.
            c.ExecuteNonQuery("UPDATE veiculo SET tipoveiculodbtrans = 3, quantidadeeixos = 3, tiporodagem = 2 WHERE placa = 'TST7E76'");
            c.ExecuteNonQuery("UPDATE cadastro SET numerocnh = '01234567890' WHERE codigo = @p0", Motorista);
            // The upsert keeps one configuration row per administrator, group and company across
            // runs, while replacing only loginid with the new contract's number. With sequencia
            // 2000000123, loginid becomes "123". The modulo keeps the id below 2000000000.
            c.ExecuteNonQuery("INSERT INTO administradorapef_configuracao (administradorapef, grupo, empresa, versao, ambienteemissao, loginid, loginusuario, loginsenha)" +
                              " VALUES (2, @p0, 1, '1.0', 2, @p1, 'dratevio', 'senha-de-teste')" +
                              " ON CONFLICT (administradorapef, grupo, empresa) DO UPDATE SET loginid = excluded.loginid", Grupo, (sequencia % 2000000000).ToString());
            return sequencia;
        }

        /// <summary>A new contract sent to DbTrans (issued, with its trip and CIOT).</summary>
        private static long Emitido(PelvivioConnection c)
        {
            // Callers use the default user 7701.
            long sequencia = ContratoDbTrans(c);
            RetornoWSDrateVio envio = new ContratoFrete(c).Enviar(Grupo, 1, sequencia);
            // The returned full message is the assertion's failure text, so a failed send shows
            // the host's reason.
            Assert.True(envio.SituacaoEnvio == SituacaoEnvio.SemErro, envio.MensagemCompleta);
            return sequencia;
        }

        /// <summary>The payable of the contract's advance (the balance is the next one).</summary>
        private static int Adiantamento(long pSequencia)
        {
            // Trace: sequencia 123456789 gives 23456789 * 3 = 70370367, and the balance is
            // 70370368. The modulo keeps the product at most 299999997, so the cast to int cannot
            // overflow.
            return (int)(pSequencia % 100000000) * 3;
        }

        /// <summary>
        /// Reads one column of a payable of group 77, company 1, branch 1, unit 1. The column name
        /// is inserted into the SQL text, so only fixed names are passed.
        /// </summary>
        private static object ContaAPagar(PelvivioConnection c, int pSequencia, string pColuna)
        {
            return c.ExecuteScalar("SELECT " + pColuna + " FROM contaapagar WHERE grupo = @p0 AND empresa = 1 AND filial = 1 AND unidade = 1 AND sequencia = @p1", Grupo, pSequencia);
        }

        /// <summary>The messages recorded for the contract, each as "operation: message", in order.</summary>
        private static string[] Retornos(PelvivioConnection c, long pSequencia)
        {
            // In C#, E'\\n' reaches PostgreSQL as E'\n', a newline separator. The rows are joined
            // in sequenciaretorno order and split back on '\n', which gives one entry per recorded
            // message.
            return ((string)c.ExecuteScalar("SELECT string_agg(tipoprocessamento || ': ' || mensagem, E'\\n' ORDER BY sequenciaretorno) FROM pagamentoeletronicofrete_retorno" +
                                             " WHERE grupo = @p0 AND empresa = 1 AND sequencia = @p1", Grupo, pSequencia)).Split('\n');
        }

        private static string Arquivo(PelvivioConnection c, long pSequencia, TipoProcessamento pOperacao, string pColuna)
        {
            // Descending sequenciaarquivo with LIMIT 1 returns the latest file stored for that
            // operation. The caller picks the request or the response column.
            return (string)c.ExecuteScalar("SELECT " + pColuna + " FROM pagamentoeletronicofrete_arquivo WHERE grupo = @p0 AND empresa = 1 AND sequencia = @p1 AND operacao = @p2" +
                                           " ORDER BY sequenciaarquivo DESC LIMIT 1", Grupo, pSequencia, (int)pOperacao);
        }

        [Fact]
        public void AContractIsSentWithItsPartiesRegisteredAtTheAdministratorAndIssuedWithTheCIOT()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = ContratoDbTrans(c);

                RetornoWSDrateVio envio = new ContratoFrete(c).Enviar(Grupo, 1, sequencia);

                Assert.True(envio.SituacaoEnvio == SituacaoEnvio.SemErro, envio.MensagemCompleta);
                // The CIOT is expected to be exactly twelve digits.
                Assert.Matches(@"^\d{12}$", envio.NumeroCIOT);
                // The stored situation, administrator situation, CIOT and trip id must all match
                // what the send returned.
                Assert.Equal((int)SituacaoViagem.Emitida, Situacao(c, sequencia, Grupo));
                Assert.Equal("EmAberto", Coluna(c, sequencia, "situacaoadministradora", Grupo));
                Assert.Equal(envio.NumeroCIOT, Coluna(c, sequencia, "numerociot", Grupo));
                Assert.Equal(envio.IdViagemAdministradora, Coluna(c, sequencia, "idviagemadministradora", Grupo));
                // Each party the host did not know made it refuse the trip, until the adapter had registered it.
                Assert.Equal(new[]
                {
                    "11: VIAEXC049 - [VIAEXC049] Erro de Negocio: Transportador " + Contratado + " não cadastrado.", "20: Operação realizada com Sucesso",
                    "11: VIAEXC037 - [VIAEXC037] Erro de Negocio: Veículo TST7E76 não cadastrado.", "23: Operação realizada com Sucesso",
                    "11: VIAEXC053 - [VIAEXC053] Erro de Negocio: Motorista " + Motorista + " não cadastrado.", "22: Operação realizada com Sucesso",
                    "11: Operação realizada com Sucesso"
                }, Retornos(c, sequencia));
                // The latest situation-query request stored during the send must carry the
                // contract's number as its DocumentoRef.
                Assert.Contains(">" + sequencia + "</DocumentoRef>", Arquivo(c, sequencia, TipoProcessamento.ConsultaSituacao, "arquivoenvio"));
            }
        }

        [Fact]
        public void AQueryReadsTheTripAndItsSituationAtTheAdministrator()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);

                RetornoWSDrateVio consulta = new ContratoFrete(c).Consultar(Grupo, 1, sequencia);

                Assert.True(consulta.SituacaoEnvio == SituacaoEnvio.SemErro, consulta.MensagemCompleta);
                Assert.Equal("EmAberto", consulta.CodigoSituacaoAdministradora);
                Assert.Equal((int)SituacaoViagem.Emitida, consulta.CodigoSituacaoDrateVio);
                Assert.Equal(Coluna(c, sequencia, "numerociot", Grupo), consulta.NumeroCIOT);
                Assert.Equal(Coluna(c, sequencia, "idviagemadministradora", Grupo), consulta.IdViagemAdministradora);
            }
        }

        [Fact]
        public void AContractNeverSentIsNotFoundAtTheAdministrator()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // The contract is only built, never sent, so the host has no trip for it.
                long sequencia = ContratoDbTrans(c);

                RetornoWSDrateVio consulta = new ContratoFrete(c).Consultar(Grupo, 1, sequencia);

                Assert.Equal(SituacaoEnvio.Erro, consulta.SituacaoEnvio);
                // The expected message is compared exactly, including the double space where the
                // trip identifier would be.
                Assert.Equal("Não foi possível localizar a viagem  no sistema DbTrans.", consulta.MensagemCompleta);
                // Even the failed query stores its request, addressed by the contract's number.
                Assert.Contains(">" + sequencia + "</DocumentoRef>", Arquivo(c, sequencia, TipoProcessamento.ConsultaSituacao, "arquivoenvio"));
                // The failed query leaves the contract Pendente.
                Assert.Equal((int)SituacaoViagem.Pendente, Situacao(c, sequencia, Grupo));
            }
        }

        [Fact]
        public void ACancelledContractIsCancelledAtTheAdministratorWithItsReason()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);

                // The reason passed here must reach the host inside the MotivoCancelamento element
                // of the stored request.
                RetornoWSDrateVio cancelamento = new ContratoFrete(c).Cancelar(Grupo, 1, sequencia, "Carga desistida pelo cliente");

                Assert.True(cancelamento.SituacaoEnvio == SituacaoEnvio.SemErro, cancelamento.MensagemCompleta);
                Assert.Equal((int)SituacaoViagem.Cancelada, Situacao(c, sequencia, Grupo));
                // Cancelling must stamp dtcancelamento, so the column is no longer null.
                Assert.NotEqual(DBNull.Value, Coluna(c, sequencia, "dtcancelamento", Grupo));
                Assert.Equal("6: Cancelamento realizado com Sucesso", Retornos(c, sequencia).Last());
                Assert.Contains(">Carga desistida pelo cliente</MotivoCancelamento>", Arquivo(c, sequencia, TipoProcessamento.Cancelamento, "arquivoenvio"));
            }
        }

        [Fact]
        public void AnUpdateTakesOverTheTripTheAdministratorClosedWhenAllItsInstalmentsWerePaid()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);
                // Paying the advance and then the balance, the next payable, settles all of the
                // trip's instalments.
                new Parcelas(c).Pagar(Grupo, 1, 1, 1, Adiantamento(sequencia));
                new Parcelas(c).Pagar(Grupo, 1, 1, 1, Adiantamento(sequencia) + 1);
                // The local record is put back to its open values, so only a new read from the
                // host can make it Encerrada.
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET situacaointerno = 2, situacaoadministradora = 'EmAberto' WHERE grupo = @p0 AND sequencia = @p1", Grupo, sequencia);

                RetornoWSDrateVio atualizacao = new ContratoFrete(c).Atualizar(Grupo, 1, sequencia);

                Assert.Equal("Encerrada", atualizacao.CodigoSituacaoAdministradora);
                Assert.Equal((int)SituacaoViagem.Encerrada, atualizacao.CodigoSituacaoDrateVio);
                Assert.Equal((int)SituacaoViagem.Encerrada, Situacao(c, sequencia, Grupo));
                Assert.Equal("Encerrada", Coluna(c, sequencia, "situacaoadministradora", Grupo));
            }
        }

        [Fact]
        public void AnInstalmentIsPaidAtTheAdministratorAndItAndTheContractTakeTheSituationsItReports()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);

                // Only the advance is paid. The balance keeps situacaopefinterno 1 while the
                // advance takes 3.
                RetornoWSDrateVio pagamento = new Parcelas(c).Pagar(Grupo, 1, 1, 1, Adiantamento(sequencia));

                Assert.True(pagamento.SituacaoEnvio == SituacaoEnvio.SemErro, pagamento.MensagemCompleta);
                Assert.Equal(3, ContaAPagar(c, Adiantamento(sequencia), "situacaopefinterno"));
                Assert.Equal("Realizada", ContaAPagar(c, Adiantamento(sequencia), "situacaopefadministradora"));
                Assert.Equal(1, ContaAPagar(c, Adiantamento(sequencia) + 1, "situacaopefinterno"));
                // After one instalment is paid, the trip moves to EmTransito locally and is
                // reported as EmAndamento by the host.
                Assert.Equal((int)SituacaoViagem.EmTransito, Situacao(c, sequencia, Grupo));
                Assert.Equal("EmAndamento", Coluna(c, sequencia, "situacaoadministradora", Grupo));
                Assert.Contains("17: Pagamento de Parcela realizado com Sucesso", Retornos(c, sequencia));
            }
        }

        [Fact]
        public void OnlyTheInstalmentsTheUserMarkedArePaid()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = ContratoDbTrans(c);
                int adiantamento = Adiantamento(sequencia), saldo = adiantamento + 1, outra = adiantamento + 2;
                // A third instalment of 150 is added alongside the advance and the balance.
                Parcela(c, sequencia, outra, 2, 150, 5, Grupo);
                // The freight total is raised to 1150 = 300 + 700 + 150, so it equals the sum of
                // the three instalments.
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET valortotalfrete = 1150 WHERE grupo = @p0 AND sequencia = @p1", Grupo, sequencia);
                Assert.True(new ContratoFrete(c).Enviar(Grupo, 1, sequencia).SituacaoEnvio == SituacaoEnvio.SemErro);
                // Marks left by user 7703 from earlier runs are cleared first. Otherwise
                // PagarMarcadas would also pick up payables of older contracts.
                c.ExecuteNonQuery("UPDATE contaapagar SET usuariomarcacao = NULL WHERE grupo = @p0 AND usuariomarcacao = 7703", Grupo);
                // Only the advance and the balance are marked, which leaves the 150 instalment
                // unmarked.
                c.ExecuteNonQuery("UPDATE contaapagar SET usuariomarcacao = 7703 WHERE grupo = @p0 AND sequencia IN (@p1, @p2)", Grupo, adiantamento, saldo);

                var pagamentos = new Parcelas(c).PagarMarcadas(Grupo, 1, 7703);

                // One result comes back per marked payable, in the order advance then balance.
                Assert.Equal(new[] { adiantamento, saldo }, pagamentos.Select(r => r.SequenciaParcela));
                Assert.All(pagamentos, r => Assert.True(r.SituacaoEnvio == SituacaoEnvio.SemErro, r.MensagemCompleta));
                Assert.Equal(3, ContaAPagar(c, adiantamento, "situacaopefinterno"));
                Assert.Equal(3, ContaAPagar(c, saldo, "situacaopefinterno"));
                // The unmarked instalment keeps situacaopefinterno 1.
                Assert.Equal(1, ContaAPagar(c, outra, "situacaopefinterno"));
                Assert.Equal((int)SituacaoViagem.EmTransito, Situacao(c, sequencia, Grupo));
            }
        }

        [Fact]
        public void TheInstalmentsSituationIsReadAtTheAdministrator()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);

                // Querying an instalment reports the host's situation in the result only.
                RetornoWSDrateVio situacao = new Parcelas(c).ConsultarSituacao(Grupo, 1, 1, 1, Adiantamento(sequencia));

                Assert.True(situacao.SituacaoEnvio == SituacaoEnvio.SemErro, situacao.MensagemCompleta);
                Assert.Equal("Pendente", situacao.CodigoSituacaoAdministradora);
                Assert.Equal(1, situacao.CodigoSituacaoDrateVio);
                // The query leaves the payable's stored administrator situation null, unlike
                // AtualizarSituacao.
                Assert.Equal(DBNull.Value, ContaAPagar(c, Adiantamento(sequencia), "situacaopefadministradora"));
            }
        }

        [Fact]
        public void TheInstalmentsSituationIsUpdatedFromTheAdministratorOnceItsDayCame()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = ContratoDbTrans(c);
                // The advance's due date is moved to yesterday before the send, so the host
                // already treats it as due.
                c.ExecuteNonQuery("UPDATE contaapagar SET dtvencimento = now() - interval '1 day' WHERE grupo = @p0 AND sequencia = @p1", Grupo, Adiantamento(sequencia));
                Assert.True(new ContratoFrete(c).Enviar(Grupo, 1, sequencia).SituacaoEnvio == SituacaoEnvio.SemErro);

                // Updating an instalment writes the host's situation onto the payable. The
                // contract itself stays Emitida.
                RetornoWSDrateVio situacao = new Parcelas(c).AtualizarSituacao(Grupo, 1, 1, 1, Adiantamento(sequencia));

                Assert.True(situacao.SituacaoEnvio == SituacaoEnvio.SemErro, situacao.MensagemCompleta);
                Assert.Equal("Liberada", situacao.CodigoSituacaoAdministradora);
                Assert.Equal(2, ContaAPagar(c, Adiantamento(sequencia), "situacaopefinterno"));
                Assert.Equal("Liberada", ContaAPagar(c, Adiantamento(sequencia), "situacaopefadministradora"));
                Assert.Equal((int)SituacaoViagem.Emitida, Situacao(c, sequencia, Grupo));
            }
        }

        [Fact]
        public void APaymentTheAdministratorRefusesIsRecordedAndTheMarkTakenOff()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);
                int saldo = Adiantamento(sequencia) + 1;
                // The balance is raised from the programmed 700 to 800 so that the host refuses
                // it. It is marked by user 7704 so the test can check the mark is removed.
                c.ExecuteNonQuery("UPDATE contaapagar SET valor = 800, usuariomarcacao = 7704 WHERE grupo = @p0 AND sequencia = @p1", Grupo, saldo);

                RetornoWSDrateVio pagamento = new Parcelas(c).Pagar(Grupo, 1, 1, 1, saldo);

                // The expected refusal quotes the payable's number together with 800,00 against
                // 700,00.
                string recusa = "OPEEXC004 - [OPEEXC004] Erro de Negocio: Valor da operação " + saldo + " (800,00) maior que o programado (700,00).";
                Assert.Equal(SituacaoEnvio.Erro, pagamento.SituacaoEnvio);
                Assert.Equal(recusa, pagamento.MensagemCompleta);
                Assert.Equal("17: " + recusa, Retornos(c, sequencia).Last());
                // The stored response to the payment carries the host's ERRO status.
                Assert.Contains("<StatusRetorno>ERRO</StatusRetorno>", Arquivo(c, sequencia, TipoProcessamento.OperacaoPagamento, "arquivoretorno"));
                // The refused payment must clear usuariomarcacao. It must also leave
                // situacaopefinterno at 1 and the contract Emitida.
                Assert.Equal(DBNull.Value, ContaAPagar(c, saldo, "usuariomarcacao"));
                Assert.Equal(1, ContaAPagar(c, saldo, "situacaopefinterno"));
                Assert.Equal((int)SituacaoViagem.Emitida, Situacao(c, sequencia, Grupo));
            }
        }
    }
}
