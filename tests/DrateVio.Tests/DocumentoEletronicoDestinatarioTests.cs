/*
 * Exercises the recipient's side of the NF-e against the SEFAZ and report services the tests run
 * against: the MD-e query, the manifestation and the download, the DF-e download by access key,
 * the correction letters, and the attachments of logged e-mails. Group 75 issues the documents and
 * group 74 receives them. This works because the invoices LoteNFe writes always carry CNPJ
 * 98765432000198, which is the CNPJ Recebedor gives to group 74's branch. Each test first runs one
 * query so that the recipient has caught up to its last NSU, and only then issues the NF-e it
 * checks, so the next query sees just that NF-e. The database rows of groups 74 and 75 and the
 * helpers imported from DocumentoEletronicoNFeTests (Empresa, Autorizada, Lote, NovoNumero,
 * Emissor) are the state all the tests share.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using Xunit;
using static DrateVio.Tests.DocumentoEletronicoNFeTests;

namespace DrateVio.Tests
{
    /// <summary>
    /// The recipient's side of the NF-e (MD-e query, manifestation, download; DF-e download by key),
    /// the correction letters and the attachments of the logged e-mails, against the SEFAZ and
    /// WebRPT stand-ins that start-web.sh serves. Group 75 issues the NF-e (and CT-e) to the CNPJ of
    /// group 74, the recipient.
    /// </summary>
    public class DocumentoEletronicoDestinatarioTests
    {
        /// <summary>
        /// The two groups must differ, so that the issuer's rows and the recipient's rows can be
        /// told apart by group in the asserts.
        /// </summary>
        private const int Destinatario = 74, Emitente = 75;
        /// <summary>
        /// Equals the cnpjcpfdestinatario that LoteNFe writes on every invoice, so NF-e issued by
        /// group 75 turn up in group 74's queries.
        /// </summary>
        private const string CnpjDestinatario = "98765432000198";

        /// <summary>
        /// The recipient: its unit's manifestation and NF-e settings, its queries going on from its
        /// last NSU; nothing recorded yet (the stand-in's NSU may start over on a new checkout).
        /// </summary>
        private static void Recebedor(PelvivioConnection c)
        {
            // Removing the group's recorded rows means the later lookups by access key find only
            // rows that this run's queries wrote.
            c.ExecuteNonQuery("DELETE FROM manifestacaodestinatario WHERE grupo = @p0", Destinatario);
            // Empresa deletes and re-inserts the unit row of the type, so these calls can be
            // repeated, while the branch keeps whichever CNPJ its first insert gave it.
            Empresa(c, Destinatario, 144, 1, CnpjDestinatario);
            Empresa(c, Destinatario, 12, 1, CnpjDestinatario);
            // ON CONFLICT DO NOTHING leaves an existing row of the branch as it is; the values
            // only apply the first time the row is written.
            c.ExecuteNonQuery("INSERT INTO filial_parametro (grupo, empresa, filial, tipodocumento, emitirmanifestacaodestinatario, buscardocumentos) VALUES (@p0, 1, 1, 144, 2, 2) ON CONFLICT DO NOTHING", Destinatario);
        }

        /// <summary>A new NF-e issued and authorised to the recipient; its access key.</summary>
        private static string Recebida(PelvivioConnection c)
        {
            // The branch of group 75 gets the default CNPJ Emissor, which the first test expects
            // to find as cnpjemitente of the recorded row.
            Empresa(c, Emitente, 12);
            return Autorizada(c, Emitente);
        }

        /// <summary>
        /// Tests compare this count before and after a query to learn how many rows that one query
        /// added.
        /// </summary>
        private static long Registrados(PelvivioConnection c)
        {
            return (long)c.ExecuteScalar("SELECT count(*) FROM manifestacaodestinatario WHERE grupo = @p0", Destinatario);
        }

        [Fact]
        public void AQueryRecordsTheNFeIssuedToTheCompanySinceTheLastOneItRecorded()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Recebedor(c);
                var consulta = new DrateVio.Virtual.Services.DrateVioVirtual2.MDe.ConsultaNFe(c);
                // This catch-up query records whatever was still pending, so the NF-e issued next
                // is the only new document for the following query.
                consulta.Consultar(Destinatario, 1, 1, 1);
                string chave = Recebida(c);
                long antes = Registrados(c);
                // Baseline for the log: two more queries run after this point, and the last assert
                // expects exactly two more entries.
                object usos = c.ExecuteScalar("SELECT count(*) FROM logsistema WHERE operacao = 'Consultar Notas Manifestação Destinatário'");

                RetornoDrateVioVirtual2Simples nova = consulta.Consultar(Destinatario, 1, 1, 1);
                long depois = Registrados(c);
                // A query right after the one that found the NF-e must succeed without adding
                // rows.
                RetornoDrateVioVirtual2Simples nenhuma = consulta.Consultar(Destinatario, 1, 1, 1);

                Assert.True(nova.Sucesso, nova.DescricaoRetorno);
                Assert.Equal(antes + 1, depois);
                // The new NF-e is recorded as a resNFe summary with a positive NSU, under the
                // issuer's CNPJ.
                Assert.Equal(Emissor, c.ExecuteScalar("SELECT cnpjemitente FROM manifestacaodestinatario WHERE grupo = @p0 AND chaveacesso = @p1 AND tiporegistro = 'resNFe' AND nsu > 0", Destinatario, chave));
                Assert.True(nenhuma.Sucesso, nenhuma.DescricaoRetorno);
                Assert.Equal(depois, Registrados(c));
                // Both calls log one entry each, the one that found a document and the one that
                // found nothing.
                Assert.Equal((long)usos + 2, c.ExecuteScalar("SELECT count(*) FROM logsistema WHERE operacao = 'Consultar Notas Manifestação Destinatário'"));
            }
        }

        [Fact]
        public void AManifestationLotOfTwoEventsIsRegisteredAndTheNFeThenDownloadedAndKept()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Recebedor(c);
                var consulta = new DrateVio.Virtual.Services.DrateVioVirtual2.MDe.ConsultaNFe(c);
                // Catches up first, so that the next query records the two NF-e issued right after
                // it.
                consulta.Consultar(Destinatario, 1, 1, 1);
                string chave = Recebida(c), segunda = Recebida(c);
                consulta.Consultar(Destinatario, 1, 1, 1);
                // Only the first key's row is followed through the download steps; the second key
                // only adds a second event to the lot.
                long sequencia = (long)c.ExecuteScalar("SELECT sequencia FROM manifestacaodestinatario WHERE grupo = @p0 AND chaveacesso = @p1", Destinatario, chave);
                long lote = NovoNumero();
                // One event per key, all in the same lot. Each idevento is built as "ID" plus the
                // event type 210210, plus the 44-digit key, plus "01".
                foreach (string manifestada in new[] { chave, segunda })
                    c.ExecuteNonQuery("INSERT INTO documentoeletronicoeventoregistrado (sequencia, tipodocumento, grupodocumento, empresadocumento, filialdocumento, unidadedocumento, ufemissordocumento, ambienteemissao," +
                                      " documentoeletronicoevento, sequenciaevento, idevento, descricao, numerolote, situacaoevento, dtevento)" +
                                      " VALUES (fnc_sequence('documentoeletronicoeventoregistrado', NULL, NULL, NULL, NULL, NULL, NULL), 144, @p0, 1, 1, 1, 'SP', 2, 210210, 1, @p1, 'Ciencia da Operacao', @p2, 1, now())",
                                      Destinatario, "ID210210" + manifestada + "01", lote);
                // No numbers are passed, so only the lot header of type 143 is written, with
                // situacao 1.
                Lote(c, Destinatario, 143, lote, 1);

                // The lot is sent through the general Envio façade. The asserts expect both events
                // to end with situacaoevento 3 and status 135, and the lot with situacao 3.
                RetornoDrateVioVirtual2 manifestacao = new Envio(c, "").EnviarLote(Destinatario, 1, "SP", 143, lote);
                // Download is then called with 5 as its last argument, the same value set here on
                // this row.
                c.ExecuteNonQuery("UPDATE manifestacaodestinatario SET usuariodownload = 5 WHERE sequencia = @p0", sequencia);
                RetornoDrateVioVirtual2Simples download = consulta.Download(Destinatario, 1, 1, 5);
                string guardado = (string)c.ExecuteScalar("SELECT xmlnfe FROM manifestacaodestinatario WHERE sequencia = @p0", sequencia);
                // Clearing the stored XML forces Download_Sequencia to fetch it again; the last
                // assert checks that it writes back the same text.
                c.ExecuteNonQuery("UPDATE manifestacaodestinatario SET xmlnfe = NULL WHERE sequencia = @p0", sequencia);
                RetornoDrateVioVirtual2Simples porSequencia = consulta.Download_Sequencia(Destinatario, 1, 1, (int)sequencia);

                Assert.True(manifestacao.SituacaoProcessamento == SituacaoProcessamento.Processada, manifestacao.Mensagem);
                Assert.Equal(2L, c.ExecuteScalar("SELECT count(*) FROM documentoeletronicoeventoregistrado WHERE numerolote = @p0 AND situacaoevento = 3 AND codigostatus = 135", lote));
                Assert.Equal(3, c.ExecuteScalar("SELECT situacao FROM documentoeletronicolote WHERE grupo = @p0 AND tipodocumento = 143 AND numerolote = @p1", Destinatario, lote));
                Assert.True(download.Sucesso, download.DescricaoRetorno);
                Assert.Contains("<protNFe", guardado);
                Assert.Contains("Id=\"NFe" + chave + "\"", guardado);
                Assert.True(porSequencia.Sucesso, porSequencia.DescricaoRetorno);
                Assert.Equal(guardado, c.ExecuteScalar("SELECT xmlnfe FROM manifestacaodestinatario WHERE sequencia = @p0", sequencia));
            }
        }

        [Fact]
        public void AnNFeIsDownloadedByItsKeyOntoTheCompanysOwnRowAndAnUnknownKeyIsReported()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Recebedor(c);
                var consulta = new DrateVio.Virtual.Services.DrateVioVirtual2.MDe.ConsultaNFe(c);
                // Catch-up query, so the next query records the new key for group 74.
                consulta.Consultar(Destinatario, 1, 1, 1);
                string chave = Recebida(c);
                consulta.Consultar(Destinatario, 1, 1, 1);
                // A well-formed key with number 999999999, well above the numbers NovoNumero hands
                // out, so SEFAZ has no document for it.
                string desconhecida = DrateVio.Virtual.BLL.DrateVioVirtual2.Sefaz.ChaveAcesso(35, DateTime.Today, Emissor, "55", 9, 999999999, 1, 12345678);
                // This is the DF-e distribution service, a different class from the MD-e query
                // used above.
                var distribuicao = new DrateVio.Virtual.Services.DrateVioVirtual2.DFe.ConsultaNFe(c);

                // Called for the issuer group 75. The asserts show the XML lands on group 75's own
                // row, and group 74's row of the same key keeps xmlnfe NULL.
                RetornoDrateVioVirtual2Simples baixada = distribuicao.Download_ChaveAcesso(Emitente, 1, 1, chave);
                RetornoDrateVioVirtual2Simples naoEncontrada = distribuicao.Download_ChaveAcesso(Emitente, 1, 1, desconhecida);

                Assert.True(baixada.Sucesso, baixada.DescricaoRetorno);
                Assert.StartsWith("<nfeProc", (string)c.ExecuteScalar("SELECT xmlnfe FROM manifestacaodestinatario WHERE grupo = @p0 AND chaveacesso = @p1", Emitente, chave));
                Assert.Equal(DBNull.Value, c.ExecuteScalar("SELECT xmlnfe FROM manifestacaodestinatario WHERE grupo = @p0 AND chaveacesso = @p1", Destinatario, chave));
                Assert.False(naoEncontrada.Sucesso);
                // The description comes back as the SEFAZ status code, a dash, then its text.
                Assert.Equal("137 - Nenhum documento localizado", naoEncontrada.DescricaoRetorno);
            }
        }

        [Fact]
        public void ACorrectionLetterLotIsSentAndItsProcEventoGiven()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c, Emitente, 12);
                string chave = Autorizada(c, Emitente);
                // The NF-e key holds 2 digits of UF, 4 of year and month, 14 of CNPJ, 2 of model
                // and 3 of series, which is 25 characters; the next 9 are the invoice number.
                int numero = Convert.ToInt32(chave.Substring(25, 9));
                var documento = DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento.DocumentoGenericoByChaveAcesso(c, chave);
                // Registers the correction letter event; it returns the event's sequencia, which
                // is used to find the lot number the event was given.
                long evento = new DrateVio.Virtual.BLL.DocumentoEletronicoEventoRegistrado(c).GerarEvento(documento, DrateVio.Virtual.Types.Enums.TipoEventoDocumentoEletronico.CartaCorrecao,
                    "Correcao do endereco de entrega da mercadoria", 5, true, true, false);
                long lote = (long)c.ExecuteScalar("SELECT numerolote FROM documentoeletronicoeventoregistrado WHERE sequencia = @p0", evento);
                // The event lot needs its header row of type 143 before it can be sent.
                Lote(c, Emitente, 143, lote, 1);

                RetornoDrateVioVirtual2 envio = new DrateVio.Virtual.Services.DrateVioVirtual2.CCe.RecepcaoEvento(c).Enviar(Emitente, 1, "SP", lote);
                // Rebuilds the procEventoNFe of the letter from the issuer group and the invoice
                // number; the asserts check the corrected text and status 135 inside it.
                string processo = new DrateVio.Virtual.Services.DrateVioVirtual2.CCe.ArquivoXML(c).DistribuicaoEvento(Emitente, 1, 1, 1, 1, numero);

                Assert.True(envio.SituacaoProcessamento == SituacaoProcessamento.Processada, envio.Mensagem);
                Assert.Equal(3, c.ExecuteScalar("SELECT situacaoevento FROM documentoeletronicoeventoregistrado WHERE sequencia = @p0", evento));
                Assert.StartsWith("<procEventoNFe", processo);
                Assert.Contains("<xCorrecao>Correcao do endereco de entrega da mercadoria</xCorrecao>", processo);
                Assert.Contains("<cStat>135</cStat>", processo);
            }
        }

        [Fact]
        public void EachLoggedEMailGetsItsOwnDocumentsXmlAndPdfAsAttachments()
        {
            // Both form files are written with placeholder content, under the names the unit rows
            // get just below; the asserts show each PDF names the form it came from.
            string formularios = ConfigurationManager.AppSettings["DrateVio.CaminhoSistema"];
            Directory.CreateDirectory(formularios);
            File.WriteAllText(Path.Combine(formularios, "dacte.rpt"), "rpt");
            File.WriteAllText(Path.Combine(formularios, "danfe.rpt"), "rpt");
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Empresa(c, Emitente, 6);
                Empresa(c, Emitente, 12);
                // Type 6 (CT-e) uses dacte.rpt and every other type uses danfe.rpt, which matches
                // the fifth item of each case.
                c.ExecuteNonQuery("UPDATE unidade_parametro SET nomeformulariodocumentoeletronico = CASE tipodocumento WHEN 6 THEN 'dacte.rpt' ELSE 'danfe.rpt' END WHERE grupo = @p0", Emitente);
                // Each case holds the document type, its authorised key, the XML file suffix, the
                // PDF name prefix and the expected form.
                var casos = new[]
                {
                    Tuple.Create(6, DocumentoEletronicoCTeMDFeTests.Autorizado(c, Emitente), "cte", "CT-e", "dacte.rpt"),
                    Tuple.Create(12, Autorizada(c, Emitente), "nfe", "NF-e", "danfe.rpt"),
                };
                foreach (var caso in casos)
                {
                    int sequencia = NovoNumero();
                    // The number is the 9 digits after position 25 of the key, the same way as in
                    // the correction letter test.
                    string chave = caso.Item2, numero = Convert.ToInt32(chave.Substring(25, 9)).ToString();
                    c.ExecuteNonQuery("INSERT INTO logemailenviado (sequencia, tipodocumento, identificadordocumento, finalidadeemail) VALUES (@p0, @p1, @p2, 1)", sequencia, caso.Item1, chave);

                    // Builds the attachments of that one log row from its type and key.
                    new LogEmailEnviado(c, "").GerarAnexo(sequencia);

                    // The XML is named key-suffix.xml, for example the key followed by "-nfe.xml",
                    // and must hold the document's Id.
                    string xml = Encoding.UTF8.GetString((byte[])c.ExecuteScalar("SELECT conteudoarquivo FROM logemailenviado_anexo WHERE nomearquivo = @p0", chave + "-" + caso.Item3 + ".xml"));
                    // The PDF is named prefix_number-key.pdf, for example "NF-e_" plus the number,
                    // a dash and the key. Its text names the form and the initial number it was
                    // printed for.
                    string pdf = Encoding.ASCII.GetString((byte[])c.ExecuteScalar("SELECT conteudoarquivo FROM logemailenviado_anexo WHERE nomearquivo = @p0", caso.Item4 + "_" + numero + "-" + chave + ".pdf"));
                    Assert.Contains("Id=\"" + (caso.Item1 == 6 ? "CTe" : "NFe") + chave + "\"", xml);
                    Assert.Contains("Relatorio: " + caso.Item5, pdf);
                    Assert.Contains("NumeroInicial = " + numero, pdf);
                    // GerarAnexo leaves no logemailenviado row under that sequencia.
                    Assert.Equal(0L, c.ExecuteScalar("SELECT count(*) FROM logemailenviado WHERE sequencia = @p0", sequencia));
                }
            }
        }

        [Fact]
        public void AnEMailOfADocumentTypeWithoutAttachmentsIsRefused()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int sequencia = NovoNumero();
                // Type 142 has no attachment rule, so the identifier is never looked up as a key.
                c.ExecuteNonQuery("INSERT INTO logemailenviado (sequencia, tipodocumento, identificadordocumento, finalidadeemail) VALUES (@p0, 142, 'MDFe', 1)", sequencia);

                // The refusal is a plain Exception, not a derived type, since Assert.Throws
                // matches the exact type.
                Exception erro = Assert.Throws<Exception>(() => new LogEmailEnviado(c, "").GerarAnexo(sequencia));

                Assert.Equal("Tipo de documento não disponível para gerar os anexos.", erro.Message);
            }
        }
    }
}
