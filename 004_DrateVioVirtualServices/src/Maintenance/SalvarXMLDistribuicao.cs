/*
 * Copies the XML of authorized fiscal documents into a configured distribution folder on disk.
 * SalvarXMLEmissao walks the documents of one lot, and SalvarXMLCancelamento handles one
 * registered cancellation event. Both load their settings through EDIWS and stop unless saving is
 * enabled and a base path is set; they then find the client's CNPJ/CPF, either from the exported
 * XML or from the stored document record. CaminhoXML builds the target folder, which is created
 * when missing, and an existing file is never overwritten. Exceptions go to the Windows event log
 * instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml;
using System.IO;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL;
using eTipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.Maintenance
{
    /// <summary>
    /// Classe responsável pelo salvamento de dados dos arquivos XML no WebService EDI Virtual
    /// </summary>
    public class SalvarXMLDistribuicao
    {
        /// <summary>
        /// The log name and source are passed both to the EDIWS constructor and to
        /// EventLogHelper.WriteLog in the catch blocks.
        /// </summary>
        private static string EventoWindowsLog = "EDIWS";
        private static string EventoWindowsFonte = "WebService";
        /// <summary>
        /// This connection is shared by every BLL object created here. The catch blocks also read
        /// it to log a connection string with the password removed.
        /// </summary>
        PelvivioConnection conexao;        

        /// <summary>
        /// Construtor para salvar XML do WebService
        /// </summary>
        public SalvarXMLDistribuicao(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }


        /// <summary>
        /// Salva em disco o XML de determinado documento fiscal
        /// </summary>
        /// <param name="pGrupo">Grupo do Lote</param>
        /// <param name="pEmpresa">Empresa do Lote</param>
        /// <param name="pUF">UF do Lote</param>
        /// <param name="pTipoDocumento">TipoDocumento do Lote</param>
        /// <param name="pNumeroLote">Lote para gravar XML</param>
        public void SalvarXMLEmissao(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            try
            {
                // A new EDIWS is built on each call, and its XMLDistribuicao settings drive every
                // decision below.
                EDIWS ws = new EDIWS(conexao, EventoWindowsLog, EventoWindowsFonte);
                // When XML saving is switched off, the method returns without reading the lot or
                // touching the disk.
                if (ws.XMLDistribuicao_Salvar)
                {
                    // Only lots with type code 6 or 12 are processed, and any other type is
                    // skipped silently. Inside the loop, each document's own TipoDocumento picks
                    // the CTe or NFe branch.
                    if (pTipoDocumento == 6 || pTipoDocumento == 12)
                    {
                        // A null or empty base path skips the whole lot, just as the flag above
                        // does.
                        if (!string.IsNullOrEmpty(ws.XMLDistribuicao_Caminho))
                        {
                            using (BLL.DocumentoEletronicoLote_Documento docLote = new BLL.DocumentoEletronicoLote_Documento(conexao))
                            {
                                // SelectDocumentos lists the documents of the lot named by group,
                                // company, UF, type and lot number; the BLL object is disposed
                                // after the loop.
                                foreach (Types.DocumentoEletronicoLote_Documento objDocLote in docLote.SelectDocumentos(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote))
                                {
                                    // Documents in any situation other than AUTORIZADO are
                                    // skipped, so they leave no file even when they share a lot
                                    // with authorized ones.
                                    if (objDocLote.Situacao == (int)Types.DocumentoEletronicoLote_Documento.eSituacao.AUTORIZADO)
                                    {
                                        // These are reset for each document. If clienteCNPJCPF is
                                        // still empty at the end, no folder can be built and this
                                        // document is not saved.
                                        string clienteCNPJCPF = "";
                                        XmlDocument doc = new XmlDocument();

                                        #region CTe

                                        if (objDocLote.TipoDocumento == (int)eTipoDocumento.Conhecimento)
                                        {
                                            DrateVio.Virtual.BLL.Conhecimento objCTe = new BLL.Conhecimento(conexao);
                                            // The first export result for the access key supplies
                                            // the XML text. It is parsed into doc, and that same
                                            // object is later saved to disk.
                                            RetornoExportarXml objRetorno = objCTe.ExportarXmlEmissao(objDocLote.ChaveAcesso).FirstOrDefault();

                                            doc.LoadXml(objRetorno.ConteudoXml);
                                            // Only the first infCte element is checked. If the XML
                                            // has none, clienteCNPJCPF stays empty and nothing is
                                            // written for this document.
                                            XmlNode infCTe = doc.GetElementsByTagName("infCte")[0];
                                            if (infCTe != null)
                                            {
                                                XmlNode cnpjcpfCliente = null;
                                                // PastaPorCliente_CTe chooses whose CNPJ/CPF names
                                                // the client folder: 1 takes the sender (rem), 2 the
                                                // recipient (dest), and any other value falls back
                                                // to the service taker stored on the CTe record.
                                                if (ws.XMLDistribuicao_PastaPorCliente_CTe == 1)
                                                {
                                                    // The leading // searches the whole document rather
                                                    // than only under infCte, and local-name() matches
                                                    // the element regardless of its XML namespace. CNPJ
                                                    // is tried first, CPF only when no CNPJ element
                                                    // exists, and InnerXml supplies the element's
                                                    // content.
                                                    cnpjcpfCliente = infCTe.SelectSingleNode("//*[local-name()='rem']/*[local-name()='CNPJ']");
                                                    if (cnpjcpfCliente == null)
                                                        cnpjcpfCliente = infCTe.SelectSingleNode("//*[local-name()='rem']/*[local-name()='CPF']");
                                                    
                                                    clienteCNPJCPF = cnpjcpfCliente == null ? "" : cnpjcpfCliente.InnerXml.ToString();
                                                }
                                                else if (ws.XMLDistribuicao_PastaPorCliente_CTe == 2)
                                                {
                                                    // Same lookup as above, applied to the recipient:
                                                    // CNPJ first, then CPF, and an empty value when
                                                    // neither is present.
                                                    cnpjcpfCliente = infCTe.SelectSingleNode("//*[local-name()='dest']/*[local-name()='CNPJ']");
                                                    if (cnpjcpfCliente == null)
                                                        cnpjcpfCliente = infCTe.SelectSingleNode("//*[local-name()='dest']/*[local-name()='CPF']");

                                                    clienteCNPJCPF = cnpjcpfCliente == null ? "" : cnpjcpfCliente.InnerXml.ToString();
                                                }
                                                else
                                                {
                                                    // Here the XML is not consulted. The CTe is read
                                                    // back from the database by the key fields of the
                                                    // lot entry, each cast to int.
                                                    Types.Conhecimento ctrc = objCTe.Select((int)objDocLote.Grupo, (int)objDocLote.Empresa,
                                                        (int)objDocLote.FilialDocumento, (int)objDocLote.UnidadeDocumento,
                                                        (int)objDocLote.DiferenciadorNumeroDocumento, (int)objDocLote.SerieDocumento,
                                                        (int)objDocLote.NumeroSequenciaDocumento);

                                                    // An explicit taker CNPJ/CPF takes priority.
                                                    // Otherwise TomadorServico picks the matching party,
                                                    // and an unrecognised taker value uses the sender.
                                                    // Example: an empty CnpjCpfCodigoTomadorServico with
                                                    // TomadorServico equal to DESTINATARIO yields
                                                    // ctrc.Destinatario.
                                                    if (!String.IsNullOrEmpty(ctrc.CnpjCpfCodigoTomadorServico))
                                                        clienteCNPJCPF = ctrc.CnpjCpfCodigoTomadorServico;
                                                    else if (ctrc.TomadorServico == (int)Types.Conhecimento.eTomadorServico.REMETENTE)
                                                        clienteCNPJCPF = ctrc.Remetente;
                                                    else if (ctrc.TomadorServico == (int)Types.Conhecimento.eTomadorServico.DESTINATARIO)
                                                        clienteCNPJCPF = ctrc.Destinatario;
                                                    else if (ctrc.TomadorServico == (int)Types.Conhecimento.eTomadorServico.CONSIGNATARIO)
                                                        clienteCNPJCPF = ctrc.Consignatario;
                                                    else if (ctrc.TomadorServico == (int)Types.Conhecimento.eTomadorServico.EXPEDIDOR)
                                                        clienteCNPJCPF = ctrc.Expedidor;
                                                    else if (ctrc.TomadorServico == (int)Types.Conhecimento.eTomadorServico.RECEBEDOR)
                                                        clienteCNPJCPF = ctrc.Recebedor;
                                                    else
                                                        clienteCNPJCPF = ctrc.Remetente;
                                                }
                                            }
                                        }

                                        #endregion

                                        #region NFe
                                        else if (objDocLote.TipoDocumento == (int)eTipoDocumento.NFe)
                                        {
                                            // For NFe the folder always follows the recipient
                                            // (dest), whatever PastaPorCliente_CTe says. The same
                                            // CNPJ-then-CPF order and whole-document search apply.
                                            RetornoExportarXml objRetorno = new BLL.NotaFiscalSaida(conexao).ExportarXmlEmissao(objDocLote.ChaveAcesso).FirstOrDefault();
                                            doc.LoadXml(objRetorno.ConteudoXml);
                                            XmlNode infNFd = doc.GetElementsByTagName("infNFe")[0];
                                            if (infNFd != null)
                                            {
                                                XmlNode cnpjcpfCliente = null;
                                                cnpjcpfCliente = infNFd.SelectSingleNode("//*[local-name()='dest']/*[local-name()='CNPJ']");
                                                if (cnpjcpfCliente == null)
                                                    cnpjcpfCliente = infNFd.SelectSingleNode("//*[local-name()='dest']/*[local-name()='CPF']");

                                                clienteCNPJCPF = cnpjcpfCliente == null ? "" : cnpjcpfCliente.InnerXml.ToString();
                                            }
                                        }

                                        #endregion

                                        // This covers both branches. If no CNPJ/CPF was found, or
                                        // the document type matched neither branch, nothing is
                                        // written.
                                        if (!string.IsNullOrEmpty(clienteCNPJCPF))
                                        {
                                            // The lot's pTipoDocumento, not the document's own
                                            // type, drives both the type subfolder in CaminhoXML
                                            // and the file suffix below.
                                            string xmlPath = CaminhoXML(pTipoDocumento, ws, clienteCNPJCPF);

                                            // The file name is the access key plus -cte.xml when
                                            // the lot type equals Conhecimento, and -nfe.xml for
                                            // any other type.
                                            string caminhoArquivo = Path.Combine(xmlPath, objDocLote.ChaveAcesso + "-" + (pTipoDocumento == (int)eTipoDocumento.Conhecimento ? "cte" : "nfe") + ".xml");
                                            // Directory.CreateDirectory also creates missing
                                            // parent folders, so nested type and client subfolders
                                            // need no separate step.
                                            if (!Directory.Exists(xmlPath))
                                                Directory.CreateDirectory(xmlPath);

                                            // An existing file is kept, so running the same lot
                                            // again neither overwrites nor duplicates earlier
                                            // output.
                                            if (!File.Exists(caminhoArquivo) && doc != null)
                                                doc.Save(caminhoArquivo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The logging has its own try, so a failure to write the event log is swallowed
                // and the method still returns normally.
                try
                {
                    string message = ex.Message == null ? "" : ex.Message.ToString();
                    string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                    // The local variable hides the field, so the field is reached through
                    // this.conexao; its connection string is logged only after the password keys
                    // are removed.
                    string conexao = ConexaoSemSenha(this.conexao.ConnectionString.ToString());

                    // The message, inner exception, stack trace and connection are joined into one
                    // Error entry, separated by semicolons and line breaks.
                    EventLogHelper.WriteLog(EventoWindowsLog, EventoWindowsFonte, "Message: " + message + ";\r\n InnerException: " + innerException + ";\r\n StackTrace: " + stackTrace + ";\r\n Conexao: " + conexao, System.Diagnostics.EventLogEntryType.Error);
                }
                catch
                {
                    // Não faz nada
                }
            }
        }

        /// <summary>
        /// Salva em disco o XML de cancelamento de determinado documento fiscal
        /// </summary>
        /// <param name="pTipoDocumento">Tipo do Doc ( CTe / NFe )</param>
        /// <param name="pGrupo">Grupo do Documento</param>
        /// <param name="pEmpresa">Empresa do Documento</param>
        /// <param name="pFilial">Filial do Documento</param>
        /// <param name="pUnidade">Unidade do Documento</param>
        /// <param name="pNumero"> Numero do Documento</param>
        /// <param name="pSerie"> Serie do Documento</param>
        /// <param name="pDiferenciadorNumero"> Diferenciador do Documento</param>
        /// <param name="pChaveAcesso">Chave do Acesso do Documento</param>
        /// <param name="pSequenciaEvento">Sequencia do Evento registrado</param>
        /// <param name="pCnpjCpfCodigoEmissor"> Cnpj/Cpf do Emissor do Documento</param>
        public void SalvarXMLCancelamento(long pSequenciaEvento, string pChaveAcesso, int pTipoDocumento, int pGrupo,
            int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie,
            int pNumero)
        {
            // These are declared outside the try so the CTe and NFe branches below share the
            // single cancellation XML and client value.
            string clienteCNPJCPF = "";
            XmlDocument doc = new XmlDocument();
            try
            {
                EDIWS ws = new EDIWS(conexao, EventoWindowsLog, EventoWindowsFonte);
                // Saving disabled means an immediate return, exactly as in SalvarXMLEmissao.
                if (ws.XMLDistribuicao_Salvar)
                {
                    // Unlike the emission path, this type filter compares against the enum values
                    // rather than numeric codes.
                    if (pTipoDocumento == (int)eTipoDocumento.Conhecimento || pTipoDocumento == (int)eTipoDocumento.NFe)
                    {
                        // This check is the same as string.IsNullOrEmpty: a null or empty base
                        // path skips saving.
                        if (!((ws.XMLDistribuicao_Caminho == null) || (ws.XMLDistribuicao_Caminho == "")))
                        {
                            using (BLL.DocumentoEletronicoEventoRegistrado objDocEvento = new BLL.DocumentoEletronicoEventoRegistrado(conexao))
                            {
                                // The registered event, selected by its sequence number, decides
                                // everything that follows. Only an AUTORIZADO event produces a
                                // file, and its own TipoDocumento, not pTipoDocumento, selects the
                                // branch.
                                Types.DocumentoEletronicoEventoRegistrado objEvento = objDocEvento.Select(pSequenciaEvento);
                                if (objEvento.SituacaoEvento == (int)Types.DocumentoEletronicoEventoRegistrado.eSituacaoEvento.AUTORIZADO)
                                {
                                    #region CTe
                                    if (objEvento.TipoDocumento == (int)eTipoDocumento.Conhecimento)
                                    {
                                        DrateVio.Virtual.BLL.Conhecimento objCTe = new BLL.Conhecimento(conexao);
                                        // The cancellation XML is loaded into doc before the CTe
                                        // record is read, so doc already holds content even when
                                        // the record lookup finds no row.
                                        RetornoExportarXml objRetorno = (objCTe.ExportarXmlCancelamento(pChaveAcesso)).FirstOrDefault();

                                        doc.LoadXml(objRetorno.ConteudoXml);

                                        Types.Conhecimento ctrc = objCTe.Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero,
                                            pSerie, pNumero);
                                        // Without a matching row, clienteCNPJCPF stays empty and
                                        // the XML is not saved.
                                        if (ctrc.HasRow)
                                        {
                                            // Unlike emission, settings 1 and 2 read the sender
                                            // and recipient from the stored record, not from the
                                            // XML. Other values use the explicit taker CNPJ/CPF if
                                            // present; otherwise the party chosen by
                                            // TomadorServico is used, with the sender as the
                                            // default.
                                            if (ws.XMLDistribuicao_PastaPorCliente_CTe == 1)
                                                clienteCNPJCPF = ctrc.Remetente;
                                            else if (ws.XMLDistribuicao_PastaPorCliente_CTe == 2)
                                                clienteCNPJCPF = ctrc.Destinatario;
                                            else if (!String.IsNullOrEmpty(ctrc.CnpjCpfCodigoTomadorServico))
                                            {
                                                clienteCNPJCPF = ctrc.CnpjCpfCodigoTomadorServico;
                                            }
                                            else
                                            {
                                                if (ctrc.TomadorServico == (int)Types.Conhecimento.eTomadorServico.REMETENTE)
                                                    clienteCNPJCPF = ctrc.Remetente;
                                                else if (ctrc.TomadorServico == (int)Types.Conhecimento.eTomadorServico.DESTINATARIO)
                                                    clienteCNPJCPF = ctrc.Destinatario;
                                                else if (ctrc.TomadorServico == (int)Types.Conhecimento.eTomadorServico.CONSIGNATARIO)
                                                    clienteCNPJCPF = ctrc.Consignatario;
                                                else if (ctrc.TomadorServico == (int)Types.Conhecimento.eTomadorServico.EXPEDIDOR)
                                                    clienteCNPJCPF = ctrc.Expedidor;
                                                else if (ctrc.TomadorServico == (int)Types.Conhecimento.eTomadorServico.RECEBEDOR)
                                                    clienteCNPJCPF = ctrc.Recebedor;
                                                else
                                                    clienteCNPJCPF = ctrc.Remetente;
                                            }
                                        }
                                        // Releases the CTe record once its party fields have been
                                        // read.
                                        ctrc.Dispose();
                                    }
                                    #endregion
                                    #region NFe

                                    else if (objEvento.TipoDocumento == (int)eTipoDocumento.NFe)
                                    {
                                        using (DrateVio.Virtual.BLL.NotaFiscalSaida objNFe = new BLL.NotaFiscalSaida(conexao))
                                        {
                                            RetornoExportarXml objRetorno = (objNFe.ExportarXmlCancelamento(pChaveAcesso)).FirstOrDefault();

                                            doc.LoadXml(objRetorno.ConteudoXml);

                                            // The NFe is looked up by its key fields, including
                                            // the issuer CNPJ/CPF, and its CnpjCpfCodigo field
                                            // alone names the client folder.
                                            Types.NotaFiscalSaida nfe = objNFe.Select(pGrupo, pEmpresa, pFilial, pUnidade,
                                                pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero);
                                            if (nfe.HasRow)
                                            {
                                                clienteCNPJCPF = nfe.CnpjCpfCodigo;
                                            }
                                        }
                                    }
                                    #endregion
                                    // As in emission, an empty CNPJ/CPF means no folder and no
                                    // file.
                                    if (!string.IsNullOrEmpty(clienteCNPJCPF))
                                    {
                                        string xmlPath = CaminhoXML(pTipoDocumento, ws, clienteCNPJCPF);

                                        // Cancellation files are named with the access key plus
                                        // -canc.xml, so they never collide with the -cte or -nfe
                                        // emission file name of the same key.
                                        string caminhoArquivo = Path.Combine(xmlPath, pChaveAcesso + "-canc.xml");
                                        if (!Directory.Exists(xmlPath))
                                            Directory.CreateDirectory(xmlPath);

                                        // As with emission, a file that already exists is left
                                        // untouched.
                                        if (!File.Exists(caminhoArquivo) && doc != null)
                                            doc.Save(caminhoArquivo);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This is the same guarded event-log write as in SalvarXMLEmissao, and any failure
                // while logging is ignored.
                try
                {
                    string message = ex.Message == null ? "" : ex.Message.ToString();
                    string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                    string conexao = ConexaoSemSenha(this.conexao.ConnectionString.ToString());

                    EventLogHelper.WriteLog(EventoWindowsLog, EventoWindowsFonte, "Message: " + message + ";\r\n InnerException: " + innerException + ";\r\n StackTrace: " + stackTrace + ";\r\n Conexao: " + conexao, System.Diagnostics.EventLogEntryType.Error);
                }
                catch { }
            }
        }

        /// <summary>
        /// Retorna caminho de pasta para salvar o arquivo XML
        /// </summary>
        /// <param name="pTipoDocumento">Tipo do Doc ( CTe / NFe )</param>
        /// <param name="parametro">Classe com os dados das configurações individuais de cada cliente</param>
        /// <param name="pCNPJCPFCodigo">CNPJ/CPF do cliente para definir caminho</param>
        public string CaminhoXML(int pTipoDocumento, EDIWS parametro, string pCNPJCPFCodigo)
        {
            // Starts from the configured base path and adds optional subfolders in a fixed order:
            // type first, then client. Example: base D:\XML, both options on, type 6 and client
            // 123 give D:\XML\CTe\123; any type other than 6 gets the NFe folder instead. The
            // CNPJ/CPF is used as given, so it becomes a folder name verbatim.
            string xmlPath = parametro.XMLDistribuicao_Caminho;

            // Definindo se irão salvar em pasta por documento
            if (parametro.XMLDistribuicao_PastaPorDocumento == true)
                xmlPath = Path.Combine(xmlPath, pTipoDocumento == 6 ? "CTe" : "NFe");

            // Definindo se irão salvar em pasta por cliente
            if (parametro.XMLDistribuicao_PastaPorCliente == true)
                xmlPath = Path.Combine(xmlPath, pCNPJCPFCodigo);

            return xmlPath;
        }

        /// <summary>
        /// Retorna a string de conexão sem a senha, para registro em log
        /// </summary>
        private static string ConexaoSemSenha(string pConnectionString)
        {
            try
            {
                // DbConnectionStringBuilder parses any key=value string without knowing the
                // provider. Its key lookups ignore case, so removing Password and Pwd also removes
                // variants such as PASSWORD, and removing an absent key does nothing.
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = pConnectionString;
                builder.Remove("Password");
                builder.Remove("Pwd");
                return builder.ConnectionString;
            }
            catch
            {
                // If the string cannot be parsed, an empty value is logged instead, so a parse
                // failure neither stops the error entry nor writes the raw string.
                return "";
            }
        }
    }
}
