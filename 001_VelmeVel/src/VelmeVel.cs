/*
 * Runs the printing work as a Windows service. OnStart launches a background thread that loops for
 * the life of the service, and OnStop aborts it. On each pass it reads IMPRIMIRETIQUETAS from
 * appSettings. It then either downloads and prints documents from the web service or prints label
 * documents queued in the database, both through one shared execute instance. Exceptions from a
 * pass go to the Windows event log, and the loop sleeps one minute before trying again.
 */
using DrateVio.Virtual.BLL.Arquivo;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services;
using DrateVio.Virtual.Services.PelvivioPrint;
using DrateVio.Virtual.Types.Arquivo;
using DrateVio.Virtual.Util;
using VelmeVel.EDIWS;
using Spire.Pdf;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing.Printing;
using System.ServiceProcess;
using System.Threading;

namespace VelmeVel
{
    public partial class VelmeVel : ServiceBase
    {
        /// <summary>
        /// Polling thread created in OnStart; OnStop and BuscaTempoPadrao abort it.
        /// </summary>
        private Thread threadServico;
        private string productName = "VelmeVel";

        public VelmeVel()
        {
            InitializeComponent();
        }

        public void Impressao()
        {
            // Built once, before the loop and outside its try, so an exception from the
            // constructor is not caught by the loop's handler and ends the thread.
            execute exe = new execute();
            while (true)
            {
                // The flag is read on every pass. A missing key, or a value other than true or
                // false, throws here, is logged, and the pass is retried a minute later.
                try
                {
                    // Quando configurado com false faz a impressão de arquivos do EDI.
                    // Quando true faz a impressão de arquivos do visor de etiquetas
                    if (!bool.Parse(ConfigurationManager.AppSettings["IMPRIMIRETIQUETAS"].ToString()))
                    {
                        exe.baixaArquivo();
                    }
                    else
                    {
                        // A new connection is loaded from configuration on every pass.
                        exe.imprimeEtiqueta(this.GetConnection());
                    }
                }
                catch (Exception ex)
                {
                    string p_Message = ex.Message == null ? "" : ex.Message.ToString();
                    string p_inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string p_stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    GravarEvento(this.productName,
                        this.productName,
                        $"Message: {p_Message};\r\n InnerException: {p_inner};\r\n StackTrace: {p_stack};");
                }
                // The loop waits one minute between passes, whether the pass succeeded or failed.
                Thread.Sleep(BuscaTempoPadrao(1));
            }
        }

        public PelvivioConnection GetConnection()
        {
            // "default" is the connection-string name that the installer writes.
            return PelvivioConnectionBase.LoadFromConfigOrDefault("default", "Log");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                // The work runs on its own thread so that OnStart returns promptly to the service
                // control manager.
                threadServico = new Thread(new ThreadStart(Impressao));
                threadServico.Start();
            }
            catch (Exception ex)
            {
                string p_Message = ex.Message == null ? "" : ex.Message.ToString();
                string p_inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string p_stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                GravarEvento(this.productName,
                            this.productName,
                            $"Message: {p_Message};\r\n InnerException: {p_inner};\r\n StackTrace: {p_stack};");
                // If the thread cannot be started, the service stops itself instead of running
                // idle.
                this.Stop();
                
            }
        }

        protected override void OnStop()
        {
            // Aborting can interrupt the loop in the middle of a pass as well as during its sleep.
            threadServico.Abort();
        }

        /// <summary>
        /// Builds a span of the given number of minutes, so BuscaTempoPadrao(1) gives 00:01:00. If
        /// construction fails, the error is logged and the polling thread, which is the caller, is
        /// aborted with a message.
        /// </summary>
        private TimeSpan BuscaTempoPadrao(int TempoMinuto)
        {
            TimeSpan padrao = new TimeSpan();

            try
            {
                padrao = new TimeSpan(0, TempoMinuto, 0);
            }
            catch (Exception ex)
            {
                string p_Message = ex.Message == null ? "" : ex.Message.ToString();
                string p_inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string p_stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                GravarEvento(this.productName,
                            this.productName,
                            $"Message: {p_Message};\r\n InnerException: {p_inner};\r\n StackTrace: {p_stack};");
                this.threadServico.Abort(String.Format("Erro na busca do tempo padrão: {0}", ex.Message));
            }

            return padrao;
        }

        /// <summary>
        /// Static copy of the installer's event-log helper. It creates the source under the given
        /// log if needed, writes an error entry, and returns false instead of throwing on any
        /// failure.
        /// </summary>
        private static bool GravarEvento(string plog, string pFonte, string pDescricaoMensagem, EventLogEntryType pLogType = EventLogEntryType.Error)
        {
            try
            {

                if (!EventLog.SourceExists(pFonte))
                    EventLog.CreateEventSource(pFonte, plog);

                EventLog.WriteEntry(pFonte, pDescricaoMensagem, EventLogEntryType.Error);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
