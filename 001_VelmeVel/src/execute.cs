/*
 * Carries out the printing for the service loop. The constructor reads URLEDIWS and NOMESERVICO
 * from appSettings, which the installer writes, and points the web service proxy at that URL with
 * the service page appended. baixaArquivo pages through the documents the web service hands out
 * for this service name. It saves each one under a Temp folder beside the executable, prints it to
 * the default printer through PrintDiretorio, and reports the outcome back for each document.
 * imprimeEtiqueta instead reads the database print queue, filtered by the same service name, and
 * passes each entry to a generic document printer. Setting errors are written to the "Log"
 * provider instead of being thrown.
 */
using DrateVio.Virtual.BLL.Arquivo;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.PelvivioPrint;
using DrateVio.Virtual.Types.Arquivo;
using DrateVio.Virtual.Util;
using VelmeVel.EDIWS;
using Spire.Pdf;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Printing;

namespace VelmeVel
{
    class execute
    {
        /// <summary>
        /// Base address read from URLEDIWS; it stays null if the setting is missing.
        /// </summary>
        private string urlWebService;
        private DrateVioVirtual2 EDIWS;
        private LogProvider log;
        /// <summary>
        /// Name used both in the web service call and in the database queue query; null when
        /// NOMESERVICO is missing.
        /// </summary>
        private string nomeServico;
        /// <summary>
        /// Print document of the most recently printed PDF.
        /// </summary>
        private PrintDocument printDoc;
        private int[] tipoDocumento = new int[10];

