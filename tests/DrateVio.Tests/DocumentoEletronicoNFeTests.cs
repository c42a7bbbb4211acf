/*
 * Drives the NF-e jobs of DrateVioVirtual2 through their façades against the SEFAZ service the
 * tests run against, and checks the rows and XML each job leaves behind. Empresa configures the
 * group, branch and unit rows. Lote and LoteNFe write a waiting lot, and LoteNFe also writes one
 * invoice per recipient name. Autorizada chains LoteNFe, EnviarLote and ConsultarRecibo and
 * returns the key of the authorised document; most tests start from it, and the recipient tests
 * reuse these helpers through a static import. Numbers come from one shared counter so that each
 * run and each test uses numbers SEFAZ has not seen yet.
 */
using System;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>
    /// The NF-e jobs of DrateVioVirtual2 through their façades, against the SEFAZ stand-in that
    /// start-web.sh serves (the URL rows of 005_documentoeletronico.sql point at it), signed with the
    /// certificate that .ci/setup installs. Group 72 is the test company: branch 1 in SP, unit 1.
    /// </summary>
    public class DocumentoEletronicoNFeTests
    {
        /// <summary>
        /// Group 72 is used only by this class; the recipient tests use groups 74 and 75 through
        /// the helpers' pGrupo parameter.
        /// </summary>
        private const int Grupo = 72;
        /// <summary>
        /// The default branch CNPJ and the emitter CNPJ of every invoice LoteNFe writes; it also
        /// appears at positions 7 to 20 of every key asserted below.
        /// </summary>
        internal const string Emissor = "12345678000195";

        /// <summary>Numbers this run has not used before (the stand-in keeps what it authorised).</summary>
        private static int proximoNumero = (int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() % 90000000) * 10;

        /// <summary>
        /// The seed is the clock in seconds modulo 90,000,000, times 10. For example, a reading of
        /// 1,000,000,123 gives 10,000,123, so the seed is 100,001,230 and the first number is
        /// 100,001,231. The seed never exceeds 899,999,990, so the numbers fit the 9 digits of the
        /// key. Interlocked.Increment gives every caller a distinct value even when tests run in
        /// parallel.
        /// </summary>
        internal static int NovoNumero()
        {
            return System.Threading.Interlocked.Increment(ref proximoNumero);
        }

        /// <summary>The test company of the group, its branch in SP, and its unit issuing the type in homologation (contingency as given).</summary>
        internal static void Empresa(PelvivioConnection c, int pGrupo, int pTipoDocumento, int pContingencia = 1, string pCnpj = Emissor)
        {
            // ON CONFLICT DO NOTHING means the first call for a group decides its certificate row
            // and its branch CNPJ; later calls with another pCnpj do not change them.
            c.ExecuteNonQuery("INSERT INTO empresa_configuracao (grupo, empresa, numeroserialcertificadodigital) VALUES (@p0, 1, '44524154') ON CONFLICT DO NOTHING", pGrupo);
            c.ExecuteNonQuery("INSERT INTO filial (grupo, empresa, codigo, descricao, cnpj, uf) VALUES (@p0, 1, 1, 'Filial de teste', @p1, 'SP') ON CONFLICT DO NOTHING", pGrupo, pCnpj);
            // Deleting first makes each call replace the unit row of that type, which lets a test
            // switch the contingency back and forth.
            c.ExecuteNonQuery("DELETE FROM unidade_parametro WHERE grupo = @p0 AND tipodocumento = @p1", pGrupo, pTipoDocumento);
            c.ExecuteNonQuery("INSERT INTO unidade_parametro (grupo, empresa, filial, unidade, tipodocumento, diferenciadornumeropadrao, contingenciadocumentoeletronico, modalidadecontingencia, emitirdocumentoeletronico)" +
                              " VALUES (@p0, 1, 1, 1, @p1, 1, @p2, 1, 2)", pGrupo, pTipoDocumento, pContingencia);
        }

        /// <summary>
        /// Shortcut for the NF-e unit of group 72.
        /// </summary>
        private static void Empresa(PelvivioConnection c, int pContingencia = 1)
        {
            Empresa(c, Grupo, 12, pContingencia);
        }

        /// <summary>A lot of the type waiting to be sent from unit 1 (contingency as given), with a document of each number.</summary>
        internal static void Lote(PelvivioConnection c, int pGrupo, int pTipoDocumento, long pLote, int pContingencia, params int[] pNumeros)
        {
            // The lot header is written with situacao 1 and ambienteemissao 2, for branch 1 and
            // unit 1 in SP.
            c.ExecuteNonQuery("INSERT INTO documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, filial, unidade, situacao, ambienteemissao, contingencia, modalidadecontingencia)" +
                              " VALUES (@p0, 1, 'SP', @p1, @p2, 1, 1, 1, 2, @p3, 1)", pGrupo, pTipoDocumento, pLote, pContingencia);
            // Documents get sequencia 1, 2, … in the order of pNumeros. Only type 12 gets the
            // emitter CNPJ; the other types get NULL there.
            for (int i = 0; i < pNumeros.Length; i++)
                c.ExecuteNonQuery("INSERT INTO documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, filialdocumento, unidadedocumento, cnpjcpfcodigoemissordocumento," +
                                  " diferenciadornumerodocumento, seriedocumento, numerosequenciadocumento, situacao) VALUES (@p0, 1, 'SP', @p1, @p2, @p3, 1, 1, @p4, 1, 1, @p5, 1)",
                                  pGrupo, pTipoDocumento, pLote, i + 1, pTipoDocumento == 12 ? Emissor : null, pNumeros[i]);
        }

        /// <summary>A lot of NF-e waiting to be sent, one invoice per recipient name (null for none) to CNPJ 98765432000198; the invoices' numbers.</summary>
        internal static int[] LoteNFe(PelvivioConnection c, int pGrupo, long pLote, params string[] pDestinatarios)
        {
            // One fresh number per entry, including null entries, so the invoices and the lot
            // documents line up by index.
            int[] numeros = pDestinatarios.Select(d => NovoNumero()).ToArray();
            Lote(c, pGrupo, 12, pLote, 1, numeros);
            for (int i = 0; i < numeros.Length; i++)
            {
                // The invoice is tied to the lot through numerolotenfe. A null name leaves
                // nomedestinatario empty, which the schema test relies on to get an xNome error.
                c.ExecuteNonQuery("INSERT INTO notafiscalsaida (grupo, empresa, filial, unidade, cnpjcpfcodigoemissor, diferenciadornumero, serie, numero, codigousuario, emissaoeletronica, dtemissao," +
                                  " naturezaoperacao, cnpjcpfdestinatario, nomedestinatario, valortotal, ufemissornfe, ambienteemissaonfe, numerolotenfe, cnpjcpfcodigo)" +
                                  " VALUES (@p0, 1, 1, 1, @p1, 1, 1, @p2, 5, 1, now(), 'Venda de mercadoria', '98765432000198', @p3, 150.00, 'SP', 2, @p4, '98765432000198')",
                                  pGrupo, Emissor, numeros[i], pDestinatarios[i], pLote);
                // One item of 3 × 50.00, which adds up to the invoice's valortotal of 150.00.
                c.ExecuteNonQuery("INSERT INTO notafiscalsaida_item (grupo, empresa, filial, unidade, cnpjcpfcodigoemissor, diferenciadornumero, serie, numero, item, codigoproduto, descricao, ncm, cfop, unidademedida, quantidade, valorunitario, valortotal)" +
                                  " VALUES (@p0, 1, 1, 1, @p1, 1, 1, @p2, 1, 'P01', 'Caixa de papelao', '48191000', '5102', 'UN', 3, 50.00, 150.00)", pGrupo, Emissor, numeros[i]);
            }
            return numeros;
        }

        /// <summary>
        /// Shortcut that writes the NF-e lot for group 72.
        /// </summary>
        private static int[] Lote(PelvivioConnection c, long pLote, params string[] pDestinatarios)
        {
            return LoteNFe(c, Grupo, pLote, pDestinatarios);
        }

        /// <summary>Sends and queries a lot of one NF-e of the group; its access key once authorised.</summary>
        internal static string Autorizada(PelvivioConnection c, int pGrupo = Grupo)
        {
            // The lot number comes from the same counter as the invoice numbers, so it is also
            // unique in the run.
            long lote = NovoNumero();
            LoteNFe(c, pGrupo, lote, "Cliente Um");
            new Envio(c, "").EnviarLote(pGrupo, 1, "SP", 12, lote);
            new Consulta(c, "").ConsultarRecibo(pGrupo, 1, "SP", 12, lote);
            // Only a document that reached situacao 3 (authorised) is picked, after the receipt
            // query has stored its outcome.
            return (string)c.ExecuteScalar("SELECT chaveacesso FROM documentoeletronicolote_documento WHERE grupo = @p0 AND numerolote = @p1 AND situacao = 3", pGrupo, lote);
        }

        [Fact]
        public void ALotOfTwoNFeIsSignedSentAndItsReceiptQueriedStoresBothProtocolsAndTheirXml()
        {
            // A folder with a fresh GUID, so files from earlier runs cannot satisfy the Single()
            // below.
            string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "xmldistribuicao-" + Guid.NewGuid().ToString("N"));
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c);
                // Only the construction is needed here; the object is discarded before the
                // parameter rows of service 7 are updated.
                new DrateVio.Virtual.Services.Maintenance.EDIWS(c, "EDIWS", "WebService");
                // The CASE sets the path parameter to the folder and the other parameter to
                // 'true', so the receipt query writes the distributed XML there.
                c.ExecuteNonQuery("UPDATE manutencao.gerenciamentoservico_parametro SET valorparametro = CASE nomeparametro WHEN 'XMLDistribuicao_Caminho' THEN @p0 ELSE 'true' END" +
                                  " WHERE codigoservico = 7 AND nomeparametro IN ('XMLDistribuicao_Salvar', 'XMLDistribuicao_Caminho')", pasta);
                // The finally block turns saving off again even when an assert fails, so later
                // tests do not write files.
                try
                {
                    long lote = NovoNumero();
                    int[] numeros = Lote(c, lote, "Cliente Um", "Cliente Dois");

                    RetornoDrateVioVirtual2 envio = new Envio(c, "").EnviarLote(Grupo, 1, "SP", 12, lote);
                    // Read between the send and the query: the send alone must already have stored
                    // the receipt as a number.
                    object recibo = c.ExecuteScalar("SELECT numeroreciboentrega FROM documentoeletronicolote WHERE grupo = @p0 AND numerolote = @p1", Grupo, lote);
                    RetornoDrateVioVirtual2 consulta = new Consulta(c, "").ConsultarRecibo(Grupo, 1, "SP", 12, lote);

                    Assert.True(envio.SituacaoProcessamento == SituacaoProcessamento.Processada, envio.Mensagem);
                    Assert.IsType<long>(recibo);
                    Assert.True(consulta.SituacaoProcessamento == SituacaoProcessamento.Processada, consulta.Mensagem);
                    Assert.Equal(3, c.ExecuteScalar("SELECT situacao FROM documentoeletronicolote WHERE grupo = @p0 AND numerolote = @p1", Grupo, lote));
                    foreach (int numero in numeros)
                    {
                        // The key is read only once the invoice is authorised (situacaonfe 3) and
                        // has a protocol number.
                        string chave = (string)c.ExecuteScalar("SELECT chaveacessonfe FROM notafiscalsaida WHERE grupo = @p0 AND numero = @p1 AND situacaonfe = 3 AND numeroprotocolonfe IS NOT NULL", Grupo, numero);
                        // UF 35, year 26, any month, then Emissor, model 55, series 001, the
                        // 9-digit number, emission type 1 and 9 more digits. Number 123 gives
                        // …55001000000123 1 followed by 9 digits.
                        Assert.Matches("^3526\\d{2}" + Emissor + "55001" + numero.ToString("000000000") + "1\\d{9}$", chave);
                        // The file is stored under NFe, then the recipient's CNPJ, with a name
                        // starting with the key; Single() requires exactly one such file.
                        string xml = System.IO.File.ReadAllText(System.IO.Directory.GetFiles(System.IO.Path.Combine(pasta, "NFe", "98765432000198"), chave + "*").Single());
                        Assert.Contains("<protNFe", xml);
                        Assert.Contains("<Signature", xml);
                    }
                }
                finally
                {
                    c.ExecuteNonQuery("UPDATE manutencao.gerenciamentoservico_parametro SET valorparametro = 'false' WHERE codigoservico = 7 AND nomeparametro = 'XMLDistribuicao_Salvar'");
                }
            }
        }

        [Fact]
        public void ALotThatDoesNotExistIsReportedByTheSendAndTheReceiptQuery()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c);
                // Lot 1 is not written by this test.
                RetornoDrateVioVirtual2 envio = new Envio(c, "").EnviarLote(Grupo, 1, "SP", 12, 1);
                RetornoDrateVioVirtual2 consulta = new Consulta(c, "").ConsultarRecibo(Grupo, 1, "SP", 12, 1);

                Assert.Equal(SituacaoProcessamento.ErroEnvio, envio.SituacaoProcessamento);
                Assert.Equal("Lote não encontrado no sistema DrateVio.", envio.Mensagem.Trim());
                // The configuration is read from the lot before the lot is looked for.
                Assert.Equal(SituacaoProcessamento.Rejeitado, consulta.SituacaoProcessamento);
                // The unit comes out as 0 because no lot row was found to read it from.
                Assert.Contains("Não foi possível localizar os parâmetros da unidade 0.", consulta.Mensagem);
            }
        }

        [Fact]
        public void TheStatusOfAnAuthorisedNFeIsBroughtFromSefaz()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c);
                string chave = Autorizada(c);
                // Moving the invoice back to situacao 1 means the last assert only passes if
                // SincronizarSituacao wrote 3 again from SEFAZ's answer.
                c.ExecuteNonQuery("UPDATE notafiscalsaida SET situacaonfe = 1 WHERE chaveacessonfe = @p0", chave);

                string situacao = new Consulta(c, "").ConsultarSituacao(chave);
                string protocolo = new Consulta(c, "").ConsultarProtocolo(chave);
                RetornoDrateVioVirtual2Simples sincronizada = new Consulta(c, "").SincronizarSituacao(chave);
                RetornoDrateVioVirtual2Simples eventos = new Consulta(c, "").SincronizarEventos(chave);

                // Status 100 is SEFAZ's answer for an authorised NF-e.
                Assert.Contains("<cStat>100</cStat>", situacao);
                Assert.Contains(chave, protocolo);
                Assert.True(sincronizada.Sucesso, sincronizada.DescricaoRetorno);
                Assert.True(eventos.Sucesso, eventos.DescricaoRetorno);
                Assert.Equal(3, c.ExecuteScalar("SELECT situacaonfe FROM notafiscalsaida WHERE chaveacessonfe = @p0", chave));
            }
        }

        [Fact]
        public void AnAuthorisedNFeIsCancelledAndSefazThenReportsItCancelled()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c);
                string chave = Autorizada(c);
                int numero = (int)c.ExecuteScalar("SELECT numero FROM notafiscalsaida WHERE chaveacessonfe = @p0", chave);

                // Cancels by the invoice's identity (group, branch, unit, CNPJ, series, number)
                // instead of by its key, with user 5 and the justification text.
                RetornoDrateVioVirtual2Simples cancelamento = new Cancelamento(c, "", Grupo, 1).DocumentoEletronico(12, Grupo, 1, 1, 1, Emissor, 1, 1, numero, 5, "Cancelada a pedido do cliente");
                string situacao = new Consulta(c, "").ConsultarSituacao(chave);
                string exportada = new DrateVio.Virtual.Services.DrateVioVirtual2.NFe.ArquivoXml(c).ExportXmlCancelamento(chave);
                string distribuida = new DrateVio.Virtual.Services.DrateVioVirtual2.NFe.ArquivoXml(c).DistribuicaoCancelamento(Grupo, 1, 1, 1, Emissor, 1, 1, numero);

                Assert.True(cancelamento.Sucesso, cancelamento.DescricaoRetorno);
                // After the cancellation SEFAZ answers with status 101, and the invoice moves to
                // situacao 7.
                Assert.Contains("<cStat>101</cStat>", situacao);
                Assert.Equal(7, c.ExecuteScalar("SELECT situacaonfe FROM notafiscalsaida WHERE chaveacessonfe = @p0", chave));
                Assert.Contains("<procEventoNFe", exportada);
                Assert.Contains("<tpEvento>110111</tpEvento>", exportada);
                // Export by key and distribution by invoice identity must return the same
                // cancellation XML.
                Assert.Equal(exportada, distribuida);
            }
        }

        /// <summary>Registers the cancellation of the authorised NF-e in an event lot of its own and sends the lot; the lot's number.</summary>
        private static long CanceladaEmLote(PelvivioConnection c, string pChave)
        {
            // Looks up the authorised document by its key to register the cancellation event on
            // it.
            var documento = DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento.DocumentoGenericoByChaveAcesso(c, pChave);
            long evento = new DrateVio.Virtual.BLL.DocumentoEletronicoEventoRegistrado(c).GerarEvento(documento, DrateVio.Virtual.Types.Enums.TipoEventoDocumentoEletronico.Cancelamento,
                "Cancelada a pedido do cliente", 5, true, true, true);
            long lote = (long)c.ExecuteScalar("SELECT numerolote FROM documentoeletronicoeventoregistrado WHERE sequencia = @p0", evento);
            // The event lot needs a header of type 143 before Envio can find it.
            Lote(c, Grupo, 143, lote, 1);
            RetornoDrateVioVirtual2 envio = new Envio(c, "").EnviarLote(Grupo, 1, "SP", 143, lote);
            // Asserted here so that callers can rely on a lot that was already answered.
            Assert.True(envio.SituacaoProcessamento == SituacaoProcessamento.Processada, envio.Mensagem);
            return lote;
        }

        [Fact]
        public void ACancellationThatFailedOnceIsSentAgainWithTheSequenceSefazExpects()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c);
                string chave = Autorizada(c);
                int numero = (int)c.ExecuteScalar("SELECT numero FROM notafiscalsaida WHERE chaveacessonfe = @p0", chave);

                // The short justification is refused, so no event reaches SEFAZ on this first try.
                RetornoDrateVioVirtual2Simples curta = new Cancelamento(c, "", Grupo, 1).DocumentoEletronico(12, Grupo, 1, 1, 1, Emissor, 1, 1, numero, 5, "Curta");
                new Cancelamento(c, "", Grupo, 1).DocumentoEletronico(12, Grupo, 1, 1, 1, Emissor, 1, 1, numero, 5, "Cancelada a pedido do cliente");

                Assert.False(curta.Sucesso);
                // The key starts at position 9 of the id, right after the 8 characters of
                // "ID110111", and runs for 44 characters. The accepted event must end in "01", so
                // the refused try did not use up sequence 1.
                Assert.Equal("ID110111" + chave + "01", c.ExecuteScalar("SELECT idevento FROM documentoeletronicoeventoregistrado WHERE substr(idevento, 9, 44) = @p0 AND situacaoevento = 3 AND codigostatus = 135", chave));
                Assert.Equal(7, c.ExecuteScalar("SELECT situacaonfe FROM notafiscalsaida WHERE chaveacessonfe = @p0", chave));
            }
        }

        [Fact]
        public void AnEventLotAnsweredBySefazIsMarkedProcessedAndCannotBeSentAgain()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c);
                string chave = Autorizada(c);
                long lote = CanceladaEmLote(c, chave);
                // The protocol is read before the second send, so the last assert can show the
                // second send did not change it.
                string protocolo = (string)c.ExecuteScalar("SELECT numeroprotocolo FROM documentoeletronicoeventoregistrado WHERE numerolote = @p0 AND grupodocumento = @p1", lote, Grupo);

                RetornoDrateVioVirtual2 novamente = new Envio(c, "").EnviarLote(Grupo, 1, "SP", 143, lote);

                // The lot reads "3 128 1": situacao 3, response status 128, and 1 because the
                // boolean of both dates being set is cast to int.
                Assert.Equal("3 128 1", c.ExecuteScalar("SELECT situacao || ' ' || codigostatusresposta || ' ' || (dtresposta IS NOT NULL AND dtenvio IS NOT NULL)::int" +
                                                        " FROM documentoeletronicolote WHERE grupo = @p0 AND tipodocumento = 143 AND numerolote = @p1", Grupo, lote));
                Assert.Contains("Este Lote já foi transmitido.", novamente.Mensagem);
                Assert.NotNull(protocolo);
                Assert.Equal(protocolo, c.ExecuteScalar("SELECT numeroprotocolo FROM documentoeletronicoeventoregistrado WHERE numerolote = @p0 AND grupodocumento = @p1 AND situacaoevento = 3", lote, Grupo));
            }
        }

        [Fact]
        public void TheExportedCancellationIsTheOneSefazRegisteredWhicheverWayItWasSent()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c);
                string recusada = Autorizada(c), emLote = Autorizada(c);
                int numero = (int)c.ExecuteScalar("SELECT numero FROM notafiscalsaida WHERE chaveacessonfe = @p0", recusada);
                // Overwriting the stored protocol of the first key makes SEFAZ refuse its
                // cancellation with status 222, as the first assert shows.
                c.ExecuteNonQuery("UPDATE documentoeletronicolote_documento SET numeroprotocolo = '135000000000000' WHERE chaveacesso = @p0", recusada);
                new Cancelamento(c, "", Grupo, 1).DocumentoEletronico(12, Grupo, 1, 1, 1, Emissor, 1, 1, numero, 5, "Cancelada a pedido do cliente");
                CanceladaEmLote(c, emLote);
                var arquivo = new DrateVio.Virtual.Services.DrateVioVirtual2.NFe.ArquivoXml(c);

                Assert.Equal(222, c.ExecuteScalar("SELECT codigostatus FROM documentoeletronicoeventoregistrado WHERE substr(idevento, 9, 44) = @p0", recusada));
                // A cancellation that SEFAZ refused exports nothing.
                Assert.Null(arquivo.ExportXmlCancelamento(recusada));
                string exportada = arquivo.ExportXmlCancelamento(emLote);
                Assert.StartsWith("<procEventoNFe", exportada);
                // The lot-sent cancellation is exported with its own event id and status 135.
                Assert.Contains("Id=\"ID110111" + emLote + "01\"", exportada);
                Assert.Contains("<cStat>135</cStat>", exportada);
            }
        }

        [Fact]
        public void TheStoredXmlOfAnAuthorisedNFeIsExported()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c);
                string chave = Autorizada(c);

                string xml = new DrateVio.Virtual.Services.DrateVioVirtual2.NFe.ArquivoXml(c).ExportXml(chave);

                Assert.StartsWith("<nfeProc", xml);
                Assert.Contains("Id=\"NFe" + chave + "\"", xml);
                Assert.Contains("<protNFe", xml);
            }
        }

        [Fact]
        public void ARangeOfNumbersIsVoidedOnceAndSefazRefusesItTwice()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c);
                // Two consecutive fresh numbers form the smallest range from the counter that
                // nothing has used.
                int inicio = NovoNumero(), fim = NovoNumero();

                RetornoDrateVioVirtual2Simples primeira = new Inutilizacao(c, "").InutilizarFaixa(12, Grupo, 1, 1, 1, 1, 5, DateTime.Today.Year, inicio, fim, "Numeracao pulada pelo sistema");
                // The same range sent again: SEFAZ refuses it, and the asserts expect status 563
                // in the description.
                RetornoDrateVioVirtual2Simples segunda = new Inutilizacao(c, "").InutilizarFaixa(12, Grupo, 1, 1, 1, 1, 5, DateTime.Today.Year, inicio, fim, "Numeracao pulada pelo sistema");

                Assert.True(primeira.Sucesso, primeira.DescricaoRetorno);
                Assert.False(segunda.Sucesso);
                Assert.Contains("563", segunda.DescricaoRetorno);
            }
        }

        [Fact]
        public void TheServiceStatusIsAnswered()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c);
                RetornoDrateVioVirtual2Simples status = new StatusServico(c, "").Consultar(12, Grupo, 1, 1, 1);

                Assert.True(status.Sucesso, status.DescricaoRetorno);
                Assert.Equal("Servico em Operacao", status.DescricaoRetorno);
            }
        }

        [Fact]
        public void ALotThatFailsTheSchemaIsRejectedAndItsNumbersVoided()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c);
                long lote = NovoNumero();
                // A null recipient name leaves xNome out, so the lot fails the schema before it is
                // sent.
                int numero = Lote(c, lote, new string[] { null })[0];

                RetornoDrateVioVirtual2 envio = new Envio(c, "").EnviarLote(Grupo, 1, "SP", 12, lote);

                Assert.Equal(SituacaoProcessamento.ErroEnvio, envio.SituacaoProcessamento);
                Assert.Contains("xNome", envio.Mensagem);
                // The rejected lot gets situacao 5 and no receipt number.
                Assert.Equal(5, c.ExecuteScalar("SELECT situacao FROM documentoeletronicolote WHERE grupo = @p0 AND numerolote = @p1", Grupo, lote));
                Assert.Equal(DBNull.Value, c.ExecuteScalar("SELECT numeroreciboentrega FROM documentoeletronicolote WHERE grupo = @p0 AND numerolote = @p1", Grupo, lote));
                // The invoice's number must have been voided, as found by the nNFIni of the
                // voiding request; its answer carries status 102.
                string anulacao = (string)c.ExecuteScalar("SELECT xmlretorno FROM xmldocumentoeletronicoinutilizacao WHERE grupo = @p0 AND xmlenvio LIKE '%<nNFIni>' || @p1 || '</nNFIni>%'", Grupo, numero.ToString());
                Assert.Contains("<cStat>102</cStat>", anulacao);
            }
        }

        [Fact]
        public void AnNFeThatSefazRejectsIsMarkedRejectedWithItsReason()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c);
                long lote = NovoNumero();
                int numero = Lote(c, lote, "Cliente Um")[0];
                // Voiding the invoice's number first makes SEFAZ reject the invoice once it is
                // sent.
                new Inutilizacao(c, "").InutilizarFaixa(12, Grupo, 1, 1, 1, 1, 5, DateTime.Today.Year, numero, numero, "Numeracao pulada pelo sistema");

                new Envio(c, "").EnviarLote(Grupo, 1, "SP", 12, lote);
                RetornoDrateVioVirtual2 consulta = new Consulta(c, "").ConsultarRecibo(Grupo, 1, "SP", 12, lote);

                // The lot is processed, but with errors. The document and the invoice both get
                // situacao 5, and the document also gets status 206.
                Assert.Equal(SituacaoProcessamento.ProcessadoComErros, consulta.SituacaoProcessamento);
                Assert.Contains("206", consulta.Mensagem);
                Assert.Equal(5, c.ExecuteScalar("SELECT situacao FROM documentoeletronicolote_documento WHERE grupo = @p0 AND numerolote = @p1", Grupo, lote));
                Assert.Equal(206, c.ExecuteScalar("SELECT codigostatus FROM documentoeletronicolote_documento WHERE grupo = @p0 AND numerolote = @p1", Grupo, lote));
                Assert.Equal(5, c.ExecuteScalar("SELECT situacaonfe FROM notafiscalsaida WHERE grupo = @p0 AND numero = @p1", Grupo, numero));
            }
        }

        [Fact]
        public void AUnitInContingencySendsToTheVirtualContingencyServiceOfItsPeriod()
        {
            const string svc = "http://127.0.0.1:8080/Sefaz/SVC-AN/NFe/NFeAutorizacao4.asmx";
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long lote = NovoNumero();
                Lote(c, lote, "Cliente Um");
                // Removes any earlier contingency period of the group, so only the one inserted
                // next applies.
                c.ExecuteNonQuery("DELETE FROM documentoeletronicocontingencia WHERE grupo = @p0", Grupo);
                // A period that began an hour ago on SVC-AN, so it is current when the
                // configuration is loaded.
                c.ExecuteNonQuery("INSERT INTO documentoeletronicocontingencia (grupo, empresa, filial, tipodocumento, dtinicio, servicovirtualcontingencia) VALUES (@p0, 1, 1, 12, now() - interval '1 hour', 'SVC-AN')", Grupo);

                // Both loads use the same lot, whose contingencia is 1. The URL therefore changes
                // only because of the unit's parameter, which is switched between the two loads.
                Empresa(c, 1);
                Configuracao normal = new Configuracao(c);
                normal.Carregar(Grupo, 1, "SP", DrateVio.Virtual.Types.Enums.TipoDocumento.NFe, lote, DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico.NFeRecepcaoLoteEnvio);
                Empresa(c, 2);
                Configuracao contingencia = new Configuracao(c);
                contingencia.Carregar(Grupo, 1, "SP", DrateVio.Virtual.Types.Enums.TipoDocumento.NFe, lote, DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico.NFeRecepcaoLoteEnvio);
                // Puts the unit back to normal issuing, so the other tests of group 72 do not send
                // to the contingency service.
                Empresa(c, 1);

                Assert.Equal("http://127.0.0.1:8080/Sefaz/NFe/NFeAutorizacao4.asmx", normal.UrlWebService);
                Assert.Equal(svc, contingencia.UrlWebService);
            }
        }

        [Fact]
        public void ATransmissionThatCannotConnectIsTriedOnceMoreThenGivesUp()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            using (var servico = new DrateVio.Virtual.Services.DrateVioVirtual2.NFe.ConsultaStatusServico(c))
            {
                int tentativas = 0;
                // The handler fails only on its first call, and one retry is enough for it to
                // succeed.
                servico.TentarTransmitir(new DrateVio.Virtual.Services.DrateVioVirtual2.ServiceBase.TransmitirXmlGenericoAddHandler(e =>
                {
                    if (++tentativas == 1)
                        throw new System.Net.WebException("recusada");
                }), new TransmitirXmlSefazEventArgs());
                Assert.Equal(2, tentativas);

                tentativas = 0;
                // When every call fails, the handler runs twice and then the WebException reaches
                // the caller.
                var falha = Assert.Throws<System.Net.WebException>(() => servico.TentarTransmitir(new DrateVio.Virtual.Services.DrateVioVirtual2.ServiceBase.TransmitirXmlGenericoAddHandler(e =>
                {
                    tentativas++;
                    throw new System.Net.WebException("recusada");
                }), new TransmitirXmlSefazEventArgs()));
                Assert.Equal(2, tentativas);
                // The exception carries the number of tries in its Data under this key.
                Assert.Equal(2, falha.Data["Numero de Tentativas"]);
            }
        }
    }
}
