/*
 * Checks the data-access layer on its own. It runs parameterised SQL through PelvivioConnection
 * with @p0-style placeholders, and covers transactions, nested readers, lookup of named connection
 * entries and the exception for a failed login. It also covers the log writer, including a folder
 * that cannot be created, and the EnumHelper and In extensions. Tables the tests create are either
 * dropped in a finally block or made temporary inside a rolled-back transaction.
 */
using System;
using System.ComponentModel;
using System.IO;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.OpenAccess.Exceptions;
using Xunit;

namespace DrateVio.Tests
{
    public class OpenAccessTests
    {
        [Fact]
        public void ConnectionRunsQueriesAndCommitsOrRollsBackItsTransaction()
        {
            // The N format gives 32 hex digits without hyphens, which is valid in an unquoted
            // table name and new on every run.
            string table = "t_conn_" + Guid.NewGuid().ToString("N");
            // LoadFromConfig returns null for naoexiste, so this connection comes from the default
            // fallback.
            using (PelvivioConnection conn = PelvivioConnectionBase.LoadFromConfigOrDefault("naoexiste", "Log"))
            {
                // The table is created outside any transaction, so it survives the rollback below
                // and the finally block can drop it.
                conn.ExecuteNonQuery("CREATE TABLE " + table + " (id int, nome varchar(20))");
                try
                {
                    conn.BeginTransaction();
                    conn.ExecuteNonQuery("INSERT INTO " + table + " VALUES (@p0, @p1)", 1, "um");
                    conn.CommitTransaction();

                    conn.BeginTransaction();
                    conn.ExecuteNonQuery("INSERT INTO " + table + " VALUES (@p0, @p1)", 2, "dois");
                    // Inside the open transaction the uncommitted row is counted, which gives 2.
                    // count(*) comes back as a long, hence 2L.
                    Assert.Equal(2L, conn.ExecuteScalar("SELECT count(*) FROM " + table));
                    conn.RollbackTransaction();

                    using (var reader = conn.ExecuteReader("SELECT id, nome FROM " + table))
                    {
                        Assert.True(reader.Read());
                        // Column lookup ignores case, so "ID" finds the column id.
                        Assert.Equal(1, reader["ID"]);
                        Assert.Equal("um", reader["nome"]);
                        Assert.False(reader.Read());
                    }
                    // Rolling back with nothing open is harmless.
                    conn.RollbackTransaction();
                }
                finally
                {
                    conn.ExecuteNonQuery("DROP TABLE " + table);
                }
            }
        }

        [Fact]
        public void ReadersOpenedInsideATransactionCanBeNestedAndSeeItsRows()
        {
            using (PelvivioConnection conn = new PelvivioConnection())
            {
                conn.BeginTransaction();
                // ON COMMIT DROP and the rollback at the end ensure the temporary table does not
                // outlive the test.
                conn.ExecuteNonQuery("CREATE TEMP TABLE t_nested (id int) ON COMMIT DROP");
                conn.ExecuteNonQuery("INSERT INTO t_nested SELECT generate_series(1, 3)");
                int pairs = 0;
                // The inner reader opens on the same connection while the outer one is still
                // reading. It counts ids up to the outer id, so 1 + 2 + 3 gives 6 pairs.
                using (var outer = conn.ExecuteReader("SELECT id FROM t_nested ORDER BY id"))
                    while (outer.Read())
                        using (var inner = conn.ExecuteReader("SELECT id FROM t_nested WHERE id <= @p0", outer["id"]))
                            while (inner.Read())
                                pairs++;
                conn.RollbackTransaction();
                Assert.Equal(6, pairs);
            }
        }

        [Fact]
        public void ConnectionConfigEntriesAreLookedUpByName()
        {
            Assert.Null(PelvivioConnectionBase.LoadFromConfig("naoexiste", "Log"));
            Assert.Equal("Devart.Data.PostgreSql", PelvivioConnectionBase.LoadFromConfig("default", "Log").ProviderName);

            PelvivioConnection wrong = new PelvivioConnection("host=127.0.0.1;User Id=dratevio;Password=errada;Database=dratevio;Port=5432", "Devart.Data.PostgreSql", "Log");
            // Constructing the connection does not throw. The bad password fails at the first
            // query, and the exception carries the connection string that was tried.
            var ex = Assert.Throws<PelvivioConnectionException>(() => wrong.ExecuteScalar("SELECT 1"));
            Assert.Contains("Password=errada", ex.ConnectionString);
        }

