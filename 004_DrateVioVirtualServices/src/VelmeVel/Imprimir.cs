/*
 * Prints a Crystal Reports report stored in the database to the default printer. executar fetches
 * the RPT bytes, the report record and an optional custom paper definition, writes the bytes to a
 * temporary file under TempPrintRPT in the application directory, and loads that file. It then
 * points the report and its subreports at the caller's PostgreSQL ODBC connection, picks a paper
 * size, applies parameters and orientation, and prints. Each stage rethrows any failure as a plain
 * Exception whose text names the stage, with message, inner exception and stack trace text, plus
 * masked connection details and the temp path where available. When a custom paper was requested,
 * the printer's previous default paper is registered again after printing.
 */
using System;
using System.Data;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using DrateVio.Virtual.BLL.Arquivo;
using static DrateVio.Virtual.OpenAccess.Ambiente;
using DrateVio.Virtual.Types.Arquivo;
using System.Linq;
using CrystalDecisions.Shared;
using DrateVio.Helpers;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Reflection;

namespace DrateVio.Virtual.Services.VelmeVel
{

    /// <summary>
    /// Holds no instance state; every call to executar works only with its own locals and the
    /// shared temp folder.
    /// </summary>
    public class Imprimir
    {

        /// <summary>
        /// Computed once per process from AppDirectory; every printed report is written directly
        /// into this one folder, because executar's subFolder is always empty.
        /// </summary>
        static readonly string tempRPTFolder = string.Format("{0}\\TempPrintRPT", AppDirectory.FullName);

        /// <summary>
        /// Takes a file path, not a folder path, and creates its parent directory; for example,
        /// given ...\TempPrintRPT\NOTA_07123.RPT it creates ...\TempPrintRPT if that folder is
        /// missing.
        /// </summary>
        static private void CreateTempFolder(string pFolder)
        {
            if (!System.IO.Directory.Exists(Path.GetDirectoryName(pFolder)))
            {
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(pFolder));
            }
        }

        /// <summary>
        /// Does nothing for a null or empty path or a file that does not exist, so callers can use
        /// it before every write without checking first.
        /// </summary>
        static private void ExcluirTempArquivo(string TempArquivo)
        {
            if (!string.IsNullOrEmpty(TempArquivo) && File.Exists(TempArquivo))
            {
                File.Delete(TempArquivo);
            }
        }

        /// <summary>
        /// Directory.Delete without the recursive flag throws IOException when the folder still
        /// contains files.
        /// </summary>
        static private void ExcluirTempFolder(string pFolder)
        {
            if (!string.IsNullOrEmpty(pFolder) && Directory.Exists(pFolder))
            {
                Directory.Delete(pFolder);
            }
        }

