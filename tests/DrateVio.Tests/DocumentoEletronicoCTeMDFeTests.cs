/*
 * Drives the CT-e and MDF-e services end to end. Lots are seeded with SQL, sent with Envio and
 * followed up with Consulta, then cancelled, voided or status-checked through Cancelamento,
 * Inutilizacao and StatusServico. Results are checked both in the returned objects and in the lot,
 * document and XML tables. Empresa, Lote, NovoNumero and Emissor are shared from
 * DocumentoEletronicoNFeTests through the static using. Nothing runs in a transaction, so rows
 * remain after each test, and fresh numbers from NovoNumero keep lots and documents apart; type 6
 * marks CT-e lots, 142 MDF-e lots and 143 event lots.
 */
using System;
using System.IO;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using Xunit;
using static DrateVio.Tests.DocumentoEletronicoNFeTests;

namespace DrateVio.Tests
{
    /// <summary>
    /// The CT-e and MDF-e jobs of DrateVioVirtual2 through their façades, against the SEFAZ stand-in
    /// that start-web.sh serves. Group 73 is the test company: branch 1 in SP, unit 1.
    /// </summary>
    public class DocumentoEletronicoCTeMDFeTests
    {
        /// <summary>
        /// Every row these tests write is under this group. Several tests reset group-wide state,
        /// such as lot receipts and contingency rows.
        /// </summary>
        private const int Grupo = 73;
        /// <summary>
        /// The tests that need a rejection use a sender that differs from Remetente only in its
        /// last digit.
        /// </summary>
        private const string Remetente = "11222333000181", Destinatario = "11444777000161";

        /// <summary>A lot of CT-e waiting to be sent, one freight bill per sender; their numbers.</summary>
        private static int[] LoteCTe(PelvivioConnection c, long pLote, int pContingencia, params string[] pRemetentes)
        {
            return LoteCTe(c, Grupo, pLote, pContingencia, pRemetentes);
        }

        /// <summary>
        /// Returns one fresh number per sender, in sender order, so callers pick a document by
        /// index. The type 6 lot is registered first with those numbers, then one conhecimento row
        /// per number points back to it through numerolotecte.
        /// </summary>
        internal static int[] LoteCTe(PelvivioConnection c, int pGrupo, long pLote, int pContingencia, params string[] pRemetentes)
        {
            // The sender value is unused here; the Select only sizes the array.
            int[] numeros = pRemetentes.Select(r => NovoNumero()).ToArray();
            Lote(c, pGrupo, 6, pLote, pContingencia, numeros);
            for (int i = 0; i < numeros.Length; i++)
                c.ExecuteNonQuery("INSERT INTO conhecimento (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, codigousuario, emissaoeletronica, dtemissao," +
                                  " remetente, destinatario, tomadorservico, ufemissorcte, ambienteemissaocte, numerolotecte) VALUES (@p0, 1, 1, 1, 1, 1, @p1, 5, 1, now(), @p2, @p3, 0, 'SP', 2, @p4)",
                                  pGrupo, numeros[i], pRemetentes[i], Destinatario, pLote);
            return numeros;
        }

        /// <summary>
        /// Returns the first document of the lot by sequencia, so for a lot of one it is that
        /// document's key. It is null when the lot has no document.
        /// </summary>
        private static string Chave(PelvivioConnection c, int pTipoDocumento, long pLote, int pGrupo = Grupo)
        {
            return (string)c.ExecuteScalar("SELECT chaveacesso FROM documentoeletronicolote_documento WHERE grupo = @p0 AND tipodocumento = @p1 AND numerolote = @p2 ORDER BY sequencia LIMIT 1", pGrupo, pTipoDocumento, pLote);
        }

        /// <summary>Sends and queries a lot of one CT-e of the group; its access key once authorised.</summary>
        internal static string Autorizado(PelvivioConnection c, int pGrupo = Grupo)
        {
            // Sends the lot and then queries its receipt, the two steps an authorisation takes in
            // these tests. The key is read from the lot document afterwards.
            long lote = NovoNumero();
            LoteCTe(c, pGrupo, lote, 1, Remetente);
            new Envio(c, "").EnviarLote(pGrupo, 1, "SP", 6, lote);
            new Consulta(c, "").ConsultarRecibo(pGrupo, 1, "SP", 6, lote);
            return Chave(c, 6, lote, pGrupo);
        }

