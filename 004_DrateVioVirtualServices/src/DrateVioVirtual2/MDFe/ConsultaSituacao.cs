/*
 * Queries the current status of one MDF-e at the web service and optionally records the answer.
 * Transmit builds a client with the certificate, header, URL and proxy taken from the event args,
 * calls the status operation and stores the reply on the args. ProcessarRetorno decides from the
 * inherited TipoProcessamento flags whether anything is saved. Only the complete option calls the
 * business layer, which receives the document's key fields and the reply XML inside a transaction.
 * Any exception rolls back, sets Sucesso to false and rejects the args.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

using DrateVio.Virtual.OpenAccess;

using DrateVio.Virtual.Util.Helpers;
using ConsultaSituacaoMDFe = DrateVio.Virtual.Services.WS.MDFe.Consulta;

using Enums = DrateVio.Virtual.Types.Enums;
using Types = DrateVio.Virtual.Types;

using Container = DrateVio.Virtual.Types.DrateVioVirtual2;
using BLLTypes = DrateVio.Virtual.BLL.DrateVioVirtual2.MDFe;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.MDFe
{
    public class ConsultaSituacao : ConsultaSituacaoBase
    {
        #region Construtores

        public ConsultaSituacao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            TipoDocumento = Enums.TipoDocumento.ManifestoEletronicoDocumentoFiscal;
            ServicoEnvio = Enums.ServicoDocumentoEletronico.MDFeConsultaEnvio;
            ServicoRetorno = Enums.ServicoDocumentoEletronico.MDFeConsultaRetorno;

            Transmitir += ConsultaSituacao_Transmitir;
            ProcessarRetorno += ConsultaSituacao_ProcessarRetorno;
        }

        #endregion

        #region Métodos

        private void ConsultaSituacao_Transmitir(TransmitirDocumentoSefazEventArgs e)
        {
            // The client is disposed when the block ends, so each status query uses a new
            // connection set up from the current configuration.
            using (var ws = new ConsultaSituacaoMDFe.MDFeConsulta())
            {
                var cabecalho = new ConsultaSituacaoMDFe.mdfeCabecMsg
                {
                    cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                    versaoDados = e.Configuracoes.Versao
                };

                ws.ClientCertificates.Add(e.Certificado);
                ws.mdfeCabecMsgValue = cabecalho;
                
                ws.Url = e.Configuracoes.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                var Doc = new XmlDocument();
                // The reply node is reparsed through OuterXml into a standalone XmlDocument before
                // it is stored on the args.
                Doc.LoadXml(ws.mdfeConsultaMDF(e.XmlEnvio).OuterXml);

                e.XmlResposta = Doc;
            }
        }

        private void ConsultaSituacao_ProcessarRetorno(ProcessarRetornoDocumentoSefazEventArgs e)
        {
            try
            {
                // HasFlag is true only when every bit of the tested value is also set in
                // TipoProcessamento, and each option is tested this way.
                var TPNenhum = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Nenhum);
                var TPDocumento = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Documento);
                var TPCancelamento = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Cancelamento);
                var TPEventos = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Eventos);
                /* Pelo menos passei o completo ou todos? */
                var TPCompleto = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Completo) || TPDocumento && TPCancelamento && TPEventos;

                // A transaction opens only when Nenhum is not reported as set and at least one
                // option is. For example, Documento, Cancelamento and Eventos together make
                // TPCompleto true and lead to a save, while Documento alone opens and commits a
                // transaction that writes nothing.
                if (!TPNenhum && (TPCompleto || TPDocumento || TPCancelamento || TPEventos))
                {
                    Conexao.BeginTransaction();

                    // Only the complete case reaches the business layer; the individual options
                    // have no branch of their own here.
                    if (TPCompleto)
                    {
                        using (var BLLRetorno = new BLLTypes.Retorno(Conexao))
                        {
                            // The document's group, company, branch, unit, number differentiator,
                            // series and sequence are passed with the reply XML and layout
                            // version, and the result replaces RetornoProcessamento.
                            var DER = e.DocumentoEletronico;
                            e.RetornoProcessamento = BLLRetorno.ConsultaSituacao(DER.Grupo,
                                                                                             DER.Empresa,
                                                                                             DER.Filial,
                                                                                             DER.Unidade,
                                                                                             DER.DiferenciadorNumero,
                                                                                             DER.Serie,
                                                                                             DER.NumeroSequencia,
                                                                                             e.XmlResposta,
                                                                                             e.Configuracoes.Versao);
                        }
                    }

                    Conexao.CommitTransaction();
                }
            }
            catch (Exception ex)
            {
                // Undoes any partial writes before reporting the error on RetornoProcessamento and
                // rejecting the args.
                Conexao.RollbackTransaction();

                e.RetornoProcessamento.Sucesso = false;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno da consulta de situação do MDF-e", ex);
                e.Rejeitar = true;
            }
        }

        #endregion
    }
}
