/*
 * Queries the result of a previously sent MDF-e batch. The base class first raises Transmit, whose
 * handler posts the request XML to the receipt web service and stores the reply on the event args.
 * It then raises ProcessarRetorno, whose handler records that reply through the business layer
 * inside one database transaction. The constructor wires both handlers and sets the document type
 * and send and return services that the base uses for this instance. When the business layer
 * reports a batch number, the args are flagged so the base can reprocess.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

using DrateVio.Virtual.OpenAccess;

using DrateVio.Virtual.Util.Helpers;
using ConsultaReciboMDFe = DrateVio.Virtual.Services.WS.MDFe.RetRecepcao;

using Enums = DrateVio.Virtual.Types.Enums;
using Types = DrateVio.Virtual.Types;

using Container = DrateVio.Virtual.Types.DrateVioVirtual2;
using BLLTypes = DrateVio.Virtual.BLL.DrateVioVirtual2.MDFe;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.MDFe
{
    public class ConsultaRecibo : ConsultaReciboBase
    {
        #region Construtores

        public ConsultaRecibo(PelvivioConnection pConexao)
            : base(pConexao)
        {
            TipoDocumento = Enums.TipoDocumento.ManifestoEletronicoDocumentoFiscal;
            ServicoEnvio = Enums.ServicoDocumentoEletronico.MDFeRetRecepcaoEnvio;
            ServicoRetorno = Enums.ServicoDocumentoEletronico.MDFeRetRecepcaoRetorno;

            Transmitir += ConsultaRecibo_Transmitir;
            ProcessarRetorno += ConsultaRecibo_ProcessarRetorno;
        }

        #endregion

        #region Métodos

        private void ConsultaRecibo_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            // A fresh SOAP client is built and disposed on every call, so certificate, URL and
            // proxy always come from the configuration carried by these args.
            using (var ws = new ConsultaReciboMDFe.MDFeRetRecepcao())
            {
                // The header sends the state's IBGE code as text together with the data layout
                // version taken from the same configuration.
                var cabecalho = new ConsultaReciboMDFe.mdfeCabecMsg
                {
                    cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                    versaoDados = e.Configuracoes.Versao
                };

                ws.ClientCertificates.Add(e.Certificado);
                ws.mdfeCabecMsgValue = cabecalho;
                
                ws.Url = e.Configuracoes.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                var Doc = new XmlDocument();
                // The returned node is reloaded from its OuterXml into a new XmlDocument, so the
                // reply stored on the args is a separate document from the one held by the client
                // being disposed.
                Doc.LoadXml(ws.mdfeRetRecepcao(e.XmlEnvio).OuterXml);

                e.XmlResposta = Doc;
            }
        }

        private void ConsultaRecibo_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            try
            {
                // Filled by the out parameter of ConsultaRecibo; if the business layer leaves it
                // at 0, no reprocessing is requested.
                long lote = 0;

                Conexao.BeginTransaction();

                using (var BLLRetorno = new BLLTypes.Retorno(Conexao))
                {
                    e.RetornoProcessamento = BLLRetorno.ConsultaRecibo(e.Grupo,
                                                                                e.Empresa,
                                                                                e.Uf,
                                                                                e.NumeroLote,
                                                                                e.XmlResposta,
                                                                                e.Configuracoes.Versao,
                                                                                out lote);
                }

                // The commit runs before the reprocess flag is set, so the reply is saved whether
                // or not a reprocess follows.
                Conexao.CommitTransaction();

                if (lote > 0)
                {
                    // For example, an out value of 12 sets Reprocessar; 0 or a negative number
                    // leaves the flag as it was.
                    e.Reprocessar = true;
                }
            }
            catch (Exception ex)
            {
                // Rolls back every write made since BeginTransaction, then reports the error as a
                // communication failure and marks the args as rejected.
                Conexao.RollbackTransaction();

                e.RetornoProcessamento.SituacaoProcessamento = Container.Enums.SituacaoProcessamento.FALHA_COMUNICACAO;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do MDF-e", ex);
                e.Rejeitar = true;
            }
        }

        #endregion
    }
}
