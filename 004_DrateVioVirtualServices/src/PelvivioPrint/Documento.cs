/*
 * Builds print output for pending documents and returns it as PDF bytes inside a Retorno, or sends
 * documents straight to a printer. printDocumento runs a batch: it walks the active units, asks
 * the subclass for each unit's unprinted documents, and resolves a report file on disk for each
 * one. It then reuses a stored PDF or asks the ImpRPT service to render one, stopping after pTotal
 * documents. printDocumento2 and printDocumentoGenerico handle a single queue entry the same way,
 * but load report bytes from the database and write progress into the queue log.
 * printDocumentoInPrintGenerico hands parameters to Imprimir and records the outcome through
 * AtualizaSituacaoDocumento. The database's connection string is split with ExtractAndRemove so
 * the renderer can reach the same database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using DrateVio.Helpers;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WebRPT;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Arquivo;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Structs.WebRPT;
using Newtonsoft.Json;
using System.Collections;
using DrateVio.Virtual.Services.VelmeVel;

namespace DrateVio.Virtual.Services.PelvivioPrint
{
    /// <summary>
    /// Base class for document printers. Derived classes decide which documents are pending, which
    /// parameters and print settings each one gets, whether PDFs are stored, and how a document is
    /// marked printed. This class drives report lookup and rendering around those members.
    /// </summary>
    public abstract class Documento : BaseBLL
    {
        /// <summary>
        /// Keeps the given connection in conexao, the object passed to every abstract member and to
        /// the report lookups in this class.
        /// </summary>
        public Documento(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }
        // Construtor padrão
        public Documento()
        {
            // Replaces the connection created by the field initializer, which runs before this
            // body, with the shared default connection.
            this.conexao = BLL.Generico.DefaultConnection;
        }
        #region Propiedades
        /// <summary>
        /// Static, so one value is shared by every instance and every subclass; only derived
        /// classes can assign it.
        /// </summary>
        public static int tipoDocumento { get; protected set; }
        /// <summary>
        /// Connection handed to the abstract members and report lookups. The three
        /// Retorno-returning print methods dispose it in their finally blocks.
        /// </summary>
        private PelvivioConnection conexao = new PelvivioConnection();
        /// <summary>
        /// Folder under the application's base directory where printDocumento and DownloadRPT keep
        /// report files on disk; formulario values are combined onto it as relative paths.
        /// </summary>
        private String caminhobaseRPT = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PelvivioPrint");
        #endregion

        /// <summary>
        /// <para>Metodo que faz requisição para serviço Services/WebRPT/ImpRPT.asmx</para>
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pFilial"></param>
        /// <param name="pUnidade"></param>
        /// <param name="pApartirDe"></param>
        /// <param name="pTotal"></param>
        /// <returns></returns>
        public Retorno printDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe, int pTotal)
        {
            // Counts documents handled in this batch, starting at 1. A document that is skipped
            // with continue never reaches the increment, so it does not use up one of the pTotal
            // slots.
            int cod = 1;

            // Full disk path of the current document's report. It is set inside the per-document
            // try and read later when the Rpt is built from the file bytes.
            string relatorio = "";

            Conexao.WriteLineLog("Verificando Documentos para impressão, quantidade: " + pTotal, TipoMensagemLog.Depuracao);
            
            // Only the last document's settings matter here; pimp is reassigned for every document
            // before use.
            ParametroImpressao pimp = new ParametroImpressao();
            // Collects the output of every unit and document. It is the object returned from the
            // early return, from the normal end, and from the outer catch.
            Retorno retorno = new Retorno();

            try
            {
                // Units are sorted by group, company, branch and code. The early return relies on
                // this same order when it uses SkipWhile to reach the units after the current one,
                // enumerating the sorted sequence a second time.
                var lstUnidades =
                    new BLL.Unidade()
                        .unidadeAtiva(pGrupo, pEmpresa, pFilial, pUnidade)
                            .OrderBy(x => x.Grupo)
                                .ThenBy(x => x.Empresa)
                                    .ThenBy(x => x.Filial)
                                        .ThenBy(x => x.Codigo);

                // Each unit gets its own list of pending documents. existeProximo is reset from
                // that unit's list after the unit finishes.
                foreach (DrateVio.Virtual.Types.Unidade unidade in lstUnidades)
                {
                    Conexao.WriteLineLog("Buscando documentos da unidade" 
                        + String.Format("Grupo {0}, Empresa {1}, Filial {2}, Unidade {3}", 
                                            unidade.Grupo,
                                                unidade.Empresa, 
                                                    unidade.Filial, 
                                                        unidade.Codigo),
                        TipoMensagemLog.Depuracao);

                    // Pending documents for this unit from pApartirDe onward, as chosen by the
                    // subclass. A unit with an empty list adds nothing and leaves existeProximo
                    // false.
                    IList<DocumentoImpressao> documentos =  this.listaNaoImpresso(conexao,
                                                                        unidade.Grupo,
                                                                            unidade.Empresa,
                                                                                unidade.Filial,
                                                                                    unidade.Codigo,
                                                                                        pApartirDe);

                    // More pending documents exist when this unit has more than the slots left
                    // in the batch. Units not yet visited are checked at the early return.
                    bool existeMaisRegistros = documentos.Count > pTotal - cod + 1;

                    // Any exception raised while processing this unit's documents is logged,
                    // wrapped and rethrown. The outer catch then turns it into the returned
                    // message.
                    try
                    {
                        // Documents are taken in key order ending with numeroInicial, so the
                        // lowest numbers fill the pTotal slots first.
                        foreach (DocumentoImpressao doc in  documentos
                                                                .OrderBy(x => x.grupo)
                                                                    .ThenBy(x => x.empresa)
                                                                        .ThenBy(x => x.filial)
                                                                            .ThenBy(x => x.unidade)
                                                                                .ThenBy(x => x.numeroInicial))
                        {
                            try
                            {
                                // Print settings are looked up per document by unit, document
                                // owner (cnpjCpfCodigo) and document type. Documents in the same
                                // unit can therefore use different reports.
                                pimp = buscaParametroImpressao( conexao,
                                                                unidade.Grupo,
                                                                    unidade.Empresa,
                                                                        unidade.Filial,
                                                                            unidade.Codigo,
                                                                                doc.cnpjCpfCodigo,
                                                                                    doc.tipoDocumento);
                                
                                // A document with no report name is skipped without counting
                                // toward pTotal and without being marked printed, so it stays
                                // pending.
                                if (String.IsNullOrEmpty(pimp.formulario))
                                {
                                    Conexao.WriteLineLog("Relatório NULO nos parametros da unidade", TipoMensagemLog.Depuracao);
                                    continue;
                                }
                                             
                                //Faz download do relatorio
                                try
                                {
                                    // A download failure is only logged. Whether the document can
                                    // go on is decided by the File.Exists check below, so an older
                                    // cached copy on disk is still used.
                                    DownloadRPT(pimp.formulario);
                                }
                                catch (Exception ex)
                                {
                                    Conexao.WriteLineLog(ex);
                                }

                                //verifica a existencia do rpt
                                relatorio = Path.Combine(caminhobaseRPT, pimp.formulario);


                                // With no report file on disk, the document is skipped, left
                                // pending and not counted.
                                if (!File.Exists(relatorio))
                                {
                                    Conexao.WriteLineLog("Não foi encontrado o Relatório na pasta: " + relatorio, TipoMensagemLog.Alerta);
                                    continue;
                                }

                            }
                            catch (Exception ex)
                            {
                                Conexao.WriteLineLog(ex);
                                // An exception from the settings lookup or the path handling ends
                                // the whole batch. The unit-level catch wraps this again, so the
                                // outer message carries both layers.
                                throw new Exception("Erro ao buscar os dados da unidade", ex);
                            }


                            #region Nota Fiscal

                            // PDF name derived by the document itself. The stored-PDF path uses
                            // this name, while the rendering path passes it to the service as the
                            // requested name.
                            String nomePDF = doc.nomeArquivo() + ".pdf";

                            // Stays null unless the lookup below finds a stored binary. Null is
                            // what sends the document to the report service further down.
                            ArquivoBinario xml = null;
                            // For tipoDocumento 10 with emissaoEletronica 1, a stored binary (last
                            // argument 1) is looked up by the full document key before any
                            // rendering.
                            if( doc.tipoDocumento == 10 && doc.emissaoEletronica == 1 )
                            {
                                xml = new BLL.Arquivo.ArquivoBinario()
                                                    .SelectDocumento(
                                                                        doc.grupo,
                                                                            doc.empresa,
                                                                                doc.filial,
                                                                                    doc.unidade,
                                                                                        doc.diferenciadorNumero,
                                                                                            doc.serie,
                                                                                                doc.numeroInicial,
                                                                                                    doc.dtEmissao,
                                                                                                        doc.cnpjCpfCodigo,
                                                                                                            doc.tipoDocumento,
                                                                                                                 1)
                                                                                                                    .FirstOrDefault();
                                // A null result leaves xml null, and the document falls through to
                                // the rendering path.
                                if( xml != null )
                                {
                                    if( xml.ConteudoArquivo != null )
                                    {
                                        // The stored bytes are returned as they are under nomePDF,
                                        // and the document is marked printed without calling the
                                        // report service.
                                        retorno.add(nomePDF, xml.ConteudoArquivo);
                                        Conexao.WriteLineLog("Marca documento como impresso", TipoMensagemLog.Depuracao);
                                        this.marcaComoImpresso(conexao, doc);
                                    }
                                    else
                                    {
                                        // A stored record without content is logged and skipped:
                                        // not rendered, not marked, not counted. Reading .Value
                                        // needs diferenciadorNumero and serie to be set; a null
                                        // one throws InvalidOperationException, which the
                                        // unit-level catch turns into a batch failure.
                                        Conexao.WriteLineLog(
                                            string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} Numero: {6} ",
                                                doc.grupo, doc.empresa, doc.filial, doc.unidade, doc.diferenciadorNumero.Value, doc.serie.Value, doc.numeroInicial ), TipoMensagemLog.Depuracao);
                                        continue;
                                    }
                                }
                            }

                            // Reached when the document is not of the stored-binary kind, or when
                            // no stored binary was found for it.
                            if(xml == null)
                            {
                                Conexao.WriteLineLog("Verificando documento: " + doc.ToString(), TipoMensagemLog.Depuracao);
                                // Report parameters come from the subclass and travel to the
                                // service inside the single ImpItem below.
                                List<Param> listParam = this.geraParametros(doc);

                                List<ImpItem> impItemList = new List<ImpItem>();

                                impItemList.Add(new ImpItem{   NomePDF = nomePDF,
                                                               ParamList = listParam });

                                // The renderer gets the server, port, database, user and password
                                // taken from Conexao.ConnectionString, so the report queries the
                                // same database.
                                ConexaoBD conexaoBD = new ConexaoBD();
                                // An unparsable port in the connection string throws
                                // FormatException here. That ends the batch through the unit-level
                                // catch.
                                hConnectionString csb = DesmontaConnDeviartPgSql(Conexao.ConnectionString);
                                conexaoBD.Servidor = csb.Servidor;
                                conexaoBD.Porta = Convert.ToString(csb.Porta);
                                conexaoBD.Banco = csb.NomeBanco;
                                conexaoBD.Usuario = csb.Usuario;
                                conexaoBD.Senha = csb.Senha;


                                List<Rpt> rptList = new List<Rpt>();

                                // The request carries both the report bytes read from disk and
                                // their path; Nome is the bare file name.
                                rptList.Add(new Rpt{ Nome = Path.GetFileName(relatorio),
                                                     arquivoRPT = File.ReadAllBytes(relatorio),
                                                     caminhoRPT = relatorio,
                                                     conexaoBD = conexaoBD,
                                                     // Imps
                                                     ImpList = impItemList
                                });
                                 // One request holds one report with one print item, so each
                                 // document costs one service call.
                                 SolicImp solicitacao = new SolicImp();
                                // The request version is sent as the fixed string "1.00".
                                solicitacao.Versao = "1.00";
                                solicitacao.RptList = rptList;
                                ImpRPT wsRpt = new ImpRPT();
                                RetSolicImp retorno2 = new RetSolicImp();

                                Conexao.WriteLineLog("Faz chamdo do webrpt", TipoMensagemLog.Depuracao);

                                // Blocking call to the ImpRPT web service. Any transport exception
                                // goes to the unit-level catch and ends the batch.
                                retorno2 = wsRpt.SolicitarRPT(solicitacao);


                                // The document is marked printed only after every generated file
                                // has been added to retorno.
                                if (retorno2.SituacaoProcessamento == Situacaoprocessamento.Sucesso)
                                {
                                    //adiciona 
                                    foreach (RetImpList item in retorno2.retimplist)
                                    {
                                        // Files are stored under the names the service returns,
                                        // and each returned item adds one entry.
                                        retorno.add(item.NomeArquivoGerado, item.ArquivoGerado);
                                    }

                                    Conexao.WriteLineLog("Marca documento como impresso", TipoMensagemLog.Depuracao);
                                    this.marcaComoImpresso(conexao, doc);
                                }
                                else {


                                    // The message names the report path from the settings and
                                    // appends the service's own response text.
                                    StringBuilder strMsgErro = new StringBuilder();
                                    strMsgErro.Append(string.Format("erro ao gerar PDF a partir do RPT: {0}, ", pimp.formulario));
                                    strMsgErro.Append(string.Format("{0}", retorno2.MensagemResposta));

                                    // One failed document aborts the whole batch. PDFs already
                                    // added for earlier documents, which were already marked as
                                    // printed, are returned with the message by the outer catch.
                                    throw new Exception(strMsgErro.ToString());

                                }
                            }
                            #endregion

                            // The early return stops before the remaining units are visited, so
                            // those units are asked whether they still have pending documents.
                            if (cod == pTotal)
                            {
                                // Worked example: pTotal=2, unit A has 1 pending document and unit
                                // B has 3. At A, 1 > 2-1+1 is false; its document sets cod to 2.
                                // At B, 3 > 2-2+1 is true, so the first document returns with
                                // existeProximo true. listaNaoImpresso is called again for later
                                // units only until one has a pending document.
                                retorno.existeProximo = existeMaisRegistros
                                    || lstUnidades.SkipWhile(u => u != unidade).Skip(1)
                                        .Any(u => this.listaNaoImpresso(conexao, u.Grupo, u.Empresa, u.Filial, u.Codigo, pApartirDe).Count > 0);
                                // Returning from inside the loops still runs the finally block
                                // below.
                                return retorno;
                            }
                            else 
                                cod++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The batch stops at the first failing unit; remaining units are not
                        // visited.
                        Conexao.WriteLineLog(ex);
                        throw new Exception("Erro ao gerar PDF dos documentos", ex);
                    }

                    // Overwritten after every unit, so after the loop it reflects only the last
                    // unit visited.
                    retorno.existeProximo = existeMaisRegistros;

                }//fim foreach grupo, empresa, filial, unidade

                // Reached when all units together had fewer countable documents than pTotal.
                return retorno;
            }
            catch (Exception ex)
            {
                // Reuses the batch Retorno instead of a new one, so on failure the caller receives
                // both the PDFs gathered so far and mensagem.
                Retorno objeto = retorno;


                // The message combines the exception text, the full inner exception (type, message
                // and stack) and the outer stack trace; each null part becomes an empty string.
                string retornoCatch = String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                                    ex.Message == null ? "" : ex.Message.ToString(),
                                                    ex.InnerException == null ? "" : ex.InnerException.ToString(),
                                                    ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                objeto.mensagem = retornoCatch;

                Conexao.WriteLineLog(ex);

                return objeto;
            }
            finally
            {
                // Runs on every exit path: early return, normal end or caught failure.
                this.conexao.Dispose();
            }

        }
        /// <summary>
        /// <para>Metodo que faz a requisição para serviço Services/WebRPT/ImpRPT.asmx </para>
        /// </summary>
        /// <param name="documento"></param>
        /// <returns></returns>
        public Retorno printDocumento2(FilaImpressao_Documento documento)
        {
            // Writes progress and error lines to the print-queue log for this queue entry
            // throughout the method.
            Virtual.BLL.Arquivo.FilaImpressao_Documento fila = new BLL.Arquivo.FilaImpressao_Documento();

            string relatorio = "";
            // Report bytes loaded from the database; filled only when no stored binary came from
            // the queue entry.
            byte[] pRelBytes = null;

            ParametroImpressao pimp = new ParametroImpressao();
            string nomeRel = "";
            
            // Filled only on success; failures return a separate new Retorno from the catch.
            Retorno retorno = new Retorno();
            // All document keys used below come from the queue entry through this wrapper.
            DocumentoImpressao doc = new DocumentoImpressao(documento);
            ArquivoBinario arqBin = null;

            try
            {
                // When the queue entry points at a stored binary, that binary is loaded. If the
                // record exists, report lookup and download are skipped.
                if (documento.idArquivobinario.HasValue)
                { // Já existe Documento
                    arqBin = new BLL.Arquivo.ArquivoBinario().Select(documento.idArquivobinario.Value);
                }

                // Only a missing binary requires a report; a binary with null content still skips
                // this block.
                if ( arqBin == null )
                {
                    try
                    {
                        // The report name comes from the subclass's print settings for this
                        // document's unit, owner and type.
                        nomeRel = buscaParametroImpressao(conexao, doc.grupo, doc.empresa, doc.filial, doc.unidade, doc.cnpjCpfCodigo, doc.tipoDocumento).formulario;

                        // An empty name is logged to the queue but does not stop here.
                        // DownloadByteRPT then yields null for it, and the not-found exception
                        // below ends the request.
                        if (String.IsNullOrEmpty(nomeRel))
                        {
                            relatorio = "Relatório NULO nos parametros da unidade";
                            Conexao.WriteLineLog(relatorio, TipoMensagemLog.Depuracao);
                            fila.GravaLogImpressao(documento, relatorio);

                        }

                        //Faz download do relatorio
                        try
                        {
                            // Looks the report up in the database by name; a missing record,
                            // missing content or lookup error all give null.
                            pRelBytes = DownloadByteRPT(nomeRel);
                        }
                        catch (Exception ex)
                        {
                            Conexao.WriteLineLog(ex);
                        }

                        //verifica se o relatorio existe
                        if (pRelBytes == null)
                        {
                            // Only the file name part of the report path goes into the message.
                            relatorio = "Não foi encontrado o Relatório : " + Path.GetFileName(nomeRel);
                            Conexao.WriteLineLog(relatorio, TipoMensagemLog.Alerta);
                            throw new Exception(relatorio);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The rethrown exception carries only this text, not the original as
                        // InnerException, so the final message has an empty inner-exception part.
                        relatorio = "Erro ao buscar os dados da unidade, " + ex.Message;
                        Conexao.WriteLineLog(ex);
                        throw new Exception(relatorio);
                    }
                }

                #region Nota Fiscal

                // Name used when a stored binary is returned; rendered files use the names the
                // service returns.
                String nomePDF = doc.nomeArquivo() + ".pdf";


                // For electronic documents of type 10, the stored PDF lookup replaces arqBin when
                // it finds one; otherwise the binary from the queue entry is kept.
                if (doc.tipoDocumento == 10 && doc.emissaoEletronica == 1)
                {
                    // For tipoDocumento 10 with emissaoEletronica 1, a stored binary found by
                    // document key (last argument 1) takes over. When none is found, the binary
                    // from the queue entry is kept.
                    arqBin = new BLL.Arquivo.ArquivoBinario().SelectDocumento(
                                                        doc.grupo,
                                                            doc.empresa,
                                                                doc.filial,
                                                                    doc.unidade,
                                                                        doc.diferenciadorNumero,
                                                                            doc.serie,
                                                                                doc.numeroInicial,
                                                                                    doc.dtEmissao,
                                                                                        doc.cnpjCpfCodigo,
                                                                                            doc.tipoDocumento,
                                                                                                1)
                                                                                                    .FirstOrDefault() ?? arqBin;
                    // Null here means neither the queue entry nor the document-key lookup produced
                    // a binary, so rendering follows below.
                    if (arqBin != null)
                    {
                        if (arqBin.ConteudoArquivo != null)
                        {
                            // The result record copies the document's keys and queue ids so the
                            // caller can match the PDF to its queue entry; chaveAcesso is not set
                            // on this path.
                            Relatorio rel = new Relatorio();
                            rel.tipoDocumento = doc.tipoDocumento;
                            rel.grupo = doc.grupo;
                            rel.empresa = doc.empresa;
                            rel.filial = doc.filial;
                            rel.unidade = doc.unidade;
                            rel.diferenciadorNumero = doc.diferenciadorNumero;
                            rel.serie = doc.serie;
                            rel.numeroSequencia = doc.numeroInicial;
                            rel.cnpjCpfCodigo = doc.cnpjCpfCodigo;
                            rel.dtEmissao = doc.dtEmissao.GetValueOrDefault();
                            rel.usuario = doc.usuario;
                            rel.numeroSeparacao = doc.numeroSeparacao;
                            rel.idFilaImpressao = doc.idFilaImpressao;
                            rel.nomeArquivoGerado = nomePDF;
                            rel.arquivoGerado = arqBin.ConteudoArquivo;
                            retorno.documentos.Add(rel);
                        }
                        else
                        {
                            // The same .Value reads as in printDocumento need diferenciadorNumero
                            // and serie to be set.
                            relatorio = string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} Numero: {6} ",
                                            doc.grupo, doc.empresa, doc.filial, doc.unidade, doc.diferenciadorNumero.Value, doc.serie.Value, doc.numeroInicial);

                            // With a binary record but no content, nothing is added and no
                            // rendering happens. The method returns a Retorno with no documents
                            // and no mensagem.
                            Conexao.WriteLineLog(relatorio, TipoMensagemLog.Depuracao);
                            fila.GravaLogImpressao(documento, relatorio);
                        }
                    }
                }

                else if (arqBin != null && arqBin.ConteudoArquivo != null)
                {
                    // Non-type-10 documents whose queue entry had a stored binary with content are
                    // returned as they are.
                    Relatorio rel = new Relatorio();
                    rel.tipoDocumento = doc.tipoDocumento;
                    rel.grupo = doc.grupo;
                    rel.empresa = doc.empresa;
                    rel.filial = doc.filial;
                    rel.unidade = doc.unidade;
                    rel.diferenciadorNumero = doc.diferenciadorNumero;
                    rel.serie = doc.serie;
                    rel.numeroSequencia = doc.numeroInicial;
                    rel.cnpjCpfCodigo = doc.cnpjCpfCodigo;
                    rel.dtEmissao = doc.dtEmissao.GetValueOrDefault();
                    rel.usuario = doc.usuario;
                    rel.numeroSeparacao = doc.numeroSeparacao;
                    rel.idFilaImpressao = doc.idFilaImpressao;
                    rel.nomeArquivoGerado = nomePDF;
                    rel.arquivoGerado = arqBin.ConteudoArquivo;
                    retorno.documentos.Add(rel);
                }

                // pRelBytes is loaded only when no binary existed up front. A binary found up
                // front is kept when the type-10 lookup finds no stored PDF.
                if (arqBin == null)
                {
                    // Only this branch uses pRelBytes and nomeRel, which the report block above
                    // set whenever arqBin started out null.
                    Conexao.WriteLineLog("Verificando documento: " + doc.ToString(), TipoMensagemLog.Depuracao);

                    // Parameters come from the subclass, as in printDocumento.
                    List<Param> listParam = this.geraParametros(doc);

                    List<ImpItem> impItemList = new List<ImpItem>();

                    impItemList.Add(new ImpItem
                    {
                        NomePDF = nomePDF,
                        ParamList = listParam
                    });


                    // Same split of Conexao.ConnectionString as in printDocumento; a non-numeric
                    // port throws FormatException and ends in the catch.
                    ConexaoBD conexaoBD = new ConexaoBD();
                    hConnectionString csb = DesmontaConnDeviartPgSql(Conexao.ConnectionString);
                    conexaoBD.Servidor = csb.Servidor;
                    conexaoBD.Porta = Convert.ToString(csb.Porta);
                    conexaoBD.Banco = csb.NomeBanco;
                    conexaoBD.Usuario = csb.Usuario;
                    conexaoBD.Senha = csb.Senha;


                    List<Rpt> rptList = new List<Rpt>();

                    // Report bytes come from the database, so no disk path is sent.
                    rptList.Add(new Rpt
                    {
                        Nome = Path.GetFileName(nomeRel),
                        arquivoRPT = pRelBytes,
                        caminhoRPT = null,
                        conexaoBD = conexaoBD,

                        // Imps
                        ImpList = impItemList
                    });

                    SolicImp solicitacao = new SolicImp();
                    solicitacao.Versao = "1.00";
                    solicitacao.RptList = rptList;
                    ImpRPT wsRpt = new ImpRPT();
                    RetSolicImp resposta = new RetSolicImp();

                    // relatorio is reused here as the text of a queue log line.
                    relatorio = "Gera documento";


                    Conexao.WriteLineLog("Faz chamada do webrpt", TipoMensagemLog.Depuracao);

                    // Logged before the service call, so the queue shows the attempt even if the
                    // call throws.
                    fila.GravaLogImpressao(documento, relatorio);


                    // Blocking call to the ImpRPT service; a transport exception goes to the catch
                    // below.
                    resposta = wsRpt.SolicitarRPT(solicitacao);


                    if (resposta.SituacaoProcessamento == Situacaoprocessamento.Sucesso)
                    {
                        //adiciona 
                        foreach (RetImpList item in resposta.retimplist)
                        {
                            // Unlike the stored-binary branches, this record also carries
                            // chaveAcesso, and it uses the file name returned by the service.
                            Relatorio rel = new Relatorio();
                            rel.tipoDocumento = doc.tipoDocumento;
                            rel.grupo = doc.grupo;
                            rel.empresa = doc.empresa;
                            rel.filial = doc.filial;
                            rel.unidade = doc.unidade;
                            rel.diferenciadorNumero = doc.diferenciadorNumero;
                            rel.serie = doc.serie;
                            rel.numeroSequencia = doc.numeroInicial;
                            rel.cnpjCpfCodigo = doc.cnpjCpfCodigo;
                            rel.dtEmissao = doc.dtEmissao.GetValueOrDefault();
                            rel.usuario = doc.usuario;
                            rel.numeroSeparacao = doc.numeroSeparacao;
                            rel.idFilaImpressao = doc.idFilaImpressao;
                            rel.chaveAcesso = doc.chaveAcesso;
                            rel.nomeArquivoGerado = item.NomeArquivoGerado;
                            rel.arquivoGerado = item.ArquivoGerado;
                            retorno.documentos.Add(rel);

                            // Asked once per generated file. When the subclass says yes, the PDF
                            // is stored with 1, the same value the SelectDocumento lookups above
                            // pass as their last argument.
                            if (salvarPDF(conexao))
                            {
                                // gravar arquivo Binario
                                new BLL.Arquivo.ArquivoBinario().insertPDFDocumentoAuxiliar(documento.id, documento.SequenciaAutomatico, rel.tipoDocumento, rel.grupo, rel.empresa, rel.filial, rel.unidade, rel.diferenciadorNumero, rel.serie, rel.numeroSequencia, rel.cnpjCpfCodigo, rel.dtEmissao, rel.chaveAcesso, 1, item.ArquivoGerado, true);
                            }
                        }
                    }
                    else
                    {
                        StringBuilder strMsgErro = new StringBuilder();
                        strMsgErro.Append(string.Format("erro ao gerar PDF a partir do RPT: {0}, ", nomeRel));
                        strMsgErro.Append(string.Format("{0}", resposta.MensagemResposta));

                        // The failure is logged to the queue here, and again with the same text by
                        // the catch below.
                        fila.GravaLogImpressao(documento, strMsgErro.ToString());

                        // Caught by the catch below, which turns it into mensagem.
                        throw new Exception(strMsgErro.ToString());
                    }
                }
                #endregion

                return retorno;
            }
            catch (Exception ex)
            {
                // A new Retorno is created, so records added before the failure (for example by an
                // earlier loop pass) are not returned.
                Retorno objeto = new Retorno();


                string retornoCatch = String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                                    ex.Message == null ? "" : ex.Message.ToString(),
                                                    ex.InnerException == null ? "" : ex.InnerException.ToString(),
                                                    ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                objeto.mensagem = retornoCatch;

                Conexao.WriteLineLog(ex);

                // The queue log receives only the exception message; the full text with stack goes
                // into mensagem.
                fila.GravaLogImpressao(documento, ex.Message == null ? "" : ex.Message.ToString());

                return objeto;
            }
            finally
            {
                // Disposes the connection field after every outcome.
                this.conexao.Dispose();
            }
        }
        /// <summary>
        /// <para>Método para imprimir direto no Web.RPT, </para>
        /// <para>efetua print direto na impressora de acordo ao setup do mesmo</para>
        /// <para>Direto - Webrpt</para>
        /// </summary>
        /// <param name="documento"></param>
        /// <returns></returns>
        public Retorno printDocumentoGenerico(FilaImpressao_Documento documento)
        {
            // Writes progress and errors to the print-queue log for this entry.
            Virtual.BLL.Arquivo.FilaImpressao_Documento filaDocumento = new BLL.Arquivo.FilaImpressao_Documento();

            string relatorio = "";
            byte[] pRelBytes = null;

            // Filled only on success; the catch returns a separate empty Retorno with mensagem.
            Retorno retorno = new Retorno();
            string nomeRel = "";
            // Document keys come from the queue entry through this wrapper.
            DocumentoImpressao doc = new DocumentoImpressao(documento);
            ArquivoBinario xml = null;

            try
            {
                // A stored binary referenced by the queue entry skips report lookup.
                if (documento.idArquivobinario.HasValue)
                { // Já existe Documento
                    xml = new BLL.Arquivo.ArquivoBinario().Select(documento.idArquivobinario.Value);
                }

                if (xml == null)
                {
                    try
                    {
                        // Here the report is chosen by the queue entry's idRelatorio rather than
                        // by print settings. Without it, the queue gets three log lines: this one,
                        // the wrapped one below and the outer catch's.
                        if (!documento.idRelatorio.HasValue)
                        {
                            relatorio = "Relatório NULO nos parametros da unidade";
                            Conexao.WriteLineLog(relatorio, TipoMensagemLog.Depuracao);
                            filaDocumento.GravaLogImpressao(documento, relatorio);

                            throw new Exception(relatorio);
                        }

                        //Faz download do relatorio
                        try
                        {
                            // Loads the report bytes by id; a missing record or missing content
                            // gives null.
                            pRelBytes = DownloadByteRPT(documento.idRelatorio.Value);
                            // Returns an empty string if the lookup fails.
                            nomeRel = nomeRelatorio(documento.idRelatorio.Value);
                            //carrega o tipo de relatório para saber se é customizado
                            nomeRel = tipoArquivoRelatorio(documento.idRelatorio.Value) + '_' + nomeRel;
                        }
                        catch (Exception ex)
                        {
                            // A failure in any of the three lookups is only logged; the null check
                            // below decides whether to stop.
                            Conexao.WriteLineLog(ex);
                        }
                        //verifica se o relatorio existe
                        if (pRelBytes == null)
                        {
                            // The message holds the id, since no name may be known.
                            relatorio = "Não foi encontrado o Relatório de ID " + documento.idRelatorio;
                            Conexao.WriteLineLog(relatorio, TipoMensagemLog.Alerta);
                            filaDocumento.GravaLogImpressao(documento, relatorio);

                            throw new Exception(relatorio);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The original exception is not attached, so the final message's
                        // inner-exception part is empty.
                        relatorio = "Erro ao buscar os dados da unidade, " + ex.Message;
                        Conexao.WriteLineLog(ex);
                        filaDocumento.GravaLogImpressao(documento, relatorio);
                        throw new Exception(relatorio);
                    }
                }

                #region Nota Fiscal

                // Name used for stored binaries; rendered files use the service's names.
                String nomePDF = doc.nomeArquivo() + ".pdf";

                // Electronic documents of type 10 take their PDF from the stored binary with kind
                // 1. A stored PDF found there overrides both the binary found above and the
                // report generation.
                if (doc.tipoDocumento == 10 && doc.emissaoEletronica == 1)
                {
                    // For tipoDocumento 10 with emissaoEletronica 1, a stored binary found by
                    // document key (last argument 1) overrides the one from the queue entry; if
                    // none is found, the queue entry's binary is kept.
                    xml = new BLL.Arquivo.ArquivoBinario().SelectDocumento(
                                                        doc.grupo,
                                                            doc.empresa,
                                                                doc.filial,
                                                                    doc.unidade,
                                                                        doc.diferenciadorNumero,
                                                                            doc.serie,
                                                                                doc.numeroInicial,
                                                                                    doc.dtEmissao,
                                                                                        doc.cnpjCpfCodigo,
                                                                                            doc.tipoDocumento,
                                                                                                1)
                                                                                                    .FirstOrDefault() ?? xml;
                    if (xml != null)
                    {
                        // Records with null content add nothing and are logged to the queue below.
                        if (xml.ConteudoArquivo != null)
                        {
                            // chaveAcesso is left unset in the stored-binary records.
                            Relatorio rel = new Relatorio();
                            rel.tipoDocumento = doc.tipoDocumento;
                            rel.grupo = doc.grupo;
                            rel.empresa = doc.empresa;
                            rel.filial = doc.filial;
                            rel.unidade = doc.unidade;
                            rel.diferenciadorNumero = doc.diferenciadorNumero;
                            rel.serie = doc.serie;
                            rel.numeroSequencia = doc.numeroInicial;
                            rel.cnpjCpfCodigo = doc.cnpjCpfCodigo;
                            rel.dtEmissao = doc.dtEmissao.GetValueOrDefault();
                            rel.usuario = doc.usuario;
                            rel.numeroSeparacao = doc.numeroSeparacao;
                            rel.idFilaImpressao = doc.idFilaImpressao;
                            rel.nomeArquivoGerado = nomePDF;
                            rel.arquivoGerado = xml.ConteudoArquivo;
                            retorno.documentos.Add(rel);
                        }
                        else
                        {
                            // diferenciadorNumero and serie must be set for the .Value reads.
                            relatorio = string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} Numero: {6} ",
                                            doc.grupo, doc.empresa, doc.filial, doc.unidade, doc.diferenciadorNumero.Value, doc.serie.Value, doc.numeroInicial);

                            Conexao.WriteLineLog(relatorio, TipoMensagemLog.Depuracao);
                            filaDocumento.GravaLogImpressao(documento, relatorio);
                        }
                    }
                }

                else if (xml != null && xml.ConteudoArquivo != null)
                {
                    // Non-type-10 entries with stored content are returned without rendering.
                    Relatorio rel = new Relatorio();
                    rel.tipoDocumento = doc.tipoDocumento;
                    rel.grupo = doc.grupo;
                    rel.empresa = doc.empresa;
                    rel.filial = doc.filial;
                    rel.unidade = doc.unidade;
                    rel.diferenciadorNumero = doc.diferenciadorNumero;
                    rel.serie = doc.serie;
                    rel.numeroSequencia = doc.numeroInicial;
                    rel.cnpjCpfCodigo = doc.cnpjCpfCodigo;
                    rel.dtEmissao = doc.dtEmissao.GetValueOrDefault();
                    rel.usuario = doc.usuario;
                    rel.numeroSeparacao = doc.numeroSeparacao;
                    rel.idFilaImpressao = doc.idFilaImpressao;
                    rel.nomeArquivoGerado = nomePDF;
                    rel.arquivoGerado = xml.ConteudoArquivo;
                    retorno.documentos.Add(rel);
                }

                // Reached when there is no stored binary and the type-10 lookup above found none.
                if (xml == null)
                {
                    // Uses pRelBytes and nomeRel from the report block, which ran because xml was
                    // null from the start.
                    Conexao.WriteLineLog("Verificando documento: " + doc.ToString(), TipoMensagemLog.Depuracao);

                    // Parameters come from the subclass's geraParametros.
                    List<Param> listParam = this.geraParametros(doc);

                    List<ImpItem> impItemList = new List<ImpItem>();

                    impItemList.Add(new ImpItem
                    {
                        NomePDF = nomePDF,
                        ParamList = listParam
                    });

                    
                    // The database details for the renderer are parsed from
                    // Conexao.ConnectionString.
                    ConexaoBD conexaoBD = new ConexaoBD();
                    hConnectionString csb = DesmontaConnDeviartPgSql(Conexao.ConnectionString);
                    conexaoBD.Servidor = csb.Servidor;
                    conexaoBD.Porta = Convert.ToString(csb.Porta);
                    conexaoBD.Banco = csb.NomeBanco;
                    conexaoBD.Usuario = csb.Usuario;
                    conexaoBD.Senha = csb.Senha;


                    List<Rpt> rptList = new List<Rpt>();

                    // Nome is the prefixed name, for example "CUSTOMIZADO_ALT10_LAR20_nota" or
                    // "_nota", since Path.GetFileName keeps a name that has no folder.
                    rptList.Add(new Rpt
                    {
                        Nome = Path.GetFileName(nomeRel),
                        arquivoRPT = pRelBytes,
                        caminhoRPT = null,
                        conexaoBD = conexaoBD,

                        // Imps
                        ImpList = impItemList
                    });

                    SolicImp solicitacao = new SolicImp();
                    solicitacao.Versao = "1.00";
                    solicitacao.RptList = rptList;
                    ImpRPT wsRpt = new ImpRPT();
                    RetSolicImp retornoSolicitacao = new RetSolicImp();
                    // relatorio becomes the queue log text for the attempt.
                    relatorio = "Gera documento";


                    Conexao.WriteLineLog("Faz chamada do webrpt", TipoMensagemLog.Depuracao);

                    // Logged before the call, so the attempt is visible even if the call throws.
                    filaDocumento.GravaLogImpressao(documento, relatorio);

                    // Blocking call to the ImpRPT service.
                    retornoSolicitacao = wsRpt.SolicitarRPT(solicitacao);


                    if (retornoSolicitacao.SituacaoProcessamento == Situacaoprocessamento.Sucesso)
                    {
                        //adiciona 
                        foreach (RetImpList item in retornoSolicitacao.retimplist)
                        {
                            // Rendered records carry chaveAcesso and the service's file name.
                            Relatorio rel = new Relatorio();
                            rel.tipoDocumento = doc.tipoDocumento;
                            rel.grupo = doc.grupo;
                            rel.empresa = doc.empresa;
                            rel.filial = doc.filial;
                            rel.unidade = doc.unidade;
                            rel.diferenciadorNumero = doc.diferenciadorNumero;
                            rel.serie = doc.serie;
                            rel.numeroSequencia = doc.numeroInicial;
                            rel.cnpjCpfCodigo = doc.cnpjCpfCodigo;
                            rel.dtEmissao = doc.dtEmissao.GetValueOrDefault();
                            rel.usuario = doc.usuario;
                            rel.numeroSeparacao = doc.numeroSeparacao;
                            rel.idFilaImpressao = doc.idFilaImpressao;
                            rel.chaveAcesso = doc.chaveAcesso;
                            rel.nomeArquivoGerado = item.NomeArquivoGerado;
                            rel.arquivoGerado = item.ArquivoGerado;
                            retorno.documentos.Add(rel);

                            // Asked once per generated file; when true, the PDF is stored with the
                            // same kind value, 1, used by the lookup above.
                            if (salvarPDF(conexao))
                            {
                                // gravar arquivo Binario
                                new BLL.Arquivo.ArquivoBinario().insertPDFDocumentoAuxiliar(documento.id, documento.SequenciaAutomatico, rel.tipoDocumento, rel.grupo, rel.empresa, rel.filial, rel.unidade, rel.diferenciadorNumero, rel.serie, rel.numeroSequencia, rel.cnpjCpfCodigo, rel.dtEmissao, rel.chaveAcesso, 1, item.ArquivoGerado, true);
                            }
                        }

                        

                    }
                    else
                    {
                        StringBuilder strMsgErro = new StringBuilder();
                        strMsgErro.Append(string.Format("erro ao gerar PDF a partir do RPT: {0}, ", nomeRel));
                        strMsgErro.Append(string.Format("{0}", retornoSolicitacao.MensagemResposta));

                        // Logged here and again by the outer catch.
                        filaDocumento.GravaLogImpressao(documento, strMsgErro.ToString());

                        throw new Exception(strMsgErro.ToString());

                    }
                }
                #endregion

                return retorno;
            }
            catch (Exception ex)
            {
                // A new Retorno, so no partial records are returned on failure.
                Retorno objeto = new Retorno();


                string retornoCatch = String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                                    ex.Message == null ? "" : ex.Message.ToString(),
                                                    ex.InnerException == null ? "" : ex.InnerException.ToString(),
                                                    ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                objeto.mensagem = retornoCatch;

                Conexao.WriteLineLog(ex);

                // The queue log gets only the exception message.
                filaDocumento.GravaLogImpressao(documento, ex.Message == null ? "" : ex.Message.ToString());

                return objeto;
            }
            finally
            {
                // Disposes the connection field on every exit.
                this.conexao.Dispose();
            }

        }
        /// <summary>
        /// <para>Método para imprimir direto no Web.RPT, </para>
        /// <para>efetua print direto na impressora de acordo ao setup do mesmo</para>
        /// <para>Direto - Webrpt</para>
        /// </summary>
        /// <param name="documento"></param>
        public void printDocumentoInPrintGenerico(FilaImpressao_Documento documento)
        {
            // Queue-log writer used by every failure step below.
            Virtual.BLL.Arquivo.FilaImpressao_Documento filaDocumento = new BLL.Arquivo.FilaImpressao_Documento();

            // Stays null if the wrapper cannot be built from the queue entry.
            DocumentoImpressao doc = null;

            try
            {
                // A failure here is logged to the queue, and the method carries on with doc still
                // null.
                doc = new DocumentoImpressao(documento);
            }
            catch (Exception ex)
            {
                string strErro = "Documento, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}";

                string retornoCatch = String.Format(strErro, 
                                                    ex.Message == null ? "" : ex.Message.ToString(),
                                                    ex.InnerException == null ? "" : ex.InnerException.ToString(),
                                                    ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                Conexao.WriteLineLog(ex);

                filaDocumento.GravaLogImpressao(documento, ex.Message == null ? "" : ex.Message.ToString());
            }

            // Filled from the parsed connection string; if parsing fails, the object keeps
            // whatever was set before the failure and printing is still attempted.
            ConexaoImpressaoBD conexaoBD = new ConexaoImpressaoBD();
            try
            {

                // A non-numeric port throws FormatException, which lands in the catch below.
                hConnectionString csb = DesmontaConnDeviartPgSql(Conexao.ConnectionString);
                conexaoBD.Servidor = csb.Servidor;
                conexaoBD.Porta = Convert.ToString(csb.Porta);
                conexaoBD.Banco = csb.NomeBanco;
                conexaoBD.Usuario = csb.Usuario;
                conexaoBD.Senha = csb.Senha;
            }
            catch (Exception ex)
            {
                string strErro = "Connection string, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}";

                string retornoCatch = String.Format(strErro,
                                                    ex.Message == null ? "" : ex.Message.ToString(),
                                                    ex.InnerException == null ? "" : ex.InnerException.ToString(),
                                                    ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                Conexao.WriteLineLog(ex);

                filaDocumento.GravaLogImpressao(documento, ex.Message == null ? "" : ex.Message.ToString());
            }

            // Report parameters are passed to Imprimir as a name-to-value map.
            Dictionary<string, string> dadosDic = new Dictionary<string, string>();
            try
            {
                List<Param> listParam = this.geraParametros(doc);

                foreach(Param p in listParam)
                {
                    // Dictionary.Add throws ArgumentException on a repeated name, so
                    // geraParametros must return unique names here; a duplicate makes the document
                    // fail with situation 2.
                    dadosDic.Add(p.Nome, p.Value);
                }
            }
            catch (Exception ex)
            {
                string strErro = "Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}";

                string retornoCatch = String.Format(strErro,
                                                    ex.Message == null ? "" : ex.Message.ToString(),
                                                    ex.InnerException == null ? "" : ex.InnerException.ToString(),
                                                    ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                Conexao.WriteLineLog(ex);

                filaDocumento.GravaLogImpressao(documento, ex.Message == null ? "" : ex.Message.ToString());

                // Records situation 2 with the full error text and stops before printing.
                AtualizaSituacaoDocumento(doc, 2, retornoCatch);
                return;
            }

            try
            {
                // Printing goes through Imprimir with the report id, the parameter map and the
                // database details, not through the ImpRPT service.
                Imprimir imprimir = new Imprimir();
                
                // Without a report id, the throw leads to situation 2 with "Relatório não
                // encontrado" in the message.
                if(!documento.idRelatorio.HasValue)  
                {
                    throw new Exception("Relatório não encontrado");  
                }

                imprimir.executar(documento.idRelatorio.Value, dadosDic, conexaoBD);

                // Situation 1 is recorded only after executar returns without an exception; no
                // message is logged.
                AtualizaSituacaoDocumento(doc, 1, null);
            }
            catch (Exception ex)
            {
                string msg = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                                    ex.Message == null ? "" : ex.Message.ToString(),
                                                    ex.InnerException == null ? "" : ex.InnerException.ToString(),
                                                    ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                Conexao.WriteLineLog(ex);

                filaDocumento.GravaLogImpressao(documento, ex.Message == null ? "" : ex.Message.ToString());

                // Any printing failure records situation 2 along with message, inner exception and
                // stack.
                AtualizaSituacaoDocumento(doc, 2, msg);
            }
        }
        /// <summary>
        /// <para>Atualiza Situcao Documento</para>
        /// </summary>
        /// <param name="docImp"></param>
        /// <param name="pSituacao"></param>
        /// <param name="pMensagem"></param>
        public void AtualizaSituacaoDocumento(DocumentoImpressao docImp, Int32 pSituacao, String pMensagem)
        {
            // Copies the document keys and queue ids into a queue record. The shown callers pass 1
            // after a successful print and 2 after a failure.
            Virtual.Types.Arquivo.FilaImpressao_Documento fila = new Virtual.Types.Arquivo.FilaImpressao_Documento();

            fila.TipoDocumento = docImp.tipoDocumento;
            fila.Grupo = docImp.grupo;
            fila.Empresa = docImp.empresa;
            fila.Filial = docImp.filial;
            fila.Unidade = docImp.unidade;
            fila.DiferenciadorNumero = docImp.diferenciadorNumero;
            fila.Serie = docImp.serie;
            fila.NumeroSequencia = docImp.numeroInicial;
            fila.CnpjCpfCodigo = docImp.cnpjCpfCodigo;
            fila.DtEmissao = docImp.dtEmissao;
            fila.idFilaImpressao = docImp.idFilaImpressao;
            fila.NumeroSeparacao = docImp.numeroSeparacao;
            fila.validado = docImp.validado;
            // The situation is written before the message, so a failure while saving the situation
            // means no log line is written.
            new Virtual.BLL.Arquivo.FilaImpressao_Documento().MarcaDocumentoComoImpresso(fila, pSituacao);

            // A null or empty message skips the log line; the success path passes null.
            if (!String.IsNullOrEmpty(pMensagem))
            {
                new Virtual.BLL.Arquivo.FilaImpressao_Documento().GravaLogImpressao(fila, pMensagem);
            }
        }

        /// <summary>
        /// <para>Metodo que verifica e baixa o arquivo de relatorio</para>
        /// </summary>
        /// <param name="pRelatorio"></param>
        public void DownloadRPT(string pRelatorio)
        {
            // Keeps the disk copy under caminhobaseRPT in step with the relatorio table. For
            // example, "privados/nota.rpt" is looked up as folder "privados" and name "nota.rpt",
            // and compared with the file at that relative path.
            try
            {
                // The record is matched by the folder part and the file-name part of pRelatorio.
                Types.Relatorio relatorio = new BLL.Relatorio(conexao).SelectByDescription(Path.GetDirectoryName(pRelatorio), Path.GetFileName(pRelatorio));
                FileInfo path = Util.Arquivo.BuscaArquivo(Path.Combine(caminhobaseRPT, pRelatorio));

                //Verifica se o arquivo está na tabela 'relatorio'
                if (relatorio.Nome == null && !path.Exists)
                {
                    Conexao.WriteLineLog("Relatorio {0} não está na tabela relatorio, no banco de dados" + pRelatorio, TipoMensagemLog.Depuracao);
                }

                //verifica se arquivo Existe
                if (path.Exists)
                {//se sim, verifica se esta atualizado
                    // Timestamps are compared through their default ToString form. The file is
                    // rewritten only when the texts differ and a record with a name was found;
                    // otherwise the existing file is kept.
                    if (!relatorio.DtmodificAcaoArquivo.ToString().Equals(path.LastWriteTime.ToString()) && relatorio.Nome != null)
                    {//se nao, grava no arquivo o bit[] da tabela
                        // Writes the record's bytes and passes along the record's modification
                        // time.
                        Util.Arquivo.GravarArquivo(caminhobaseRPT, pRelatorio, relatorio.Arquivo, relatorio.DtmodificAcaoArquivo);
                    }

                }
                else
                {//se nao, cria o arquivo
                    // With no file on disk, the record's content is written even if the record was
                    // not found; an exception here is caught below.
                    Util.Arquivo.GravarArquivo(caminhobaseRPT, pRelatorio, relatorio.Arquivo, relatorio.DtmodificAcaoArquivo);

                }
            }
            catch (Exception ex)
            {
                string retornoMSGExcessao = String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                   ex.Message == null ? "" : ex.Message.ToString(),
                                   ex.InnerException == null ? "" : ex.InnerException.ToString(),
                                   ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                // Errors are only logged at debug level and never rethrown. The caller's
                // File.Exists check decides whether the report is usable.
                Conexao.WriteLineLog("Ocorreu um erro ao buscar e salvar o relatorio. {0}" + retornoMSGExcessao, TipoMensagemLog.Depuracao);
            }
        }
        /// <summary>
        /// <para>Metodo que verifica e baixa o arquivo de relatorio</para>
        /// </summary>
        /// <param name="pRelatorio"></param>
        public byte[] DownloadByteRPT(string pRelatorio)
        {
            // Null is returned unless a record with content is found.
            byte[] arquivos = null;
            try
            {
                // Access type 2 is the default; it becomes 1 only when the report's immediate
                // parent folder is named "PRIVADOS", compared case-insensitively through ToUpper.
                int tipoAcesso = 2;

                // Takes the last folder of the path. For example, "Relatorios/Privados/nota.rpt"
                // gives "Privados", which selects access type 1. A name without a folder leads to
                // an exception that the catch turns into null.
                string nome = Path.GetFileName(Path.GetDirectoryName(pRelatorio));

                if (nome.ToUpper() == "PRIVADOS") { tipoAcesso = 1; }

                // The record is matched by access type and bare file name, so the folders above
                // the last one do not matter.
                DrateVio.Virtual.Types.Arquivo.Relatorio_upload relatorio = new BLL.Arquivo.Relatorio_upload(conexao)
                                                                                    .SelectByDescription(tipoAcesso, Path.GetFileName(pRelatorio));


                if (relatorio != null)
                {
                    if (relatorio.ConteudoArquivo != null)
                    {
                        arquivos = relatorio.ConteudoArquivo;
                    }
                }
            }
            catch (Exception ex)
            {
                string retornoMSGExcessao = String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                    ex.Message == null ? "" : ex.Message.ToString(),
                                    ex.InnerException == null ? "" : ex.InnerException.ToString(),
                                    ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                // Errors are logged at debug level; the caller sees only a null return.
                Conexao.WriteLineLog("Ocorreu um erro ao buscar e salvar o relatorio. {0}" + retornoMSGExcessao, TipoMensagemLog.Depuracao);
            }

            return arquivos;
        }
        /// <summary>
        /// <para>Metodo que verifica e baixa o arquivo de relatorio</para>
        /// </summary>
        /// <param name="pID"></param>
        public byte[] DownloadByteRPT(long pID)
        {
            // Returns null when the id has no record, the record has no content, or the lookup
            // fails.
            byte[] arquivos = null;
            try
            {

                // The record is matched only by id, so no access-type rule applies here.
                DrateVio.Virtual.Types.Arquivo.Relatorio_upload relatorio = new BLL.Arquivo.Relatorio_upload(conexao)
                                                                                    .SelectByID(pID);


                if (relatorio != null)
                {
                    if (relatorio.ConteudoArquivo != null)
                    {
                        arquivos = relatorio.ConteudoArquivo;
                    }
                }
            }
            catch (Exception ex)
            {
                string retornoMSGExcessao = String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                    ex.Message == null ? "" : ex.Message.ToString(),
                                    ex.InnerException == null ? "" : ex.InnerException.ToString(),
                                    ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                Conexao.WriteLineLog("Ocorreu um erro ao buscar e salvar o relatorio. {0}" + retornoMSGExcessao, TipoMensagemLog.Depuracao);
            }

            return arquivos;
        }

        /// <summary>
        /// Returns the report's NomeRelatorio, or an empty string when the lookup fails or finds
        /// nothing (the null access is caught).
        /// </summary>
        public String nomeRelatorio(long pID)
        {
            try
            {
                Virtual.Types.Arquivo.Relatorio relatorio = new Virtual.BLL.Arquivo.Relatorio(conexao).Select(pID);
                return relatorio.NomeRelatorio;
            }
            catch (Exception ex)
            {
                string retornoMSGExcessao = String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                    ex.Message == null ? "" : ex.Message.ToString(),
                                    ex.InnerException == null ? "" : ex.InnerException.ToString(),
                                    ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                Conexao.WriteLineLog("Ocorreu um erro ao buscar e salvar o relatorio. {0}" + retornoMSGExcessao, TipoMensagemLog.Depuracao);
            }

            return "";
        }

        /// <summary>
        /// Builds a name prefix for reports whose paper type is custom. For example, Altura 100 and
        /// Largura 50 give "CUSTOMIZADO_ALT100_LAR50". Otherwise, and on any error, it returns an
        /// empty string.
        /// </summary>
        public String tipoArquivoRelatorio(long pID)
        {
            try
            {
                Virtual.Types.Arquivo.Relatorio relatorio = new Virtual.BLL.Arquivo.Relatorio(conexao).Select(pID);
                if ( relatorio.TipoPapelImpressora.HasValue )
                {
                    Virtual.Types.Arquivo.TipoPapelImpressora tipoPapel = new Virtual.BLL.Arquivo.TipoPapelImpressora(conexao).Select(relatorio.TipoPapelImpressora.Value);
                    // Only Customizado equal to 1 counts as custom; a missing paper type record
                    // gives no prefix.
                    if ( tipoPapel != null && tipoPapel.Customizado == 1)
                    {
                        return "CUSTOMIZADO_ALT" + tipoPapel.Altura + "_LAR" + tipoPapel.Largura;
                    }
                }

                return "";
            }
            catch (Exception ex)
            {
                string retornoMSGExcessao = String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                    ex.Message == null ? "" : ex.Message.ToString(),
                                    ex.InnerException == null ? "" : ex.InnerException.ToString(),
                                    ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                Conexao.WriteLineLog("Ocorreu um erro ao buscar e salvar o relatorio. {0}" + retornoMSGExcessao, TipoMensagemLog.Depuracao);
            }
            return "";
        }

        //metodos que precisam ser sobrescritos
        #region Abstract Methods

        public abstract bool salvarPDF(PelvivioConnection pConexao);
        /// <summary>
        /// The returned names and values go into ImpItem.ParamList for the service, or into a
        /// dictionary in printDocumentoInPrintGenerico, where names must not repeat.
        /// </summary>
        public abstract List<Param> geraParametros(DocumentoImpressao pObject);
        /// <summary>
        /// Called once per unit in printDocumento, and again for later units when a batch ends
        /// early, to set existeProximo.
        /// </summary>
        public abstract IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe);
        /// <summary>
        /// The formulario returned is read as a path relative to caminhobaseRPT in printDocumento,
        /// and as a name whose parent folder selects the access type in printDocumento2.
        /// </summary>
        public abstract ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string cnpj, int pTipoDocumento);
        /// <summary>
        /// Called only by printDocumento, after the document's PDF has been added to the result.
        /// </summary>
        public abstract void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject);

        #endregion

        #region Desmontar String Connection
        /// <summary>
        /// Splits a connection string into its parts using server, database, port and search_patch
        /// as keys. Each extracted pair is removed, so ParametrosAdicionais gets only the leftover
        /// text.
        /// </summary>
        private hConnectionString DesmontaConnNpgsql(string pConnString)
        {
            hConnectionString retorno = new hConnectionString();
            // The aliases are tried as alternatives, so "user id=x" still matches after "user"
            // fails for want of "=".
            retorno.Usuario = ExtractAndRemove(ref pConnString, "user", "user id");
            retorno.Senha = ExtractAndRemove(ref pConnString, "password", "pwd");
            retorno.Servidor = ExtractAndRemove(ref pConnString, "server");
            retorno.NomeBanco = ExtractAndRemove(ref pConnString, "database");
            string porta = ExtractAndRemove(ref pConnString, "port");
            // A missing port leaves Porta at its default; a non-numeric one throws
            // FormatException.
            if (!string.IsNullOrEmpty(porta))
            {
                retorno.Porta = Convert.ToInt32(porta);
            }
            retorno.Schema = ExtractAndRemove(ref pConnString, "search_patch");
            retorno.ParametrosAdicionais = pConnString;

            return retorno;
        }

        /// <summary>
        /// Splits a connection string whose server may be given as "host" or "server" and whose
        /// schema key is "schema". Leftover pairs are kept in ParametrosAdicionais.
        /// </summary>
        private hConnectionString DesmontaConnDeviartPgSql(string pConnString)
        {
            hConnectionString retorno = new hConnectionString();
            retorno.Usuario = ExtractAndRemove(ref pConnString, "user", "user id");
            retorno.Senha = ExtractAndRemove(ref pConnString, "password", "pwd");
            retorno.Servidor = ExtractAndRemove(ref pConnString, "host", "server");
            retorno.NomeBanco = ExtractAndRemove(ref pConnString, "database");
            string porta = ExtractAndRemove(ref pConnString, "port");
            // An absent port keeps the default Porta; text that is not a number throws
            // FormatException out to the caller.
            if (!string.IsNullOrEmpty(porta))
            {
                retorno.Porta = Convert.ToInt32(porta);
            }
            // Extracted last, so ParametrosAdicionais holds only keys not named in any of these
            // calls.
            retorno.Schema = ExtractAndRemove(ref pConnString, "schema");
            retorno.ParametrosAdicionais = pConnString;

            return retorno;
        }
        /// <summary>
        /// Each call both returns a value and shortens pConnString through ref, so the calls above
        /// depend on sharing the same variable.
        /// </summary>
        private string ExtractAndRemove(ref string pConnString, params string[] pNomeParam)
        {
            // Matches "name=value" for any given alias, case-insensitive. The value runs up to the
            // next ';', so symbols such as '-' stay part of it. For
            // example, with "host=db.local;port=5432;database=erp", the alias "port" returns
            // "5432" and leaves "host=db.local;database=erp".
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("(" + string.Join("|", pNomeParam) + @")=(?<valor>[^;]*);?", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Uses the first match; when there is none, the group's Value is an empty string, not
            // null.
            string valor = regex.Match(pConnString).Groups["valor"].Value;
            // Removes every occurrence of any alias. For example, with "host=a;database=b" and the
            // alias "database", the result is "host=a;".
            pConnString = regex.Replace(pConnString, "").Trim();
            // Drops a trailing ';' left by the removal, so the example above ends as "host=a".
            if (pConnString.EndsWith(";"))
            {
                pConnString = pConnString.Remove(pConnString.Length - 1);
            }
            return valor;
        }
        #endregion
    }
}
