/*
 * End-to-end tests of the print service and its installer. They run the real service under
 * mono-service against the database from the test config. Printing goes through CUPS to a PDF
 * printer whose output lands in the user's PDF folder. Each print test seeds a queue with the
 * FilaImpressaoTests and EdiTests helpers and records the completed job ids. It then runs the
 * service until no document is left without dtimpressao. It finds the new jobs as those absent
 * from the earlier list, reads their PDFs with pdftotext, and checks the text and the situacao
 * stored for each document. The installer test runs InstallUtil and reads the config it writes.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Threading;
using DrateVio.Virtual.OpenAccess;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>The print service: its installer, and label mode printing through CUPS.</summary>
    public class VelmeVelTests
    {
        /// <summary>
        /// Reads all of stdout before WaitForExit, so a child that fills the pipe cannot block
        /// forever.
        /// </summary>
        private static string Executa(string programa, string argumentos)
        {
            var info = new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process processo = Process.Start(info))
            {
                string saida = processo.StandardOutput.ReadToEnd();
                processo.WaitForExit();
                return saida;
            }
        }

        /// <summary>The ids of the completed jobs of the default printer (lpstat -W completed).</summary>
        private static string[] JobsConcluidos()
        {
            // Each line of lpstat output starts with the job id, for example "Printer-17", so the
            // first space-separated field is kept and blank lines are dropped.
            return Executa("lpstat", "-W completed -o").Split('\n').Where(l => l.Trim().Length > 0).Select(l => l.Split(' ')[0]).ToArray();
        }

        /// <summary>
        /// Runs the print service as mono-service runs it, from a copy of its files whose config names
        /// the test's service and database, until <paramref name="pronto"/> holds (60 s at most).
        /// </summary>
        private static void ExecutaServico(string nomeServico, bool imprimirEtiquetas, Func<bool> pronto)
        {
            // The binaries are copied to a private folder, so the config written there and the
            // lock file apply only to this run.
            string origem = AppDomain.CurrentDomain.BaseDirectory;
            string pasta = Path.Combine(Path.GetTempPath(), "dratevio-servico", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            foreach (string arquivo in Directory.GetFiles(origem, "*.dll").Concat(Directory.GetFiles(origem, "*.exe")))
                File.Copy(arquivo, Path.Combine(pasta, Path.GetFileName(arquivo)));
            // The service is pointed at the same database the test seeds, through the test's own
            // "default" connection string.
            string conexao = ConfigurationManager.ConnectionStrings["default"].ConnectionString;
            File.WriteAllText(Path.Combine(pasta, "VelmeVel.exe.config"),
                "<configuration><connectionStrings><add name=\"default\" providerName=\"Devart.Data.PostgreSql\" connectionString=\"" + conexao + "\" /></connectionStrings>" +
                "<appSettings><add key=\"NOMESERVICO\" value=\"" + nomeServico + "\" /><add key=\"IMPRIMIRETIQUETAS\" value=\"" + (imprimirEtiquetas ? "true" : "false") + "\" /><add key=\"URLEDIWS\" value=\"http://127.0.0.1:8080/\" /></appSettings></configuration>");

            // --no-daemon keeps the service in the foreground, so the Process handle is the
            // service itself. -l puts its lock file in the private folder, and -d makes that
            // folder the working directory.
            var info = new ProcessStartInfo("mono-service", "--no-daemon -l:" + Path.Combine(pasta, "servico.lock") + " -d:" + pasta + " VelmeVel.exe") { UseShellExecute = false };
            // Makes Mono resolve file paths without regard to case or slash direction.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process servico = Process.Start(info))
            {
                try
                {
                    // Polls every 500 ms, 120 times, which gives 60 s at most. If the condition
                    // never holds, the loop simply ends and the caller's asserts report the
                    // failure.
                    for (int i = 0; i < 120 && !pronto(); i++)
                        Thread.Sleep(500);
                }
                finally
                {
                    // kill sends a plain termination signal so the service can stop cleanly. After
                    // 10 s, Kill forces the exit. Being in finally, this also runs when pronto
                    // throws.
                    Executa("kill", servico.Id.ToString());
                    if (!servico.WaitForExit(10000))
                        servico.Kill();
                }
            }
        }

        /// <summary>Waits for <paramref name="quantos"/> new completed jobs and gives the text of their PDFs.</summary>
        private static string[] TextosDosNovosJobs(string[] antes, int quantos)
        {
            string[] novos = new string[0];
            // Polls 60 times at 500 ms, which gives 30 s, until enough new job ids appear. The
            // sleep sits in the iterator, so it runs after each check.
            for (int i = 0; i < 60 && novos.Length < quantos; i++, Thread.Sleep(500))
                novos = JobsConcluidos().Except(antes).ToArray();
            // For job "Printer-17" the suffix is "17", and exactly one file ending "job_17.pdf"
            // must exist, or Single throws. The trailing "-" makes pdftotext write the text to
            // stdout.
            return novos.Select(job => Executa("pdftotext",
                Directory.GetFiles(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"), "*job_" + job.Split('-').Last() + ".pdf").Single() + " -")).ToArray();
        }

        /// <summary>
        /// Lists only the documents that received dtimpressao, as "id:situacao" ordered by id, so
        /// they can be compared with a fixed array.
        /// </summary>
        private static string[] Marcados(PelvivioConnection c, long fila)
        {
            var situacao = c.ExecuteReader("SELECT id, situacao FROM arquivo.filaimpressao_documento WHERE idfilaimpressao = @p0 AND dtimpressao IS NOT NULL ORDER BY id", fila);
            var marcados = new System.Collections.Generic.List<string>();
            while (situacao.Read())
                marcados.Add(situacao["id"] + ":" + situacao["situacao"]);
            return marcados.ToArray();
        }

        [Fact]
        public void EdiModePrintsWhatTheWebServiceSendsAndReportsEachOutcome()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // A random suffix keeps this queue apart from other runs, so no cleanup is needed.
                string servico = "TesteEDI" + Guid.NewGuid().ToString("N").Substring(0, 8);
                long fila = FilaImpressaoTests.NovaFila(c, servico);
                long generico = FilaImpressaoTests.NovoDocumento(c, fila, 301, FilaImpressaoTests.NovoRelatorio(c, "teste_generico.rpt", new byte[] { 1 }));
                FilaImpressaoTests.NovoParametro(c, fila, generico, "Pedido", "P-" + generico);
                EdiTests.FormularioDaUnidade(c, 6, "dacte_teste.rpt");
                EdiTests.FormularioDaUnidade(c, 23, "PRIVADOS/manifesto_teste.rpt");
                // These documents are given no report. The 6 and 23 passed here are the ones given
                // to FormularioDaUnidade above, so their forms must come from that setup.
                long conhecimento = FilaImpressaoTests.NovoDocumento(c, fila, 302, null, 1000 + generico, 6, 1);
                long manifesto = FilaImpressaoTests.NovoDocumento(c, fila, 303, null, 2000 + generico, 23, 1);
                long semRelatorio = FilaImpressaoTests.NovoDocumento(c, fila, 304, null);
                string[] antes = JobsConcluidos();

                // false selects the non-label mode. The service is done once every document of
                // this queue has dtimpressao.
                ExecutaServico(servico, false, () => Convert.ToInt64(c.ExecuteScalar("SELECT count(*) FROM arquivo.filaimpressao_documento WHERE idfilaimpressao = @p0 AND dtimpressao IS NULL", fila)) == 0);

                string textos = string.Join("\n", TextosDosNovosJobs(antes, 3));
                // The three printable documents end with situacao 1, and the one with no report
                // ends with 2.
                Assert.Equal(new[] { generico + ":1", conhecimento + ":1", manifesto + ":1", semRelatorio + ":2" }, Marcados(c, fila));
                // The digits after T follow the numbers given to FormularioDaUnidade, with 0 for
                // the generic document, and those after N follow 301–303.
                Assert.Contains("T0G1E1F1U1N301.pdf", textos);
                Assert.Contains("T6G1E1F1U1N302.pdf", textos);
                Assert.Contains("T23G1E1F1U1N303.pdf", textos);
                // Counting the "page 1 of" separators proves exactly three documents were printed,
                // with nothing printed for semRelatorio.
                Assert.Equal(3, textos.Split(new[] { "page 1 of" }, StringSplitOptions.None).Length - 1);
                Assert.True((long)c.ExecuteScalar("SELECT count(*) FROM arquivo.filaimpressao_log WHERE idfilaimpressaodocumento = @p0", semRelatorio) > 0);
            }
        }

        [Fact]
        public void LabelModePrintsEachQueuedDocumentWithItsOwnParametersAndMarksTheQueue()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // The queue name here is fixed, so rows left by an earlier run are deleted first.
                // The queue rows go last because each subquery needs them to find the ids.
                foreach (string tabela in new[] { "filaimpressao_log", "filaimpressao_parametro", "filaimpressao_documento" })
                    c.ExecuteNonQuery("DELETE FROM arquivo." + tabela + " WHERE idfilaimpressao IN (SELECT id FROM arquivo.filaimpressao WHERE nomeservico = 'TesteEtiquetas')");
                c.ExecuteNonQuery("DELETE FROM arquivo.filaimpressao WHERE nomeservico = 'TesteEtiquetas'");

                long fila = FilaImpressaoTests.NovaFila(c, "TesteEtiquetas");
                long volume = FilaImpressaoTests.NovoDocumento(c, fila, 201, FilaImpressaoTests.NovoRelatorio(c, "teste_volume.rpt", new byte[] { 1 }));
                FilaImpressaoTests.NovoParametro(c, fila, volume, "Volume", "VOL-" + volume);
                long pallet = FilaImpressaoTests.NovoDocumento(c, fila, 202, FilaImpressaoTests.NovoRelatorio(c, "teste_pallet.rpt", new byte[] { 2 }));
                FilaImpressaoTests.NovoParametro(c, fila, pallet, "Pallet", "PAL-" + pallet);
                long semRelatorio = FilaImpressaoTests.NovoDocumento(c, fila, 203, null);
                string[] antes = JobsConcluidos();

                ExecutaServico("TesteEtiquetas", true, () => Convert.ToInt64(c.ExecuteScalar("SELECT count(*) FROM arquivo.filaimpressao_documento WHERE idfilaimpressao = @p0 AND dtimpressao IS NULL", fila)) == 0);

                // A third job would mean the document without a report was printed too, which the
                // next assert rules out.
                string[] novos = TextosDosNovosJobs(antes, 2);
                string textos = string.Join("\n", novos);
                string[] marcados = Marcados(c, fila);
                object log = c.ExecuteScalar("SELECT mensagem FROM arquivo.filaimpressao_log WHERE idfilaimpressaodocumento = @p0 ORDER BY id LIMIT 1", semRelatorio);

                Assert.Equal(2, novos.Length);
                // Each label must show its own parameter, so parameters are not mixed between
                // documents of one queue.
                Assert.Contains("Volume = VOL-" + volume, textos);
                Assert.Contains("Pallet = PAL-" + pallet, textos);
                Assert.Equal(new[] { volume + ":1", pallet + ":1", semRelatorio + ":2" }, marcados);
                // The first log entry of the document with no report carries the "report not
                // found" message.
                Assert.Equal("Relatório não encontrado", log);
            }
        }

        [Fact]
        public void TheInstallerWritesTheConnectionAndSettingsIntoTheServiceConfig()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "dratevio-instalacao", Guid.NewGuid().ToString("N"), "app");
            Directory.CreateDirectory(pasta);
            string exe = Path.Combine(pasta, "VelmeVel.exe");
            File.Copy(typeof(global::VelmeVel.ProjectInstaller).Assembly.Location, exe);
            string installUtil = "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstallUtil.exe") + "\" ";

            // The first run has no DbHost. stdout is joined with File.Exists, so the string ends
            // in "False" when no config was written.
            string semServidor = Executa("mono", installUtil + "/DbPort=5432 \"" + exe + "\"") + File.Exists(exe + ".config");
            // The port is given as "54-33", and the expected string below has Port=5433, so the
            // installer keeps only its digits.
            Executa("mono", installUtil + "/DbHost=db01.local /DbPort=54-33 /DbName=frete /DbUsuario=usr /DbSenha=pw1 /DBNomeServico=Etiquetas /DbEtiquetas=true /DBURLEdiws=http://127.0.0.1:8080/ \"" + exe + "\"");

            var config = XDocument.Load(exe + ".config");
            var conexao = config.Descendants("connectionStrings").Elements("add").Single(e => (string)e.Attribute("name") == "default");
            // Single throws when a setting is missing or repeated, so each check also proves that
            // the key appears exactly once.
            Func<string, string> setting = chave => (string)config.Descendants("appSettings").Elements("add").Single(e => (string)e.Attribute("key") == chave).Attribute("value");
            Assert.EndsWith("False", semServidor);
            Assert.Equal("Devart.Data.PostgreSql", (string)conexao.Attribute("providerName"));
            // The installer writes the keys in this order and always appends Pooling=false and
            // unicode=true.
            Assert.Equal("User Id=usr;Password=pw1;host=db01.local;Database=frete;Port=5433;Pooling=false;unicode=true", (string)conexao.Attribute("connectionString"));
            Assert.Equal("Etiquetas", setting("NOMESERVICO"));
            Assert.Equal("true", setting("IMPRIMIRETIQUETAS"));
            Assert.Equal("http://127.0.0.1:8080/", setting("URLEDIWS"));
        }
    }
}