        /// <summary>
        /// Driver choice follows a fixed preference: the exact name "PostgreSQL", then "PostgreSQL
        /// Unicode", then "PostgreSQL ANSI", and otherwise the first installed name that contains
        /// "PostgreSQL". If no such driver exists, the report is returned with the connections
        /// stored in the RPT file left untouched.
        /// </summary>
        static ReportDocument SetOdbcConnection(ReportDocument report, ConexaoImpressaoBD conexao)
        {
            string DriverName = string.Empty;

            hOdbcDataSource O = new hOdbcDataSource();

            List<string> drivers = O.GetDriverNames();

            //------------------------------

            if (drivers.Exists(x => x == "PostgreSQL"))
            {
                DriverName = "PostgreSQL";
            }
            else if (drivers.Exists(x => x == "PostgreSQL Unicode"))
            {
                DriverName = "PostgreSQL Unicode";
            }
            else if (drivers.Exists(x => x == "PostgreSQL ANSI"))
            {
                DriverName = "PostgreSQL ANSI";
            }
            else
            {
                // For example, installed drivers {"Other", "PostgreSQL x64"} match none of the
                // exact names, so "PostgreSQL x64" is chosen.
                DriverName = drivers.Where(x => !string.IsNullOrEmpty(x) && x.Contains("PostgreSQL")).FirstOrDefault();

                if (DriverName == null)
                {
                    return report;
                }
            }


            // A null or empty Senha is passed as "", and the same substitution is repeated in
            // every SetConnection call below.
            report.SetDatabaseLogon(conexao.Usuario, string.IsNullOrEmpty(conexao.Senha) ? "" : conexao.Senha, conexao.Servidor, conexao.Banco);

            // With Porta set, the first argument is a driver connection string such as
            // Driver={PostgreSQL};Server=host;Port=5432;, but without a port only the bare server
            // name is passed and no driver is named.
            foreach (IConnectionInfo conn in report.DataSourceConnections)
            {
                // create the connection string

                if (!string.IsNullOrEmpty(conexao.Porta))
                    conn.SetConnection("Driver={" + DriverName + "};Server=" + conexao.Servidor + ";Port=" + conexao.Porta + ";", conexao.Banco, conexao.Usuario, string.IsNullOrEmpty(conexao.Senha) ? "" : conexao.Senha);
                else
                    conn.SetConnection(conexao.Servidor, conexao.Banco, conexao.Usuario, string.IsNullOrEmpty(conexao.Senha) ? "" : conexao.Senha);


            }

            // For each subreport, this loop goes over subReport.DataSourceConnections, the
            // subreport's own list.
            foreach (ReportDocument subReport in report.Subreports)
            {
                // The port and no-port rule here matches the main report's loop, so a change to
                // one loop needs the same change in the other to keep subreports on the same
                // database.
                foreach (IConnectionInfo conn in subReport.DataSourceConnections)
                {
                    // create the connection string

                    if (!string.IsNullOrEmpty(conexao.Porta))
                        conn.SetConnection("Driver={" + DriverName + "};Server=" + conexao.Servidor + ";Port=" + conexao.Porta + ";", conexao.Banco, conexao.Usuario, string.IsNullOrEmpty(conexao.Senha) ? "" : conexao.Senha);
                    else
                        conn.SetConnection(conexao.Servidor, conexao.Banco, conexao.Usuario, string.IsNullOrEmpty(conexao.Senha) ? "" : conexao.Senha);



                }
            }


            // The report passed in is modified in place and then returned; executar ignores the
            // return value.
            return report;
        }

        /// <summary>
        /// Returns the paper record only when Customizado is 1; a non-custom or missing record
        /// gives null, so executar falls back to the printer's default paper.
        /// </summary>
        public Virtual.Types.Arquivo.TipoPapelImpressora tipoArquivoRelatorio(int pID)
        {
            try
            {
                Virtual.Types.Arquivo.TipoPapelImpressora tipo = new Virtual.BLL.Arquivo.TipoPapelImpressora().Select(pID);

                if (tipo != null && tipo.Customizado == 1)
                    return tipo;

                return null;

            }
            catch (Exception ex)
            {

                string Message = ((ex.Message == null) ? "" : ex.Message.ToString());
                string InnerException = ((ex.InnerException == null) ? "" : ex.InnerException.ToString());
                string StackTrace = ((ex.StackTrace == null) ? "" : ex.StackTrace.ToString());

                // Only the text of the caught exception is kept, not the exception object, so
                // callers see a plain Exception whose message contains the original details.
                throw new Exception(

                    string.Format(
                                    "Ocorreu um erro ao buscar e salvar o relatorio, Message: {0}," +
                                    Environment.NewLine +
                                    " InnerException: {1}," +
                                    Environment.NewLine +
                                    " StackTrace: {2}",
                                    Message,
                                    InnerException,
                                    StackTrace
                                )
                    );

            }
        }

