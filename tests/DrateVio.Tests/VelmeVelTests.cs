using System;
using System.Collections;
using System.Configuration;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using DrateVio.Virtual.OpenAccess;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>The print service: its installer, and label mode printing through CUPS.</summary>
    public class VelmeVelTests
    {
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
            return Executa("lpstat", "-W completed -o").Split('\n').Where(l => l.Trim().Length > 0).Select(l => l.Split(' ')[0]).ToArray();
        }

        /// <summary>
        /// Runs the print service as mono-service runs it, from a copy of its files whose config names
        /// the test's service and database, until <paramref name="pronto"/> holds (60 s at most).
        /// </summary>
        private static void ExecutaServico(string nomeServico, Func<bool> pronto)
        {
            string origem = AppDomain.CurrentDomain.BaseDirectory;
            string pasta = Path.Combine(Path.GetTempPath(), "dratevio-servico", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            foreach (string arquivo in Directory.GetFiles(origem, "*.dll").Concat(Directory.GetFiles(origem, "*.exe")))
                File.Copy(arquivo, Path.Combine(pasta, Path.GetFileName(arquivo)));
            string conexao = ConfigurationManager.ConnectionStrings["default"].ConnectionString;
            File.WriteAllText(Path.Combine(pasta, "VelmeVel.exe.config"),
                "<configuration><connectionStrings><add name=\"default\" providerName=\"Devart.Data.PostgreSql\" connectionString=\"" + conexao + "\" /></connectionStrings>" +
                "<appSettings><add key=\"NOMESERVICO\" value=\"" + nomeServico + "\" /><add key=\"IMPRIMIRETIQUETAS\" value=\"true\" /><add key=\"URLEDIWS\" value=\"http://127.0.0.1:8080/\" /></appSettings></configuration>");

            var info = new ProcessStartInfo("mono-service", "--no-daemon -l:" + Path.Combine(pasta, "servico.lock") + " -d:" + pasta + " VelmeVel.exe") { UseShellExecute = false };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process servico = Process.Start(info))
            {
                try
                {
                    for (int i = 0; i < 120 && !pronto(); i++)
                        Thread.Sleep(500);
                }
                finally
                {
                    Executa("kill", servico.Id.ToString());
                    if (!servico.WaitForExit(10000))
                        servico.Kill();
                }
            }
        }

        [Fact]
        public void LabelModePrintsEachQueuedDocumentWithItsOwnParametersAndMarksTheQueue()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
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

                ExecutaServico("TesteEtiquetas", () => Convert.ToInt64(c.ExecuteScalar("SELECT count(*) FROM arquivo.filaimpressao_documento WHERE idfilaimpressao = @p0 AND dtimpressao IS NULL", fila)) == 0);

                string[] novos = new string[0];
                for (int i = 0; i < 60 && novos.Length < 2; i++, Thread.Sleep(500))
                    novos = JobsConcluidos().Except(antes).ToArray();
                string textos = string.Join("\n", novos.Select(job => Executa("pdftotext",
                    Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"), "*job_" + job.Split('-').Last() + ".pdf").Single() + " -")));
                var situacao = c.ExecuteReader("SELECT id, situacao FROM arquivo.filaimpressao_documento WHERE idfilaimpressao = @p0 AND dtimpressao IS NOT NULL ORDER BY id", fila);
                var marcados = new System.Collections.Generic.List<string>();
                while (situacao.Read())
                    marcados.Add(situacao["id"] + ":" + situacao["situacao"]);
                object log = c.ExecuteScalar("SELECT mensagem FROM arquivo.filaimpressao_log WHERE idfilaimpressaodocumento = @p0 ORDER BY id LIMIT 1", semRelatorio);

                Assert.Equal(2, novos.Length);
                Assert.Contains("Volume = VOL-" + volume, textos);
                Assert.Contains("Pallet = PAL-" + pallet, textos);
                Assert.Equal(new[] { volume + ":1", pallet + ":1", semRelatorio + ":2" }, marcados);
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

            global::VelmeVel.ProjectInstaller semServidor = new global::VelmeVel.ProjectInstaller { Context = new InstallContext() };
            semServidor.Context.Parameters["assemblypath"] = exe;
            var erro = Assert.Throws<InstallException>(() => semServidor.Install(new Hashtable()));

            global::VelmeVel.ProjectInstaller instalador = new global::VelmeVel.ProjectInstaller { Context = new InstallContext() };
            foreach (string parametro in new[] { "DbHost=db01.local", "DbPort=54-33", "DbName=frete", "DbUsuario=usr", "DbSenha=pw1",
                                                 "DBNomeServico=Etiquetas", "DbEtiquetas=true", "DBURLEdiws=http://127.0.0.1:8080/", "assemblypath=" + exe })
                instalador.Context.Parameters[parametro.Split('=')[0]] = parametro.Substring(parametro.IndexOf('=') + 1);
            instalador.Install(new Hashtable());

            Configuration config = ConfigurationManager.OpenExeConfiguration(exe);
            ConnectionStringSettings conexao = config.ConnectionStrings.ConnectionStrings["default"];
            Assert.Equal("Servidor de banco de dados não informado.", erro.Message);
            Assert.Equal("Devart.Data.PostgreSql", conexao.ProviderName);
            Assert.Equal("User Id=usr;Password=pw1;host=db01.local;Database=frete;Port=5433;Pooling=false;unicode=true", conexao.ConnectionString);
            Assert.Equal("Etiquetas", config.AppSettings.Settings["NOMESERVICO"].Value);
            Assert.Equal("true", config.AppSettings.Settings["IMPRIMIRETIQUETAS"].Value);
            Assert.Equal("http://127.0.0.1:8080/", config.AppSettings.Settings["URLEDIWS"].Value);
        }
    }
}
