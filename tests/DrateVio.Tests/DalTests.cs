/*
 * Exercises the data-access layer against a live database. It covers the typed DAL classes for the
 * service, parameter, list and log tables, the static Generico query helper, the Where,
 * WhereCollection and ArgumentBuilder literal formatters and the Cast converters. Tests that write
 * get their connection from Transacao, read everything they need, call RollbackTransaction and
 * only then assert on the objects already in memory, so no row outlives a test. NovoParametro
 * inserts the parent service before its parameter, and service codes 901 to 903 keep each test's
 * rows apart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.DAL.Manutencao;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Enums.BancoDados;
using Xunit;
using T = DrateVio.Virtual.Types.manutencao;

namespace DrateVio.Tests
{
    /// <summary>
    /// The DAL framework against the database that .ci/setup creates. Each test works inside a
    /// transaction that it rolls back.
    /// </summary>
    public class DalTests
    {
        /// <summary>
        /// Returns a connection whose transaction is already begun. Callers roll it back explicitly
        /// before asserting, so a failing assertion never finds the rows still pending.
        /// </summary>
        private static PelvivioConnection Transacao()
        {
            PelvivioConnection conn = new PelvivioConnection();
            conn.BeginTransaction();
            return conn;
        }

        /// <summary>
        /// Seeds service servico and one parameter named Pasta. The stored value holds a backslash
        /// and an apostrophe, so every later read also checks that Insert quoted the text. Returns
        /// the object that was inserted, not a reread.
        /// </summary>
        private static T.GerenciamentoServico_Parametro NovoParametro(PelvivioConnection conn, int servico)
        {
            new GerenciamentoServico(conn).Insert(new T.GerenciamentoServico { CodigoServico = servico, Nome = "Teste" });
            var parametro = new T.GerenciamentoServico_Parametro { CodigoServico = servico, NomeParametro = "Pasta", DescricaoParametro = "antes", FormatoParametro = 1, ValorParametro = "C:\\d'Agua" };
            new GerenciamentoServico_Parametro(conn).Insert(parametro);
            return parametro;
        }

        [Fact]
        public void SelectMapsARowByKeyAndGivesANewEntityWhenNoneMatches()
        {
            using (PelvivioConnection conn = Transacao())
            {
                NovoParametro(conn, 901);
                var dal = new GerenciamentoServico_Parametro(conn);

                // A matching key yields a loaded entity. A key with no row yields a new entity
                // with HasRow false rather than null, so callers test HasRow instead of null.
                var lido = dal.Select(901, "Pasta");
                var nenhum = dal.Select(901, "NaoExiste");
                conn.RollbackTransaction();

                Assert.True(lido.HasRow);
                Assert.Equal("C:\\d'Agua", lido.ValorParametro);
                Assert.Equal(2, lido.Lista);
                // An entity fresh from Select reports no changed properties, which is what lets
                // Update skip untouched columns in the next test.
                Assert.Empty(lido.GetPropriedadesAlteradas());
                Assert.False(nenhum.HasRow);
                Assert.Null(nenhum.NomeParametro);
            }
        }

        [Fact]
        public void UpdateWritesOnlyTheColumnsSetSinceLoadAndTheSpecialValues()
        {
            using (PelvivioConnection conn = Transacao())
            {
                NovoParametro(conn, 902);
                var dal = new GerenciamentoServico_Parametro(conn);
                var lido = dal.Select(902, "Pasta");
                // Changes the description behind the loaded entity's back. If Update wrote every
                // column it would restore 'antes', so the later 'outro' assertion shows that only
                // ValorParametro was written.
                conn.ExecuteNonQuery("UPDATE manutencao.gerenciamentoservico_parametro SET descricaoparametro = 'outro' WHERE codigoservico = 902");

                // The text false is a column value and has to come back as that string, not as a
                // boolean.
                lido.ValorParametro = "false";
                int linhas = dal.Update(lido);
                var depois = dal.Select(902, "Pasta");

                // GeraSequencia supplies the key before Insert, since Sequencia is set by the
                // caller.
                var log = new T.LogServico { Sequencia = new LogServico(conn).GeraSequencia(), CodigoServico = 902, TipoLog = 1, DtEmissao = new DateTime(2020, 1, 2) };
                // DataHora is filled from the database clock rather than from a property value.
                // The assertion below allows ten minutes between that clock and the local one.
                log.AddSpecialValues("DataHora", SpecialValues.CurrentDateTime);
                new LogServico(conn).Insert(log);
                // Only the key is set, plus a NullValue special for dtemissao. The update clears
                // that column while CodigoServico, never set on this object, keeps 902.
                var soChave = new T.LogServico { Sequencia = log.Sequencia };
                soChave.AddSpecialValues("dtemissao", SpecialValues.NullValue);
                new LogServico(conn).Update(soChave);
                var gravado = new LogServico(conn).Select<T.LogServico>(Where.Format("sequencia", "int8", OperadorRelacional.Igual, log.Sequencia));
                conn.RollbackTransaction();

                Assert.Equal(1, linhas);
                Assert.Equal("false", depois.ValorParametro);
                Assert.Equal("outro", depois.DescricaoParametro);
                // depois was filled by Select alone, so Update has nothing to write and reports
                // zero rows.
                Assert.Equal(0, dal.Update(depois));
                Assert.Equal(902, gravado.CodigoServico);
                Assert.True(gravado.DataHora > DateTime.Now.AddMinutes(-10));
                Assert.Null(gravado.DtEmissao);
            }
        }

        [Fact]
        public void ColumnsMapByNameWithMissingColumnsNullsAndOtherNumericKinds()
        {
            // No transaction is opened, as these queries only read literals.
            using (PelvivioConnection conn = new PelvivioConnection())
            {
                // Columns match properties regardless of case (SEQUENCIA). Numeric and int4 values
                // convert to the property types, NULL leaves a nullable property null, and a
                // column with no property is ignored.
                var linhas = Generico.SelectByQueryString<List<T.LogServico>>(conn,
                    "SELECT 5::int4 AS SEQUENCIA, 7.0::numeric AS codigoservico, NULL::int AS grupo, 3::int8 AS serie, 'x' AS naomapeada");
                // With no rows, a list result is empty and a single-entity result is a new entity
                // with HasRow false.
                var vazia = Generico.SelectByQueryString<List<T.LogServico>>(conn, "SELECT 1 AS sequencia WHERE false");
                var uma = Generico.SelectByQueryString<T.LogServico>(conn, "SELECT 1 AS sequencia WHERE false");
                DataTable tabela = Generico.SelectByQueryString<DataTable>(conn, "SELECT 1 AS a UNION ALL SELECT 2");

                T.LogServico linha = Assert.Single(linhas);
                Assert.Equal(5L, linha.Sequencia);
                Assert.Equal(7, linha.CodigoServico);
                Assert.Null(linha.Grupo);
                Assert.Equal(3, linha.Serie);
                // Rotina had no column in the query, so it keeps its default.
                Assert.Null(linha.Rotina);
                Assert.True(linha.HasRow);
                Assert.Empty(vazia);
                Assert.False(uma.HasRow);
                Assert.Equal(2, tabela.Rows.Count);
            }
        }

        [Fact]
        public void ReadersNestInsideATransactionThatIsThenRolledBack()
        {
            using (PelvivioConnection conn = Transacao())
            {
                NovoParametro(conn, 903);
                var lista = new GerenciamentoServico_Parametro_Lista(conn);
                foreach (string valor in new[] { "b", "a" })
                    lista.Insert(new T.GerenciamentoServico_Parametro_Lista { CodigoServico = 903, NomeParametro = "Pasta", ValorParametro = valor });

                var pares = new List<string>();
                // The outer reader stays open while each pass opens an inner reader on the same
                // connection, so nested readers are what is under test. The upper-case
                // VALORPARAMETRO still finds the lower-case column.
                DbDataReader externo = Generico.SelectByQueryString<DbDataReader>(conn, "SELECT valorparametro FROM manutencao.gerenciamentoservico_parametro_lista WHERE codigoservico = 903 ORDER BY sequencia");
                while (externo.Read())
                {
                    // This is the instance form of the call, where the outer one used the static
                    // form; both return a live reader.
                    var interno = new Generico(conn).SelectByQueryString<DbDataReader>("SELECT nomeparametro FROM manutencao.gerenciamentoservico_parametro WHERE codigoservico = 903");
                    while (interno.Read())
                        pares.Add(Cast.ToString(externo["VALORPARAMETRO"]) + "/" + Cast.ToString(interno["nomeparametro"]));
                }
                // The list read, the Exists check and the rollback all run after CloseConnection,
                // on the same transaction.
                Generico.CloseConnection();
                var valores = lista.SelectList(903, "Pasta").ConvertAll(v => v.ValorParametro);
                bool existia = new GerenciamentoServico(conn).Exists("codigoservico = 903");
                conn.RollbackTransaction();

                Assert.Equal(new[] { "b/Pasta", "a/Pasta" }, pares);
                // The values come back as b then a, the order they were inserted, not sorted by
                // value.
                Assert.Equal(new[] { "b", "a" }, valores);
                Assert.True(existia);
                // After the rollback the same check is false, which shows the inserts belonged to
                // the transaction.
                Assert.False(new GerenciamentoServico(conn).Exists("codigoservico = 903"));
            }
        }

        [Fact]
        public void LiteralsAreTypedQuotedAndNullSafe()
        {
            // Holds an apostrophe and SQL punctuation. Only the apostrophe is doubled; the rest
            // stays literal text.
            const string texto = "O'Brien; DROP TABLE x --";
            Assert.Equal("nome = 'O''Brien; DROP TABLE x --'", Where.Format("nome", "varchar", OperadorRelacional.Igual, texto));
            // The SQL type decides the quoting: an int4 column with 5 is written bare, but the
            // text 5x for the same column is quoted. The logical operator is placed before the
            // condition.
            Assert.Equal("AND codigo = 5", Where.Format("codigo", "int4", OperadorRelacional.Igual, 5, OperadorLogico.AND));
            Assert.Equal("OR codigo = '5x'", Where.Format("codigo", "int4", OperadorRelacional.Igual, "5x", OperadorLogico.OR));
            Assert.Equal("AND tipo IN (6, 27)", Where.Format("tipo", TipoDado.Numerico, OperadorRelacional.In, new[] { 6, 27 }, OperadorLogico.AND));
            // A null value yields the word NULL after the operator, not IS NULL.
            Assert.Equal("uf = NULL", Where.Format("uf", "varchar", OperadorRelacional.Igual, null));
            Assert.Equal("NULL", Helper.Format("varchar", null));
            Assert.Equal("'2024-01-05 09:30:00'", new DateTime(2024, 1, 5, 9, 30, 0).ToSqlValue());
            Assert.Equal("'a''b'", "a'b".ToSqlValue());
            Assert.Equal("NULL", ((string)null).ToSqlValue());
            Assert.Equal("motivo = 'x''y'", "x'y".SqlFormat("motivo", OperadorRelacional.Igual));

            // The first condition carries no logical operator; later ones bring their own, and
            // AddLiteral adds raw text.
            var colecao = new WhereCollection();
            colecao.Add("grupo", "int", OperadorRelacional.Igual, 1);
            colecao.Add("sequencia", "bigint", OperadorRelacional.NotIn, new long[] { 5, 2 }, OperadorLogico.AND);
            colecao.AddLiteral("dtchegada IS NOT NULL", OperadorLogico.AND);
            Assert.Equal("grupo = 1 AND sequencia NOT IN (5, 2) AND dtchegada IS NOT NULL", colecao.ToString());

            // Each value becomes a literal, then :: and the type name exactly as given with its
            // case kept, and the items are joined by commas. A date at midnight is written without
            // a time.
            var argumentos = new ArgumentBuilder();
            argumentos.Append("int", 7);
            argumentos.Append("varchar", texto);
            argumentos.Append("VARCHAR", null);
            argumentos.Append("boolean", true);
            argumentos.Append("timestamp", new DateTime(2024, 1, 5));
            Assert.Equal("7::int, 'O''Brien; DROP TABLE x --'::varchar, NULL::VARCHAR, TRUE::boolean, '2024-01-05'::timestamp", argumentos.ToString());

            // The built list is run as a SELECT to show the literals round-trip: the text comes
            // back unchanged and the typed NULL reads as DBNull.
            using (PelvivioConnection conn = new PelvivioConnection())
            using (var reader = Generico.SelectByQueryString<DbDataReader>(conn, "SELECT " + argumentos))
            {
                Assert.True(reader.Read());
                Assert.Equal(texto, reader.GetString(1));
                Assert.True(reader.IsDBNull(2));
                Assert.Equal(new DateTime(2024, 1, 5), reader.GetDateTime(4));
            }
        }

        [Fact]
        public void CastGivesDefaultsForNullDbNullAndUnreadableValues()
        {
            // Null and DBNull give the type's default. When a second argument is passed and the
            // value cannot be read, as with abc or x, that fallback is returned.
            Assert.Equal(0, Cast.ToInt32(DBNull.Value));
            Assert.Equal(1, Cast.ToInt32("abc", 1));
            Assert.Equal(12, Cast.ToInt32(12L));
            Assert.Null(Cast.ToNullableInt32(null));
            Assert.Equal(0m, Cast.ToDecimal(DBNull.Value));
            Assert.Equal(2.5d, Cast.ToDouble("x", 2.5d));
            Assert.Equal("", Cast.ToString(DBNull.Value));
            Assert.Equal("True", Cast.ToString(true));
            Assert.Null(Cast.ToNullableString(DBNull.Value));
            Assert.Equal(DateTime.MinValue, Cast.ToDateTime(null));
            Assert.Null(Cast.ToNullableDateTime(DBNull.Value));
            // A decimal beyond Int32 range converts to Int64 without loss.
            Assert.Equal(8000000000L, Cast.ToInt64(8000000000m));
        }
    }
}