        /// <summary>
        /// Returns the Relatorio record whose NomeRelatorio, TipoPapelImpressora and Orientacao
        /// drive the file name, paper choice and orientation in executar.
        /// </summary>
        public Virtual.Types.Arquivo.Relatorio nomeRelatorio(Int64 pID)
        {
            try
            {
                return new Virtual.BLL.Arquivo.Relatorio().Select(pID);

            }
            catch (Exception ex)
            {

                string Message = ((ex.Message == null) ? "" : ex.Message.ToString());
                string InnerException = ((ex.InnerException == null) ? "" : ex.InnerException.ToString());
                string StackTrace = ((ex.StackTrace == null) ? "" : ex.StackTrace.ToString());

                throw new Exception(

                    string.Format(
                                    "Ocorreu um erro ao buscar e salvar o relatorio, Message: {0}," +
                                    Environment.NewLine +
                                    " InnerException: {1}," +
                                    Environment.NewLine +
                                    " StackTrace: {2}",
                                    Message,
                                    InnerException,
                                    StackTrace
                                )
                    );

            }
        }

        /// <summary>
        /// Returns null when no upload record exists or it has no content; executar does not check
        /// this, so File.WriteAllBytes then throws ArgumentNullException, which is reported as
        /// "Erro ao gravar RPT em disco".
        /// </summary>
        public byte[] DownloadByteRPT(Int64 pID)
        {
            byte[] retorno = null;

            try
            {
                Types.Arquivo.Relatorio_upload pResultado = new Virtual.BLL.Arquivo.Relatorio_upload().SelectByID(pID);
                if (pResultado != null && pResultado.ConteudoArquivo != null)
                {
                    retorno = pResultado.ConteudoArquivo;
                }

            }
            catch (Exception ex)
            {

                string Message = ((ex.Message == null) ? "" : ex.Message.ToString());
                string InnerException = ((ex.InnerException == null) ? "" : ex.InnerException.ToString());
                string StackTrace = ((ex.StackTrace == null) ? "" : ex.StackTrace.ToString());

                throw new Exception(

                    string.Format(
                                    "Ocorreu um erro ao buscar e salvar o relatorio, Message: {0}," +
                                    Environment.NewLine +
                                    " InnerException: {1}," +
                                    Environment.NewLine +
                                    " StackTrace: {2}",
                                    Message,
                                    InnerException,
                                    StackTrace
                                )
                    );

            }
            return retorno;
        }

