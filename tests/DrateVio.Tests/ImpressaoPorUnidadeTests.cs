/*
 * Tests the batch print by unit and the per-type document handlers against the database. The batch
 * test works on group 61 and keeps its rows, clearing leftovers at the start instead. The handler
 * tests work on group 62 inside a transaction that is rolled back. A document's flag column holds
 * 1 while it waits to print and 2 once marked, and listaNaoImpresso returns only rows still at 1.
 */
using System;
using System.Linq;
using System.Text;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.PelvivioPrint;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>
    /// Batch print by unit (PelvivioPrint.printDocumento): each active unit's unprinted documents of
    /// one type, rendered by the WebRPT stand-in that start-web.sh hosts, and the listing and
    /// marking of each type on its table.
    /// </summary>
    public class ImpressaoPorUnidadeTests
    {
        /// <summary>
        /// Builds one string of unit/number=flag for every group-61 conhecimento, ordered by unit
        /// and number. After the first batch it reads 1/1=2,1/2=2,1/3=1,2/9=1.
        /// </summary>
        private static string Marcas(PelvivioConnection c)
        {
            return (string)c.ExecuteScalar("SELECT string_agg(unidade || '/' || numero || '=' || conhecimentoimpressaautomatica, ',' ORDER BY unidade, numero) FROM conhecimento WHERE grupo = 61");
        }

        [Fact]
        public void ABatchPrintsAtMostTotalDocumentsOfTheUnitsWithAFormAndMarksThem()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // Clears what an earlier run left, since this test commits its rows.
                c.ExecuteNonQuery("DELETE FROM conhecimento WHERE grupo = 61; DELETE FROM unidade WHERE grupo = 61; DELETE FROM unidade_parametro WHERE grupo = 61; DELETE FROM relatorio WHERE nome = 'dacte_lote.rpt'");
                // Unit 1 has a form for type 6 and unit 2 has none, so unit 2's document 9 is
                // never printed.
                c.ExecuteNonQuery("INSERT INTO unidade (grupo, empresa, filial, codigo, descricao) VALUES (61, 1, 1, 1, 'Com formulario'), (61, 1, 1, 2, 'Sem formulario')");
                c.ExecuteNonQuery("INSERT INTO unidade_parametro (grupo, empresa, filial, unidade, tipodocumento, nomeformulariodocumentoeletronico) VALUES (61, 1, 1, 1, 6, 'dacte_lote.rpt')");
                c.ExecuteNonQuery("INSERT INTO relatorio (sequencia, nome, arquivo) VALUES (61001, 'dacte_lote.rpt', 'rpt')");
                // Inserts numbers 1, 2 and 3 on unit 1 and 9 on unit 2, all flagged 1 and issued
                // after the 2024-01-01 date passed below.
                foreach (int[] d in new[] { new[] { 1, 1 }, new[] { 1, 2 }, new[] { 1, 3 }, new[] { 2, 9 } })
                    c.ExecuteNonQuery("INSERT INTO conhecimento (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, codigousuario, emissaoeletronica, dtemissao, conhecimentoimpressaautomatica)" +
                                      " VALUES (61, 1, 1, @p0, 1, 1, @p1, 5, 1, '2024-03-01', 1)", d[0], d[1]);

                // Group 61, company 1, the date 2024-01-01 and a total of 2. Unit 1's numbers 1
                // and 2 are printed and marked, and number 3 is left.
                Retorno primeiro = new PelvivioPrint(6).printDocumento(61, 1, 0, 0, new DateTime(2024, 1, 1), 2);
                string marcasPrimeiro = Marcas(c);
                Retorno segundo = new PelvivioPrint(6).printDocumento(61, 1, 0, 0, new DateTime(2024, 1, 1), 2);

                Assert.True(string.IsNullOrEmpty(primeiro.mensagem), primeiro.mensagem);
                Assert.Equal(new[] { "T6G61E1F1U1N1.pdf", "T6G61E1F1U1N2.pdf" }, primeiro.documentos.Select(d => d.nomeArquivoGerado));
                // The rendered bytes are read as ASCII text. They name the form and carry the
                // document's number as Numeroinicial.
                string pdf = Encoding.ASCII.GetString(primeiro.documentos[1].arquivoGerado);
                Assert.Contains("Relatorio: dacte_lote.rpt", pdf);
                Assert.Contains("Numeroinicial = 2", pdf);
                // Number 3 is still pending, so another document is waiting.
                Assert.True(primeiro.existeProximo);
                Assert.Equal("1/1=2,1/2=2,1/3=1,2/9=1", marcasPrimeiro);
                // The second batch takes the only document left that has a form. Unit 2's number 9
                // keeps flag 1 throughout.
                Assert.Equal("T6G61E1F1U1N3.pdf", Assert.Single(segundo.documentos).nomeArquivoGerado);
                Assert.False(segundo.existeProximo);
                Assert.Equal("1/1=2,1/2=2,1/3=2,2/9=1", Marcas(c));
            }
        }

        [Fact]
        public void ATypeWithNoHandlerFailsAsTheCodeDoes()
        {
            Assert.Throws<NullReferenceException>(() => new PelvivioPrint(99).printDocumento(61, 1, 0, 0, DateTime.Today, 1));
        }

        [Fact]
        public void APickingNotYetValidatedIsMarkedPrinted()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                c.BeginTransaction();
                try
                {
                    c.ExecuteNonQuery("INSERT INTO wms_fila (grupo, empresa, filial, unidade, diferenciadornumero, numero, diferenciadornumerosip, numeroseparacaosip, usuarioexecutor, dtinc, separacaovolumeimpressaautomatica)" +
                                      " VALUES (62, 1, 1, 1, 1, 7, 1, 7, 5, '2024-03-01', 1)");
                    // The inserted row sets no validado column, yet marking still moves its flag
                    // from 1 to 2.
                    new DrateVio.Virtual.BLL.WMS_Fila().marcaComoImpresso(c, 62, 1, 1, 1, 1, 7, null, 5);

                    Assert.Equal(2, c.ExecuteScalar("SELECT separacaovolumeimpressaautomatica FROM wms_fila WHERE grupo = 62 AND numero = 7"));
                }
                finally
                {
                    c.RollbackTransaction();
                }
            }
        }

        [Fact]
        public void EachTypeListsItsPendingDocumentsAndMarkingRemovesThem()
        {
            // Type, handler, table, its own columns and values (@p0 is the number), number, date,
            // cancellation and flag columns.
            var casos = new[]
            {
                Tuple.Create(6, (Documento)new Conhecimento(), "conhecimento", "diferenciadornumero, serie, codigousuario, emissaoeletronica", "1, 1, 5, 2", "numero dtemissao dtcancelamento conhecimentoimpressaautomatica"),
                Tuple.Create(23, (Documento)new Manifesto(), "manifesto", "diferenciadornumero, serie, codigousuario", "1, 1, 5", "numero dtemissao dtcancelamento manifestoimpressaautomatica"),
                Tuple.Create(24, (Documento)new Afretamento(), "afretamento", "diferenciadornumero, usuarioemissor", "1, 5", "numero dtemissao dtcancelamento afretamentoimpressaautomatica"),
                Tuple.Create(142, (Documento)new ManifestoEletronico(), "manifestoeletronico", "diferenciadornumero, serie, codigousuario", "1, 1, 5", "numero dtemissao dtcancelamento damdfeimpressaautomatica"),
                Tuple.Create(133, (Documento)new PagamentoEletronicoFrete(), "pagamentoeletronicofrete", "codigousuario, situacaoadministradora", "5, '1'", "sequencia dtemissao dtcancelamento pefimpressaautomatica"),
                Tuple.Create(10, (Documento)new NotaFiscalServico(), "notafiscalservico", "cnpjcpfcodigo, diferenciadornumero, serie, codigousuario, emissaoeletronica", "'111', 1, 1, 5, 2", "numero dtemissao dtcancelamento notafiscalservicoimpressaautomatica"),
                Tuple.Create(12, (Documento)new NotaFiscalSaida(), "notafiscalsaida", "cnpjcpfcodigoemissor, diferenciadornumero, serie, codigousuario, emissaoeletronica", "'222', 1, 1, 5, 2", "numero dtemissao dtcancelamento notafiscalsaidaimpressaautomatica"),
                Tuple.Create(119, (Documento)new WmsFila(), "wms_fila", "diferenciadornumero, diferenciadornumerosip, numeroseparacaosip, usuarioexecutor, validado, sequenciapallet", "1, 1, @p0, 5, 0, 0", "numero dtinc - separacaovolumeimpressaautomatica"),
            };
            using (PelvivioConnection c = new PelvivioConnection())
            {
                c.BeginTransaction();
                try
                {
                    // For each type, inserts four rows. Number 1 is pending and dated 2024-03-01.
                    // Number 3 predates the 2024-01-01 date. Number 4 is already flagged 2. Where
                    // a cancellation column exists, number 2 is cancelled. Only number 1 may be
                    // listed.
                    foreach (var caso in casos)
                    {
                        // col holds the number, date, cancellation and flag column names. A "-"
                        // for cancellation, as for wms_fila, drops that column and its @p3 value.
                        string[] col = caso.Item6.Split(' ');
                        // For conhecimento this gives INSERT INTO conhecimento (grupo, empresa,
                        // filial, unidade, diferenciadornumero, serie, codigousuario,
                        // emissaoeletronica, numero, dtemissao, conhecimentoimpressaautomatica,
                        // dtcancelamento) VALUES (62, 1, 1, 1, 1, 1, 5, 2, @p0, @p1, @p2, @p3).
                        string insert = "INSERT INTO " + caso.Item3 + " (grupo, empresa, filial, unidade, " + caso.Item4 + ", " + col[0] + ", " + col[1] + ", " + col[3] + (col[2] == "-" ? "" : ", " + col[2]) +
                                        ") VALUES (62, 1, 1, 1, " + caso.Item5 + ", @p0, @p1, @p2" + (col[2] == "-" ? "" : ", @p3") + ")";
                        // Four arguments are always passed even when the statement has no @p3. The
                        // wms_fila values reuse @p0, so numeroseparacaosip equals the number.
                        c.ExecuteNonQuery(insert, 1, new DateTime(2024, 3, 1), 1, null);
                        c.ExecuteNonQuery(insert, 3, new DateTime(2023, 12, 1), 1, null);
                        c.ExecuteNonQuery(insert, 4, new DateTime(2024, 3, 1), 2, null);
                        if (col[2] != "-")
                            c.ExecuteNonQuery(insert, 2, new DateTime(2024, 3, 1), 1, new DateTime(2024, 3, 2));

                        // Lists by group 62, 1/1/1 and the date, and must return a single
                        // document: number 1 of this type.
                        var pendentes = caso.Item2.listaNaoImpresso(c, 62, 1, 1, 1, new DateTime(2024, 1, 1));
                        DocumentoImpressao doc = Assert.Single(pendentes);
                        Assert.Equal(caso.Item1, doc.tipoDocumento);
                        Assert.Equal(1, doc.numeroInicial);
                        // Marking takes the DocumentoImpressao that listaNaoImpresso returned.
                        caso.Item2.marcaComoImpresso(c, doc);

                        Assert.Empty(caso.Item2.listaNaoImpresso(c, 62, 1, 1, 1, new DateTime(2024, 1, 1)));
                        // Number 1's flag is now 2, which is why the second listing came back
                        // empty.
                        Assert.Equal(2, c.ExecuteScalar("SELECT " + col[3] + " FROM " + caso.Item3 + " WHERE grupo = 62 AND " + col[0] + " = 1"));
                    }
                }
                finally
                {
                    // Rolling back removes every group-62 row of all eight types.
                    c.RollbackTransaction();
                }
            }
        }
    }
}
