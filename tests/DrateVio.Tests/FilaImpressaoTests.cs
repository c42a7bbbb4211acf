/*
 * Tests the database side of the print queue directly through the BLL classes. Each test runs
 * inside a transaction that is rolled back after the reads and before the assertions. The static
 * helpers insert queue, document, report and parameter rows and return their generated ids.
 * EdiTests reuses them without a transaction, so rows inserted there stay in the database.
 * NovoDocumento always writes unit 1/1/1/1, the fixed cnpj value and an issue date of 2024-03-01.
 */
using System;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using Xunit;
using BLL = DrateVio.Virtual.BLL;
using T = DrateVio.Virtual.Types.Arquivo;

namespace DrateVio.Tests
{
    /// <summary>
    /// The print queue in the database: which documents the fetch function gives a service, the
    /// marking and log functions, and the lookups the print path makes. Each test rolls back.
    /// </summary>
    public class FilaImpressaoTests
    {
        internal static long NovaFila(PelvivioConnection c, string servico)
        {
            return (long)c.ExecuteScalar("INSERT INTO arquivo.filaimpressao (nomeservico) VALUES (@p0) RETURNING id", servico);
        }

        /// <summary>
        /// serie is written to both diferenciadornumero and serie, so the two always hold the same
        /// value here. relatorio and sequenciaAutomatico may be null.
        /// </summary>
        internal static long NovoDocumento(PelvivioConnection c, long fila, int numero, long? relatorio, long? sequenciaAutomatico = null, int tipo = 0, int? serie = null)
        {
            return (long)c.ExecuteScalar(
                "INSERT INTO arquivo.filaimpressao_documento (idfilaimpressao, tipodocumento, grupo, empresa, filial, unidade, numerosequencia, cnpjcpfcodigo, dtemissao, idrelatorio, sequenciaautomatico, diferenciadornumero, serie)" +
                " VALUES (@p0, @p1, 1, 1, 1, 1, @p2, '12345678000199', DATE '2024-03-01', @p3, @p4, @p5, @p5) RETURNING id",
                fila, tipo, numero, relatorio, sequenciaAutomatico, serie);
        }

        /// <summary>
        /// The upload gets sequencia 1 and ativo 1. A later test adds a second upload with ativo 2
        /// to check which one is read.
        /// </summary>
        internal static long NovoRelatorio(PelvivioConnection c, string nome, byte[] arquivo)
        {
            long id = (long)c.ExecuteScalar("INSERT INTO arquivo.relatorio (autor, nomerelatorio, orientacao) VALUES (1, @p0, 1) RETURNING id", nome);
            c.ExecuteNonQuery("INSERT INTO arquivo.relatorio_upload (idrelatorio, sequencia, descricao, conteudoarquivo, ativo, codigousuario) VALUES (@p0, 1, @p1, @p2, 1, 1)", id, nome, arquivo);
            return id;
        }

        internal static void NovoParametro(PelvivioConnection c, long fila, long documento, string nome, string valor)
        {
            c.ExecuteNonQuery("INSERT INTO arquivo.filaimpressao_parametro (idfilaimpressao, idfilaimpressaodocumento, nome, valor) VALUES (@p0, @p1, @p2, @p3)", fila, documento, nome, valor);
        }

        [Fact]
        public void TheFetchGivesAServiceItsPendingDocumentsWithEachAutomaticSequenceTogether()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // Everything is inserted inside the transaction, so the rollback before the
                // assertions removes it.
                c.BeginTransaction();
                long fila = NovaFila(c, "ServicoA");
                long outra = NovaFila(c, "ServicoB");
                // Insert order is sequence 7, no sequence, sequence 5, then sequence 7 again. The
                // expected order puts the document without a sequence first, then sequence 5, then
                // both 7s together.
                long seq7 = NovoDocumento(c, fila, 1, null, 7);
                long generico = NovoDocumento(c, fila, 2, null);
                long seq5 = NovoDocumento(c, fila, 3, null, 5);
                long seq7b = NovoDocumento(c, fila, 4, null, 7);
                long impresso = NovoDocumento(c, fila, 5, null);
                // Already printed, so the fetch must skip it.
                c.ExecuteNonQuery("UPDATE arquivo.filaimpressao_documento SET dtimpressao = now() WHERE id = @p0", impresso);
                long naoImprimir = NovoDocumento(c, fila, 6, null);
                // An imprimirdocumento of 2 excludes this document as well.
                c.ExecuteNonQuery("UPDATE arquivo.filaimpressao_documento SET imprimirdocumento = 2 WHERE id = @p0", naoImprimir);
                // A pending document on another service's queue, which must not appear.
                NovoDocumento(c, outra, 7, null);

