/*
 * Runs the EDI print web service end to end against a live database. Each test seeds queue rows
 * with the FilaImpressaoTests helpers and calls the service through ClienteEdiws in a throwaway
 * AppDomain. It then reads the queue tables back to check which documents were sent, how they were
 * named and how they were marked. Envia asks for the next document of a service name, and Atualiza
 * reports that document's outcome. Each test uses a fresh random service name so rows left by
 * earlier runs are never fetched, because nothing here rolls back.
 */
using System;
using System.IO;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using VelmeVel.EDIWS;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>
    /// Calls DrateVioVirtual2.asmx through the print service's client, from an AppDomain of its own:
    /// under Mono a SOAP client clears the configuration of the AppDomain it is made in.
    /// </summary>
    public class ClienteEdiws : MarshalByRefObject
    {
        /// <summary>
        /// A new proxy is built for every call, pointed at port 8080 on the local machine, so the
        /// tests need that server to be running.
        /// </summary>
        private static DrateVioVirtual2 Cliente()
        {
            return new DrateVioVirtual2 { Url = "http://127.0.0.1:8080/DrateVioVirtual2.asmx" };
        }

        public Retorno Envia(string servico)
        {
            return Cliente().EnviarDocumentoImpressaoAutomatico2(servico);
        }

        /// <summary>
        /// Sends back the key of one queued document with a situacao. In these tests 1 is a success
        /// and 2 a failure. The value becomes the row's situacao, and a failure also adds a log
        /// line with mensagem.
        /// </summary>
        public void Atualiza(int tipo, int grupo, int empresa, int filial, int unidade, string cnpj, DateTime? dtEmissao, int diferenciador, int serie, int numero, long fila, int situacao, string mensagem)
        {
            Cliente().AtualizaSituacaoDocumento(tipo, grupo, empresa, filial, unidade, cnpj, dtEmissao, diferenciador, serie, numero, fila, situacao, mensagem);
        }

        /// <summary>
        /// Creates the domain with the current setup, so it reads the same configuration, and hands
        /// acao a proxy to a client built inside it. The domain is unloaded even if acao throws, so
        /// the proxy is of no use once Usa returns.
        /// </summary>
        internal static void Usa(Action<ClienteEdiws> acao)
        {
            AppDomain dominio = AppDomain.CreateDomain("ediws", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // CreateInstanceAndUnwrap gives a proxy because the class derives from
                // MarshalByRefObject, so calls made on it run in the new domain.
                acao((ClienteEdiws)dominio.CreateInstanceAndUnwrap(typeof(ClienteEdiws).Assembly.FullName, typeof(ClienteEdiws).FullName));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }
    }

    /// <summary>
    /// The server side of EDI mode (PelvivioPrint2 behind DrateVioVirtual2.asmx, as start-web.sh
    /// hosts it, with the WebRPT stand-in), against the database.
    /// </summary>
    public class EdiTests
    {
        /// <summary>The form (report file) unit 1/1/1/1 prints a document type with, and that report's upload.</summary>
        internal static void FormularioDaUnidade(PelvivioConnection c, int tipoDocumento, string formulario)
        {
            // An upsert on the unit and type key, so a second call with another form leaves only
            // the last one. All four form columns get the same name.
            c.ExecuteNonQuery(
                "INSERT INTO unidade_parametro (grupo, empresa, filial, unidade, tipodocumento, nomeformulario, nomeformulariodocumentoeletronico, nomeformulario1, nomeformulariopef, orientacaopapelpef)" +
                " VALUES (1, 1, 1, 1, @p0, @p1, @p1, @p1, @p1, 1) ON CONFLICT (grupo, empresa, filial, unidade, tipodocumento)" +
                " DO UPDATE SET nomeformulario = @p1, nomeformulariodocumentoeletronico = @p1, nomeformulario1 = @p1, nomeformulariopef = @p1",
                tipoDocumento, formulario);
            // Every call adds a new relatorio row named after the file part of the path, e.g.
            // dacte_teste.rpt, with a one-byte upload. tipoacesso is 1 for a path under PRIVADOS/
            // and 2 otherwise.
            long relatorio = (long)c.ExecuteScalar("INSERT INTO arquivo.relatorio (autor, nomerelatorio) VALUES (1, @p0) RETURNING id", Path.GetFileName(formulario));
            c.ExecuteNonQuery("INSERT INTO arquivo.relatorio_upload (idrelatorio, sequencia, descricao, conteudoarquivo, ativo, tipoacesso, codigousuario) VALUES (@p0, 1, @p1, @p2, 1, @p3, 1)",
                              relatorio, Path.GetFileName(formulario), new byte[] { 7 }, formulario.StartsWith("PRIVADOS/") ? 1 : 2);
        }

        /// <summary>
        /// Takes the first ten hex digits of a new Guid after "Edi", giving each test a service
        /// name that no other queue row has.
        /// </summary>
        private static string NovoServico()
        {
            return "Edi" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>
        /// The lambda itself runs in this domain, and only cliente.Envia crosses into the other
        /// one. That is why retorno is already set when Usa unloads the domain.
        /// </summary>
        private static Retorno Envia(string servico)
        {
            Retorno retorno = null;
            ClienteEdiws.Usa(cliente => retorno = cliente.Envia(servico));
            return retorno;
        }

        /// <summary>
        /// Returns 0 for a document whose dtimpressao is still null, whatever its situacao holds,
        /// and the stored situacao once it has been marked.
        /// </summary>
        private static object Situacao(PelvivioConnection c, long documento)
        {
            return c.ExecuteScalar("SELECT CASE WHEN dtimpressao IS NULL THEN 0 ELSE situacao END FROM arquivo.filaimpressao_documento WHERE id = @p0", documento);
        }

        [Fact]
        public void EachCallSendsOneDocumentAndSaysWhetherAnotherWaits()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                string servico = NovoServico();
                // Two documents on one queue with no automatic sequence, numbered 1 and 2 and
                // sharing a report. Only the first gets a parameter.
                long fila = FilaImpressaoTests.NovaFila(c, servico);
                long relatorio = FilaImpressaoTests.NovoRelatorio(c, "etiqueta.rpt", new byte[] { 1 });
                long primeiro = FilaImpressaoTests.NovoDocumento(c, fila, 1, relatorio);
                FilaImpressaoTests.NovoParametro(c, fila, primeiro, "Volume", "V1");
                long segundo = FilaImpressaoTests.NovoDocumento(c, fila, 2, relatorio);

                // This fetch returns only document 1 and leaves it unmarked. The test therefore
                // reports success itself before fetching again.
                Retorno um = Envia(servico);
                Relatorio enviado = Assert.Single(um.documentos);
                // The key fields go back as they were received, with a null differentiator and
                // series sent as 0. The marking still matches them, as FilaImpressaoTests shows.
                ClienteEdiws.Usa(cliente => cliente.Atualiza(enviado.tipoDocumento, enviado.grupo, enviado.empresa, enviado.filial, enviado.unidade, enviado.cnpjCpfCodigo, enviado.dtEmissao,
                                                             enviado.diferenciadorNumero ?? 0, enviado.serie ?? 0, enviado.numeroSequencia, enviado.idFilaImpressao, 1, ""));
                // Document 1 now has a dtimpressao, so this fetch moves on to document 2. Document
                // 2 is the last one, so existeProximo is false.
                Retorno dois = Envia(servico);

                Assert.True(um.existeProximo);
                // The expected name follows the row's type, group, company, branch, unit and
                // number, here 0, 1, 1, 1, 1 and 1.
                Assert.Equal("T0G1E1F1U1N1.pdf", enviado.nomeArquivoGerado);
                Assert.Equal(new DateTime(2024, 3, 1), enviado.dtEmissao);
                Assert.Equal(1, Situacao(c, primeiro));
                Assert.False(dois.existeProximo);
                Assert.Equal("T0G1E1F1U1N2.pdf", Assert.Single(dois.documentos).nomeArquivoGerado);
                // Document 2 was fetched but never reported, so it stays unmarked.
                Assert.Equal(0, Situacao(c, segundo));
            }
        }

        [Fact]
        public void AFailedDocumentIsMarkedAndTheRestOfItsAutomaticSequenceWaits()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                string servico = NovoServico();
                long fila = FilaImpressaoTests.NovaFila(c, servico);
                // A value from the clock is unlikely to match a sequence left by earlier runs. The
                // third document uses the next value, so it belongs to another sequence.
                long sequencia = DateTime.Now.Ticks;
                // Type 24 (Afretamento) has no form for unit 1/1/1/1 in these tests: its print fails.
                c.ExecuteNonQuery("DELETE FROM unidade_parametro WHERE grupo = 1 AND empresa = 1 AND filial = 1 AND unidade = 1 AND tipodocumento = 24");
                // Numbers 10 and 11 share one automatic sequence of type 24. Number 12 is type 6,
                // whose form is set just before it is inserted.
                long falha = FilaImpressaoTests.NovoDocumento(c, fila, 10, null, sequencia, 24, 1);
                long mesmaSequencia = FilaImpressaoTests.NovoDocumento(c, fila, 11, null, sequencia, 24, 1);
                FormularioDaUnidade(c, 6, "dacte_teste.rpt");
                long seguinte = FilaImpressaoTests.NovoDocumento(c, fila, 12, null, sequencia + 1, 6, 1);

                // A single call. Number 10 fails and is marked 2 with a log line. Number 11, in
                // the same sequence, is neither returned nor counted as waiting. Number 12 comes
                // back unmarked as the only document.
                Retorno retorno = Envia(servico);

                Assert.Equal("T6G1E1F1U1N12.pdf", Assert.Single(retorno.documentos).nomeArquivoGerado);
                Assert.False(retorno.existeProximo);
                Assert.Equal(2, Situacao(c, falha));
                Assert.Equal(0, Situacao(c, mesmaSequencia));
                Assert.Equal(0, Situacao(c, seguinte));
                Assert.True((long)c.ExecuteScalar("SELECT count(*) FROM arquivo.filaimpressao_log WHERE idfilaimpressaodocumento = @p0", falha) > 0);
            }
        }

        [Fact]
        public void AFileStoredForAQueuedDocumentIsSentAsItIs()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                string servico = NovoServico();
                // Type 6, series 1, with no relatorio, so anything sent must come from
                // idarquivobinario.
                long documento = FilaImpressaoTests.NovoDocumento(c, FilaImpressaoTests.NovaFila(c, servico), 1, null, 1, 6, 1);
                long arquivo = (long)c.ExecuteScalar("INSERT INTO arquivo.arquivobinario (conteudoarquivo) VALUES (@p0) RETURNING id", new byte[] { 1, 2, 3 });
                // Links the stored bytes to the queue row. The test expects exactly these bytes
                // back, and no form is set up for it.
                c.ExecuteNonQuery("UPDATE arquivo.filaimpressao_documento SET idarquivobinario = @p0 WHERE id = @p1", arquivo, documento);

                Relatorio enviado = Assert.Single(Envia(servico).documentos);

                Assert.Equal(new byte[] { 1, 2, 3 }, enviado.arquivoGerado);
                Assert.Equal(new DateTime(2024, 3, 1), enviado.dtEmissao);
            }
        }

        [Fact]
        public void EachDocumentTypeIsMarkedThroughItsHandler()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                long fila = FilaImpressaoTests.NovaFila(c, NovoServico());
                // Even positions report success, with a null series and differentiator sent back
                // as 0. Odd positions report failure with 3 for both. The document numbers run
                // from 100 to 108.
                int[] tipos = { 0, 6, 10, 12, 23, 24, 119, 133, 142 };
                long[] documentos = tipos.Select((tipo, i) => FilaImpressaoTests.NovoDocumento(c, fila, 100 + i, null, 1, tipo, i % 2 == 0 ? (int?)null : 3)).ToArray();

                ClienteEdiws.Usa(cliente =>
                {
                    // All nine updates go through one client in a single domain.
                    for (int i = 0; i < tipos.Length; i++)
                        cliente.Atualiza(tipos[i], 1, 1, 1, 1, "12345678000199", null, i % 2 == 0 ? 0 : 3, i % 2 == 0 ? 0 : 3, 100 + i, fila, i % 2 == 0 ? 1 : 2, i % 2 == 0 ? "" : "falhou " + i);
                });

                // Expects 1, 2, 1, 2, 1, 2, 1, 2, 1 in the order of tipos.
                Assert.Equal(tipos.Select((t, i) => i % 2 == 0 ? 1 : 2), documentos.Select(d => Convert.ToInt32(Situacao(c, d))));
                // The odd positions 1, 3, 5 and 7 failed, giving four log lines whose message
                // starts with "falhou ".
                Assert.Equal(4L, c.ExecuteScalar("SELECT count(*) FROM arquivo.filaimpressao_log WHERE idfilaimpressao = @p0 AND mensagem LIKE 'falhou %'", fila));
            }
        }

        [Fact]
        public void ARenderedPdfIsKeptWhenTheServiceParametersSaySo()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                string servico = NovoServico();
                FormularioDaUnidade(c, 6, "dacte_teste.rpt");
                // The object is discarded. The UPDATE below only has an effect if the
                // ArmazenarPDFCTE row for codigoservico 7 exists.
                new DrateVio.Virtual.Services.Maintenance.EDIWS(c, "EDIWS", "WebService");
                c.ExecuteNonQuery("UPDATE manutencao.gerenciamentoservico_parametro SET valorparametro = 'true' WHERE codigoservico = 7 AND nomeparametro = 'ArmazenarPDFCTE'");
                // The finally block resets the flag to false even when an assertion fails, because
                // nothing in this test rolls back.
                try
                {
                    long fila = FilaImpressaoTests.NovaFila(c, servico);
                    // A number from the clock, below 1,000,000,000 so it fits an int. Single below
                    // fails if a row from an earlier run has the same key.
                    int numero = (int)(DateTime.Now.Ticks % 1000000000);
                    // Sequence 5, type 6, series 1. The form for type 6 was set above, so this
                    // document is rendered.
                    long documento = FilaImpressaoTests.NovoDocumento(c, fila, numero, null, 5, 6, 1);

                    Retorno retorno = Envia(servico);

                    byte[] pdf = Assert.Single(retorno.documentos).arquivoGerado;
                    // Looks up the kept file by the document's number, its 2024-03-01 issue date,
                    // the fixed cnpj value and type 6, among other key values.
                    var guardado = new DrateVio.Virtual.BLL.Arquivo.ArquivoBinario(c).SelectDocumento(1, 1, 1, 1, 1, 1, numero, new DateTime(2024, 3, 1), "12345678000199", 6, 1).Single();
                    Assert.Equal(pdf, guardado.ConteudoArquivo);
                    // The kept file points back to the queue row it was made for.
                    Assert.Equal(documento, guardado.idFilaImpressaoDocumento);
                }
                finally
                {
                    c.ExecuteNonQuery("UPDATE manutencao.gerenciamentoservico_parametro SET valorparametro = 'false' WHERE codigoservico = 7 AND nomeparametro = 'ArmazenarPDFCTE'");
                }
            }
        }
    }
}