        [Fact]
        public void LogLinesAreAppendedUnderTheApplicationDirectory()
        {
            string dir = "Log" + Path.DirectorySeparatorChar + "t" + Guid.NewGuid().ToString("N");
            PelvivioConnection conn = new PelvivioConnection();
            // The folder is built with the platform separator but passed with backslashes. The log
            // file is still expected under the application directory in platform form.
            conn.SetupLog(dir.Replace(Path.DirectorySeparatorChar, '\\'));

            conn.WriteLineLog("primeira", TipoMensagemLog.Informacao);
            conn.WriteLineLog(new InvalidOperationException("falhou"));
            conn.LogFile.AddMensagem("terceira", TipoMensagemLog.DEBUG);

            // lines[1] only has to contain the exception's type and message. The DEBUG line is
            // read from the end, so it is found however many lines the exception takes.
            string[] lines = File.ReadAllLines(conn.LogFile.LogFileName);
            Assert.StartsWith(Path.Combine(Ambiente.AppDirectory.FullName, dir), conn.LogFile.LogFileName);
            Assert.EndsWith("[Informacao] primeira", lines[0]);
            Assert.Contains("[Erro] System.InvalidOperationException: falhou", lines[1]);
            Assert.EndsWith("[DEBUG] terceira", lines[lines.Length - 1]);
            // SetupLog makes this connection's log the current one.
            Assert.Same(conn.LogFile, LogProvider.LogAtual);
        }

        [Fact]
        public void LoggingToAFolderThatCannotBeMadeDoesNotThrow()
        {
            // A plain file is placed where the log folder would go, so creating the sub folder
            // beneath it must fail. The test passes as long as AddMensagem does not throw.
            string blocker = Path.Combine(Ambiente.AppDirectory.FullName, "Log", "arquivo" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.GetDirectoryName(blocker));
            File.WriteAllText(blocker, "");

            // Cutting off the application directory turns the path into the relative form
            // LogProvider takes.
            new LogProvider(blocker.Substring(Ambiente.AppDirectory.FullName.Length).TrimStart(Path.DirectorySeparatorChar) + "/sub").AddMensagem("x", TipoMensagemLog.Erro);
        }

        /// <summary>
        /// Two members carry AtributoEnum text, one of them also a Description, and SemTexto
        /// carries neither, so each lookup's fallback is covered.
        /// </summary>
        private enum Operador
        {
            [AtributoEnum(Valor = ">=")] MaiorOuIgual = 1,
            [AtributoEnum(Valor = "<>")] [Description("Diferente de")] Diferente = 2,
            SemTexto = 7
        }

        [Fact]
        public void EnumHelperMapsAtributoEnumValuesNamesAndNumbersBothWays()
        {
            Assert.Equal(Operador.MaiorOuIgual, EnumHelper.EnumValueOf(">=", typeof(Operador)));
            // Text is matched against AtributoEnum values, then numbers, then member names
            // regardless of case.
            Assert.Equal(Operador.Diferente, EnumHelper.EnumValueOf<Operador>("2"));
            Assert.Equal(Operador.SemTexto, EnumHelper.EnumValueOf<Operador>(7));
            Assert.Equal(Operador.SemTexto, EnumHelper.EnumValueOf<Operador>("semtexto"));
            Assert.Equal(Operador.SemTexto, default(Operador).EnumValueOf<Operador>("SemTexto"));
            // 5 is not a defined member, so TryParseEnum gives null rather than a cast value.
            // Unknown text also gives null, while EnumValueOf throws ArgumentException.
            Assert.Null(EnumHelper.TryParseEnum(typeof(Operador), "5"));
            Assert.Null(EnumHelper.TryParseEnum(typeof(Operador), "=="));
            Assert.Throws<ArgumentException>(() => EnumHelper.EnumValueOf("==", typeof(Operador)));

            // StringValueOf(true) prefers the attribute text and falls back to the number, while
            // false gives the member name. DescriptionOf falls back to the member name.
            Assert.Equal("<>", Operador.Diferente.StringValueOf(true));
            Assert.Equal("7", Operador.SemTexto.StringValueOf(true));
            Assert.Equal("SemTexto", EnumHelper.StringValueOf(Operador.SemTexto, false));
            Assert.Equal("Diferente de", Operador.Diferente.DescriptionOf());
            Assert.Equal("MaiorOuIgual", EnumHelper.DescriptionOf(Operador.MaiorOuIgual));
        }

        [Fact]
        public void InTellsWhetherAValueIsListed()
        {
            // Matching is exact: ".gz" is found through the second entry, not through ".gzip".
            Assert.True(".gz".In(".gzip", ".gz"));
            Assert.False(3.In(1, 2));
        }
    }
}
