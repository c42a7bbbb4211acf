/*
 * Checks the utility classes. ConnectionString is tested by writing a string for each provider and
 * parsing it back through the provider name. Keys it does not know are kept as additional
 * parameters, and an ODBC string is built from its DSN. FileHelper is tested on zip and gzip
 * input: it filters entries by regex and skips entries whose paths lead out of the target folder.
 * Krypto is tested on input it cannot decrypt. Each file test builds its archive in its own
 * temporary folder made by NewDirectory.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;
using Xunit;

namespace DrateVio.Tests
{
    public class UtilTests
    {
        /// <summary>
        /// Each case writes a string with ToString, then parses it with the provider name the
        /// written object reports, so both directions of every provider's syntax are exercised.
        /// </summary>
        [Theory]
        [InlineData(Provider.Devart_Data_PostgreSql, "Devart.Data.PostgreSql")]
        [InlineData(Provider.CoreLab_PostgreSql, "CoreLab.PostgreSql")]
        [InlineData(Provider.Npgsql, "Npgsql")]
        [InlineData(Provider.System_Data_SqlClient, "System.Data.SqlClient")]
        [InlineData(Provider.System_Data_OracleClient, "System.Data.OracleClient")]
        [InlineData(Provider.MySql_Data_MySqlClient, "MySql.Data.MySqlClient")]
        public void ConnectionStringWritesAndReadsBackEachProvidersSyntax(Provider provider, string providerName)
        {
            ConnectionString written = new ConnectionString(provider, "db01", 5433, "frete", "usr", "pw1");
            // Only the three PostgreSQL providers get a schema. For the others written.Schema
            // keeps its default, and the read-back only has to match that default.
            if (provider != Provider.System_Data_SqlClient && provider != Provider.System_Data_OracleClient && provider != Provider.MySql_Data_MySqlClient)
                written.Schema = "arquivo";

            ConnectionString read = new ConnectionString(written.ProviderName, written.ToString());

            Assert.Equal(providerName, written.ProviderName);
            Assert.Equal(provider, read.Provider);
            Assert.Equal("db01", read.Servidor);
            Assert.Equal("usr", read.Usuario);
            Assert.Equal("pw1", read.Senha);
            Assert.Equal(written.Schema, read.Schema);
            Assert.Equal("", read.ParametrosAdicionais);
            // The database name is not checked for Oracle, and the port is checked only for
            // Devart, Npgsql and MySQL, so those are the only round trips asserted.
            if (provider != Provider.System_Data_OracleClient)
                Assert.Equal("frete", read.NomeBanco);
            if (provider == Provider.Devart_Data_PostgreSql || provider == Provider.Npgsql || provider == Provider.MySql_Data_MySqlClient)
                Assert.Equal(5433, read.Porta);
        }

        [Fact]
        public void ConnectionStringKeepsUnknownKeysAsAdditionalParameters()
        {
            // Pooling and unicode are not connection keys the parser knows, so they must come
            // back, in their original order, as ParametrosAdicionais and again at the end of
            // ToString.
            ConnectionString read = new ConnectionString("Devart.Data.PostgreSql", "host=localhost;User Id=u;Password=p;Database=d;Port=5432;Pooling=false;unicode=true");

            Assert.Equal("localhost", read.Servidor);
            // "Server" is accepted as the host key for Npgsql. Spaces around '=' are dropped,
            // while the spaces and punctuation inside the value are kept.
            Assert.Equal("p-1@x y", new ConnectionString("Npgsql", "Server=db-01;User Id=u;Password = p-1@x y;Database=d").Senha);
            Assert.Equal("Pooling=false;unicode=true", read.ParametrosAdicionais);
            Assert.EndsWith(";Pooling=false;unicode=true", read.ToString());
            // A provider name outside the Provider enum makes the one-argument constructor throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => new ConnectionString("Oracle.ManagedDataAccess"));
        }

        [Fact]
        public void OdbcConnectionStringNamesItsDataSource()
        {
            ConnectionString written = new ConnectionString { Provider = Provider.System_Data_Odbc, NomeDSN = "Relatorios" };

            // For ODBC the written string holds only the DSN, and parsing it gives the same
            // NomeDSN back.
            Assert.Equal("DSN=Relatorios", written.ToString());
            Assert.Equal("Relatorios", new ConnectionString("System.Data.Odbc", written.ToString()).NomeDSN);
        }

        [Fact]
        public void FileHelperReadsTheTextFilesOfAZipThatMatchTheFilter()
        {
            string dir = NewDirectory();
            string zipPath = Path.Combine(dir, "lote.zip");
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                // Only the .xml entry matches the filter passed below, so the .txt entry must be
                // left out.
                zip.AddEntry("cte.xml", "<cte>1</cte>");
                zip.AddEntry("leiame.txt", "ignorado");
                zip.Save(zipPath);
            }

            var files = FileHelper.ReadTextFilesFromByteArrayZip(File.ReadAllBytes(zipPath), "lote.zip", new Regex(@"\.xml$"));

            ArquivoTexto only = Assert.Single(files);
            Assert.Equal("cte.xml", only.Arquivo.Name);
            Assert.Equal("<cte>1</cte>", only.Conteudo);
        }

        [Fact]
        public void FileHelperReadsTheTextOfAGzipFile()
        {
            // A .gz file holds one stream, so it yields one text whose name is the file name
            // without ".gz".
            string gzPath = Path.Combine(NewDirectory(), "retorno.txt.gz");
            using (FileStream file = File.Create(gzPath))
            using (GZipStream gzip = new GZipStream(file, CompressionMode.Compress))
            using (StreamWriter writer = new StreamWriter(gzip))
                writer.Write("linha 1\nlinha 2");

            var files = FileHelper.ReadTextFilesFromZipFile(gzPath, new Regex(".*"));

            ArquivoTexto only = Assert.Single(files);
            Assert.Equal("retorno.txt", only.Arquivo.Name);
            Assert.Equal("linha 1\nlinha 2", only.Conteudo);
        }

        [Fact]
        public void FileHelperLeavesOutZipEntriesThatWouldLandOutsideTheFolder()
        {
            string dir = NewDirectory();
            // The zip sits in folder "a" and extracts to "a/out", so "../fora.txt" would land at
            // "a/fora.txt". The last assert checks that spot.
            string zipPath = Path.Combine(dir, "a", "mal.zip");
            Directory.CreateDirectory(Path.GetDirectoryName(zipPath));
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                zip.AddEntry("../fora.txt", "x");
                zip.AddEntry("dentro.txt", "y");
                zip.Save(zipPath);
            }

            var names = FileHelper.ExtractFilesFromZipFile(zipPath, Path.Combine(dir, "a", "out"), new Regex(".*"));

            // Only the entry inside the target folder is reported as extracted.
            Assert.Equal(new[] { "dentro.txt" }, names.ToArray());
            Assert.False(File.Exists(Path.Combine(dir, "a", "fora.txt")));
        }

        [Fact]
        public void KryptoHandsBackAPlainConnectionStringAndRefusesOneItCannotRead()
        {
            const string plain = "host=127.0.0.1;User Id=u;Password=p;Database=d";

            // A string that is already plain comes back unchanged, and an unreadable one makes the
            // method throw FormatException.
            Assert.Equal(plain, new Krypto().ConnectionStringDecrypt(plain));
            Assert.Throws<FormatException>(() => new Krypto().ConnectionStringDecrypt("q2FzZGZhc2RmYXNkZg"));
        }

        /// <summary>
        /// Gives each test a fresh folder named by a GUID, so runs never see each other's files.
        /// </summary>
        private static string NewDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dratevio-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
