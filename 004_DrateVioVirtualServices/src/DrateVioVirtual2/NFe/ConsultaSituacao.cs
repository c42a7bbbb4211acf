/*
 * Wires the NF-e protocol-status query into the shared base class. The constructors set the
 * document type, the send and return service codes and a processing mode, then subscribe a
 * transmit handler and a reply handler. The transmit handler picks a SOAP client from the project
 * version, state code and contingency mode, posts the prepared XML and stores the parsed reply on
 * the event args. The reply handler reads the mode flags and, when they ask for it, passes that
 * reply to the Retorno BLL inside a database transaction.
 */
using System;
using DrateVio.Virtual.BLL.DrateVioVirtual2.NFe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.NFe.Consulta;
using DrateVio.Virtual.Services.WS.NFe.Consulta.BA;
using DrateVio.Virtual.Services.WS.NFe.Consulta.PR;
using DrateVio.Virtual.Services.WS.NFe.Consulta4;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util.Helpers;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe
{
    /// <summary>
    /// Transmite a consulta situação do NF-e
    /// </summary>
    public class ConsultaSituacao : ConsultaSituacaoBase
    {
        /// <summary>
        /// With the default mode Nenhum the reply is still fetched, but the flag check in the reply
        /// handler stops before any transaction or BLL call.
        /// </summary>
        public ConsultaSituacao(PelvivioConnection pConexao) : this(pConexao, TipoProcessamentoConsulta.Nenhum)
        {

        }

        /// <summary>
        /// ConsultaRecibo builds instances with Completo when a lot is not found (status 106) or on
        /// status 204, so each affected document is re-queried and fully processed.
        /// </summary>
        public ConsultaSituacao(PelvivioConnection pConexao, TipoProcessamentoConsulta pTipoProcessamento) : base(pConexao)
        {
            TipoDocumento = TipoDocumento.NFe;

            #region [ Configuração para envio/retorno do servico ]

            TipoProcessamento = pTipoProcessamento;

            ServicoEnvio = ServicoDocumentoEletronico.NFEConsulta;

            ServicoRetorno = ServicoDocumentoEletronico.NFEConsulta2;

            #endregion

            // Both handlers read TipoProcessamento, so the mode must be set before the handlers
            // can run, which the assignment above ensures.
            Transmitir += ConsultaSituacao_Transmitir;
            ProcessarRetorno += ConsultaSituacao_ProcessarRetorno;
        }

        #region [ Transmitir ]

        private void ConsultaSituacao_Transmitir(TransmitirDocumentoSefazEventArgs e)
        {
            // Version 4.00 uses one client for every state and sends no SOAP header; certificate,
            // URL and proxy come from the configuration in every branch.
            if (e.Configuracoes.VersaoProjeto == "4.00")
            {
                using (NFeConsultaProtocolo4 ws = new NFeConsultaProtocolo4())
                {
                    ws.ClientCertificates.Add(e.Certificado);

                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                    System.Xml.XmlDocument xmlRetorno = new System.Xml.XmlDocument();
                    // The reply node is reparsed from its OuterXml into a new XmlDocument, so the
                    // args hold their own document after the client is disposed.
                    xmlRetorno.LoadXml(ws.nfeConsultaNF(e.XmlEnvio).OuterXml);

                    e.XmlResposta = xmlRetorno;
                }
            }
            else if (e.Configuracoes.CodigoIBGEEstado == 29 && e.Configuracoes.Contingencia == 2)
            {
                // Below 4.00, state code 29 in contingency mode 2 uses the client from the BA
                // namespace; the header carries the state code as text and the data version.
                using (NfeConsulta ws = new NfeConsulta())
                {
                    Services.WS.NFe.Consulta.BA.nfeCabecMsg cabecMsg = new Services.WS.NFe.Consulta.BA.nfeCabecMsg();
                    cabecMsg.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                    cabecMsg.versaoDados = e.Configuracoes.Versao;
                    ws.ClientCertificates.Add(e.Certificado);
                    ws.nfeCabecMsgValue = cabecMsg;

                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                    System.Xml.XmlDocument xmlRetorno = new System.Xml.XmlDocument();
                    xmlRetorno.LoadXml(ws.nfeConsultaNF(e.XmlEnvio).OuterXml);

                    e.XmlResposta = xmlRetorno;
                }
            }
            else if (e.Configuracoes.CodigoIBGEEstado == 41 && e.Configuracoes.Contingencia == 2)
            {
                // Same header layout for state code 41 in contingency mode 2, using the client
                // from the PR namespace.
                using (Services.WS.NFe.Consulta.PR.NfeConsulta3 ws = new Services.WS.NFe.Consulta.PR.NfeConsulta3())
                {
                    Services.WS.NFe.Consulta.PR.nfeCabecMsg cabecMsg = new Services.WS.NFe.Consulta.PR.nfeCabecMsg();
                    cabecMsg.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                    cabecMsg.versaoDados = e.Configuracoes.Versao;
                    ws.ClientCertificates.Add(e.Certificado);
                    ws.nfeCabecMsgValue = cabecMsg;

                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                    System.Xml.XmlDocument xmlRetorno = new System.Xml.XmlDocument();
                    xmlRetorno.LoadXml(ws.nfeConsultaNF(e.XmlEnvio).OuterXml);

                    e.XmlResposta = xmlRetorno;
                }
            }
            else
            {
                // Every other state or contingency mode below 4.00 lands here and calls
                // nfeConsultaNF2 instead of nfeConsultaNF.
                using (NfeConsulta2 ws = new NfeConsulta2())
                {
                    Services.WS.NFe.Consulta.nfeCabecMsg cabecMsg = new Services.WS.NFe.Consulta.nfeCabecMsg();
                    cabecMsg.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                    cabecMsg.versaoDados = e.Configuracoes.Versao;
                    ws.ClientCertificates.Add(e.Certificado);
                    ws.nfeCabecMsgValue = cabecMsg;

                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                    System.Xml.XmlDocument xmlRetorno = new System.Xml.XmlDocument();
                    xmlRetorno.LoadXml(ws.nfeConsultaNF2(e.XmlEnvio).OuterXml);

                    e.XmlResposta = xmlRetorno;
                }
            }
        }

        #endregion

        #region [ ProcessarRetorno ]

        private void ConsultaSituacao_ProcessarRetorno(ProcessarRetornoDocumentoSefazEventArgs e)
        {
            try
            {
                // The modes are flags and are tested one by one, so an instance can carry a
                // combination such as Documento together with Eventos.
                bool tipoConsultaNenhum = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Nenhum);
                bool tipoConsultaDocumento = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Documento);
                bool tipoConsultaCancelamento = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Cancelamento);
                bool tipoConsultaEvento = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Eventos);

                // Completo holds either through its own flag or when Documento, Cancelamento and
                // Eventos are all set; for example Documento|Cancelamento|Eventos takes the full
                // ConsultaSituacao path, not the event-only sync.
                bool tipoConsultaCompleto = (TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Completo)) || (tipoConsultaDocumento && tipoConsultaCancelamento && tipoConsultaEvento);

                // Nenhum overrides every other flag: when it is present no transaction is opened
                // and this handler leaves e.RetornoProcessamento as it is.
                if (!tipoConsultaNenhum && (tipoConsultaCompleto || tipoConsultaDocumento || tipoConsultaCancelamento || tipoConsultaEvento))
                {
                    Conexao.BeginTransaction();

                    using (BLL.DrateVioVirtual2.NFe.Retorno bllRetorno = new BLL.DrateVioVirtual2.NFe.Retorno(Conexao, e.Configuracoes))
                    {
                        //A BLL de retorno está processando a resposta sefaz e tomando as decisões necessárias
                        DocumentoEletronicoGenerico item = e.DocumentoEletronico;

                        // Completo is checked before Eventos, so the event-only sync runs only
                        // when the full path is not selected.
                        if (tipoConsultaCompleto)
                        {
                            e.RetornoProcessamento = bllRetorno.ConsultaSituacao(item.Grupo, item.Empresa, item.Filial, item.Unidade, item.CnpjCpfCodigoEmissor, null, item.DiferenciadorNumero, item.Serie, item.NumeroSequencia, e.XmlResposta);
                        }
                        else if (tipoConsultaEvento)
                        {
                            e.RetornoProcessamento = bllRetorno.SincronizacapEventos(item.Grupo, item.Empresa, item.Filial, item.Unidade, item.CnpjCpfCodigoEmissor, null, item.DiferenciadorNumero, item.Serie, item.NumeroSequencia, e.XmlResposta);
                        }
                    }
                    // The commit runs only after the BLL has finished and been disposed, so
                    // everything it wrote in this transaction is committed together.
                    Conexao.CommitTransaction();
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the flag checks through the BLL call or the commit, rolls
                // back, marks the result as unsuccessful with the exception in its message, and
                // sets Rejeitar on the args.
                Conexao.RollbackTransaction();

                e.RetornoProcessamento.Sucesso = false;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno da consulta de situação do NF-e", ex);
                e.Rejeitar = true;
            }
        }

        #endregion
    }
}