        /// <summary>
        /// Runs the whole print synchronously: each key in filaImpressao_Parametro must match a
        /// parameter name in the report, and conexao supplies the ODBC logon for every data source.
        /// </summary>
        public void executar(Int64 idRelatorio, Dictionary<string, string> filaImpressao_Parametro, ConexaoImpressaoBD conexao)
        {

            string nomeRelatorio = "";
            string subFolder = "";
            string fileName = "";
            ReportDocument rpt = null;

            Virtual.Types.Arquivo.Relatorio OBJRelatorio = null;
            Virtual.Types.Arquivo.TipoPapelImpressora OPapelDef = null;

            byte[] fileRpt = null;

            // pa and pb are the objects handed to PrintToPrinter: the paper-size step writes the
            // chosen PaperSize to both, and the orientation step later sets Landscape on pb only.
            System.Drawing.Printing.PageSettings pa = new System.Drawing.Printing.PageSettings();
            System.Drawing.Printing.PrinterSettings pb = new System.Drawing.Printing.PrinterSettings();


            // Set only when a custom paper was requested; a non-null value at the end triggers
            // registering that paper on the default printer again.
            System.Drawing.Printing.PaperSize oldPaperSize = null;

            try
            {
                try
                {
                    // Bytes are fetched before the record, and a failure in either one is reported
                    // as a database fetch error; a null record also lands there, as a
                    // NullReferenceException when NomeRelatorio is read.
                    fileRpt = DownloadByteRPT(idRelatorio);
                    OBJRelatorio = this.nomeRelatorio(idRelatorio);
                    nomeRelatorio = OBJRelatorio.NomeRelatorio;

                    // Without a paper id OPapelDef stays null and the paper step uses the
                    // printer's default paper.
                    if (OBJRelatorio.TipoPapelImpressora.HasValue)
                        OPapelDef = tipoArquivoRelatorio(OBJRelatorio.TipoPapelImpressora.Value);
                }
                catch (Exception e)
                {

                    string exMessage_ = ((e.Message == null) ? "" : e.Message.ToString());
                    string exInnerException_ = ((e.InnerException == null) ? "" : e.InnerException.ToString());
                    string exStackTrace_ = ((e.StackTrace == null) ? "" : e.StackTrace.ToString());


                    throw new Exception(
                                        string.Format(
                                                "Erro ao buscar relatorio no banco de dados, Message: {0}," +
                                                Environment.NewLine +
                                                " InnerException: {1}," +
                                                Environment.NewLine +
                                                " StackTrace: {2}",
                                                exMessage_,
                                                exInnerException_,
                                                exStackTrace_
                                            )
                                       );

                }


                try
                {
                    // A construction failure gets its own message; rpt then stays null, so the
                    // finally block skips Close and Dispose.
                    rpt = new ReportDocument();
                }
                catch (Exception e)
                {

                    string exMessage_ = ((e.Message == null) ? "" : e.Message.ToString());
                    string exInnerException_ = ((e.InnerException == null) ? "" : e.InnerException.ToString());
                    string exStackTrace_ = ((e.StackTrace == null) ? "" : e.StackTrace.ToString());


                    throw new Exception(
                                          string.Format(
                                                "Erro ao carregar objeto crystal report, Message: {0}," +
                                                Environment.NewLine +
                                                " InnerException: {1}," +
                                                Environment.NewLine +
                                                " StackTrace: {2}",
                                                exMessage_,
                                                exInnerException_,
                                                exStackTrace_
                                            )
                                       );

                }

                // Steps run in a fixed order: build the name, create the folder, remove any stale
                // file with that name, then write the bytes.
                try
                {
                    // limpar diretorio
                    string auxNomeArquivo = nomeRelatorio.ToUpper().Replace(".RPT", string.Format("_{0}.RPT", DateTime.Now.ToString("ssfff")));

                    // subFolder is always empty here, so Path.Combine skips it and the file lands
                    // directly in tempRPTFolder.
                    fileName = System.IO.Path.Combine(tempRPTFolder, subFolder, auxNomeArquivo);

                    CreateTempFolder(fileName);
                    ExcluirTempArquivo(fileName);

                    // salvar em disco
                    File.WriteAllBytes(fileName, fileRpt);


                }
                catch (Exception e)
                {

                    string exMessage_ = ((e.Message == null) ? "" : e.Message.ToString());
                    string exInnerException_ = ((e.InnerException == null) ? "" : e.InnerException.ToString());
                    string exStackTrace_ = ((e.StackTrace == null) ? "" : e.StackTrace.ToString());


                    throw new Exception(
                                        string.Format(
                                                "Erro ao gravar RPT em disco, Message: {0}," +
                                                Environment.NewLine +
                                                " InnerException: {1}," +
                                                Environment.NewLine +
                                                " StackTrace: {2}," +
                                                Environment.NewLine +
                                                " Caminho RPT: {3}",
                                                exMessage_,
                                                exInnerException_,
                                                exStackTrace_,
                                                fileName
                                            )
                                       );
                }


                try
                {
                    // The report is loaded from the temp file just written, so fileName must still
                    // point at the bytes from DownloadByteRPT.
                    rpt.Load(fileName);
                }
                catch (Exception e)
                {

                    string exMessage_ = ((e.Message == null) ? "" : e.Message.ToString());
                    string exInnerException_ = ((e.InnerException == null) ? "" : e.InnerException.ToString());
                    string exStackTrace_ = ((e.StackTrace == null) ? "" : e.StackTrace.ToString());
                    string detalheConexao_ = "";

                    // Details come from the first data source only, the password is printed as
                    // "***" or a space and never as its value, and the inner try stops a report
                    // with no data sources from replacing the original error.
                    try { detalheConexao_ = string.Format("(ServerName: {0}, UserID: {1}, PassWord: {2}, DataBaseName: {3})", rpt.DataSourceConnections[0].ServerName == null ? " " : rpt.DataSourceConnections[0].ServerName, rpt.DataSourceConnections[0].UserID == null ? " " : rpt.DataSourceConnections[0].UserID, rpt.DataSourceConnections[0].Password == null ? " " : "***", rpt.DataSourceConnections[0].DatabaseName == null ? " " : rpt.DataSourceConnections[0].DatabaseName); }
                    catch { }

                    throw new Exception(
                                        string.Format(
                                                "Erro ao carregar o RPT, Message: {0}," +
                                                Environment.NewLine +
                                                " InnerException: {1}," +
                                                Environment.NewLine +
                                                " StackTrace: {2}," +
                                                Environment.NewLine +
                                                " Conexão: {3}," +
                                                Environment.NewLine +
                                                " Caminho RPT: {4}",
                                                exMessage_,
                                                exInnerException_,
                                                exStackTrace_,
                                                detalheConexao_,
                                                fileName
                                            )
                                       );

                }



                // This must run after Load, because the connections it rewrites are the ones read
                // from the RPT file.
                try
                {
                    //passar a mesma conexao e usuario
                    SetOdbcConnection(rpt, conexao);
                }
                catch (Exception e)
                {

                    string exMessage_ = ((e.Message == null) ? "" : e.Message.ToString());
                    string exInnerException_ = ((e.InnerException == null) ? "" : e.InnerException.ToString());
                    string exStackTrace_ = ((e.StackTrace == null) ? "" : e.StackTrace.ToString());
                    string detalheConexao_ = "";

                    try { detalheConexao_ = string.Format("(ServerName: {0}, UserID: {1}, PassWord: {2}, DataBaseName: {3})", rpt.DataSourceConnections[0].ServerName == null ? " " : rpt.DataSourceConnections[0].ServerName, rpt.DataSourceConnections[0].UserID == null ? " " : rpt.DataSourceConnections[0].UserID, rpt.DataSourceConnections[0].Password == null ? " " : "***", rpt.DataSourceConnections[0].DatabaseName == null ? " " : rpt.DataSourceConnections[0].DatabaseName); }
                    catch { }


                    throw new Exception(
                                        string.Format(
                                                "Erro ao configurar a conexão ODBC, Message: {0}," +
                                                Environment.NewLine +
                                                " InnerException: {1}," +
                                                Environment.NewLine +
                                                " StackTrace: {2}," +
                                                Environment.NewLine +
                                                " Conexão: {3}," +
                                                Environment.NewLine +
                                                " Caminho RPT: {4}",
                                                exMessage_,
                                                exInnerException_,
                                                exStackTrace_,
                                                detalheConexao_,
                                                fileName
                                            )
                                       );

                }

                try
                {

                    // The PrintDocument is used only to read the default printer's settings and
                    // paper list; it is never printed.
                    System.Drawing.Printing.PrintDocument documentoImpressao = new System.Drawing.Printing.PrintDocument();

                    documentoImpressao.PrinterSettings.PrinterName = documentoImpressao.PrinterSettings.PrinterName;

                    bool flgPaginaCustomizada = false;

                    // OPapelDef is already non-null only when Customizado is 1, because
                    // tipoArquivoRelatorio returns null otherwise; the check repeats that
                    // condition.
                    if (OPapelDef != null && OPapelDef.Customizado == 1)
                    {
                        // obter o valor
                        int i = 0;

                        // The printer's current default paper is captured before any change so
                        // that it can be registered again after printing.
                        oldPaperSize = documentoImpressao.PrinterSettings.DefaultPageSettings.PaperSize;

                        // The first search matches paper entries by exact PaperName against
                        // OPapelDef.Nome and stops at the first match.
                        for (i = 0; i < documentoImpressao.PrinterSettings.PaperSizes.Count; i++)
                        {
                            int camposkind = 0;

                            try
                            {
                                if (documentoImpressao.PrinterSettings.PaperSizes[i].PaperName == OPapelDef.Nome)
                                {
                                    // The numeric kind is read from PaperSize's non-public "kind"
                                    // field by reflection and cast to the Crystal enum. If the
                                    // field is missing, GetField returns null and GetValue throws;
                                    // the empty catch swallows that, so the loop moves on to the
                                    // next entry.
                                    camposkind = Convert.ToInt32(documentoImpressao.PrinterSettings.PaperSizes[i].GetType().GetField("kind", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(documentoImpressao.PrinterSettings.PaperSizes[i]));
                                    //load the paper size.
                                    rpt.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)camposkind;
                                    // The same PaperSize object is assigned to both the page
                                    // settings and the printer settings, so the two agree on the
                                    // paper.
                                    pa.PaperSize = documentoImpressao.PrinterSettings.PaperSizes[i];
                                    pb.DefaultPageSettings.PaperSize = documentoImpressao.PrinterSettings.PaperSizes[i];

                                    flgPaginaCustomizada = true;

                                    break;
                                }
                            }
                            catch
                            {
                            }
                        }


                        // When no paper with that name exists yet, a form with Largura as width
                        // and Altura as height is added to the default printer, and the name
                        // search is run again.
                        if (!flgPaginaCustomizada)
                        {
                            // definir pagina padrao
                            MJMCustomPrintForm.MJMCustomPrintForm.AddCustomPaperSizeToDefaultPrinter(OPapelDef.Nome, float.Parse(OPapelDef.Largura.ToString()), float.Parse(OPapelDef.Altura.ToString()));

                            i = 0;
                            for (i = 0; i < documentoImpressao.PrinterSettings.PaperSizes.Count; i++)
                            {
                                int camposkind = 0;

                                try
                                {
                                    if (documentoImpressao.PrinterSettings.PaperSizes[i].PaperName == OPapelDef.Nome)
                                    {
                                        camposkind = Convert.ToInt32(documentoImpressao.PrinterSettings.PaperSizes[i].GetType().GetField("kind", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(documentoImpressao.PrinterSettings.PaperSizes[i]));
                                        //load the paper size.
                                        rpt.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)camposkind;
                                        pa.PaperSize = documentoImpressao.PrinterSettings.PaperSizes[i];
                                        pb.DefaultPageSettings.PaperSize = documentoImpressao.PrinterSettings.PaperSizes[i];

                                        flgPaginaCustomizada = true;

                                        break;
                                    }
                                }
                                catch
                                {
                                    // In this second search, a failing entry applies the default
                                    // paper but leaves the flag false and the loop continues, so
                                    // either a later match replaces it or the block below applies
                                    // the default again.
                                    rpt.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)documentoImpressao.PrinterSettings.DefaultPageSettings.PaperSize.RawKind;
                                    pa.PaperSize = documentoImpressao.PrinterSettings.DefaultPageSettings.PaperSize;
                                    pb.DefaultPageSettings.PaperSize = documentoImpressao.PrinterSettings.DefaultPageSettings.PaperSize;
                                }
                            }
                        }
                    }

                    // flgPaginaCustomizada is set by either search. Only when neither search
                    // matches does this block apply the default paper.
                    if (!flgPaginaCustomizada)
                    {

                        //load the paper size.
                        rpt.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)documentoImpressao.PrinterSettings.DefaultPageSettings.PaperSize.RawKind;
                        // This default-paper block also runs whenever no custom paper was
                        // requested at all.
                        pa.PaperSize = documentoImpressao.PrinterSettings.DefaultPageSettings.PaperSize;
                        pb.DefaultPageSettings.PaperSize = documentoImpressao.PrinterSettings.DefaultPageSettings.PaperSize;
                    }
                }
                catch (Exception e)
                {

                    string exMessage_ = ((e.Message == null) ? "" : e.Message.ToString());
                    string exInnerException_ = ((e.InnerException == null) ? "" : e.InnerException.ToString());
                    string exStackTrace_ = ((e.StackTrace == null) ? "" : e.StackTrace.ToString());
                    string detalheConexao_ = "";

                    try { detalheConexao_ = string.Format("(ServerName: {0}, UserID: {1}, PassWord: {2}, DataBaseName: {3})", rpt.DataSourceConnections[0].ServerName == null ? " " : rpt.DataSourceConnections[0].ServerName, rpt.DataSourceConnections[0].UserID == null ? " " : rpt.DataSourceConnections[0].UserID, rpt.DataSourceConnections[0].Password == null ? " " : "***", rpt.DataSourceConnections[0].DatabaseName == null ? " " : rpt.DataSourceConnections[0].DatabaseName); }
                    catch { }

                    throw new Exception(
                                         string.Format(
                                                "Erro ao configurar tipo de papel, Message: {0}," +
                                                Environment.NewLine +
                                                " InnerException: {1}," +
                                                Environment.NewLine +
                                                " StackTrace: {2}," +
                                                Environment.NewLine +
                                                " Conexão: {3}," +
                                                Environment.NewLine +
                                                " Caminho RPT: {4}",
                                                exMessage_,
                                                exInnerException_,
                                                exStackTrace_,
                                                detalheConexao_,
                                                fileName
                                            )
                                       );

                }
                //-----------------------------------------------
                //parametros

