using System;
using System.Text.RegularExpressions;
using System.Xml;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.BLL.DrateVioVirtual2.NFe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.NFe.RetAutorizacao4;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util.Helpers;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe
{
    /// <summary>
    /// Realiza a consulta de um recibo no SEFAZ, obtendo o retorno dos documentos do lote
    /// </summary>
    public class ConsultaRecibo : ConsultaReciboBase
    {
        public ConsultaRecibo(PelvivioConnection pConexao) : base(pConexao)
        {
            TipoDocumento = TipoDocumento.NFe;

            ServicoEnvio = ServicoDocumentoEletronico.NFERetAutorizacao;
            ServicoRetorno = ServicoDocumentoEletronico.NFEConsultaRecibo;

            Transmitir += ConsultaRecibo_Transmitir;
            ProcessarRetorno += ConsultaRecibo_ProcessarRetorno;
        }

        #region [ Transmitir ]

        private void ConsultaRecibo_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            // Version 4.00 uses one service for every state and sends no nfeCabecMsg header; older
            // versions set cUF and versaoDados in the header.
            if (e.Configuracoes.VersaoProjeto == "4.00")
            {
                using (NFeRetAutorizacao4 ws = new NFeRetAutorizacao4())
                {
                    ws.ClientCertificates.Add(e.Certificado);

                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                    XmlDocument xmlRetorno = new XmlDocument();
                    // The response node is reloaded into a new XmlDocument so that e.XmlResposta
                    // owns a standalone document.
                    xmlRetorno.LoadXml(ws.nfeRetAutorizacaoLote(e.XmlEnvio).OuterXml);

                    e.XmlResposta = xmlRetorno;
                }
            }
            else if (e.Configuracoes.VersaoProjeto == "3.10")
            {
                // State code 41 in contingency mode 2 uses its own proxy class, whose call is
                // nfeRetAutorizacao rather than nfeRetAutorizacaoLote.
                if (e.Configuracoes.CodigoIBGEEstado == 41 && e.Configuracoes.Contingencia == 2)
                {
                    using (Services.WS.NFe.RetAutorizacao.PR.NfeRetAutorizacao3 ws = new Services.WS.NFe.RetAutorizacao.PR.NfeRetAutorizacao3())
                    {
                        Services.WS.NFe.RetAutorizacao.PR.nfeCabecMsg cabecMsg = new Services.WS.NFe.RetAutorizacao.PR.nfeCabecMsg();
                        cabecMsg.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                        cabecMsg.versaoDados = e.Configuracoes.Versao;
                        ws.ClientCertificates.Add(e.Certificado);
                        ws.nfeCabecMsgValue = cabecMsg;

                        ws.Url = e.Configuracoes.UrlWebService;
                        ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        XmlDocument xmlRetorno = new XmlDocument();
                        xmlRetorno.LoadXml(ws.nfeRetAutorizacao(e.XmlEnvio).OuterXml);

                        e.XmlResposta = xmlRetorno;
                    }
                }
                else
                {
                    // Every other 3.10 case, including other states in contingency, goes to the
                    // generic service.
                    using (Services.WS.NFe.RetAutorizacao.NfeRetAutorizacao ws = new Services.WS.NFe.RetAutorizacao.NfeRetAutorizacao())
                    {
                        Services.WS.NFe.RetAutorizacao.nfeCabecMsg cabecMsg = new Services.WS.NFe.RetAutorizacao.nfeCabecMsg();
                        cabecMsg.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                        cabecMsg.versaoDados = e.Configuracoes.Versao;
                        ws.ClientCertificates.Add(e.Certificado);
                        ws.nfeCabecMsgValue = cabecMsg;

                        ws.Url = e.Configuracoes.UrlWebService;
                        ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        XmlDocument xmlRetorno = new XmlDocument();
                        xmlRetorno.LoadXml(ws.nfeRetAutorizacaoLote(e.XmlEnvio).OuterXml);

                        e.XmlResposta = xmlRetorno;
                    }
                }
            }
        }

        #endregion

        #region [ ProcessarRetorno ]

        /// <summary>
        /// Runs the batch result processing inside one transaction; any exception rolls everything
        /// back and marks the batch as rejected.
        /// </summary>
        private void ConsultaRecibo_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            try
            {
                Conexao.BeginTransaction();

                // Handlers raised by the Retorno BLL run inside this same transaction, so their
                // work commits or rolls back with it.
                using (BLL.DrateVioVirtual2.NFe.Retorno bllRetorno = new BLL.DrateVioVirtual2.NFe.Retorno(Conexao, e.Configuracoes))
                {
                    //Antes era realizado um update na situação do documento pois é nesse ponto que ele fica marcado como "em processamento"
                    //A BLL de retorno está processando a resposta sefaz e tomando as decisões necessárias
                    //Ela também pode chamar o Serviço de cancelamento, de reprocessamento ou atualizar a situação destes documentos para 8 (denegados) pois o serviço de NfeConsultaRecibo ainda não sabe o que ela retornou
                    //Dessa forma, jogamos o tratamento da exceção para dentro da BLL de Retorno e colocamos o método para acionar o evento sempre que encontrar erros que devem ser rejeitados
                    bllRetorno.DocumentoRejeitado += new DocumentoEletronicoRejeicaoEventHandler(bllRetorno_DocumentoRejeitado);
                    e.RetornoProcessamento = bllRetorno.ConsultaRecibo(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.XmlResposta);
                }

                // Commit comes before the reprocess check, so a second receipt query starts from
                // data already saved.
                Conexao.CommitTransaction();

                //Caso a BLL tenha identificado que a denegada é na verdade uma autorizacao de um documento retroativo, então uma nova consulta recibo é realizada
                if (e.RetornoProcessamento.NumeroReciboEntregaOriginal > 0)
                {
                    e.Reprocessar = true;
                }
            }
            catch (Exception ex)
            {
                // Rollback also discards whatever the rejection handler did through the same
                // connection.
                Conexao.RollbackTransaction();

                e.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.ErroProcessamento;
                // The message text names CT-e although this class handles NF-e.
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do CT-e", ex);
                e.Rejeitar = true;
            }
        }

        /// <summary>
        /// Handles rejections raised by the Retorno BLL; setting Handled and CancelarUpdateSituacao
        /// tells the BLL not to apply its own status update.
        /// </summary>
        private void bllRetorno_DocumentoRejeitado(object sender, DocumentoEletronicoRejeicaoEventArgs e)
        {
            switch (e.CodigoStatus)
            {
                //Lote não localizado no SEFAZ
                //O retorno de cada documento do lote é obtido pela consulta de situação
                case 106:
                    {
                        // Full processing mode, so each query also stores the document's own
                        // result, not only its events.
                        ConsultaSituacao bllConsultaSituacao = new ConsultaSituacao(Conexao, TipoProcessamentoConsulta.Completo);

                        //Faz a consulta de cada documento do lote
                        foreach (DocumentoEletronicoLote_Documento item in
                            new BLL.DocumentoEletronicoLote_Documento(Conexao).AddColumn(BLL.DocumentoEletronicoLote_Documento.AllColumns).SelectDocumentos(e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote))
                        {
                            // The second argument is false for every document in the batch.
                            bllConsultaSituacao.Consultar(item.ChaveAcesso, false);
                        }

                        e.Handled = true;
                        e.CancelarUpdateSituacao = true;
                        e.MensagemReprocessamento = "O lote não foi localizado no SEFAZ devido ao prazo limite em que o mesmo fica disponível. O retorno dos documentos foi obtida através da consulta de situação.";
                        e.SituacaoReprocessamento = SituacaoProcessamento.Processada;
                    }
                    break;
                //Consulta retornou 204: Rejeicao: Duplicidade de NF-e, com diferenca na Chave de Acesso [nRec:nnnnnnnnnnnnnnn onde n: numero do recibo]
                case 204:
                    {
                        if (e.CodigoStatus == 204)
                        {
                            // Takes the 15-digit receipt number from the reason text, for example
                            // "[nRec:123456789012345]" gives "123456789012345"; with no match the
                            // value is an empty string.
                            string nRec = Regex.Match(e.Motivo, @"\[nRec:(?<recibo>\d{15})\]", RegexOptions.IgnoreCase).Groups["recibo"].Value;

                            ConsultaSituacao bllConsultaSituacao = new ConsultaSituacao(Conexao, TipoProcessamentoConsulta.Completo);
                            // Only the rejected document is queried, not the whole batch.
                            bllConsultaSituacao.Consultar(e.ChaveAcesso, false);

                            e.Handled = true;
                            e.CancelarUpdateSituacao = true;
                            e.MensagemReprocessamento = "O lote não foi localizado no SEFAZ devido ao prazo limite em que o mesmo fica disponível. O retorno dos documentos foi obtido através da consulta de situação.";
                            e.SituacaoReprocessamento = SituacaoProcessamento.Processada;
                        }
                    }
                    break;
                default:
                    {
                        // Batches issued in contingency are left as they are; only normal batches
                        // have their numbers voided.
                        if (!BLL.DocumentoEletronicoLote.LoteEmissaoContingencia(Conexao, e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote))
                        {
                            using (Inutilizacao bll = new Inutilizacao(Conexao))
                            {

                                //Até então esta condição acontecia caso o recibo retornasse 104 - Lote Processado
                                //Como mudou-se a forma do tratamento dos eventos foi necessário alterar esta condição
                                if (e.LocalRejeicao == LocalRejeicao.Lote)
                                {
                                    bll.InutilizarLote(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.Motivo);
                                }
                                else if (e.LocalRejeicao == LocalRejeicao.Documento)
                                {
                                    bll.InutilizarDocumento(e.ChaveAcesso, e.Motivo);
                                }
                            }
                        }
                    }
                    break;
            }
        }

        #endregion
    }
}
