/*
 * Builds freight contracts of group 76 directly in the database and drives them through
 * ContratoFrete, Parcela and EFrete, checking both the returned RetornoWSDrateVio and the rows the
 * services write back. Cadastros inserts the shared parties, vehicle and administrator
 * configuration with ON CONFLICT DO NOTHING, so Contrato can call it every time before adding a
 * pending contract, its freight bill, invoice, composition rows and two payables under a fresh
 * number. Emitido sends such a contract first for the tests that need an issued one. Coluna and
 * Situacao read single columns of the contract row back after each call.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.PEF;
using DrateVio.Virtual.Services.PEF.Administradoras;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>
    /// The freight contracts (PEF) of the eFrete administrator through Services.PEF.ContratoFrete,
    /// Parcela and EFrete, against the eFrete stand-in that start-web.sh serves (the URL rows of
    /// 006_pef.sql point at it). Group 76: branch 1 hires a TAC (its vehicle's owner) with a driver
    /// to carry one freight bill from São Paulo to Rio de Janeiro.
    /// </summary>
    public class ContratoFreteEFreteTests
    {
        /// <summary>
        /// Every row these tests insert or query is keyed by this group, which keeps them apart
        /// from InforExchangeTests and its group 81.
        /// </summary>
        private const int Grupo = 76;
        /// <summary>
        /// Party codes used as cadastro keys and as the contract's contractor, driver and
        /// destination. The 14-digit codes are inserted with tipo 2 and the 11-digit ones with tipo
        /// 1.
        /// </summary>
        internal const string Filial = "12345678000195", Contratado = "52998224725", Motorista = "12345678909", Destinatario = "11444777000161";

        /// <summary>Contract numbers this run has not used before (the stand-in keeps the operations it registered).</summary>
        private static long proximaSequencia = DateTimeOffset.UtcNow.ToUnixTimeSeconds() % 100000000 * 10;

        /// <summary>The group's branch, parties, vehicle and eFrete setup (user and password for the login).</summary>
        internal static void Cadastros(PelvivioConnection c, int pGrupo)
        {
            // Branch 1 of company 1 in SP with the Filial code. Every insert here ends in ON
            // CONFLICT DO NOTHING, so repeated calls within a run and across runs leave existing
            // rows as they are.
            c.ExecuteNonQuery("INSERT INTO filial (grupo, empresa, codigo, descricao, cnpj, uf) VALUES (@p0, 1, 1, 'Filial de teste', @p1, 'SP') ON CONFLICT DO NOTHING", pGrupo, Filial);
            // IBGE codes of the two cities; the contract header's origin and destination use these
            // same codes.
            c.ExecuteNonQuery("INSERT INTO cidade_parametro (pais, uf, nome, codigoibge) VALUES ('BRA', 'SP', 'SAO PAULO', 3550308), ('BRA', 'RJ', 'RIO DE JANEIRO', 3304557) ON CONFLICT DO NOTHING");
            Cadastro(c, Filial, 2, "Transportes de Teste Ltda", "12345678", "SP", "SAO PAULO", 1310100);
            // Only the contractor gets an RNTRC, which the owner and vehicle messages of the
            // driver test show; the driver and the destination get none (null).
            Cadastro(c, Contratado, 1, "Joao Transportador", "87654321", "SP", "SAO PAULO", 2011000);
            Cadastro(c, Motorista, 1, "Jose Motorista", null, "SP", "SAO PAULO", 3001000);
            Cadastro(c, Destinatario, 2, "Destino Comercio Ltda", null, "RJ", "RIO DE JANEIRO", 20040002);
            // The driver's licence number, kept in a side table keyed by the driver's code.
            c.ExecuteNonQuery("INSERT INTO cadastro_continua (codigo, numeroregistrocarteirahabilitacao) VALUES (@p0, '01234567890') ON CONFLICT DO NOTHING", Motorista);
            c.ExecuteNonQuery("INSERT INTO marcaveiculo (codigo, descricao) VALUES ('VOL', 'VOLVO') ON CONFLICT DO NOTHING");
            c.ExecuteNonQuery("INSERT INTO marcaveiculo_modelo (marcaveiculo, codigo, descricao) VALUES ('VOL', 'FH', 'FH 540') ON CONFLICT DO NOTHING");
            // Vehicle type with its axle count, referenced by the vehicle below together with the
            // brand and model.
            c.ExecuteNonQuery("INSERT INTO tipoveiculo (codigo, quantidadeeixos) VALUES ('CAV', 3) ON CONFLICT DO NOTHING");
            // The vehicle's owner is the contractor. Plate TST7E76 is the one every contract and
            // every vehicle call in this class uses.
            c.ExecuteNonQuery("INSERT INTO veiculo (placa, proprietario, numerochassi, codigorenavam, anofabricacao, anomodelo, capacidadecarga, capacidadem3, tara," +
                              " paisemplacamento, ufemplacamento, cidadeemplacamento, corcabine, marcaveiculo, modeloveiculo, tipoveiculo)" +
                              " VALUES ('TST7E76', @p0, '9BWZZZ377VT004251', '00123456789', 2020, 2021, 27000, 90, 8500, 'BRA', 'SP', 'SAO PAULO', 'BRANCA', 'VOL', 'FH', 'CAV') ON CONFLICT DO NOTHING", Contratado);
            // Configuration of administrator 4, the one Contrato defaults to and Login is called
            // with: version 1, environment 2, and the login user and password. Because of ON
            // CONFLICT DO NOTHING, a value changed here does not reach a database that already
            // holds the row.
            c.ExecuteNonQuery("INSERT INTO administradorapef_configuracao (administradorapef, grupo, empresa, versao, ambienteemissao, numeroserialcertificadodigital, loginusuario, loginsenha)" +
                              " VALUES (4, @p0, 1, '1', 2, '44524154', 'dratevio', 'senha-de-teste') ON CONFLICT DO NOTHING", pGrupo);
        }

        private static void Cadastro(PelvivioConnection c, string pCodigo, int pTipo, string pNome, string pRntrc, string pUf, string pCidade, int pCep)
        {
            c.ExecuteNonQuery("INSERT INTO cadastro (codigo, tipo, razaosocial, nomefantasia, pais, uf, cidade, endereco, numero, bairro, cep, dddfone, fonesemddd, email, numerorntrc, dtnascimento, dddcelular, celularsemddd)" +
                              " VALUES (@p0, @p1, @p2, @p2, 'BRA', @p3, @p4, 'Rua de Teste', 100, 'Centro', @p5, '11', '33334444', 'teste@example.com', @p6, '1980-05-10', '11', '988887777') ON CONFLICT DO NOTHING",
                              pCodigo, pTipo, pNome, pUf, pCidade, pCep, pRntrc);
        }

        /// <summary>
        /// A new contract waiting to be sent (situacaointerno 1) by the user: a trip manifest and its
        /// freight bill with one invoice, freight 1000 (advance 300, balance 700: payments
        /// by kind, numbered by their payables), and its number; of the group and administrator given.
        /// </summary>
        internal static long Contrato(PelvivioConnection c, int pUsuario = 7601, int pGrupo = Grupo, int pAdministradora = 4)
        {
            // Runs on every call; the ON CONFLICT clauses make the repeats no-ops.
            Cadastros(c, pGrupo);
            // Increment is atomic, so each call takes a distinct number. proximaSequencia starts
            // at the Unix seconds mod 100000000 times 10: at 12345678 it starts at 123456780 and
            // the first contract is 123456781. A run one second later starts 10 numbers higher.
            long sequencia = System.Threading.Interlocked.Increment(ref proximaSequencia);
            // The freight bill number must fit an int: 123456781 becomes 23456781. The tests that
            // locate the invoice or add a payable repeat this same reduction.
            int numero = (int)(sequencia % 100000000);
            // Contract header: situacaointerno 1 (waiting), a trip between the two cities inserted
            // above, weight 12000 and freight 1000, departure in one day and arrival in three.
            // pAdministradora selects the administrator whose path Enviar and the other calls
            // take.
            c.ExecuteNonQuery("INSERT INTO pagamentoeletronicofrete (grupo, empresa, sequencia, filial, unidade, codigousuario, dtemissao, situacaointerno, administradorapef," +
                              " cnpjcpfcodigocontratado, cnpjcpfcodigomotorista, cnpjcpfcodigodestinatario, placaveiculo, dtprevisaosaida, dtprevisaochegada," +
                              " codigoibgecidadeorigem, codigoibgecidadedestino, pesototalcarga, valortotalfrete, dtalt)" +
                              " VALUES (@p0, 1, @p1, 1, 1, @p2, now(), 1, @p6, @p3, @p4, @p5, 'TST7E76', now() + interval '1 day', now() + interval '3 days', 3550308, 3304557, 12000, 1000, now())",
                              pGrupo, sequencia, pUsuario, Contratado, Motorista, Destinatario, pAdministradora);
            // Freight bill from the branch to the destination, numbered with the reduced number so
            // the composition rows can point to it.
            c.ExecuteNonQuery("INSERT INTO conhecimento (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, dtemissao, remetente, destinatario, peso, quantidade, valormercadoria, especiemercadoria, codigoomanaturezamercadoria)" +
                              " VALUES (@p0, 1, 1, 1, 1, 1, @p1, now(), @p2, @p3, 12000, 10, 50000, 'CAIXAS', '1234')", pGrupo, numero, Filial, Destinatario);
            // One invoice on the bill, numbered like it, with no tipocalculo given; the
            // unknown-calculation test sets that column afterwards to make Enviar refuse.
            c.ExecuteNonQuery("INSERT INTO conhecimento_notafiscal (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, sequencia, numeronotafiscal, serienotafiscal, dtemissaonotafiscal, valortotal, codigoomanaturezamercadoria, especiemercadoria, quantidademercadoriaembarque)" +
                              " VALUES (@p0, 1, 1, 1, 1, 1, @p1, 1, @p1, '1', now(), 50000, '1234', 'CAIXAS', 10)", pGrupo, numero);
            // Two composition rows, of document types 23 and 6, both referencing the bill just
            // inserted.
            c.ExecuteNonQuery("INSERT INTO pagamentoeletronicofrete_composicao (grupo, empresa, sequencia, sequenciacomposicao, tipodocumento, grupodocumento, empresadocumento, filialdocumento, unidadedocumento, diferenciadornumerodocumento, seriedocumento, numerodocumento)" +
                              " VALUES (@p0, 1, @p1, 1, 23, @p0, 1, 1, 1, 1, 1, @p2), (@p0, 1, @p1, 2, 6, @p0, 1, 1, 1, 1, 1, @p2)", pGrupo, sequencia, numero);
            // The payables take numero*3 and numero*3+1, leaving numero*3+2 for the one the change
            // test adds. Contract n uses 3n to 3n+2 and n+1 starts at 3n+3, so no two contracts
            // share a payable. The largest value, 99999999*3+2 = 299999999, fits an int.
            Parcela(c, sequencia, numero * 3, 1, 300, 1, pGrupo);
            // Balance of 700, kind 2, due in three days. Together with the 300 advance it makes
            // the 1000 freight of the header.
            Parcela(c, sequencia, numero * 3 + 1, 2, 700, 3, pGrupo);
            return sequencia;
        }

        /// <summary>
        /// Inserts one payable tied to the contract through sequenciapef, with idparcelapef equal
        /// to its own number, situacaopefinterno 1 and payment form 2. pTipoParcela fills both
        /// tipocalculo and tipoparcela, and the due date is pDias days from now.
        /// </summary>
        internal static void Parcela(PelvivioConnection c, long pSequenciaPEF, int pSequencia, int pTipoParcela, decimal pValor, int pDias, int pGrupo = Grupo)
        {
            c.ExecuteNonQuery("INSERT INTO contaapagar (grupo, empresa, filial, unidade, sequencia, sequenciapef, idparcelapef, dtvencimento, valor, situacaopefinterno, tipocalculo, tipoparcela, formapagamento)" +
                              " VALUES (@p0, 1, 1, 1, @p1, @p2, @p1, now() + @p3 * interval '1 day', @p4, 1, @p5, @p6, 2)",
                              pGrupo, pSequencia, pSequenciaPEF, pDias, pValor, pTipoParcela, pTipoParcela);
        }

        /// <summary>
        /// Reads one column of the contract row of company 1. The tests compare its result with
        /// DBNull.Value to see whether a date was written.
        /// </summary>
        internal static object Coluna(PelvivioConnection c, long pSequencia, string pColuna, int pGrupo = Grupo)
        {
            return c.ExecuteScalar("SELECT " + pColuna + " FROM pagamentoeletronicofrete WHERE grupo = @p0 AND empresa = 1 AND sequencia = @p1", pGrupo, pSequencia);
        }

        /// <summary>
        /// Casts situacaointerno straight to int, so the column must not be NULL. The result is
        /// compared with the SituacaoViagem values, or with the raw 1 of a contract still waiting.
        /// </summary>
        internal static int Situacao(PelvivioConnection c, long pSequencia, int pGrupo = Grupo)
        {
            return (int)Coluna(c, pSequencia, "situacaointerno", pGrupo);
        }

        /// <summary>A new contract sent to eFrete (issued, with its CIOT).</summary>
        private static long Emitido(PelvivioConnection c)
        {
            long sequencia = Contrato(c);
            RetornoWSDrateVio envio = new ContratoFrete(c).Enviar(Grupo, 1, sequencia);
            // Fails the calling test here, with the service's message, when the send did not
            // succeed, so no later assert runs on an unissued contract.
            Assert.True(envio.SituacaoEnvio == SituacaoEnvio.SemErro, envio.MensagemCompleta);
            return sequencia;
        }

        [Fact]
        public void AContractIsSentToItsAdministratorAndIssuedWithTheCIOT()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Contrato(c);

                RetornoWSDrateVio envio = new ContratoFrete(c).Enviar(Grupo, 1, sequencia);

                Assert.True(envio.SituacaoEnvio == SituacaoEnvio.SemErro, envio.MensagemCompleta);
                // The CIOT is 12 digits, a slash and 4 digits.
                Assert.Matches(@"^\d{12}/\d{4}$", envio.NumeroCIOT);
                // The message counts the contract's single trip and its two payables.
                Assert.Contains("registrada: CIOT " + envio.NumeroCIOT + " (viagem padrão, 1 viagem, 2 pagamentos)", envio.MensagemCompleta);
                Assert.Equal((int)SituacaoViagem.Emitida, Situacao(c, sequencia));
                Assert.Equal(envio.NumeroCIOT, Coluna(c, sequencia, "numerociot"));
                // dttransmissao is no longer NULL once the contract is sent.
                Assert.NotEqual(DBNull.Value, Coluna(c, sequencia, "dttransmissao"));
                // The same message is stored in the return table under EmissaoPEF.
                Assert.Equal(envio.MensagemCompleta, c.ExecuteScalar("SELECT mensagem FROM pagamentoeletronicofrete_retorno WHERE grupo = @p0 AND sequencia = @p1 AND tipoprocessamento = @p2", Grupo, sequencia, (int)TipoProcessamento.EmissaoPEF));
                // The request sent is kept, and it carries the contract's sequence as
                // IdOperacaoCliente; the query test later finds that same id in Consultar's
                // message.
                Assert.Contains(">" + sequencia + "</IdOperacaoCliente>", (string)c.ExecuteScalar("SELECT arquivoenvio FROM pagamentoeletronicofrete_arquivo WHERE grupo = @p0 AND sequencia = @p1 AND operacao = @p2", Grupo, sequencia, (int)TipoProcessamento.EmissaoPEF));
            }
        }

        [Fact]
        public void ThePendingContractsOfTheUserAreSentOnce()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // User 7602 appears only in this test, so the pending list holds this contract
                // plus any that earlier runs left for that user; the first call sends those too.
                long sequencia = Contrato(c, 7602);
                var servico = new ContratoFrete(c);

                var enviados = servico.EnviarPendetes(Grupo, 1, 7602);
                // This contract is issued by now, so the second call must not send it again.
                var depois = servico.EnviarPendetes(Grupo, 1, 7602);

                // Find gives null when the contract is missing from the list; envio?. keeps the
                // failure message from throwing.
                RetornoWSDrateVio envio = enviados.Find(r => r.SequenciaPEF == sequencia);
                Assert.True(envio != null && envio.SituacaoEnvio == SituacaoEnvio.SemErro, envio?.MensagemCompleta);
                Assert.Equal((int)SituacaoViagem.Emitida, Situacao(c, sequencia));
                Assert.DoesNotContain(depois, r => r.SequenciaPEF == sequencia);
            }
        }

        [Fact]
        public void AQueryReadsTheOperationAtTheAdministrator()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);

                RetornoWSDrateVio consulta = new ContratoFrete(c).Consultar(Grupo, 1, sequencia);

                // Consultar reports EnviadoComSucesso and code 2, and the operation reads as open
                // ('Aberto') at the administrator; the local state stays issued.
                Assert.Equal(SituacaoEnvio.EnviadoComSucesso, consulta.SituacaoEnvio);
                Assert.Equal(2, consulta.CodigoSituacaoDrateVio);
                Assert.Equal(Coluna(c, sequencia, "numerociot"), consulta.NumeroCIOT);
                Assert.Contains("(IdOperacaoCliente " + sequencia + "): Aberto", consulta.MensagemCompleta);
                Assert.Equal((int)SituacaoViagem.Emitida, Situacao(c, sequencia));
            }
        }

        [Fact]
        public void AClosedContractIsClosedAtTheAdministratorAndAnUpdateBringsThatStateBack()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);
                var servico = new ContratoFrete(c);

                RetornoWSDrateVio encerramento = servico.Encerrar(Grupo, 1, sequencia);
                // The protocol the closure wrote on the contract, looked for in the message below.
                object protocolo = Coluna(c, sequencia, "numeroprotocolo");
                // Overwrites the closed state with 2, so the Encerrada read at the end can only
                // come from Atualizar reading the administrator.
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET situacaointerno = 2 WHERE grupo = @p0 AND sequencia = @p1", Grupo, sequencia);
                RetornoWSDrateVio atualizacao = servico.Atualizar(Grupo, 1, sequencia);

                Assert.Equal(SituacaoEnvio.EnviadoComSucesso, encerramento.SituacaoEnvio);
                Assert.Contains("encerrada: protocolo " + protocolo, encerramento.MensagemCompleta);
                // Atualizar reports code 3 for the closed operation.
                Assert.Equal(3, atualizacao.CodigoSituacaoDrateVio);
                Assert.Equal((int)SituacaoViagem.Encerrada, Situacao(c, sequencia));
            }
        }

        [Fact]
        public void ACancelledContractKeepsItsReasonAndTheAdministratorsProtocol()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);

                // The reason is passed through and stored in motivocancelamento, together with
                // dtcancelamento.
                RetornoWSDrateVio cancelamento = new ContratoFrete(c).Cancelar(Grupo, 1, sequencia, "Carga desistida pelo cliente");

                Assert.Equal(SituacaoEnvio.EnviadoComSucesso, cancelamento.SituacaoEnvio);
                Assert.Contains("cancelada: protocolo " + Coluna(c, sequencia, "numeroprotocolo"), cancelamento.MensagemCompleta);
                Assert.Equal((int)SituacaoViagem.Cancelada, Situacao(c, sequencia));
                Assert.Equal("Carga desistida pelo cliente", Coluna(c, sequencia, "motivocancelamento"));
                Assert.NotEqual(DBNull.Value, Coluna(c, sequencia, "dtcancelamento"));
            }
        }

        [Fact]
        public void ARectificationSendsTheContractAsItIsNowAndMarksItSent()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);
                // Changes the weight to 13000 and moves the transmission time back an hour, so the
                // new stamp is strictly later even if it falls in the same second.
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET pesototalcarga = 13000, dttransmissao = dttransmissao - interval '1 hour' WHERE grupo = @p0 AND sequencia = @p1", Grupo, sequencia);
                DateTime antes = (DateTime)Coluna(c, sequencia, "dttransmissao");

                RetornoWSDrateVio retificacao = new ContratoFrete(c).Retificar(Grupo, 1, sequencia);

                Assert.Contains(" retificada: ", retificacao.MensagemCompleta);
                // The weight is shown in Brazilian format, with a dot for thousands and a comma
                // for decimals.
                Assert.Contains("peso da carga 13.000,00", retificacao.MensagemCompleta);
                Assert.True((DateTime)Coluna(c, sequencia, "dttransmissao") > antes);
                // A rectification leaves the contract issued.
                Assert.Equal((int)SituacaoViagem.Emitida, Situacao(c, sequencia));
            }
        }

        [Fact]
        public void AChangeAddsTheNewInstalmentAsAPaymentAndTheInstalmentsSituationReadsIt()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);
                // The third payable number of this contract, numero*3+2, left free by Contrato.
                int nova = (int)(sequencia % 100000000) * 3 + 2;
                // Kind 2, value 150, due in five days, added after issue so that Alterar has
                // exactly one new payment to send.
                Parcela(c, sequencia, nova, 2, 150, 5);

                RetornoWSDrateVio alteracao = new ContratoFrete(c).Alterar(Grupo, 1, sequencia);
                // Reads the payable by group, company 1, branch 1, unit 1 and its number, the key
                // columns Parcela inserts.
                RetornoWSDrateVio situacao = new DrateVio.Virtual.Services.PEF.Parcela(c).AtualizarSituacao(Grupo, 1, 1, 1, nova);

                Assert.Contains("1 pagamento adicionado à operação " + Coluna(c, sequencia, "numerociot") + " (total 150,00); 2 já registrados", alteracao.MensagemCompleta);
                Assert.Equal(SituacaoEnvio.Concluido, situacao.SituacaoEnvio);
                // The status call sees all three transactions of the operation: the two sent at
                // issue and the one just added.
                Assert.Equal("3 transações de 1 operação: 3 Agendado.", situacao.MensagemCompleta);
            }
        }

        [Fact]
        public void TheInstalmentsInProcessingAreReadEachFromItsOperation()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // Moves any payables of the group that earlier tests left in processing (2) to 3,
                // so the call below only finds this contract's.
                c.ExecuteNonQuery("UPDATE contaapagar SET situacaopefinterno = 3 WHERE grupo = @p0 AND situacaopefinterno = 2", Grupo);
                long sequencia = Emitido(c);
                // Marks both payables of the new contract as in processing.
                c.ExecuteNonQuery("UPDATE contaapagar SET situacaopefinterno = 2 WHERE grupo = @p0 AND sequenciapef = @p1", Grupo, sequencia);

                var situacoes = new DrateVio.Virtual.Services.PEF.Parcela(c).AtualizarSituacaoParacelasEmProcessamento(Grupo, 1, 1, 1);

                // One result per payable. Each reads the whole operation, so both report the same
                // two transactions.
                Assert.Equal(2, situacoes.Count);
                Assert.All(situacoes, r => Assert.Equal("2 transações de 1 operação: 2 Agendado.", r.MensagemCompleta));
            }
        }

        [Fact]
        public void TheContractsPdfComesFromTheAdministrator()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Emitido(c);

                RetornoWSDrateVio pdf = new ContratoFrete(c).ContratoFretePDF(Grupo, 1, sequencia);

                Assert.Equal(SituacaoEnvio.EnviadoComSucesso, pdf.SituacaoEnvio);
                // The first four bytes of EFretePdf must be the PDF file signature.
                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf.EFretePdf, 0, 4));
            }
        }

        [Fact]
        public void TheDriverOwnerAndVehicleAreRecordedAndReadBackAtTheAdministrator()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Contrato(c);
                var efrete = new EFrete(c, Grupo, 1);
                // Gives the driver a fax number; Cadastro leaves it empty.
                c.ExecuteNonQuery("UPDATE cadastro SET dddfax = '11', faxsemddd = '55556666' WHERE codigo = @p0", Motorista);

                RetornoWSDrateVio motorista = efrete.GravarMotorista(sequencia);
                RetornoWSDrateVio proprietario = efrete.GravarProprietario(sequencia, Contratado);
                RetornoWSDrateVio veiculo = efrete.GravarVeiculo(sequencia, "TST7E76");
                RetornoWSDrateVio login = efrete.Login(sequencia, 4);

                Assert.Contains("Jose Motorista", motorista.MensagemCompleta);
                // The stored request for PEFEnviarMotorista carries the driver's landline number
                // from Cadastro.
                Assert.Contains("33334444", (string)c.ExecuteScalar("SELECT arquivoenvio FROM pagamentoeletronicofrete_arquivo WHERE grupo = @p0 AND sequencia = @p1 AND operacao = @p2",
                                                                    Grupo, sequencia, (int)TipoProcessamento.PEFEnviarMotorista));
                Assert.Contains("Joao Transportador, RNTRC 87654321", proprietario.MensagemCompleta);
                Assert.Contains("Veículo TST7E76, RNTRC 87654321", veiculo.MensagemCompleta);
                // Read-back messages show the CPFs with dots and a dash and end in the
                // registration time, hence StartsWith.
                Assert.StartsWith("Motorista 123.456.789-09 - Jose Motorista, cadastrado em ", efrete.ObterMotorista(sequencia).MensagemCompleta);
                Assert.StartsWith("Proprietário 529.982.247-25 - Joao Transportador, RNTRC 87654321, cadastrado em ", efrete.ObterProprietario(sequencia, Contratado).MensagemCompleta);
                Assert.StartsWith("Veículo TST7E76, RNTRC 87654321, cadastrado em ", efrete.ObterVeiculoPorPlaca(sequencia, "TST7E76").MensagemCompleta);
                Assert.StartsWith("Veículo TST7E76 vinculado ao RNTRC 87654321", efrete.ObterVinculoParaTransporte(sequencia).MensagemCompleta);
                // Login is called with administrator 4 and returns Concluido with the token's
                // expiry.
                Assert.Equal(SituacaoEnvio.Concluido, login.SituacaoEnvio);
                Assert.StartsWith("Login efetuado; token válido até ", login.MensagemCompleta);
            }
        }

        [Fact]
        public void AContractWithAnRntrcThatIsNotANumberIsNotSent()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Contrato(c);
                // A second contractor whose RNTRC has letters and a hyphen; ON CONFLICT keeps the
                // row from the first run on later runs.
                c.ExecuteNonQuery("INSERT INTO cadastro (codigo, tipo, razaosocial, numerorntrc) VALUES ('39053344705', 1, 'Sem RNTRC', 'ANTT-1') ON CONFLICT DO NOTHING");
                // The contract now names that party as contractor, so the RNTRC format check
                // refuses the send.
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET cnpjcpfcodigocontratado = '39053344705' WHERE grupo = @p0 AND sequencia = @p1", Grupo, sequencia);

                RetornoWSDrateVio envio = new ContratoFrete(c).Enviar(Grupo, 1, sequencia);

                Assert.Equal(SituacaoEnvio.ComErro, envio.SituacaoEnvio);
                Assert.Equal("RNTRC do Contratante: ANTT-1 - está em um formato inválido.", envio.MensagemCompleta);
                // A refused send leaves the contract waiting (1).
                Assert.Equal(1, Situacao(c, sequencia));
            }
        }

        [Fact]
        public void AContractWithAnInvoiceOfAnUnknownCalculationTypeIsNotSent()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Contrato(c);
                // Sets tipocalculo 4 on the contract's invoice, found by the reduced bill number.
                c.ExecuteNonQuery("UPDATE conhecimento_notafiscal SET tipocalculo = 4 WHERE grupo = @p0 AND numero = @p1", Grupo, (int)(sequencia % 100000000));

                RetornoWSDrateVio envio = new ContratoFrete(c).Enviar(Grupo, 1, sequencia);

                Assert.Equal(SituacaoEnvio.ComErro, envio.SituacaoEnvio);
                // The expected message ends with a space.
                Assert.Equal("Tipo de Calculo 4 não está implementado. ", envio.MensagemCompleta);
                Assert.Equal(1, Situacao(c, sequencia));
            }
        }

        [Fact]
        public void EachOperationGoesToTheAdministratorOfTheContractOrSaysItHasNone()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // Two contracts: one moved to administrator 2 (DBTrans), and one marked as
                // per-trip (viagem = 1).
                long dbtrans = Contrato(c), viagem = Contrato(c);
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET administradorapef = 2 WHERE grupo = @p0 AND sequencia = @p1", Grupo, dbtrans);
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET viagem = 1 WHERE grupo = @p0 AND sequencia = @p1", Grupo, viagem);
                var servico = new ContratoFrete(c);

                // DBTrans has no Retificar or ObterPDF path; the message names the method and the
                // administrator's description.
                Assert.Equal("Método \"Retificar\" não homologado para a administradora de PEF " + Adiministradora.DBTrans.DescriptionOf(), servico.Retificar(Grupo, 1, dbtrans).MensagemCompleta);
                Assert.Equal("Método \"ObterPDF\" não homologado para a administradora de PEF " + Adiministradora.DBTrans.DescriptionOf(), servico.ContratoFretePDF(Grupo, 1, dbtrans).MensagemCompleta);
                // An eFrete per-trip contract is refused at EnviarViagem, and a per-trip contract
                // has no closure at all.
                Assert.Equal("Método \"EnviarViagem\" não homologado para a administradora de PEF EFrete", servico.Enviar(Grupo, 1, viagem).MensagemCompleta);
                Assert.Equal("Pagamento Eletrônico de Frete por viagem não possue encerramento.", servico.Encerrar(Grupo, 1, viagem).MensagemCompleta);
                // Expects no contract of group 76 with sequence 1, so the not-found message comes
                // back.
                Assert.Equal("Pagamento Eletrônico de Frete de Sequência 1 não encontrado.", servico.Consultar(Grupo, 1, 1).MensagemCompleta);
                // None of these calls changed the per-trip contract's state.
                Assert.Equal(1, Situacao(c, viagem));
            }
        }

        [Fact]
        public void TheServiceAddressIsChosenByAdministratorEnvironmentAndOperation()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long sequencia = Contrato(c);
                c.ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET administradorapef = 2 WHERE grupo = @p0 AND sequencia = @p1", Grupo, sequencia);
                // DBTrans configuration with environment 0; the upsert forces 0 even when an
                // earlier run stored another value.
                c.ExecuteNonQuery("INSERT INTO administradorapef_configuracao (administradorapef, grupo, empresa, versao, ambienteemissao, loginid, loginusuario, loginsenha)" +
                                  " VALUES (2, @p0, 1, '1', 0, '1', 'dratevio', 'senha-de-teste') ON CONFLICT (administradorapef, grupo, empresa) DO UPDATE SET ambienteemissao = 0", Grupo);

                RetornoWSDrateVio envio = new ContratoFrete(c).Enviar(Grupo, 1, sequencia);

                // PegaUrlWebService resolves the address from the administrator, the environment
                // and the operation; the eFrete logon and vehicle services are asked for in
                // different environments.
                Assert.Equal("http://127.0.0.1:8080/EFrete/LogonService.asmx", Virtual.BLL.PEF.ContratoFrete.PegaUrlWebService(c, Adiministradora.EFrete, Virtual.Types.Enums.Ambiente.Homologacao, Operacao.Login));
                Assert.Equal("http://127.0.0.1:8080/EFrete/VeiculosService.asmx", Virtual.BLL.PEF.ContratoFrete.PegaUrlWebService(c, Adiministradora.EFrete, Virtual.Types.Enums.Ambiente.Producao, Operacao.CadastrarVeiculoPEF));
                // With environment 0 the DBTrans send reads as environment Indefinido and finds no
                // URL for ManterOperacao; Trim drops whitespace around the message. The contract
                // stays waiting.
                Assert.Equal("URL do web service da administradora de PEF " + Adiministradora.DBTrans.DescriptionOf() + " não cadastrada para o ambiente Indefinido e a operação ManterOperacao.", envio.MensagemCompleta.Trim());
                Assert.Equal(1, Situacao(c, sequencia));
            }
        }
    }
}
