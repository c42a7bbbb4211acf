/*
 * Integration tests for administrator 1, handled by the GPSPamcary and Pamcard classes: freight
 * contracts and instalments through ContratoFrete and Parcela, tolls and RNTRC or tag queries
 * through Pedagio, and toll vouchers through ValePedagio and its GPSPamcary worker. Field mapping
 * is also tested with no service involved. The helpers reuse Contrato, Cadastros and Coluna from
 * the eFrete tests through using static, under group 79 and administrator 1, and then add this
 * company's configuration. The shared counter proximo gives vouchers, routes and tags numbers not
 * used before. Tests that change a company setting restore it in a finally block, so other tests
 * always see the defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.PEF;
using DrateVio.Virtual.Services.Shared;
using DrateVio.Virtual.Services.WS.PEF.GPSPamcary;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Types.PEF.GPSPamcary;
using DrateVio.Virtual.Types.PEF.ValePedagio.Responses;
using Xunit;
using static DrateVio.Tests.ContratoFreteEFreteTests;
using Context = DrateVio.Virtual.Types.PEF.GPSPamcary.Enums.Context;
using ConfiguracaoGPS = DrateVio.Virtual.Types.PEF.GPSPamcary.Configuracao;
using ExecuteResponse = DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.executeResponse;
using FieldTO2 = DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.fieldTO;
using Parcelas = DrateVio.Virtual.Services.PEF.Parcela;
using SituacaoVale = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio;
using Vales = DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio;
using Worker = DrateVio.Virtual.Services.IntegracaoValePedagio.GPSPamcary;

namespace DrateVio.Tests
{
    /// <summary>
    /// GPS Pamcary (Pamcard, administradorapef 1) against the Pamcard stand-in that start-web.sh serves (the URL rows of
    /// 009_pef_pamcard.sql point at its WSTransacional): the freight contracts through Services.PEF.ContratoFrete and
    /// Parcela (group 79, with the contract of the eFrete tests: freight 1000, an advance of 300 and a balance of 700),
    /// the tolls through PEF.Pedagio, and the toll vouchers through IntegracaoValePedagio.ValePedagio and its worker
    /// GPSPamcary. The vouchers go from São Paulo to Rio de Janeiro with one trailer (Pamcard's category 4): 98,00 of
    /// tolls straight, 117,60 by way of Campinas.
    /// </summary>
    public class ContratoFretePamcardTests
    {
        /// <summary>
        /// Group 79 keeps these rows apart from the eFrete tests' group 76.
        /// </summary>
        private const int Grupo = 79;
        /// <summary>
        /// AdministradoraVale is the cadastro code set as the company's default integration
        /// administrator. UrlAntigo is the address stored in the former service's custom field.
        /// </summary>
        private const string AdministradoraVale = "60000000000100", UrlAntigo = "http://127.0.0.1:8080/Pamcard/WSPamcardService.asmx";

        /// <summary>Voucher, route and tag numbers this run has not used before (the stand-in keeps what it registered).</summary>
        private static int proximo = (int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() % 100000000) * 10;

        /// <summary>The company's setup of Pamcard and its vouchers: homologation, the test certificate, Pamcard as the default administrator of vouchers.</summary>
        private static void Configuracao(PelvivioConnection c, int pEmpresa = 1, int pAdministradoraVale = 1)
        {
            // Administrator 1's setup for the company: version '1.0' and emission environment 2.
            c.ExecuteNonQuery("INSERT INTO administradorapef_configuracao (administradorapef, grupo, empresa, versao, ambienteemissao, numeroserialcertificadodigital)" +
                              " VALUES (1, @p0, @p1, '1.0', 2, '44524154') ON CONFLICT DO NOTHING", Grupo, pEmpresa);
            // Company parameters for document type 76: the default integration administrator with
            // link 1, and automatic release on (1). LiberarAutomaticamente flips that flag.
            c.ExecuteNonQuery("INSERT INTO empresa_parametro (grupo, empresa, tipodocumento, cnpjcpfcodigoadministradoraintegracaopadrao, vinculoadministradoraintegracaopadrao," +
                              " liberarvalepedagioautomaticamente) VALUES (@p0, @p1, 76, @p2, 1, 1) ON CONFLICT DO NOTHING", Grupo, pEmpresa, AdministradoraVale);
            // Maps the default administrator's link to a voucher administrator code. Passing
            // Adiministradora.EFrete is how one test gives a company a default that is not
            // administrator 1.
            c.ExecuteNonQuery("INSERT INTO cadastro_vinculo_parametro (grupo, empresa, cnpjcpfcodigo, vinculo, codigoadministradoravalepedagio) VALUES (@p0, @p1, @p2, 1, @p3) ON CONFLICT DO NOTHING",
                              Grupo, pEmpresa, AdministradoraVale, pAdministradoraVale);
            // Campinas is the middle stop of the routes that Trajeto builds.
            c.ExecuteNonQuery("INSERT INTO cidade_parametro (pais, uf, nome, codigoibge) VALUES ('BRA', 'SP', 'CAMPINAS', 3509502) ON CONFLICT DO NOTHING");
        }

        /// <summary>A new Pamcard contract waiting to be sent (a trip paid by trip when <paramref name="pViagem"/>).</summary>
        private static long ContratoPamcard(PelvivioConnection c, bool pViagem = false)
        {
            // Contrato seeds the shared parties for group 79, and its contract goes to
            // administrator 1 under user 7901. Configuracao then adds the Pamcard setup.
            long sequencia = Contrato(c, 7901, Grupo, 1);
            Configuracao(c);
            if (pViagem)
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET viagem = 1 WHERE grupo = @p0 AND sequencia = @p1", Grupo, sequencia);
            return sequencia;
        }

        /// <summary>A new contract declared at Pamcard (issued, with its CIOT).</summary>
        private static long Emitido(PelvivioConnection c)
        {
            long sequencia = ContratoPamcard(c);
            RetornoWSDrateVio envio = new ContratoFrete(c).Enviar(Grupo, 1, sequencia);
            // Administrator 1 reports success as Autorizada, where administrator 4 reports
            // SemErro.
            Assert.True(envio.SituacaoEnvio == SituacaoEnvio.Autorizada, envio.MensagemCompleta);
            return sequencia;
        }

        /// <summary>The payable of the contract's advance (the balance is the next one).</summary>
        private static int Adiantamento(long pSequencia)
        {
            // Follows Contrato's numbering: sequencia 512345670 gives advance 37037010, and the
            // balance is the next number.
            return (int)(pSequencia % 100000000) * 3;
        }

        private static object ContaAPagar(PelvivioConnection c, int pSequencia, string pColuna)
        {
            // pColuna is spliced into the SQL, so callers pass fixed column names.
            return c.ExecuteScalar("SELECT " + pColuna + " FROM contaapagar WHERE grupo = @p0 AND empresa = 1 AND filial = 1 AND unidade = 1 AND sequencia = @p1", Grupo, pSequencia);
        }

        /// <summary>The messages recorded for the contract, each as "operation: message", in order.</summary>
        private static string[] Retornos(PelvivioConnection c, long pSequencia)
        {
            // string_agg joins the return rows in sequenciaretorno order with newlines, and Split
            // turns them back into one string per row. The numeric tipoprocessamento comes first
            // in each row.
            return ((string)c.ExecuteScalar("SELECT string_agg(tipoprocessamento || ': ' || mensagem, E'\\n' ORDER BY sequenciaretorno) FROM pagamentoeletronicofrete_retorno" +
                                             " WHERE grupo = @p0 AND empresa = 1 AND sequencia = @p1", Grupo, pSequencia)).Split('\n');
        }

        private static string ArquivoEnvio(PelvivioConnection c, long pSequencia, TipoProcessamento pOperacao)
        {
            // An operation can record several requests, so the latest one by sequenciaarquivo is
            // taken.
            return (string)c.ExecuteScalar("SELECT arquivoenvio FROM pagamentoeletronicofrete_arquivo WHERE grupo = @p0 AND empresa = 1 AND sequencia = @p1 AND operacao = @p2" +
                                           " ORDER BY sequenciaarquivo DESC LIMIT 1", Grupo, pSequencia, (int)pOperacao);
        }

        /// <summary>A new route São Paulo - Campinas - Rio de Janeiro of the company, not registered at Pamcard.</summary>
        private static int Trajeto(PelvivioConnection c)
        {
            // The route code comes from the shared counter, so each call makes a route that
            // administrator 1 has not registered yet.
            int trajeto = System.Threading.Interlocked.Increment(ref proximo);
            c.ExecuteNonQuery("INSERT INTO trajeto (grupo, empresa, codigo, descricao) VALUES (@p0, 1, @p1, 'SP-RJ por Campinas ' || @p1)", Grupo, trajeto);
            // Three stops in order: São Paulo, Campinas and Rio de Janeiro. The administrator
            // reports them as "3 pontos".
            c.ExecuteNonQuery("INSERT INTO trajeto_percurso (grupo, empresa, trajeto, sequencia, pais, uf, cidade)" +
                              " VALUES (@p0, 1, @p1, 1, 'BRA', 'SP', 'SAO PAULO'), (@p0, 1, @p1, 2, 'BRA', 'SP', 'CAMPINAS'), (@p0, 1, @p1, 3, 'BRA', 'RJ', 'RIO DE JANEIRO')", Grupo, trajeto);
            return trajeto;
        }

        /// <summary>
        /// A new voucher of the company not sent yet, from São Paulo to Rio de Janeiro (by the route given, else straight)
        /// for the vehicle of the contracts with one trailer, its tolls on a card; its sequence.
        /// </summary>
        private static int Vale(PelvivioConnection c, int? pTrajeto = null, int pEmpresa = 1)
        {
            Cadastros(c, Grupo);
            Configuracao(c);
            // Voucher sequences come from the same counter as routes and tags, so none repeats
            // within a run.
            int sequencia = System.Threading.Interlocked.Increment(ref proximo);
            // The vehicle TST7E76 with trailer CAR1A23, paid on card (formapagamento 2). A null
            // route makes the trip go straight.
            c.ExecuteNonQuery("INSERT INTO valepedagio (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, veiculo, carreta1, dtemissao," +
                              " paisorigem, uforigem, cidadeorigem, paisdestino, ufdestino, cidadedestino, trajeto, formapagamento, numerocartao)" +
                              " VALUES (@p0, @p1, 1, 1, 1, @p2, 'TST7E76', 'CAR1A23', now(), 'BRA', 'SP', 'SAO PAULO', 'BRA', 'RJ', 'RIO DE JANEIRO', @p3, 2, '6036000000000001')",
                              Grupo, pEmpresa, sequencia, pTrajeto);
            return sequencia;
        }

        private static object ColunaVale(PelvivioConnection c, int pSequencia, string pColuna)
        {
            return c.ExecuteScalar("SELECT " + pColuna + " FROM valepedagio WHERE grupo = @p0 AND empresa = 1 AND sequencia = @p1", Grupo, pSequencia);
        }

        private static void LiberarAutomaticamente(PelvivioConnection c, bool pLiberar)
        {
            // The bool is stored as 1 or 0 in liberarvalepedagioautomaticamente.
            c.ExecuteNonQuery("UPDATE empresa_parametro SET liberarvalepedagioautomaticamente = @p1 WHERE grupo = @p0 AND empresa = 1 AND tipodocumento = 76", Grupo, pLiberar ? 1 : 0);
        }

        /// <summary>The company's choice of Pamcard's former service (custom fields), or none when <paramref name="pUsar"/> is null.</summary>
        private static void ServicoAntigo(PelvivioConnection c, string pUsar, string pUrl = UrlAntigo)
        {
            // The delete runs first, so each call replaces the previous choice and a null leaves
            // no custom fields at all.
            c.ExecuteNonQuery("DELETE FROM administradorapef_configuracao_campo WHERE administradorapef = 1 AND grupo = @p0", Grupo);
            if (pUsar != null)
                c.ExecuteNonQuery("INSERT INTO administradorapef_configuracao_campo (administradorapef, grupo, empresa, nome, valor)" +
                                  " VALUES (1, @p0, 1, 'UsarWSPamcaryAntigo', @p1), (1, @p0, 1, 'UrlWSPamcaryAntigo', @p2)", Grupo, pUsar, pUrl);
        }

        // ---------------------------------------------------------------- freight contracts and instalments

        [Fact]
        public void AContractIsDeclaredAtPamcardAndIssuedWithTheCIOT()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = ContratoPamcard(c);

                RetornoWSDrateVio envio = new ContratoFrete(c).Enviar(Grupo, 1, sequencia);

                Assert.True(envio.SituacaoEnvio == SituacaoEnvio.Autorizada, envio.MensagemCompleta);
                // The expected message carries the contract id, a 12-digit CIOT and a 15-digit
                // protocol.
                Assert.Matches(@"^Contrato de frete \d+ declarado com o CIOT \d{12} e o protocolo \d{15}\.$", envio.MensagemCompleta);
                Assert.Equal((int)SituacaoViagem.Emitida, Situacao(c, sequencia, Grupo));
                Assert.Equal(envio.NumeroCIOT, Coluna(c, sequencia, "numerociot", Grupo));
                Assert.Equal(envio.NumeroProtocolo, Coluna(c, sequencia, "numeroprotocolo", Grupo));
                Assert.Equal(envio.IdViagemAdministradora, Coluna(c, sequencia, "idviagemadministradora", Grupo));
                // A single return row, recorded under Inclusao with code 0 in front of the
                // message.
                Assert.Equal(new[] { (int)TipoProcessamento.Inclusao + ": 0 - " + envio.MensagemCompleta }, Retornos(c, sequencia));
                string arquivo = ArquivoEnvio(c, sequencia, TipoProcessamento.Inclusao);
                Assert.Contains("<context>INSERIR_CONTRATO_FRETE</context>", arquivo);
                // The request carries amounts with a dot and two decimals. parcela2 is the 700
                // balance.
                Assert.Contains("<key>viagem.parcela2.valor</key><value>700.00</value>", arquivo);
            }
        }

        [Fact]
        public void ATripPaidByTripIsDeclaredAndReadBackAsATrip()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // Passing true marks the contract as paid by trip. The send and the query then use
                // the trip contexts and name it as a Viagem.
                long sequencia = ContratoPamcard(c, true);
                var servico = new ContratoFrete(c);

                RetornoWSDrateVio envio = servico.Enviar(Grupo, 1, sequencia);
                RetornoWSDrateVio consulta = servico.Consultar(Grupo, 1, sequencia);

                Assert.True(envio.SituacaoEnvio == SituacaoEnvio.Autorizada, envio.MensagemCompleta);
                Assert.StartsWith("Viagem " + envio.IdViagemAdministradora + " declarada com o CIOT " + envio.NumeroCIOT, envio.MensagemCompleta);
                Assert.Equal("Viagem " + envio.IdViagemAdministradora + " emitida.", consulta.MensagemCompleta);
                Assert.Contains("<context>INSERIR_VIAGEM</context>", ArquivoEnvio(c, sequencia, TipoProcessamento.Inclusao));
                Assert.Contains("<context>CONSULTAR_VIAGEM</context>", ArquivoEnvio(c, sequencia, TipoProcessamento.ConsultarViagem));
            }
        }

        [Fact]
        public void AQueryReadsTheContractsSituationCIOTAndProtocolAtPamcard()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);

                RetornoWSDrateVio consulta = new ContratoFrete(c).Consultar(Grupo, 1, sequencia);

                Assert.True(consulta.SituacaoEnvio == SituacaoEnvio.Autorizada, consulta.MensagemCompleta);
                Assert.Equal("Contrato de frete " + consulta.IdViagemAdministradora + " emitido.", consulta.MensagemCompleta);
                // CodigoSituacaoAdministradora is a string, "2" for an issued contract.
                Assert.Equal("2", consulta.CodigoSituacaoAdministradora);
                Assert.Equal(Coluna(c, sequencia, "numerociot", Grupo), consulta.NumeroCIOT);
                Assert.Equal(Coluna(c, sequencia, "numeroprotocolo", Grupo), consulta.NumeroProtocolo);
                Assert.Equal((int)SituacaoViagem.Emitida, Situacao(c, sequencia, Grupo));
            }
        }

        [Fact]
        public void ACancelledContractKeepsItsReasonAndPamcardsProtocol()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);
                object protocolo = Coluna(c, sequencia, "numeroprotocolo", Grupo);

                RetornoWSDrateVio cancelamento = new ContratoFrete(c).Cancelar(Grupo, 1, sequencia, "Carga desistida pelo cliente");

                Assert.True(cancelamento.SituacaoEnvio == SituacaoEnvio.Autorizada, cancelamento.MensagemCompleta);
                Assert.Equal("Contrato de frete " + cancelamento.IdViagemAdministradora + " cancelado com o protocolo " + cancelamento.NumeroCancelamento + ".", cancelamento.MensagemCompleta);
                // Cancelling brings a new protocol, which replaces numeroprotocolo.
                Assert.NotEqual(protocolo, cancelamento.NumeroCancelamento);
                Assert.Equal((int)SituacaoViagem.Cancelada, Situacao(c, sequencia, Grupo));
                Assert.Equal(cancelamento.NumeroCancelamento, Coluna(c, sequencia, "numeroprotocolo", Grupo));
                Assert.Equal("Carga desistida pelo cliente", Coluna(c, sequencia, "motivocancelamento", Grupo));
                Assert.Contains("<key>viagem.cancelamento.motivo</key><value>Carga desistida pelo cliente</value>", ArquivoEnvio(c, sequencia, TipoProcessamento.Cancelamento));
            }
        }

        [Fact]
        public void AnUpdateTakesOverTheCancellingPamcardReports()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);
                var servico = new ContratoFrete(c);
                Assert.True(servico.Cancelar(Grupo, 1, sequencia, "Veículo quebrado").SituacaoEnvio == SituacaoEnvio.Autorizada);
                // Puts both the local and the administrator's states back to issued, so Atualizar
                // must bring the cancellation back from administrator 1, including state "4" and
                // the reason.
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET situacaointerno = 2, situacaoadministradora = '2' WHERE grupo = @p0 AND sequencia = @p1", Grupo, sequencia);

                RetornoWSDrateVio atualizacao = servico.Atualizar(Grupo, 1, sequencia);

                Assert.True(atualizacao.SituacaoEnvio == SituacaoEnvio.Autorizada, atualizacao.MensagemCompleta);
                Assert.Equal("Contrato de frete " + atualizacao.IdViagemAdministradora + " cancelado (Veículo quebrado).", atualizacao.MensagemCompleta);
                Assert.Equal((int)SituacaoViagem.Cancelada, Situacao(c, sequencia, Grupo));
                Assert.Equal("4", Coluna(c, sequencia, "situacaoadministradora", Grupo));
                Assert.Equal(atualizacao.NumeroCancelamento, Coluna(c, sequencia, "numeroprotocolo", Grupo));
            }
        }

        [Fact]
        public void AnInstalmentsSituationIsSetAtPamcardAndRecorded()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);

                // Sets the advance payable to situation 2. Both the int situacaopefinterno and the
                // string situacaopefadministradora take that value.
                RetornoWSDrateVio alteracao = new Parcelas(c).AlterarSituacao(Grupo, 1, 1, 1, Adiantamento(sequencia), 2);

                Assert.True(alteracao.SituacaoEnvio == SituacaoEnvio.Autorizada, alteracao.MensagemCompleta);
                Assert.Equal("Parcela " + Adiantamento(sequencia) + " de Contrato de frete " + Coluna(c, sequencia, "idviagemadministradora", Grupo) + ": em processamento.",
                             alteracao.MensagemCompleta);
                Assert.Equal(2, ContaAPagar(c, Adiantamento(sequencia), "situacaopefinterno"));
                Assert.Equal("2", ContaAPagar(c, Adiantamento(sequencia), "situacaopefadministradora"));
                // The recorded request under OperacaoPagamento carries the new status id.
                Assert.Contains("<key>viagem.parcela.status.id</key><value>2</value>", ArquivoEnvio(c, sequencia, TipoProcessamento.OperacaoPagamento));
            }
        }

        [Fact]
        public void AnInstalmentIsPaidOnceAndThenItsContractCannotBeCancelled()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);
                // Marks the advance payable for user 7901. A successful payment clears the mark,
                // which the test checks afterwards.
                c.ExecuteNonQuery("UPDATE contaapagar SET usuariomarcacao = 7901 WHERE grupo = @p0 AND sequencia = @p1", Grupo, Adiantamento(sequencia));
                var parcelas = new Parcelas(c);

                RetornoWSDrateVio pagamento = parcelas.Pagar(Grupo, 1, 1, 1, Adiantamento(sequencia));
                // The second payment is refused, and its message ends with a tab.
                RetornoWSDrateVio outro = parcelas.Pagar(Grupo, 1, 1, 1, Adiantamento(sequencia));
                // Once an instalment is paid, cancelling fails with code 7 and the contract stays
                // Emitida.
                RetornoWSDrateVio cancelamento = new ContratoFrete(c).Cancelar(Grupo, 1, sequencia, "Carga desistida pelo cliente");

                // Today's date in dd/MM/yyyy is what the payment messages and the observacao
                // column carry.
                string hoje = DateTime.Today.ToString("dd/MM/yyyy");
                Assert.True(pagamento.SituacaoEnvio == SituacaoEnvio.Autorizada, pagamento.MensagemCompleta);
                Assert.EndsWith(": paga em " + hoje + ".", pagamento.MensagemCompleta);
                Assert.Equal("3", pagamento.CodigoSituacaoAdministradora);
                Assert.Equal(3, ContaAPagar(c, Adiantamento(sequencia), "situacaopefinterno"));
                // The payment date is appended to the payable's observacao with the prefix "/Data
                // Quitação Administradora: ".
                Assert.Equal("/Data Quitação Administradora: " + hoje, ContaAPagar(c, Adiantamento(sequencia), "observacao"));
                Assert.Equal(DBNull.Value, ContaAPagar(c, Adiantamento(sequencia), "usuariomarcacao"));
                Assert.Equal("Parcela " + Adiantamento(sequencia) + " já está paga.\t", outro.MensagemCompleta);
                Assert.Equal(SituacaoEnvio.Erro, cancelamento.SituacaoEnvio);
                Assert.Equal("7 - Contrato de frete " + Coluna(c, sequencia, "idviagemadministradora", Grupo) + " tem a parcela " + Adiantamento(sequencia) + " paga em " + hoje +
                             ": não pode ser cancelado.", cancelamento.MensagemCompleta);
                Assert.Equal((int)SituacaoViagem.Emitida, Situacao(c, sequencia, Grupo));
            }
        }

        [Fact]
        public void TheInstalmentsSituationIsReadAtPamcardWithoutBeingRecorded()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);

                // The balance payable (advance + 1) is queried, not changed.
                RetornoWSDrateVio situacao = new Parcelas(c).ConsultarSituacao(Grupo, 1, 1, 1, Adiantamento(sequencia) + 1);

                Assert.True(situacao.SituacaoEnvio == SituacaoEnvio.Autorizada, situacao.MensagemCompleta);
                Assert.EndsWith(": aguardando.", situacao.MensagemCompleta);
                Assert.Equal("1", situacao.CodigoSituacaoAdministradora);
                Assert.Equal(1, situacao.CodigoSituacaoDrateVio);
                // A query does not write the administrator's situation: situacaopefadministradora
                // stays null.
                Assert.Equal(DBNull.Value, ContaAPagar(c, Adiantamento(sequencia) + 1, "situacaopefadministradora"));
            }
        }

        // ---------------------------------------------------------------- tolls

        [Fact]
        public void ARoutesTollsAreQuotedByItsCitiesUntilItIsRegisteredAndThenByItsId()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // Only configuration and parties are needed; tolls work without a contract.
                Configuracao(c);
                Cadastros(c, Grupo);
                int trajeto = Trajeto(c);
                var pedagio = new Pedagio(c);

                // Category "7" for administrator 1. The route has no id at the administrator yet,
                // so the quote goes by its cities.
                var porCidades = (ValorValePedagio)pedagio.BuscarValorValePedagio(Grupo, 1, 1, 1, "7", trajeto, 1);
                // IncluirRota registers the route, and its idrota is stored in
                // trajeto_administradorapef. The next quote goes by that id.
                var rota = (RotaValePedagio)pedagio.IncluirRota(Grupo, 1, 1, 1, trajeto, 1);
                var porRota = (ValorValePedagio)pedagio.BuscarValorValePedagio(Grupo, 1, 1, 1, "7", trajeto, 1);

                Assert.False(porCidades.Erro, porCidades.MensagemCompleta);
                Assert.Equal("Pedágio de 3 pontos para a categoria 7: 205,80 em 507,00 km.", porCidades.MensagemCompleta);
                // The same 205,80 over 507 km comes back whether the quote goes by cities or by
                // route id.
                Assert.Equal(205.80m, porCidades.Valor);
                Assert.Equal(507m, porCidades.Km);
                Assert.Equal("Rota " + rota.IdRota + " (SP-RJ por Campinas " + trajeto + ", 3 pontos) cadastrada.", rota.MensagemCompleta);
                Assert.Equal(rota.IdRota, c.ExecuteScalar("SELECT idrota FROM trajeto_administradorapef WHERE grupo = @p0 AND trajeto = @p1 AND administradorapef = 1", Grupo, trajeto));
                Assert.Equal("Pedágio de rota " + rota.IdRota + " para a categoria 7: 205,80 em 507,00 km.", porRota.MensagemCompleta);
                Assert.Equal(rota.IdRota, porRota.IdRota);
                // Administrator 4 has no toll quote, so the message names the method and that
                // administrator.
                Assert.Equal("Método \"Buscar Valor Vale Pedagio\" não homologado para a administradora de PEF " + Adiministradora.EFrete.DescriptionOf(),
                             pedagio.BuscarValorValePedagio(Grupo, 1, 1, 1, "7", trajeto, 4).MensagemCompleta);
            }
        }

        [Fact]
        public void TheCarriersRntrcIsReadAtPamcard()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Configuracao(c);
                Cadastros(c, Grupo);

                var rntrc = (ConsultaRNTRC)new Pedagio(c).ConsultarRNTRC(Grupo, 1, 1, 1, Contratado, 1);

                Assert.False(rntrc.Erro, rntrc.MensagemCompleta);
                Assert.Equal("RNTRC 87654321 do transportador " + Contratado + ": ativo.", rntrc.MensagemCompleta);
                Assert.Equal("ATIVO", rntrc.Situacao);
                Assert.Equal("TAC", rntrc.Tipo);
                Assert.Equal("S", rntrc.EquiparadoTac);
                // The reported validity is the last day of next year.
                Assert.Equal("31/12/" + (DateTime.Today.Year + 1), rntrc.Validade);
            }
        }

        [Fact]
        public void ATagIsEnrolledOnAPlateForItsHolderAndFoundByItsNumber()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Configuracao(c);
                Cadastros(c, Grupo);
                // The tag number is "79" followed by a fresh counter value, so it has not been
                // enrolled before.
                string numero = "79" + System.Threading.Interlocked.Increment(ref proximo);
                var pedagio = new Pedagio(c);

                // The plate is passed in lower case and comes back upper case. "4" is the
                // category.
                var adesao = (TagValePedagio)pedagio.IncluirAdesaoTagPedagio(Grupo, 1, 1, 1, Contratado, "tst7e76", "4", numero, 1);
                // The query goes by tag number only, with no plate or holder.
                var consulta = (TagValePedagio)pedagio.ConsultarTagPedagio(Grupo, 1, numero, null, null, 1);

                Assert.False(adesao.Erro, adesao.MensagemCompleta);
                Assert.Equal("Tag " + numero + " aderida à placa TST7E76.", adesao.MensagemCompleta);
                Assert.Equal("1 tag(s) encontrada(s).", consulta.MensagemCompleta);
                Assert.Equal("Joao Transportador", consulta.FavorecidoNome);
                Assert.Equal(Contratado, consulta.FavorecidoDocumentoNumero);
                Tag tag = Assert.Single(consulta.Tags);
                Assert.Equal(new[] { numero, "TST7E76", "ATIVA", DateTime.Today.ToString("dd/MM/yyyy"), "S" },
                             new[] { tag.TagNumero, tag.TagPlaca, tag.TagStatus, tag.AdesaoData, tag.ValepedagioIndicador });
            }
        }

        // ---------------------------------------------------------------- toll vouchers

        [Fact]
        public void AVoucherIsDeclaredAndReleasedAtOnceWhenTheCompanySaysSo()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // With a route the tolls are 117,60 and go to valorcartao. Automatic release is on
                // by default, so the voucher ends up released, state 2.
                int vale = Vale(c, Trajeto(c));

                RetornoValePedagio retorno = new Vales(c).Transmitir(Grupo, 1, 1, 1, 1, vale);

                Assert.True(retorno.SituacaoEnvio == SituacaoVale.Sucesso, retorno.MensagemCompleta);
                Assert.Equal("Pedágio de Viagem de vale-pedágio " + retorno.IdViagemAdministradora + " liberado.", retorno.MensagemCompleta);
                Assert.Equal(2, retorno.CodigoSituacaoDrateVio);
                Assert.Equal(retorno.IdViagemAdministradora, ColunaVale(c, vale, "idviagemadministradora"));
                Assert.Equal(1, ColunaVale(c, vale, "administradorapef"));
                Assert.Equal(117.60m, ColunaVale(c, vale, "valorcartao"));
                Assert.Equal(2, ColunaVale(c, vale, "situacaointerno"));
                Assert.Equal("2", ColunaVale(c, vale, "situacaoadministradora"));
                Assert.NotEqual(DBNull.Value, ColunaVale(c, vale, "dttransmissao"));
            }
        }

        [Fact]
        public void AVoucherWaitingIsReleasedSynchronisedAndThenCannotBeCancelled()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int vale = Vale(c);
                var vales = new Vales(c);
                // Automatic release is turned off only around Transmitir. The finally block turns
                // it back on even if Transmitir throws.
                LiberarAutomaticamente(c, false);
                RetornoValePedagio transmissao;
                try
                {
                    transmissao = vales.Transmitir(Grupo, 1, 1, 1, 1, vale);
                }
                finally
                {
                    LiberarAutomaticamente(c, true);
                }

                RetornoValePedagio liberacao = vales.Liberar(Grupo, 1, 1, 1, 1, vale);
                // Clears the local states, so Sincronizar has to fetch them again from
                // administrator 1.
                c.ExecuteNonQuery("UPDATE valepedagio SET situacaointerno = NULL, situacaoadministradora = NULL WHERE grupo = @p0 AND sequencia = @p1", Grupo, vale);
                RetornoValePedagio sincronizacao = vales.Sincronizar(Grupo, 1, 1, 1, 1, vale);
                // A released voucher cannot be cancelled. The administrator's state stays "2".
                RetornoValePedagio cancelamento = vales.Cancelar(Grupo, 1, 1, 1, 1, vale);

                Assert.True(transmissao.SituacaoEnvio == SituacaoVale.Sucesso, transmissao.MensagemCompleta);
                Assert.EndsWith(" aguardando liberação.", transmissao.MensagemCompleta);
                Assert.Equal(new object[] { 3, "1" }, new object[] { transmissao.CodigoSituacaoDrateVio, transmissao.CodigoSituacaoAdministradora });
                Assert.Equal(new object[] { 2, "2" }, new object[] { liberacao.CodigoSituacaoDrateVio, liberacao.CodigoSituacaoAdministradora });
                Assert.True(sincronizacao.SituacaoEnvio == SituacaoVale.Sucesso, sincronizacao.MensagemCompleta);
                Assert.Equal(2, ColunaVale(c, vale, "situacaointerno"));
                Assert.Equal(SituacaoVale.ERRO, cancelamento.SituacaoEnvio);
                Assert.Equal("Nao e possivel cancelar o vale pedagio pois seu status esta como liberado ou carregado", cancelamento.MensagemCompleta);
                Assert.Equal("2", ColunaVale(c, vale, "situacaoadministradora"));
            }
        }

        [Fact]
        public void AVoucherNotReleasedIsCancelledWithItsTrip()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int vale = Vale(c);
                // The worker declares the trip without releasing its tolls. Only such a voucher
                // can be cancelled, ending with local state 4 and administrator state "3".
                Assert.True(new Worker(c, Grupo, 1).InserirViagem(Grupo, 1, 1, 1, 1, vale).SituacaoEnvio == SituacaoVale.Sucesso);

                RetornoValePedagio cancelamento = new Vales(c).Cancelar(Grupo, 1, 1, 1, 1, vale);

                Assert.True(cancelamento.SituacaoEnvio == SituacaoVale.Sucesso, cancelamento.MensagemCompleta);
                Assert.EndsWith(" cancelado.", cancelamento.MensagemCompleta);
                Assert.Equal(4, cancelamento.CodigoSituacaoDrateVio);
                Assert.Equal(4, ColunaVale(c, vale, "situacaointerno"));
                Assert.Equal("3", ColunaVale(c, vale, "situacaoadministradora"));
            }
        }

        [Fact]
        public void TheWorkerDeclaresReadsReleasesAndLoadsAVoucherWhoseTollsThenCannotBeCancelled()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // With no route the trip goes straight, and the tolls are 98,00.
                int vale = Vale(c);
                var gps = new Worker(c, Grupo, 1);

                RetornoValePedagio insercao = gps.InserirViagem(Grupo, 1, 1, 1, 1, vale);
                RetornoValePedagio viagem = gps.ConsultaViagem(Grupo, 1, 1, 1, 1, vale);
                // Updating the trip's situation returns the same message as reading it.
                RetornoValePedagio atualizacaoViagem = gps.AtualizarSituacaoViagem(Grupo, 1, 1, 1, 1, vale);
                RetornoValePedagio pedagio = gps.ConsultaSituacaoPedagio(Grupo, 1, 1, 1, 1, vale);
                // Status 2 releases the tolls and status 5 loads them. The order matters, because
                // the later cancel fails only once the tolls are loaded.
                RetornoValePedagio liberado = gps.AlterarSituacaoPedagio(Grupo, 1, 1, 1, 1, vale, 2);
                RetornoValePedagio carregado = gps.AlterarSituacaoPedagio(Grupo, 1, 1, 1, 1, vale, 5);
                // Clears the internal state so AtualizarSituacaoPedagio must bring state 5 back.
                c.ExecuteNonQuery("UPDATE valepedagio SET situacaointerno = NULL WHERE grupo = @p0 AND sequencia = @p1", Grupo, vale);
                RetornoValePedagio atualizacao = gps.AtualizarSituacaoPedagio(Grupo, 1, 1, 1, 1, vale);
                // Loaded tolls cannot be cancelled. The worker reports this as
                // SistemaIndisponivel, and the administrator's state stays "5".
                RetornoValePedagio cancelamento = gps.CancelarViagem(Grupo, 1, 1, 1, 1, vale);

                string nome = "Viagem de vale-pedágio " + insercao.IdViagemAdministradora;
                Assert.True(insercao.SituacaoEnvio == SituacaoVale.Sucesso, insercao.MensagemCompleta);
                Assert.Equal("98,00", insercao.ValorPedagio);
                Assert.Equal(98.00m, ColunaVale(c, vale, "valorcartao"));
                Assert.Equal(new object[] { nome + " emitida.", "2", 2 }, new object[] { viagem.MensagemCompleta, viagem.CodigoSituacaoAdministradora, viagem.CodigoSituacaoDrateVio });
                Assert.Equal(viagem.MensagemCompleta, atualizacaoViagem.MensagemCompleta);
                Assert.Equal(new object[] { "Pedágio de " + nome + " aguardando liberação.", "1", 3 },
                             new object[] { pedagio.MensagemCompleta, pedagio.CodigoSituacaoAdministradora, pedagio.CodigoSituacaoDrateVio });
                Assert.Equal(new object[] { "2", 2 }, new object[] { liberado.CodigoSituacaoAdministradora, liberado.CodigoSituacaoDrateVio });
                Assert.Equal("Pedágio de " + nome + " carregado.", carregado.MensagemCompleta);
                Assert.Equal(new object[] { "5", 5 }, new object[] { atualizacao.CodigoSituacaoAdministradora, atualizacao.CodigoSituacaoDrateVio });
                Assert.Equal(5, ColunaVale(c, vale, "situacaointerno"));
                Assert.Equal(SituacaoVale.SistemaIndisponivel, cancelamento.SituacaoEnvio);
                Assert.StartsWith(nome + ": pedágio carregado não pode ser cancelado.", cancelamento.MensagemCompleta);
                Assert.Equal("5", ColunaVale(c, vale, "situacaoadministradora"));
            }
        }

        [Fact]
        public void AVoucherGoesThroughTheFormerServiceWhenTheCompanySetsIt()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int vale = Vale(c);
                RetornoValePedagio retorno;
                // Sets the former-service flag for this one send. The finally block removes the
                // custom fields again.
                ServicoAntigo(c, "true");
                try
                {
                    retorno = new Vales(c).Transmitir(Grupo, 1, 1, 1, 1, vale);
                }
                finally
                {
                    ServicoAntigo(c, null);
                }

                Assert.True(retorno.SituacaoEnvio == SituacaoVale.Sucesso, retorno.MensagemCompleta);
                Assert.Equal(2, retorno.CodigoSituacaoDrateVio);
                Assert.Equal(98.00m, ColunaVale(c, vale, "valorcartao"));
                // The declaration kept under the host's folder is the former service's request, with the certificate.
                string pasta = Path.Combine(Ambiente.AppDirectory.FullName, "ValePedagio", "GPSPamcary", "Xml", "INSERIR", "env");
                string envio = File.ReadAllText(Directory.GetFiles(pasta, "env-*_" + vale + ".xml").Single());
                Assert.Contains("<RequestTO ", envio);
                // The former request embeds the certificate as base64 of at least 100 characters
                // before the INSERIR context.
                Assert.Matches(@"<certificate>[A-Za-z0-9+/=]{100,}</certificate>\s*<context>INSERIR</context>", envio);
            }
        }

        [Fact]
        public void AVoucherOfACompanyWhoseDefaultAdministratorIsNotPamcardIsNotSent()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // Company 2's default voucher administrator maps to Adiministradora.EFrete, so the
                // voucher is refused before anything is sent.
                Configuracao(c, 2, (int)Adiministradora.EFrete);
                int vale = Vale(c, null, 2);

                RetornoValePedagio retorno = new Vales(c).Transmitir(Grupo, 2, 1, 1, 1, vale);

                Assert.Equal(SituacaoVale.ERRO, retorno.SituacaoEnvio);
                Assert.Equal("Integração de Vale Pedágio não homologada com a Administradora informada.", retorno.MensagemCompleta);
                // Even a refused voucher returns its group, company and sequence.
                Assert.Equal(new object[] { Grupo, 2, vale }, new object[] { retorno.Grupo, retorno.Empresa, retorno.Sequencia });
                // Nothing is recorded on the voucher.
                Assert.Equal(DBNull.Value, c.ExecuteScalar("SELECT idviagemadministradora FROM valepedagio WHERE grupo = @p0 AND empresa = 2 AND sequencia = @p1", Grupo, vale));
            }
        }

        // ---------------------------------------------------------------- rules

        [Fact]
        public void TheFieldsAreKeyedUnderTheTripWithListsNumberedAndTagKeysOnTheirOwn()
        {
            // Two trailers, the second with an 8-character plate, a weight with three decimals and
            // a freight of 12.345, to show how each value is formatted.
            var viagem = new Viagem
            {
                ContratanteDocumento = Filial,
                Carretas = new List<Carreta> { new Carreta { Placa = "CAR1A23" }, new Carreta { Placa = "CAR2B34X" } },
                DataPartida = new DateTime(2027, 1, 5, 10, 30, 0),
                CargaPeso = 12000.5m,
                FreteValor = 12.345m,
                Parcela = new ParcelaViagem { NumeroCliente = 7, Valor = 300m }
            };
            // A tag with only its holder's document and number.
            var tag = new TagPedagio { ContratanteDocumento = Filial, Numero = "0012345678" };

#pragma warning disable 618
            string[] antigo = Pamcard.GetFieldsTO(viagem, true).Concat(Pamcard.GetFieldsTO(tag, true)).Select(f => f.key + "=" + f.value).ToArray();
#pragma warning restore 618
            // The transactional builder. The expected list shows the plate cut to seven
            // characters, dd/MM/yyyy dates, three-decimal weight, and 12.345 rounded to 12.35.
            string[] transacional = Pamcard.GetFieldsTO2(viagem, true).Select(f => f.key + "=" + f.value).ToArray();

            Assert.Equal(new[]
            {
                "viagem.contratante.documento.numero=" + Filial, "viagem.carreta1.placa=CAR1A23", "viagem.carreta2.placa=CAR2B34", "viagem.partida.data=05/01/2027",
                "viagem.carga.peso=12000.500", "viagem.frete.valor=12.35", "viagem.parcela.numero.cliente=7", "viagem.parcela.valor=300.00"
            }, transacional);
            // The former builder gives the same trip fields. Its tag fields keep the contractor
            // and put the number under viagem.tag.
            Assert.Equal(transacional.Concat(new[] { "viagem.contratante.documento.numero=" + Filial, "viagem.tag.numero=0012345678" }), antigo);
            // In the transactional builder the tag number has its own "tag." key, while the
            // contractor stays under viagem.
            Assert.Equal(new[] { "viagem.contratante.documento.numero=" + Filial, "tag.numero=0012345678" }, Pamcard.GetFieldsTO2(tag, true).Select(f => f.key + "=" + f.value));
            // A false third argument drops the viagem prefix from the contractor key.
            Assert.Equal(new[] { "contratante.documento.numero=" + Filial, "tag.numero=0012345678" }, Pamcard.GetFieldsTO2(tag, true, false).Select(f => f.key + "=" + f.value));
            var invalido = new Viagem { ContratanteDocumento = "123" };
            // With validation on (true), the three-character contractor document throws
            // FormatException, naming the value and the key.
            Assert.Equal("Valor \"123\" é inválido para o campo \"viagem.contratante.documento.numero\".", Assert.Throws<FormatException>(() => Pamcard.GetFieldsTO2(invalido, true)).Message);
            // With validation off the same value passes as its single field.
            Assert.Single(Pamcard.GetFieldsTO2(invalido, false));
        }

        [Fact]
        public void TheAnswersFieldsMapOntoTheReturnAndACodeOtherThanZeroIsAnError()
        {
            // The mapping needs no database, so a null connection and an empty configuration are
            // enough.
            using (var pamcard = new Pamcard(null, Virtual.Services.Shared.Enums.TipoIntegracao.PEF, new ConfiguracaoGPS()))
            {
                // One answer's fields, fed to both the former and the transactional mapping.
                var campos = new Dictionary<string, string>
                {
                    { "mensagem.codigo", "0" }, { "mensagem.descricao", "Feito." }, { "viagem.id", "15" }, { "viagem.antt.ciot.numero", "000000000015" },
                    { "viagem.antt.protocolo", "202701050000001" }, { "viagem.status", "5" }, { "viagem.parcela.status.id", "3" }, { "viagem.parcela.pagamento.data", "05/01/2027" },
                    { "viagem.pedagio.status.id", "2" }, { "viagem.pedagio.valor", "98,00" }, { "viagem.pedagio.km", "457,00" }, { "viagem.rota.id", "4" },
                    { "viagem.antt.nome", "Joao" }, { "viagem.antt.rntrc.situacao", "ATIVO" }, { "viagem.antt.rntrc.validade", "31/12/2028" }, { "viagem.antt.rntrc.tipo", "TAC" },
                    { "viagem.antt.rntrc.equiparado.tac", "S" }, { "tag.favorecido.nome", "Joao" }, { "tag.qtde", "2" },
                    { "tag1.numero", "111111" }, { "tag1.placa", "TST7E76" }, { "tag1.status", "ATIVA" }, { "tag1.adesao.data", "05/01/2027" }, { "tag1.adesao.status", "ATIVA" },
                    { "tag1.valepedagio.indicador", "S" }, { "tag2.numero", "222222" }, { "tag2.placa", "CAR1A23" }, { "tag2.status", "INATIVA" }, { "tag2.adesao.data", "" },
                    { "tag2.adesao.status", "INATIVA" }, { "tag2.valepedagio.indicador", "N" }
                };
                // An error answer: code 7 and three instalment messages, the third repeating the
                // first.
                var erro = new[] { "mensagem.codigo=7", "mensagem.parcela1.descricao=Parcela 1 paga.", "mensagem.parcela2.descricao=Parcela 2 paga.", "mensagem.parcela3.descricao=Parcela 1 paga." }
                    .Select(x => x.Split('=')).ToArray();

#pragma warning disable 618
                RetornoWSAdministradora antigo = pamcard.GeraRetornoWSAdm(new ResponseTO { fields = campos.Select(x => new FieldTO { key = x.Key, value = x.Value }).ToArray() });
                RetornoWSAdministradora antigoErro = pamcard.GeraRetornoWSAdm(new ResponseTO { fields = erro.Select(x => new FieldTO { key = x[0], value = x[1] }).ToArray() });
#pragma warning restore 618
                RetornoWSAdministradora novo = pamcard.GeraRetornoWSAdm2(new ExecuteResponse { @return = campos.Select(x => new FieldTO2 { key = x.Key, value = x.Value }).ToArray() });
                RetornoWSAdministradora novoErro = pamcard.GeraRetornoWSAdm2(new ExecuteResponse { @return = erro.Select(x => new FieldTO2 { key = x[0], value = x[1] }).ToArray() });

                foreach (RetornoWSAdministradora r in new[] { antigo, novo })
                {
                    Assert.Equal(Adiministradora.GPSPamcary, r.AdministradoraPEF);
                    // A code of 0 gives one Informacao message holding mensagem.descricao.
                    Assert.Equal(new object[] { TipoMensagemRetorno.Informacao, "Feito." }, new object[] { r.Mensagens.Single().Tipo, r.Mensagens.Single().Descricao });
                    Assert.Equal(new[] { "15", "000000000015", "202701050000001", "5", "3", "05/01/2027", "2", "98,00", "457,00", "4", "Joao", "ATIVO", "31/12/2028", "TAC", "S" },
                                 new[] { r.IdViagemAdministradora, r.NumeroCIOT, r.NumeroProtocolo, r.StatusViagemConsultada, r.StatusParcelaConsultada, r.DataPagamentoParcela,
                                         r.StatusPedagioConsultado, r.PedagioValor, r.PedagioKm, r.RotaID, r.AnttNome, r.AnttRntrcSituacao, r.AnttRntrcValidade, r.AnttRntrcTipo,
                                         r.AnttRntrcEquiparadoTac });
                }
                // The tags and their holder come only from the transactional service's answer.
                Assert.Null(antigo.TagRetorno);
                // Only the transactional mapping fills the tag holder and the numbered tags.
                Assert.Equal("Joao", novo.FavorecidoNome);
                Assert.Equal(new[] { "111111 TST7E76 ATIVA 05/01/2027 S", "222222 CAR1A23 INATIVA  N" },
                             novo.TagRetorno.Select(t => string.Join(" ", t.TagNumero, t.TagPlaca, t.TagStatus, t.AdesaoData, t.ValepedagioIndicador)));
                // An empty adesao date is mapped to null, not to an empty string.
                Assert.Null(novo.TagRetorno[1].AdesaoData);
                // The instalments' messages make the description: each once in the transactional service's answer.
                Assert.Equal(new object[] { TipoMensagemRetorno.Erro, "7", "Parcela 1 paga.\r\nParcela 2 paga.\r\nParcela 1 paga." },
                             new object[] { antigoErro.Mensagens.Single().Tipo, antigoErro.Mensagens.Single().CodigoErroAdministradora, antigoErro.Mensagens.Single().Descricao });
                // The former mapping keeps all three instalment messages and exposes code "7". The
                // transactional one drops the repeated message.
                Assert.Equal(new object[] { TipoMensagemRetorno.Erro, "Parcela 1 paga.\r\nParcela 2 paga." }, new object[] { novoErro.Mensagens.Single().Tipo, novoErro.Mensagens.Single().Descricao });
            }
        }

        [Fact]
        public void TheFormerServiceIsUsedOnlyWhenItsFlagIsSetAndThenNeedsItsAddress()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Configuracao(c);
                Cadastros(c, Grupo);
                var tag = new TagPedagio { ContratanteDocumento = Filial, FavorecidoDocumento = Contratado };
                // Loads the company's configuration, sets the former-service flag to the value
                // given and sends a CONSULTAR_TAG request. The request's root element shows which
                // service was used.
                Func<string, RetornoWSAdministradora> transmitir = pUsar =>
                {
                    ConfiguracaoGPS configuracao = Virtual.BLL.PEF.Administradoras.GPSPamcary.CarregarConfiguracao(c, Grupo, 1);
                    configuracao.SetCustomField("UsarWSPamcaryAntigo", pUsar);
                    configuracao.SetCustomField("UrlWSPamcaryAntigo", UrlAntigo);
                    using (var pamcard = new Pamcard(c, Virtual.Services.Shared.Enums.TipoIntegracao.PEF, configuracao))
                        return pamcard.TransmiteArquivoPEF(Grupo, 1, tag, Context.CONSULTAR_TAG, false);
                };

                // A null flag and "false" use the transactional service. "true" and "S" use the
                // former one.
                RetornoWSAdministradora semFlag = transmitir(null), falso = transmitir("false"), verdadeiro = transmitir("true"), sim = transmitir("S");
                RetornoWSRoterizacao semEndereco;
                // The flag is on but the address is empty, so ConsultarRNTRC has to report the
                // missing address. The finally block clears both fields.
                ServicoAntigo(c, "true", "");
                try
                {
                    semEndereco = new Pedagio(c).ConsultarRNTRC(Grupo, 1, 1, 1, Contratado, 1);
                }
                finally
                {
                    ServicoAntigo(c, null);
                }

                Assert.Equal(new[] { "execute", "execute", "RequestTO", "RequestTO" }, new[] { semFlag, falso, verdadeiro, sim }.Select(x => x.ArquivoEnvio.DocumentElement.Name));
                // Both services return the same description for the same tag query.
                Assert.All(new[] { semFlag, falso, verdadeiro, sim }, x => Assert.Equal(semFlag.Mensagens.Single().Descricao, x.Mensagens.Single().Descricao));
                Assert.True(semEndereco.Erro);
                Assert.Equal("URL do Web Service antigo (UrlWSPamcaryAntigo) não informada nas configurações da Administradora de PEF GPS Pamcary", semEndereco.MensagemCompleta);
            }
        }
    }
}
