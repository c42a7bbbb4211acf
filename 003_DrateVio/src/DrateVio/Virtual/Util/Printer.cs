using System;
using System.Collections.Generic;
using System.Printing;

namespace DrateVio.Virtual.Util
{
    /// <summary>The answer of <see cref="Printer.Job"/>: whether the queue is in error, and why.</summary>
    public class PrinterRetono
    {
        public bool erro;
        public string mensagem;
    }

    public static class Printer
    {
        /// <summary>
        /// Checks a print queue before and after printing: erro is true when the printer is
        /// stopped (paused/disabled), does not accept jobs, reports an error state, or holds a job
        /// in error (a stopped job, or one held after a failure); mensagem says why. Otherwise erro
        /// is false and mensagem says the queue is fine. A queue that cannot be read is an error.
        /// </summary>
        public static PrinterRetono Job(string printerName)
        {
            PrinterRetono retorno = new PrinterRetono();
            if (string.IsNullOrEmpty(printerName))
            {
                retorno.erro = true;
                retorno.mensagem = "Nenhuma impressora informada.";
                return retorno;
            }

            try
            {
                using (LocalPrintServer server = new LocalPrintServer())
                using (PrintQueue fila = server.GetPrintQueue(printerName))
                {
                    List<string> problemas = new List<string>();
                    PrintQueueStatus status = fila.QueueStatus;
                    string detalhe = string.IsNullOrEmpty(fila.StatusMessage) ? "" : ": " + fila.StatusMessage;

                    if (fila.IsPaused)
                        problemas.Add(string.Format("A impressora '{0}' está parada{1}", fila.Name, detalhe));
                    if (fila.IsNotAvailable)
                        problemas.Add(string.Format("A impressora '{0}' não está aceitando trabalhos{1}", fila.Name, detalhe));
                    // CUPS marks a blocking condition (paper out, jam, ...) with an "-error" reason,
                    // which gives Error; a printer that does not answer is Offline.
                    if ((status & (PrintQueueStatus.Error | PrintQueueStatus.Offline)) != 0)
                        problemas.Add(string.Format("A impressora '{0}' está com erro ({1}){2}", fila.Name, status, detalhe));

                    int total = 0;
                    using (PrintJobInfoCollection trabalhos = fila.GetPrintJobInfoCollection())
                    {
                        foreach (PrintSystemJobInfo trabalho in trabalhos)
                        {
                            total++;
                            if (trabalho.IsInError)
                            {
                                problemas.Add(string.Format("O trabalho {0}-{1} '{2}' ({3}) está com erro: {4}",
                                                            fila.Name, trabalho.JobIdentifier, trabalho.JobName,
                                                            trabalho.Submitter, trabalho.StatusMessage));
                            }
                        }
                    }

                    if (problemas.Count > 0)
                    {
                        retorno.erro = true;
                        retorno.mensagem = string.Join("; ", problemas) + ".";
                    }
                    else
                    {
                        retorno.erro = false;
                        retorno.mensagem = string.Format("A impressora '{0}' está pronta: {1} trabalho(s) na fila, nenhum com erro.", fila.Name, total);
                    }
                }
            }
            catch (Exception e)
            {
                retorno.erro = true;
                retorno.mensagem = string.Format("Não foi possível verificar a impressora '{0}': {1}", printerName, e.Message);
            }
            return retorno;
        }
    }
}