                string detalheParametro_ = "";

                try
                {
                    // detalheParametro_ is updated before each SetParameterValue so that the error
                    // names the parameter being set. A null Value fails inside string.Format, so
                    // the error then shows the previous parameter; an empty dictionary sets
                    // nothing, and a null dictionary is reported here with empty details.
                    foreach (var item in filaImpressao_Parametro)
                    {
                        detalheParametro_ = string.Format("(Nome: {0}, Valor: {1})", item.Key.ToString(), item.Value.ToString());
                        rpt.SetParameterValue(item.Key, item.Value);
                    }
                }
                catch (Exception e)
                {

                    string exMessage_ = ((e.Message == null) ? "" : e.Message.ToString());
                    string exInnerException_ = ((e.InnerException == null) ? "" : e.InnerException.ToString());
                    string exStackTrace_ = ((e.StackTrace == null) ? "" : e.StackTrace.ToString());
                    string detalheConexao_ = "";

                    try { detalheConexao_ = string.Format("(ServerName: {0}, UserID: {1}, PassWord: {2}, DataBaseName: {3})", rpt.DataSourceConnections[0].ServerName == null ? " " : rpt.DataSourceConnections[0].ServerName, rpt.DataSourceConnections[0].UserID == null ? " " : rpt.DataSourceConnections[0].UserID, rpt.DataSourceConnections[0].Password == null ? " " : "***", rpt.DataSourceConnections[0].DatabaseName == null ? " " : rpt.DataSourceConnections[0].DatabaseName); }
                    catch { }

                    throw new Exception(
                                         string.Format(
                                                "Erro ao configurar os parâmetros no RPT, Parâmetro: {0}," +
                                                Environment.NewLine +
                                                " Message: {1}," +
                                                Environment.NewLine +
                                                " InnerException: {2}," +
                                                Environment.NewLine +
                                                " StackTrace: {3}," +
                                                Environment.NewLine +
                                                " Conexão: {4}," +
                                                Environment.NewLine +
                                                " Caminho RPT: {5}",
                                                detalheParametro_,
                                                exMessage_,
                                                exInnerException_,
                                                exStackTrace_,
                                                detalheConexao_,
                                                fileName
                                            )
                                       );

                }


