/*
 * Loads the EDIWS service configuration from the maintenance tables when an instance is built. The
 * constructor first makes sure a service row with code 7 exists, inserting its name and
 * description if not. It then reads thirteen parameters through ConsultaParametro.RetornaValor,
 * which creates any missing one with the default shown, and stores each in a property. Any failure
 * is written to the Windows event log the caller names, with password keys stripped from the
 * default connection string, and is then thrown again.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Diagnostics;
using DrateVio.Virtual.DAL.Manutencao;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;

namespace DrateVio.Virtual.Services.Maintenance
{
    public class EDIWS : Enums
    {
        private PelvivioConnection conexao;

        public EDIWS(PelvivioConnection pConexao, string pEventoWindowsLog, string pEventoWindowsFonte)
        {
            conexao = pConexao;
            try
            {
                // enuCodigoServico.EDIWS is 7, the key used for the service row and for all its
                // parameters.
                int nCodigoServiceEDIWS = (int)enuCodigoServico.EDIWS;
                ConsultaParametro consultaParametro = new ConsultaParametro(conexao);
                using (GerenciamentoServico dGerenciamentoServico = new GerenciamentoServico(conexao))
                {
                    var tGerenciamentoServico = dGerenciamentoServico.Select(nCodigoServiceEDIWS);
                    if (!tGerenciamentoServico.HasRow)
                    {
                        tGerenciamentoServico.CodigoServico = nCodigoServiceEDIWS;
                        tGerenciamentoServico.Descricao = "WebService para emissão de documentos eletrônicos.";
                        tGerenciamentoServico.Nome = "EDIWS";
                        dGerenciamentoServico.Insert(tGerenciamentoServico);
                    }

                    // Each cast unboxes the type RetornaValor boxes for the given format, so
                    // format and cast must match: Boolean unboxes to bool and Integer to int. A
                    // stored value that does not parse, such as "x" for the Integer parameter,
                    // throws FormatException, which the catch below logs and rethrows.
                    XMLDistribuicao_Salvar = (bool)consultaParametro.RetornaValor(nCodigoServiceEDIWS, enuFormatoCampo.Boolean, "XMLDistribuicao_Salvar", "Habilita gravação do xml de distribuição em pasta.", "false");
                    XMLDistribuicao_Caminho = (string)consultaParametro.RetornaValor(nCodigoServiceEDIWS, enuFormatoCampo.Varchar, "XMLDistribuicao_Caminho", "Local para gravação do xml de distribuição.", @"C:\XMLDISTRIBUICAO");
                    XMLDistribuicao_PastaPorDocumento = (bool)consultaParametro.RetornaValor(nCodigoServiceEDIWS, enuFormatoCampo.Boolean, "XMLDistribuicao_PastaPorDocumento", "Organizar xml em pastas por documento", "true");
                    XMLDistribuicao_PastaPorCliente = (bool)consultaParametro.RetornaValor(nCodigoServiceEDIWS, enuFormatoCampo.Boolean, "XMLDistribuicao_PastaPorCliente", "Organizar xml em pastas por cliente.", "true");
                    // Stored as a code from 1 to 3, as the parameter description lists; the value
                    // is not range-checked here.
                    XMLDistribuicao_PastaPorCliente_CTe = (int)consultaParametro.RetornaValor(nCodigoServiceEDIWS, enuFormatoCampo.Integer, "XMLDistribuicao_PastaPorCliente_CTe", "Organizar CTe por: 1 - Remetente; 2 - Destinatário; 3 - Tomador de serviço.", "1");
                    
                    ArmazenarPDFCTE = (bool)consultaParametro.RetornaValor(nCodigoServiceEDIWS, enuFormatoCampo.Boolean, "ArmazenarPDFCTE", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    ArmazenarPDFMDFE = (bool)consultaParametro.RetornaValor(nCodigoServiceEDIWS, enuFormatoCampo.Boolean, "ArmazenarPDFMDFE", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    ArmazenarPDFManifesto = (bool)consultaParametro.RetornaValor(nCodigoServiceEDIWS, enuFormatoCampo.Boolean, "ArmazenarPDFManifesto", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    ArmazenarPDFCRT = (bool)consultaParametro.RetornaValor(nCodigoServiceEDIWS, enuFormatoCampo.Boolean, "ArmazenarPDFCRT", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    ArmazenarPDFNFE = (bool)consultaParametro.RetornaValor(nCodigoServiceEDIWS, enuFormatoCampo.Boolean, "ArmazenarPDFNFE", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    ArmazenarPDFNFSE = (bool)consultaParametro.RetornaValor(nCodigoServiceEDIWS, enuFormatoCampo.Boolean, "ArmazenarPDFNFSE", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    ArmazenarPDFPEF = (bool)consultaParametro.RetornaValor(nCodigoServiceEDIWS, enuFormatoCampo.Boolean, "armazenarPDFPEF", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    ArmazenarPDFAfretamento = (bool)consultaParametro.RetornaValor(nCodigoServiceEDIWS, enuFormatoCampo.Boolean, "ArmazenarPDFAfretamento", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                // Logged without its password. If the string cannot be parsed, OcultarSenha
                // returns an empty string and the entry shows no connection at all.
                string connectionString = OcultarSenha(ConfigurationManager.ConnectionStrings["default"].ConnectionString);

                // Fields are separated by a semicolon and CRLF, so each lands on its own line in
                // the event entry.
                EventLogHelper.WriteLog(pEventoWindowsLog, pEventoWindowsFonte, string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n Conexao: {3}", message, innerException, stackTrace, connectionString), EventLogEntryType.Error);

                throw ex;
            }
        }

        /// <summary>
        /// Parses the string into key/value pairs and removes the Password and Pwd keys.
        /// DbConnectionStringBuilder matches keys without regard to case, and removing an absent
        /// key does nothing. Example: "Server=s;User Id=u;Password=p" comes back holding only the
        /// server and user pairs. Malformed input raises ArgumentException, which is caught so an
        /// empty string is returned.
        /// </summary>
        private static string OcultarSenha(string pConnectionString)
        {
            try
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = pConnectionString;
                builder.Remove("Password");
                builder.Remove("Pwd");
                return builder.ConnectionString;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
        }

        #region Parametros EDIWS
        /// <summary>
        /// Filled once by the constructor. The setters are public, so a value changed later does
        /// not reach the database.
        /// </summary>
        public bool XMLDistribuicao_Salvar { get; set; }
        public bool XMLDistribuicao_PastaPorDocumento { get; set; }
        public bool XMLDistribuicao_PastaPorCliente { get; set; }
        public int XMLDistribuicao_PastaPorCliente_CTe { get; set; }
        public string XMLDistribuicao_Caminho { get; set; }
        public bool ArmazenarPDFCTE { get; set; }
        public bool ArmazenarPDFMDFE { get; set; }
        public bool ArmazenarPDFManifesto { get; set; }
        public bool ArmazenarPDFCRT { get; set; }
        public bool ArmazenarPDFNFE { get; set; }
        public bool ArmazenarPDFNFSE { get; set; }
        public bool ArmazenarPDFPEF { get; set; }
        public bool ArmazenarPDFAfretamento { get; set; }
        #endregion
    }
}