        public execute()
        {
            // Cria log
            log = new LogProvider("Log");


            // Cria serviço de impressão
            this.EDIWS = new DrateVioVirtual2();

            try
            {
                // A missing key makes ToString throw NullReferenceException. That is logged below
                // and leaves urlWebService null.
                urlWebService = ConfigurationManager.AppSettings["URLEDIWS"].ToString();

            }
            catch (Exception e)
            {
                string p_Message = String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                                 e.Message == null ? "" : e.Message.ToString(),
                                                 e.InnerException == null ? "" : e.InnerException.ToString(),
                                                 e.StackTrace == null ? "" : e.StackTrace.ToString());
                log.AddMensagem(p_Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

            // The page name is appended directly, so the setting must end with a separator. A base
            // of "svc/" gives "svc/DrateVioVirtual2.asmx", while a null base leaves only the page
            // name.
            this.EDIWS.Url = urlWebService + "DrateVioVirtual2.asmx";
            // Both settings are read once here and kept for the life of this instance, which the
            // service loop creates only once.
            servidor();
        }

        public void servidor()
        {
            try
            {
                nomeServico = ConfigurationManager.AppSettings["NOMESERVICO"].ToString();
            }
            catch (Exception e)
            {
                string p_Message = String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                                 e.Message == null ? "" : e.Message.ToString(),
                                                 e.InnerException == null ? "" : e.InnerException.ToString(),
                                                 e.StackTrace == null ? "" : e.StackTrace.ToString());
                log.AddMensagem(p_Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Converts text to bool and treats anything unparsable as false. "true" or "True" gives
        /// true, "abc" gives false, and null also gives false.
        /// </summary>
        public bool verificaDocumento(string valor)
        {
            try
            {
                return Convert.ToBoolean(valor);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void imprimeEtiqueta(PelvivioConnection pConexao)
        {
            // The queue query runs once per call, and an exception from it reaches the service
            // loop's handler.
            DrateVio.Virtual.BLL.Arquivo.FilaImpressao_Documento filaImpressao_Documento = new DrateVio.Virtual.BLL.Arquivo.FilaImpressao_Documento(pConexao);
            foreach (DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento fila in filaImpressao_Documento.SelectDocumentoImpressao(nomeServico))
            {
                Documento documento;

                // A fresh printer object is created for each queued entry.
                documento = new DocumentoGenerico();
                try
                {
                    // Errors for one entry are swallowed so the remaining entries still print;
                    // nothing is logged for the failed one.
                    documento.printDocumentoInPrintGenerico(fila);
                }
                catch (Exception)
                {
                }
            }
        }

        public void baixaArquivo()
        {
            //efetua a consulta
            try
            {
                // Each response holds one batch of documents plus the existeProximo flag that
                // drives the loop.
                EDIWS.Retorno retornoConsulta;
                do
                {
                    // Called again on every iteration with the same service name. The loop ends on
                    // a null response or when existeProximo is false.
                    retornoConsulta = EDIWS.EnviarDocumentoImpressaoAutomatico2(nomeServico);
                    // Files are saved under Temp inside the application's base directory.
                    string appPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");
                    if (retornoConsulta == null)
                    {
                        break;
                    }

                    foreach (EDIWS.Relatorio relatorio in retornoConsulta.documentos)
                    {
                        log.AddMensagem("imprimindo documento " + relatorio.nomeArquivoGerado, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Informacao);
                        //grava o arquivo
                        string filePath = Path.GetFullPath(Path.Combine(appPath, relatorio.nomeArquivoGerado));
                        // The trailing separator makes the prefix test exact, so a sibling such as
                        // "Temp2" does not pass as being inside "Temp".
                        string pastaBase = Path.GetFullPath(appPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                        // Rejects names that resolve outside Temp. "..\a.pdf" normalises to the
                        // parent folder, and a rooted name such as "C:\a.pdf" replaces appPath
                        // entirely in Path.Combine, so both fail the test.
                        if (!filePath.StartsWith(pastaBase, StringComparison.OrdinalIgnoreCase))
                        {
                            string mensagemCaminho = "Nome de arquivo inválido: " + relatorio.nomeArquivoGerado;
                            log.AddMensagem(mensagemCaminho, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                            // The rejected document is reported with 2 and the rejection text,
                            // then skipped without being written.
                            EDIWS.AtualizaSituacaoDocumento(relatorio.tipoDocumento,
                                                            relatorio.grupo,
                                                            relatorio.empresa,
                                                            relatorio.filial,
                                                            relatorio.unidade,
                                                            relatorio.cnpjCpfCodigo,
                                                            relatorio.dtEmissao,
                                                            (relatorio.diferenciadorNumero.HasValue == true ? relatorio.diferenciadorNumero.Value : 0),
                                                            (relatorio.serie.HasValue == true ? relatorio.serie.Value : 0),
                                                            relatorio.numeroSequencia,
                                                            relatorio.idFilaImpressao,
                                                            2,
                                                            mensagemCaminho);
                            continue;
                        }
                        log.AddMensagem("Salvando documento,  Caminho: " + filePath, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Informacao);
                        // The file is saved before printing because PrintDiretorio loads the PDF
                        // from disk.
                        FileHelper.SaveFile(filePath, relatorio.arquivoGerado);
                        log.AddMensagem("Imprimindo documento", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Informacao);
                        // The result comes from the printer check made after printing when the
                        // first check passed, and from the first check otherwise.
                        PrinterRetono retornoImpressao = PrintDiretorio(filePath);

                        // A printer error is reported with 2 and the printer's message; otherwise
                        // the document is reported with 1 and an empty message.
                        if (retornoImpressao.erro)
                        {
                            EDIWS.AtualizaSituacaoDocumento( relatorio.tipoDocumento,
                                                             relatorio.grupo,
                                                             relatorio.empresa,
                                                             relatorio.filial,
                                                             relatorio.unidade,
                                                             relatorio.cnpjCpfCodigo,
                                                             relatorio.dtEmissao,
                                                             ( relatorio.diferenciadorNumero.HasValue == true ? relatorio.diferenciadorNumero.Value : 0 ),
                                                             ( relatorio.serie.HasValue == true ? relatorio.serie.Value : 0 ),
                                                             relatorio.numeroSequencia,
                                                             relatorio.idFilaImpressao,
                                                             2,
                                                             retornoImpressao.mensagem);
                        }
                        else
                        {
                            EDIWS.AtualizaSituacaoDocumento(relatorio.tipoDocumento,
                                                            relatorio.grupo,
                                                            relatorio.empresa,
                                                            relatorio.filial,
                                                            relatorio.unidade,
                                                            relatorio.cnpjCpfCodigo,
                                                            relatorio.dtEmissao,
                                                            (relatorio.diferenciadorNumero.HasValue == true ? relatorio.diferenciadorNumero.Value : 0),
                                                            (relatorio.serie.HasValue == true ? relatorio.serie.Value : 0),
                                                            relatorio.numeroSequencia,
                                                            relatorio.idFilaImpressao,
                                                            1,
                                                            "");
                        }
                    }


                } while (retornoConsulta.existeProximo);
            }
            catch (Exception e)
            {
                // Any exception, whether from the web call, saving or printing, ends the whole
                // batch, and the rest of the current response is not processed.
                string p_Message = String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                                 e.Message == null ? "" : e.Message.ToString(),
                                                 e.InnerException == null ? "" : e.InnerException.ToString(),
                                                 e.StackTrace == null ? "" : e.StackTrace.ToString());
                log.AddMensagem(p_Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }
        }

        public PrinterRetono PrintDiretorio(string pdfFilePath)
        {
            FileInfo file = Arquivo.BuscaArquivo(pdfFilePath);
            
            PdfDocument doc = new PdfDocument();

            //read from file
            doc.LoadFromFile(file.FullName);
            // Prints to the default queue, by full name, of the account the service runs under.
            doc.PrinterName = DefaultPrinterName();
            log.AddMensagem(DefaultPrinterName(), TipoMensagemLog.Informacao);
            // The queue is checked before printing. On error nothing is printed and the file stays
            // in Temp.
            PrinterRetono verifica = Printer.Job(DefaultPrinterName());
            if (!verifica.erro)
            {
                printDoc = doc.PrintDocument;

                // The job is named after the file, so it can be recognised in the printer queue.
                printDoc.DocumentName = file.Name;

                printDoc.Print();

                // A second check after the job is sent decides whether the saved file is deleted.
                // If it reports an error, the PDF is kept and that result is returned.
                verifica = Printer.Job(DefaultPrinterName());
                if (!verifica.erro)
                {
                    log.AddMensagem("Deletando documento, Arquivo: " + file.FullName, TipoMensagemLog.Informacao);
                    //Deleta o arquivo
                    FileHelper.TryDeleteFile(file.FullName);
                }
            }
            else
            {
                log.AddMensagem(verifica.mensagem, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }
            return verifica;
        }

        /// <summary>
        /// Returns the full name of the current default queue, queried from the local print server
        /// on every call.
        /// </summary>
        public static string DefaultPrinterName()
        {
            return LocalPrintServer.GetDefaultPrintQueue().FullName;
        }

        /// <summary>
        /// Alternative printing path that uses the shell "print" verb of the application registered
        /// for the file type, passing the default queue name in quotes as an argument. It starts
        /// the process only if the queue check reports no error, then blocks until that process
        /// exits. Unlike PrintDiretorio, it uses the short queue Name and neither returns the
        /// result nor deletes the file.
        /// </summary>
        public void PrintFile(string pdfFilePath)
        {
            ProcessStartInfo pi = new ProcessStartInfo();
            pi.Verb = "print";

            log.AddMensagem("Cria processo", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Informacao);
            Process p = new Process();

            pi.Arguments = "\"" + LocalPrintServer.GetDefaultPrintQueue().Name + "\"";
            log.AddMensagem("Adiciona arquivo", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Informacao);

            pi.FileName = pdfFilePath;
            pi.CreateNoWindow = true;
            pi.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo = pi;
            log.AddMensagem(LocalPrintServer.GetDefaultPrintQueue().Name, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Informacao);
            
            PrinterRetono verifica = Printer.Job(LocalPrintServer.GetDefaultPrintQueue().Name);
            if (!verifica.erro)
            {
                p.Start();
                
                p.WaitForExit();
            }
            else
            {
                log.AddMensagem(verifica.mensagem, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }
        }
    }
}