                //-----------------------------------------------
                try
                {

                    // Obter Orientação da página
                    if (OBJRelatorio.Orientacao == 1)
                    {
                        // Only Orientacao 1 gives portrait; 0, 2 or any other value takes the
                        // landscape branch.
                        pb.DefaultPageSettings.Landscape = false;
                        rpt.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
                    }
                    else
                    {
                        pb.DefaultPageSettings.Landscape = true;
                        rpt.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
                    }

                    

                    // pb supplies the printer and its orientation, and pa supplies the paper size
                    // chosen above.
                    rpt.PrintToPrinter(pb, pa, false);
                }
                catch (Exception e)
                {

                    string exMessage_ = ((e.Message == null) ? "" : e.Message.ToString());
                    string exInnerException_ = ((e.InnerException == null) ? "" : e.InnerException.ToString());
                    string exStackTrace_ = ((e.StackTrace == null) ? "" : e.StackTrace.ToString());
                    string detalheConexao_ = "";

                    try { detalheConexao_ = string.Format("(ServerName: {0}, UserID: {1}, PassWord: {2}, DataBaseName: {3})", rpt.DataSourceConnections[0].ServerName == null ? " " : rpt.DataSourceConnections[0].ServerName, rpt.DataSourceConnections[0].UserID == null ? " " : rpt.DataSourceConnections[0].UserID, rpt.DataSourceConnections[0].Password == null ? " " : "***", rpt.DataSourceConnections[0].DatabaseName == null ? " " : rpt.DataSourceConnections[0].DatabaseName); }
                    catch { }

                    throw new Exception(
                                         string.Format(
                                                "Erro ao exportar Arquivo, Message: {0}," +
                                                Environment.NewLine +
                                                " InnerException: {1}," +
                                                Environment.NewLine +
                                                " StackTrace: {2}," +
                                                Environment.NewLine +
                                                " Conexão: {3}," +
                                                Environment.NewLine +
                                                " Caminho RPT: {4}",
                                                exMessage_,
                                                exInnerException_,
                                                exStackTrace_,
                                                detalheConexao_,
                                                fileName
                                            )
                                       );

                }

