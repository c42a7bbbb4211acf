/*
 * Runs the CT-e receipt query for a lote. It sends the query to the SEFAZ RetRecepcao web service,
 * then records the answer in the database through the Retorno business object. The constructor
 * wires the two handlers to the base events. Processing also attaches a rejection handler to
 * Retorno. Rejections with status 105, 106 or 204 are settled by querying document situations and
 * setting reprocessing values. Any other status voids the lote or the document through
 * Inutilizacao, unless the lote was issued in contingency.
 */
using System;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2.CTe;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Services.WS.CTe.RetRecepcao;
using System.Text.RegularExpressions;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    public class ConsultaRecibo : ConsultaReciboBase
    {
        public ConsultaRecibo(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.TipoDocumento = TipoDocumento.CTe;
            this.ServicoEnvio = ServicoDocumentoEletronico.CTeConsultaRecibo;
            this.ServicoRetorno = ServicoDocumentoEletronico.CTeRetRecibo;
            Transmitir += new TransmitirXmlLoteAddHandler(ConsultaRecibo_Transmitir);
            ProcessarRetorno += new ProcessarRetornoAddHandler(ConsultaRecibo_ProcessarRetorno);
        }

        /// <summary>
        /// Calls cteRetRecepcao with a SOAP header holding the state's IBGE code as text and the
        /// configured schema version. It authenticates with the client certificate and uses the
        /// configured URL and proxy. The reply node is reparsed from its OuterXml into a new
        /// XmlDocument, so e.XmlResposta holds a standalone document.
        /// </summary>
        void ConsultaRecibo_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            using (CteRetRecepcao ws = new CteRetRecepcao())
            {
                cteCabecMsg cabMsg = new cteCabecMsg();
                cabMsg.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                cabMsg.versaoDados = e.Configuracoes.Versao;
                // ClientCertificates holds the base X509Certificate type, so the certificate from
                // the event args is cast to it.
                ws.ClientCertificates.Add((X509Certificate)e.Certificado);
                ws.cteCabecMsgValue = cabMsg;
                ws.Url = e.Configuracoes.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(ws.cteRetRecepcao(e.XmlEnvio).OuterXml);
                e.XmlResposta = xmlDoc;
            }
        }

        /// <summary>
        /// Stores the parsed receipt answer through Retorno inside one database transaction. It
        /// sets Reprocessar when the result carries an original delivery receipt number.
        /// </summary>
        void ConsultaRecibo_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            try
            {
                // If Retorno raises DocumentoRejeitado while ConsultaRecibo runs, the handler's
                // database work goes through this same connection and falls under this
                // transaction.
                this.Conexao.BeginTransaction();

                using (Retorno bllRetorno = new Retorno(this.Conexao, e.Configuracoes))
                {
                    // Subscribed before the call so that rejections found while the answer is
                    // processed reach the handler below; the Retorno object is disposed when the
                    // block ends.
                    bllRetorno.DocumentoRejeitado += new DrateVio.Virtual.BLL.DrateVioVirtual2.DocumentoEletronicoRejeicaoEventHandler(bllRetorno_DocumentoRejeitado);

                    e.RetornoProcessamento = bllRetorno.ConsultaRecibo(
                        e.Grupo,
                        e.Empresa,
                        e.Uf,
                        e.NumeroLote,
                        e.XmlResposta
                    );
                }

                this.Conexao.CommitTransaction();

                // Checked only after the commit. A value of 1 sets Reprocessar; zero leaves it as
                // it was.
                if (e.RetornoProcessamento.NumeroReciboEntregaOriginal > 0)
                {
                    e.Reprocessar = true;
                }
            }
            catch (Exception ex)
            {
                // A failure undoes every write made through the connection since BeginTransaction.
                // The result is then marked ErroProcessamentoHomologacao with the exception
                // attached, and Rejeitar is set.
                this.Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.ErroProcessamentoHomologacao;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do CT-e", ex);
                e.Rejeitar = true;
            }
        }

        /// <summary>
        /// Chooses its reaction by the status code of the rejection. For 105, 106 and 204 it fills
        /// Handled, CancelarUpdateSituacao, MensagemReprocessamento and SituacaoReprocessamento and
        /// returns early. The default case sets none of these.
        /// </summary>
        void bllRetorno_DocumentoRejeitado(object sender, DrateVio.Virtual.BLL.DrateVioVirtual2.DocumentoEletronicoRejeicaoEventArgs e)
        {
            // Collects one text per document consulted; the texts are later joined with commas
            // into the reprocessing message.
            List<string> mensagensConsultaSituacao = new List<string>();

            switch (e.CodigoStatus)
            {
                // Status 105. Each document of the lote is consulted by access key, and each gets
                // the final message and the ConsultaProtocolo processing type. The lote's
                // situation is then switched.
                case 105:
                    if (e.CodigoStatus == 105)
                    {
                        // Completo makes each Consultar call also apply the returned situation,
                        // document and events to the database, not just fetch it.
                        ConsultaSituacao bllConsultaSituacao = new ConsultaSituacao(this.Conexao, TipoProcessamentoConsulta.Completo);

                        DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento bllDocumentoEletronicoLote_Documento = new DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento(this.Conexao);

                        // Loads only the listed columns for the documents of this lote; the same
                        // objects are reused for the Update calls further down.
                        List<DrateVio.Virtual.Types.DocumentoEletronicoLote_Documento> lstDocumentoEletronicoLote_Documento = bllDocumentoEletronicoLote_Documento
                            .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.SituacaoInterna)
                            .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.Grupo)
                            .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.Empresa)
                            .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.Filial)
                            .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.Unidade)
                            .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.Serie)
                            .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.NumeroSequenciaDocumento)
                            .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.ChaveAcesso)
                            .SelectDocumentos(e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote);

                        foreach (DrateVio.Virtual.Types.DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento in lstDocumentoEletronicoLote_Documento)
                        {
                            RetornoDrateVioVirtual2Simples rs = bllConsultaSituacao.Consultar(documentoEletronicoLote_Documento.ChaveAcesso);

                            // Builds entries such as Cte nº:12 - A. Two documents, 12 and 13, join
                            // into Cte nº:12 - A,Cte nº:13 - B, with commas and no spaces.
                            mensagensConsultaSituacao.Add(string.Concat(new object[] { "Cte nº:", documentoEletronicoLote_Documento.NumeroSequenciaDocumento, " - ", rs.DescricaoRetorno }));

                            // Logs one information line per document with its access key.
                            this.Conexao.WriteLineLog(string.Format("Informações do Lote: Situação 105 {0} ", documentoEletronicoLote_Documento.ChaveAcesso), TipoMensagemLog.Information);
                        }

                        e.Handled = true;
                        e.CancelarUpdateSituacao = true;

                        // Reads only the company's waiting-time setting, which supplies the hour
                        // count in the message.
                        Types.Empresa_Configuracao IEmpresa_Configuracao = new DrateVio.Virtual.BLL.Empresa_Configuracao(this.Conexao)
                            .AddColumn(Types.Enums.Columns.Empresa_Configuracao.PrazoCteAguardandoProcessarChaveacesso)
                            .Select(e.Grupo, e.Empresa);

                        // For example, a setting of 24 yields "O lote ficou em processamento por
                        // mais de 24 horas." followed by the fixed second line and the joined
                        // document texts.
                        e.MensagemReprocessamento = "O lote ficou em processamento por mais de " + IEmpresa_Configuracao.PrazoCteAguardandoProcessarChaveacesso + " horas.\nO retorno dos documentos foi obtida através da consulta de situação.\n" + string.Join(",", mensagensConsultaSituacao.ToArray());

                        e.SituacaoReprocessamento = SituacaoProcessamento.Reprocessar;

                        // Second pass over the same list. Every document gets the complete message
                        // as Observacao and ConsultaProtocolo as processing type, written back one
                        // row at a time.
                        foreach (DrateVio.Virtual.Types.DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento in lstDocumentoEletronicoLote_Documento)
                        {
                            documentoEletronicoLote_Documento.Observacao = e.MensagemReprocessamento;
                            documentoEletronicoLote_Documento.TipoProcessamento = (short)TipoProcessamentoSEFAZ.ConsultaProtocolo;
                            bllDocumentoEletronicoLote_Documento.Update(documentoEletronicoLote_Documento);
                        }

                        // Switches the lote's situation only after all its documents have been
                        // updated.
                        DrateVio.Virtual.BLL.DocumentoEletronicoLote.TrocaSituacao(this.Conexao,
                            e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote);

                        return;
                    }
                    break;
                // Status 106. Documents are consulted one by one as for 105. This branch writes no
                // log lines, reads no company setting and updates no document rows before
                // switching the lote's situation.
                case 106:
                    {
                        ConsultaSituacao bllConsultaSituacao = new ConsultaSituacao(this.Conexao, TipoProcessamentoConsulta.Completo);

                        DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento bllDocumentoEletronicoLote_Documento = new DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento(this.Conexao);

                        List<DrateVio.Virtual.Types.DocumentoEletronicoLote_Documento> lstDocumentoEletronicoLote_Documento = bllDocumentoEletronicoLote_Documento
                            .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.SituacaoInterna)
                            .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.ChaveAcesso)
                            .SelectDocumentos(e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote);

                        foreach (DrateVio.Virtual.Types.DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento in lstDocumentoEletronicoLote_Documento)
                        {
                            RetornoDrateVioVirtual2Simples rs = bllConsultaSituacao.Consultar(documentoEletronicoLote_Documento.ChaveAcesso);

                            mensagensConsultaSituacao.Add(string.Concat(new object[] { "Cte nº:", documentoEletronicoLote_Documento.NumeroSequenciaDocumento, " - ", rs.DescricaoRetorno }));
                        }

                        e.Handled = true;
                        e.CancelarUpdateSituacao = true;

                        e.MensagemReprocessamento = "O lote não foi localizado no SEFAZ devido ao prazo limite em que o mesmo fica disponível.\nO retorno dos documentos foi obtida através da consulta de situação.\n" + string.Join(",", mensagensConsultaSituacao.ToArray());

                        e.SituacaoReprocessamento = SituacaoProcessamento.Reprocessar;

                        DrateVio.Virtual.BLL.DocumentoEletronicoLote.TrocaSituacao(this.Conexao,
                            e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote);

                        return;
                    }
                // Status 204. Only the document named by e.ChaveAcesso is consulted, and the
                // lote's situation is not switched here.
                case 204:
                    if (e.CodigoStatus == 204)
                    {
                        // Pulls a 15-digit number from text such as [nRec:123456789012345],
                        // ignoring case; when nothing matches, Value is an empty string.
                        string numRecibo = Regex.Match(e.Motivo, @"\[nRec:(?<recibo>\d{15})\]", RegexOptions.IgnoreCase).Groups["recibo"].Value;

                        ConsultaSituacao bllConsultaSituacao = new ConsultaSituacao(this.Conexao, TipoProcessamentoConsulta.Completo);

                        bllConsultaSituacao.Consultar(e.ChaveAcesso);

                        e.Handled = true;
                        e.CancelarUpdateSituacao = true;
                        e.MensagemReprocessamento = "O lote foi rejeitado por duplicidade.\nO retorno dos documentos foi obtida através da consulta de situação.\n" + string.Join(",", mensagensConsultaSituacao.ToArray());
                        e.SituacaoReprocessamento = SituacaoProcessamento.Reprocessar;
                        return;
                    }
                    break;
                // Any other status. Unless the lote was issued in contingency, numbers are voided
                // for the whole lote or for the single document, depending on where the rejection
                // happened. Any other LocalRejeicao value voids nothing.
                default:
                    if (!DrateVio.Virtual.BLL.DocumentoEletronicoLote.LoteEmissaoContingencia(this.Conexao,
                                    e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote))
                    {
                        // Inutilizacao is disposable, so the using block releases it after the
                        // single call.
                        using (Inutilizacao bll = new Inutilizacao(this.Conexao))
                        {
                            if (e.LocalRejeicao == DrateVio.Virtual.BLL.DrateVioVirtual2.LocalRejeicao.Lote)
                            {
                                bll.InutilizarLote(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.Motivo);
                            }
                            else if (e.LocalRejeicao == DrateVio.Virtual.BLL.DrateVioVirtual2.LocalRejeicao.Documento)
                            {
                                bll.InutilizarDocumento(e.ChaveAcesso, e.Motivo);
                            }
                        }
                    }
                    break;
            }
        }
    }
}