                // Asked for with lowercase "servicoa", so the name match ignores case. The ids are
                // copied before the rollback removes the rows.
                var ids = new BLL.Arquivo.FilaImpressao_Documento(c).SelectDocumentoImpressao("servicoa").Select(d => d.id).ToArray();
                c.RollbackTransaction();

                Assert.Equal(new[] { generico, seq5, seq7, seq7b }, ids);
            }
        }

        [Fact]
        public void MarkingMatchesTheDocumentOfItsQueueEvenWithZerosForMissingValuesAndLogsItsMessage()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                c.BeginTransaction();
                long fila = NovaFila(c, "ServicoM");
                // Two queues with the same service name, each holding an identical document. Only
                // idFilaImpressao tells them apart.
                long outraFila = NovaFila(c, "ServicoM");
                long doc = NovoDocumento(c, fila, 10, null, 3, 6);
                long gemeo = NovoDocumento(c, outraFila, 10, null, 3, 6);
                var bll = new BLL.Arquivo.FilaImpressao_Documento(c);

                // As the EDI client sends it back: 0 for a missing differentiator and series, no issue date.
                var enviado = new T.FilaImpressao_Documento { TipoDocumento = 6, Grupo = 1, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 0, Serie = 0, NumeroSequencia = 10, CnpjCpfCodigo = "12345678000199", DtEmissao = new DateTime(1, 1, 1), idFilaImpressao = fila };
                // The zeros must match the row's null differentiator and series, and the
                // 0001-01-01 date must match its stored 2024-03-01. Those values therefore count
                // as absent.
                bll.MarcaDocumentoComoImpresso(enviado, 2);
                // The log line is tied to the same document, found by the same key.
                bll.GravaLogImpressao(enviado, "papel acabou");

                var linha = c.ExecuteReader("SELECT situacao, dtimpressao IS NOT NULL AS marcado FROM arquivo.filaimpressao_documento WHERE id = @p0", doc);
                linha.Read();
                var log = c.ExecuteReader("SELECT idfilaimpressaodocumento, mensagem FROM arquivo.filaimpressao_log WHERE idfilaimpressao = @p0", fila);
                log.Read();
                // The identical document on the other queue must still be pending.
                bool gemeoPendente = (bool)c.ExecuteScalar("SELECT dtimpressao IS NULL FROM arquivo.filaimpressao_documento WHERE id = @p0", gemeo);
                c.RollbackTransaction();

                Assert.Equal(2, linha["situacao"]);
                Assert.Equal(true, linha["marcado"]);
                Assert.True(gemeoPendente);
                Assert.Equal(doc, log["idfilaimpressaodocumento"]);
                Assert.Equal("papel acabou", log["mensagem"]);
            }
        }

        [Fact]
        public void TheReportFileAndParametersAreFoundForAQueuedDocument()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                c.BeginTransaction();
                long relatorio = NovoRelatorio(c, "etiqueta.rpt", new byte[] { 1, 2 });
                // A second upload with sequencia 2 and ativo 2. The read below must still return
                // the first upload's content {1, 2}.
                c.ExecuteNonQuery("INSERT INTO arquivo.relatorio_upload (idrelatorio, sequencia, descricao, conteudoarquivo, ativo, codigousuario) VALUES (@p0, 2, 'nova', @p1, 2, 1)", relatorio, new byte[] { 9 });
                long fila = NovaFila(c, "ServicoP");
                long doc = NovoDocumento(c, fila, 1, relatorio);
                long outro = NovoDocumento(c, fila, 2, relatorio);
                NovoParametro(c, fila, doc, "Pedido", "42");
                // A value containing a quote checks that parameter values come back unaltered.
                NovoParametro(c, fila, doc, "Cliente", "O'Neil");
                // A parameter of another document in the same queue, which must not be returned.
                NovoParametro(c, fila, outro, "Pedido", "43");

                byte[] arquivo = new BLL.Arquivo.Relatorio_upload(c).SelectByID(relatorio).ConteudoArquivo;
                // An id with no upload gives an object whose HasRow is false, not an exception.
                bool semArquivo = new BLL.Arquivo.Relatorio_upload(c).SelectByID(-1).HasRow;
                var parametros = new BLL.Arquivo.FilaImpressao_Parametro(c).SelectByIDFilaImpressaoDocumento(fila, doc);
                string nome = new BLL.Arquivo.Relatorio(c).Select(relatorio).NomeRelatorio;
                c.RollbackTransaction();

                Assert.Equal(new byte[] { 1, 2 }, arquivo);
                Assert.False(semArquivo);
                // Parameters come back in insert order.
                Assert.Equal(new[] { "Pedido=42", "Cliente=O'Neil" }, parametros.Select(p => p.Nome + "=" + p.Valor));
                Assert.Equal("etiqueta.rpt", nome);
            }
        }
    }
}