                try
                {
                    // Close and Dispose run here on success, and the finally block calls them
                    // again on every path; errors from that second call are swallowed there.
                    rpt.Close();

                    rpt.Dispose();

                    // colocar papel atual
                    if (oldPaperSize != null)
                    {
                        // Width and height are passed in the same order used when the custom
                        // paper was added.
                        MJMCustomPrintForm.MJMCustomPrintForm.AddCustomPaperSizeToDefaultPrinter(oldPaperSize.PaperName, float.Parse(oldPaperSize.Width.ToString()), float.Parse(oldPaperSize.Height.ToString()));
                    }

                }
                catch (Exception e)
                {

                    string exMessage_ = ((e.Message == null) ? "" : e.Message.ToString());
                    string exInnerException_ = ((e.InnerException == null) ? "" : e.InnerException.ToString());
                    string exStackTrace_ = ((e.StackTrace == null) ? "" : e.StackTrace.ToString());
                    string detalheConexao_ = "";

                    try { detalheConexao_ = string.Format("(ServerName: {0}, UserID: {1}, PassWord: {2}, DataBaseName: {3})", rpt.DataSourceConnections[0].ServerName == null ? " " : rpt.DataSourceConnections[0].ServerName, rpt.DataSourceConnections[0].UserID == null ? " " : rpt.DataSourceConnections[0].UserID, rpt.DataSourceConnections[0].Password == null ? " " : "***", rpt.DataSourceConnections[0].DatabaseName == null ? " " : rpt.DataSourceConnections[0].DatabaseName); }
                    catch { }

                    throw new Exception(
                                         string.Format(
                                                "Erro ao ler arquivo exportado, Message: {0}," +
                                                Environment.NewLine +
                                                " InnerException: {1}," +
                                                Environment.NewLine +
                                                " StackTrace: {2}," +
                                                Environment.NewLine +
                                                " Conexão: {3}," +
                                                Environment.NewLine +
                                                " Caminho RPT: {4}",
                                                exMessage_,
                                                exInnerException_,
                                                exStackTrace_,
                                                detalheConexao_,
                                                fileName
                                            )
                                       );
                }
            }
            catch (Exception e)
            {

                // Every stage above has already rewrapped its failure, so this rethrows that
                // wrapped exception unchanged.
                throw e;
            }
            finally
            {
                // Runs on success and on failure so that the Crystal document is released even
                // when printing throws; any error while closing is ignored so that it cannot
                // replace the exception already propagating.
                try
                {
                    if (rpt != null)
                    {
                        rpt.Close();

                        rpt.Dispose();
                    }
                }
                catch { }
            }
        }


    }
}