        [Fact]
        public void ALotOfTwoCTeIsSentAuthorisedAndWrittenToDisk()
        {
            // A unique folder per run, so the single file looked up below can only come from this
            // run.
            string pasta = Path.Combine(Path.GetTempPath(), "xmldistribuicao-" + Guid.NewGuid().ToString("N"));
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c, Grupo, 6);
                new DrateVio.Virtual.Services.Maintenance.EDIWS(c, "EDIWS", "WebService");
                // One statement sets both parameters of service 7: the path becomes the new folder
                // and the save flag becomes true. The finally block turns the flag back off but
                // leaves the path.
                c.ExecuteNonQuery("UPDATE manutencao.gerenciamentoservico_parametro SET valorparametro = CASE nomeparametro WHEN 'XMLDistribuicao_Caminho' THEN @p0 ELSE 'true' END" +
                                  " WHERE codigoservico = 7 AND nomeparametro IN ('XMLDistribuicao_Salvar', 'XMLDistribuicao_Caminho')", pasta);
                try
                {
                    // The receipt is looked up in the group's lots; a new checkout's stand-in gives its receipts anew.
                    c.ExecuteNonQuery("UPDATE documentoeletronicolote SET numeroreciboentrega = NULL WHERE grupo = @p0", Grupo);
                    long lote = NovoNumero();
                    int[] numeros = LoteCTe(c, lote, 1, Remetente, Remetente);

                    RetornoDrateVioVirtual2 envio = new Envio(c, "").EnviarLote(Grupo, 1, "SP", 6, lote);
                    // The receipt number that the send recorded on the lot is read back, to
                    // exercise the ConsultarRecibo overload that takes a receipt instead of a lot.
                    long recibo = (long)c.ExecuteScalar("SELECT numeroreciboentrega FROM documentoeletronicolote WHERE grupo = @p0 AND numerolote = @p1", Grupo, lote);
                    RetornoDrateVioVirtual2 consulta = new Consulta(c, "").ConsultarRecibo(6, Grupo, 1, 1, 1, recibo);

                    Assert.True(envio.SituacaoProcessamento == SituacaoProcessamento.Processada, envio.Mensagem);
                    Assert.True(consulta.SituacaoProcessamento == SituacaoProcessamento.Processada, consulta.Mensagem);
                    foreach (int numero in numeros)
                    {
                        // The key is returned only when the CT-e reached situation 3 with a
                        // protocol number; otherwise it is null and the regex below fails.
                        string chave = (string)c.ExecuteScalar("SELECT chaveacessocte FROM conhecimento WHERE grupo = @p0 AND numero = @p1 AND situacaocte = 3 AND numeroprotocolocte IS NOT NULL", Grupo, numero);
                        // The key must hold the issuer, the fixed digits shown, the number padded
                        // to nine digits and then a 1. For example, number 42 appears as
                        // 000000042.
                        Assert.Matches("^3526\\d{2}" + Emissor + "57001" + numero.ToString("000000000") + "1\\d{9}$", chave);
                        // Files land under the folder, then CTe, then the sender's CNPJ, named
                        // from the key. Single fails on none or on more than one.
                        string xml = File.ReadAllText(Directory.GetFiles(Path.Combine(pasta, "CTe", Remetente), chave + "*").Single());
                        Assert.Contains("<protCTe", xml);
                    }
                }
                finally
                {
                    c.ExecuteNonQuery("UPDATE manutencao.gerenciamentoservico_parametro SET valorparametro = 'false' WHERE codigoservico = 7 AND nomeparametro = 'XMLDistribuicao_Salvar'");
                }
            }
        }

        [Fact]
        public void AnAuthorisedCTeIsQueriedCancelledAndItsXmlExported()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c, Grupo, 6);
                string chave = Autorizado(c);
                // Nine digits from offset 25 of the key are read as the document number that the
                // cancellation call needs.
                int numero = Convert.ToInt32(chave.Substring(25, 9));
                Consulta consulta = new Consulta(c, "");

                // The protocol and situation queries return raw XML, so the outcome is checked by
                // the cStat text inside it.
                string autorizado = consulta.ConsultarProtocolo(chave);
                RetornoDrateVioVirtual2Simples sincronizado = consulta.SincronizarSituacao(chave);
                // Cancels by group, series and number rather than by key, using the number taken
                // from the key above.
                RetornoDrateVioVirtual2Simples cancelamento = new Cancelamento(c, "", Grupo, 1).DocumentoEletronico(6, Grupo, 1, 1, 1, null, 1, 1, numero, 5, "Cancelado a pedido do cliente");
                string cancelado = consulta.ConsultarSituacao(chave);
                RetornoDrateVioVirtual2Simples eventos = consulta.SincronizarEventos(chave);
                var arquivo = new DrateVio.Virtual.Services.DrateVioVirtual2.CTe.ArquivoXml(c);

                Assert.Contains("<cStat>100</cStat>", autorizado);
                Assert.True(sincronizado.Sucesso, sincronizado.DescricaoRetorno);
                Assert.True(cancelamento.Sucesso, cancelamento.DescricaoRetorno);
                Assert.Contains("<cStat>101</cStat>", cancelado);
                Assert.True(eventos.Sucesso, eventos.DescricaoRetorno);
                // The CT-e row must show situation 7 after the cancellation and the event sync.
                Assert.Equal(7, c.ExecuteScalar("SELECT situacaocte FROM conhecimento WHERE chaveacessocte = @p0", chave));
                // The exports read back the stored processed XML and the cancellation event XML.
                Assert.StartsWith("<cteProc", arquivo.ExportXml(chave));
                Assert.Contains("<tpEvento>110111</tpEvento>", arquivo.ExportXmlCancelamento(chave));
            }
        }

        [Fact]
        public void CTeNumbersAreVoidedByRangeAndByLot()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c, Grupo, 6);
                int inicio = NovoNumero(), fim = NovoNumero();
                long lote = NovoNumero();
                int[] numeros = LoteCTe(c, lote, 1, Remetente, Remetente);

                // Voids the range from inicio to fim for series 1 of the current year.
                // InutilizarLote then voids the lot's numbers and returns a list of results; here
                // there is one, since its message spans the lot's first and second numbers.
                RetornoDrateVioVirtual2Simples faixa = new Inutilizacao(c, "").InutilizarFaixa(6, Grupo, 1, 1, 1, 1, 5, DateTime.Today.Year, inicio, fim, "Numeracao pulada pelo sistema");
                var doLote = new Inutilizacao(c, "").InutilizarLote(6, Grupo, 1, "SP", lote, "Lote descartado antes do envio");

                Assert.True(faixa.Sucesso, faixa.DescricaoRetorno);
                var inutilizado = Assert.Single(doLote);
                Assert.True(inutilizado.Sucesso, inutilizado.DescricaoRetorno);
                Assert.StartsWith(string.Format("Cód.Serie 1, Numero Inicial {0}, Numero Final {1}.", numeros[0], numeros[1]), inutilizado.DescricaoRetorno);
                // Both documents of the lot must end in situation 6 after voiding by lot.
                Assert.Equal(2L, c.ExecuteScalar("SELECT count(*) FROM documentoeletronicolote_documento WHERE grupo = @p0 AND numerolote = @p1 AND situacao = 6", Grupo, lote));
            }
        }

        [Fact]
        public void TheCTeServiceStatusIsAnswered()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c, Grupo, 6);
                // The reply's description is the service's own text, compared exactly.
                RetornoDrateVioVirtual2Simples status = new StatusServico(c, "").Consultar(6, Grupo, 1, 1, 1);

                Assert.True(status.Sucesso, status.DescricaoRetorno);
                Assert.Equal("Servico em Operacao", status.DescricaoRetorno);
            }
        }

        [Fact]
        public void ACTeThatSefazRejectsHasItsNumberVoidedByTheReceiptQuery()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c, Grupo, 6);
                long lote = NovoNumero();
                // The sender that differs from Remetente makes this CT-e fail at the receipt
                // query.
                int numero = LoteCTe(c, lote, 1, "11222333000182")[0];

                new Envio(c, "").EnviarLote(Grupo, 1, "SP", 6, lote);
                RetornoDrateVioVirtual2 consulta = new Consulta(c, "").ConsultarRecibo(Grupo, 1, "SP", 6, lote);

                Assert.Equal(SituacaoProcessamento.ProcessadoComErros, consulta.SituacaoProcessamento);
                // The receipt query itself voids the rejected number. The lot document is left in
                // situation 5, and a voiding record whose sent XML starts at that number holds
                // cStat 102 in its reply.
                Assert.Equal(5, c.ExecuteScalar("SELECT situacao FROM documentoeletronicolote_documento WHERE grupo = @p0 AND numerolote = @p1", Grupo, lote));
                string anulacao = (string)c.ExecuteScalar("SELECT xmlretorno FROM xmldocumentoeletronicoinutilizacao WHERE grupo = @p0 AND tipodocumento = 6 AND xmlenvio LIKE '%<nCTIni>' || @p1 || '</nCTIni>%'", Grupo, numero.ToString());
                Assert.Contains("<cStat>102</cStat>", anulacao);
            }
        }

        [Fact]
        public void AUnitInContingencySendsToTheVirtualServiceAndLeavesARejectedNumberForTheCallerToVoid()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // The fourth argument gives the unit the contingency setup this test needs.
                // Empresa is called again without it before the asserts, restoring the setup the
                // other tests use.
                Empresa(c, Grupo, 6, 2);
                // Delete then insert leaves exactly one contingency row for the group, started
                // yesterday and naming the SVC-SP service.
                c.ExecuteNonQuery("DELETE FROM documentoeletronicocontingencia WHERE grupo = @p0", Grupo);
                c.ExecuteNonQuery("INSERT INTO documentoeletronicocontingencia (grupo, empresa, filial, tipodocumento, dtinicio, servicovirtualcontingencia) VALUES (@p0, 1, 1, 6, current_date - 1, 'SVC-SP')", Grupo);
                long lote = NovoNumero();
                // The lot is flagged with contingency 2. The first sender is accepted and the
                // second rejected, so the rejected number is the second one.
                int rejeitado = LoteCTe(c, lote, 2, Remetente, "11222333000182")[1];

                new Envio(c, "").EnviarLote(Grupo, 1, "SP", 6, lote);
                new Consulta(c, "").ConsultarRecibo(Grupo, 1, "SP", 6, lote);
                // Read before the manual voiding. In contingency the receipt query must not void
                // on its own, unlike in the previous test.
                object anulacaoAutomatica = c.ExecuteScalar("SELECT count(*) FROM xmldocumentoeletronicoinutilizacao WHERE grupo = @p0 AND tipodocumento = 6 AND xmlenvio LIKE '%<nCTIni>' || @p1 || '</nCTIni>%'", Grupo, rejeitado.ToString());
                // Sequence 2 is the rejected document.
                string chaveRejeitada = (string)c.ExecuteScalar("SELECT chaveacesso FROM documentoeletronicolote_documento WHERE grupo = @p0 AND numerolote = @p1 AND sequencia = 2", Grupo, lote);
                RetornoDrateVioVirtual2Simples anulacao = new Inutilizacao(c, "").InutilizarDocumento(6, chaveRejeitada, "CT-e rejeitado em contingencia");
                Empresa(c, Grupo, 6);

                // The send reply stored for the lot names the contingency service.
                Assert.Contains("SVC-SP", (string)c.ExecuteScalar("SELECT xmlretornoenvio FROM xmldocumentoeletronicolote WHERE grupo = @p0 AND numerolote = @p1", Grupo, lote));
                // Situations are listed in sequence order: 3 for the accepted document and 6 for
                // the rejected one.
                Assert.Equal("3,6", c.ExecuteScalar("SELECT string_agg(situacao::text, ',' ORDER BY sequencia) FROM documentoeletronicolote_documento WHERE grupo = @p0 AND numerolote = @p1", Grupo, lote));
                // The character after the number must be 8 here, rather than the 1 of the normal
                // pattern in the first test.
                Assert.Equal('8', chaveRejeitada[34]);
                Assert.Equal(0L, anulacaoAutomatica);
                Assert.True(anulacao.Sucesso, anulacao.DescricaoRetorno);
            }
        }

        [Fact]
        public void AnMDFeIsAuthorisedAndItsCancellationGoesAsAnEventLotOfItsType()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c, Grupo, 142);
                long lote = NovoNumero();
                int numero = NovoNumero();
                // Registers an MDF-e lot with one number; the manifestoeletronico row links back
                // to it through numerolotemdfe.
                Lote(c, Grupo, 142, lote, 1, numero);
                c.ExecuteNonQuery("INSERT INTO manifestoeletronico (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, codigousuario, dtemissao, ufemissormdfe, ambienteemissaomdfe, numerolotemdfe, ufinicio, uffim)" +
                                  " VALUES (@p0, 1, 1, 1, 1, 1, @p1, 5, now(), 'SP', 2, @p2, 'SP', 'RJ')", Grupo, numero, lote);

                RetornoDrateVioVirtual2 envio = new Envio(c, "").EnviarLote(Grupo, 1, "SP", 142, lote);
                RetornoDrateVioVirtual2 recibo = new Consulta(c, "").ConsultarRecibo(Grupo, 1, "SP", 142, lote);
                string chave = Chave(c, 142, lote);
                var documento = DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento.DocumentoGenericoByChaveAcesso(c, chave);
                // The cancellation is recorded as a registered event. GerarEvento returns its
                // sequence, and the event row carries the lot number that is read next.
                long evento = new DrateVio.Virtual.BLL.DocumentoEletronicoEventoRegistrado(c).GerarEvento(documento, DrateVio.Virtual.Types.Enums.TipoEventoDocumentoEletronico.Cancelamento,
                    "Viagem cancelada pelo cliente", 5, true, true, true);
                long loteEvento = (long)c.ExecuteScalar("SELECT numerolote FROM documentoeletronicoeventoregistrado WHERE sequencia = @p0", evento);
                // The event lot is registered as type 143 with no document numbers before it is
                // sent.
                Lote(c, Grupo, 143, loteEvento, 1);
                RetornoDrateVioVirtual2 cancelamento = new Envio(c, "").EnviarLote(Grupo, 1, "SP", 143, loteEvento);
                string situacao = new Consulta(c, "").ConsultarSituacao(chave);

                Assert.True(envio.SituacaoProcessamento == SituacaoProcessamento.Processada, envio.Mensagem);
                Assert.True(recibo.SituacaoProcessamento == SituacaoProcessamento.Processada, recibo.Mensagem);
                Assert.True(cancelamento.SituacaoProcessamento == SituacaoProcessamento.Processada, cancelamento.Mensagem);
                // The event row must reach situation 3, and the MDF-e row situation 7, once the
                // event lot has been sent.
                Assert.Equal(3, c.ExecuteScalar("SELECT situacaoevento FROM documentoeletronicoeventoregistrado WHERE sequencia = @p0", evento));
                Assert.Contains("<cStat>101</cStat>", situacao);
                Assert.Equal(7, c.ExecuteScalar("SELECT situacaomdfe FROM manifestoeletronico WHERE chaveacessomdfe = @p0", chave));
            }
        }

        [Fact]
        public void ALotTheBuildersCannotMakeIsRejectedWithTheirMessageLoggedInAnExportLot()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c, Grupo, 6);
                Empresa(c, Grupo, 142);
                // Three lots that cannot be built: a CT-e lot with no conhecimento row, an MDF-e
                // lot with two numbers, and an event lot whose only event is 110112.
                long semConhecimento = NovoNumero(), doisManifestos = NovoNumero(), eventoEncerramento = NovoNumero();
                int numero = NovoNumero();
                Lote(c, Grupo, 6, semConhecimento, 1, numero);
                Lote(c, Grupo, 142, doisManifestos, 1, NovoNumero(), NovoNumero());
                // The event row is inserted by hand with event type 110112, which the expected
                // message names.
                c.ExecuteNonQuery("INSERT INTO documentoeletronicoeventoregistrado (sequencia, tipodocumento, grupodocumento, empresadocumento, ufemissordocumento, ambienteemissao, documentoeletronicoevento, sequenciaevento, idevento, numerolote, situacaoevento)" +
                                  " VALUES (fnc_sequence('documentoeletronicoeventoregistrado', NULL, NULL, NULL, NULL, NULL, NULL), 142, @p0, 1, 'SP', 2, 110112, 1, @p1, @p2, 1)",
                                  Grupo, "ID110112" + new string('3', 44) + "01", eventoEncerramento);
                Lote(c, Grupo, 143, eventoEncerramento, 1);
                var casos = new[]
                {
                    Tuple.Create(6, semConhecimento, string.Format("CT-e {0} série 1 da filial 1 não encontrado.", numero)),
                    Tuple.Create(142, doisManifestos, string.Format("O lote {0} tem 2 MDF-e; a SEFAZ recebe um por lote.", doisManifestos)),
                    Tuple.Create(143, eventoEncerramento, "Evento 110112 não homologado para o MDFe."),
                };
                foreach (var caso in casos)
                {
                    RetornoDrateVioVirtual2 envio = new Envio(c, "").EnviarLote(Grupo, 1, "SP", caso.Item1, caso.Item2);

                    // Each failure is ErroEnvio and carries the builder's message, compared after
                    // trimming.
                    Assert.Equal(SituacaoProcessamento.ErroEnvio, envio.SituacaoProcessamento);
                    Assert.Equal(caso.Item3, envio.Mensagem.Trim());
                    // The lot row, left in situation 5, names in its description the export-lot
                    // sequence whose log must hold exactly that message, because the messages
                    // joined by a bar must equal it.
                    string motivo = (string)c.ExecuteScalar("SELECT descricaostatusresposta FROM documentoeletronicolote WHERE grupo = @p0 AND tipodocumento = @p1 AND numerolote = @p2 AND situacao = 5", Grupo, caso.Item1, caso.Item2);
                    // The sequence is the run of digits after Sequência do Lote in the
                    // description.
                    long loteLog = long.Parse(System.Text.RegularExpressions.Regex.Match(motivo, "Sequência do Lote (\\d+)").Groups[1].Value);
                    Assert.Equal(caso.Item3, c.ExecuteScalar("SELECT string_agg(mensagem, '|') FROM loteexportacaoedi_log WHERE grupo = @p0 AND empresa = 1 AND sequencia = @p1", Grupo, loteLog));
                }
            }
        }

        [Fact]
        public void AnEventLotOfADocumentTypeWithNoEventServiceIsRefused()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long loteEvento = NovoNumero();
                // An event of document type 23 is placed in a lot that is then sent as type 143.
                c.ExecuteNonQuery("INSERT INTO documentoeletronicoeventoregistrado (sequencia, tipodocumento, grupodocumento, empresadocumento, ufemissordocumento, ambienteemissao, documentoeletronicoevento, sequenciaevento, numerolote, situacaoevento)" +
                                  " VALUES (fnc_sequence('documentoeletronicoeventoregistrado', NULL, NULL, NULL, NULL, NULL, NULL), 23, @p0, 1, 'SP', 2, 110111, 1, @p1, 1)", Grupo, loteEvento);

                RetornoDrateVioVirtual2 envio = new Envio(c, "").EnviarLote(Grupo, 1, "SP", 143, loteEvento);

                // This refusal comes back as ProcessadoComErros, not ErroEnvio, with a message
                // that names the document type.
                Assert.Equal(SituacaoProcessamento.ProcessadoComErros, envio.SituacaoProcessamento);
                Assert.StartsWith("Tipo de documento ", envio.Mensagem);
                Assert.EndsWith(" não homologado para envio de evento por lote.", envio.Mensagem);
            }
        }
    }
}
