using System;
using System.IO;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// Appends tagged lines to a daily log file in a folder under the application directory.
    /// Logging never throws: a line that cannot be written is dropped.
    /// </summary>
    public class LogProvider
    {
        private static readonly object gate = new object();
        private static LogProvider logAtual;

        public LogProvider(string pRelativeLogDirectory)
        {
            // Callers write Windows-style relative folders (@"DrateVioVirtual2\CTe\Log").
            string relative = (pRelativeLogDirectory ?? "Log").Replace('\\', Path.DirectorySeparatorChar);
            LogDirectory = Path.Combine(Ambiente.AppDirectory.FullName, relative);
            logAtual = this;
        }

        /// <summary>The last log created, or a log under "Log" when none was created yet.</summary>
        public static LogProvider LogAtual
        {
            get { return logAtual ?? new LogProvider("Log"); }
        }

        public string LogDirectory { get; private set; }

        public string LogFileName
        {
            get { return Path.Combine(LogDirectory, DateTime.Now.ToString("yyyyMMdd") + ".log"); }
        }

        public void AddMensagem(string pMensagem, TipoMensagemLog pTipo)
        {
            try
            {
                string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, pTipo, pMensagem, Environment.NewLine);
                lock (gate)
                {
                    Directory.CreateDirectory(LogDirectory);
                    File.AppendAllText(LogFileName, line);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
