/*
 * Sends an NF-e Inutilizacao request and saves the reply. Transmit picks one of four SOAP clients.
 * Version 4.00 always uses its own client without a header. Otherwise, Bahia and Paraná under SVC
 * contingency each use a state client, and every other case uses a general client. All four paths
 * attach the certificate, URL and proxy from the event args and store the reply as a new
 * XmlDocument. ProcessarRetorno hands the sent and received XML, plus values from the inherited
 * Parametros and Configuracao, to the business layer inside one transaction.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

using DrateVio.Virtual.OpenAccess;

using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.BLL.DrateVioVirtual2.NFe;

using Enums = DrateVio.Virtual.Types.Enums;

using Container = DrateVio.Virtual.Types.DrateVioVirtual2;
using NotaFiscalEletronica = DrateVio.Virtual.Services.WS.NFe.Inutilizacao.BA;
using NotaFiscalEletronicaGO = DrateVio.Virtual.Services.WS.NFe.Inutilizacao;
using NotaFiscalEletronicaMT = DrateVio.Virtual.Services.WS.NFe.Inutilizacao.PR;
using NotaFiscalEletronica400 = DrateVio.Virtual.Services.WS.NFe.Inutilizacao4;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe
{
    public class Inutilizacao : InutilizacaoBase
    {
        #region Membros

        #endregion

        #region Construtores

        public Inutilizacao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            TipoDocumento = Enums.TipoDocumento.NotaFiscalEletronica;
            ServicoEnvio = Enums.ServicoDocumentoEletronico.NFeInutilizacaoEnvio;
            ServicoRetorno = Enums.ServicoDocumentoEletronico.NFeInutilizacaoRetorno;
            // The base receives inutNFe as TagAssinar, the element name of this request.
            TagAssinar = "inutNFe";

            Transmitir += Inutilizacao_Transmitir;
            ProcessarRetorno += Inutilizacao_ProcessarRetorno;
        }

        #endregion

        #region Metodos

        private void Inutilizacao_Transmitir(TransmitirXmlSefazEventArgs e)
        {
            // The version test comes first, so a 4.00 project takes this branch for any state or
            // contingency setting.
            if (e.Configuracoes.VersaoProjeto == "4.00")
            {
                // The 4.00 client is given no nfeCabecMsg header; only the certificate, URL and
                // proxy are set before the call.
                using (var ws = new NotaFiscalEletronica400.NFeInutilizacao4())
                {
                    ws.ClientCertificates.Add(e.Certificado);
                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                    var Doc = new XmlDocument();
                    Doc.LoadXml(ws.nfeInutilizacaoNF(e.XmlEnvio).OuterXml);
                    e.XmlResposta = Doc;
                }
            }
            else if (e.Configuracoes.CodigoIBGEEstado == (int)Enums.CaquUFCodigoIBGE.Bahia && e.Configuracoes.Contingencia == (int)Enums.ConfiguracaoContingencia.SVC)
            {
                using (var ws = new NotaFiscalEletronica.NfeInutilizacao())
                {
                    var cabecalho = new NotaFiscalEletronica.nfeCabecMsg
                    {
                        cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                        versaoDados = e.Configuracoes.Versao
                    };

                    ws.ClientCertificates.Add(e.Certificado);
                    ws.nfeCabecMsgValue = cabecalho;
                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                    var Doc = new XmlDocument();
                    Doc.LoadXml(ws.nfeInutilizacaoNF(e.XmlEnvio).OuterXml);
                    e.XmlResposta = Doc;
                }
            }
            else if (e.Configuracoes.CodigoIBGEEstado == (int)Enums.CaquUFCodigoIBGE.Parana && e.Configuracoes.Contingencia == (int)Enums.ConfiguracaoContingencia.SVC)
            {
                using (var ws = new NotaFiscalEletronicaMT.NfeInutilizacao3())
                {
                    var cabecalho = new NotaFiscalEletronicaMT.nfeCabecMsg
                    {
                        cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                        versaoDados = e.Configuracoes.Versao
                    };

                    ws.ClientCertificates.Add(e.Certificado);
                    ws.nfeCabecMsgValue = cabecalho;
                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                    var Doc = new XmlDocument();
                    Doc.LoadXml(ws.nfeInutilizacaoNF(e.XmlEnvio).OuterXml);
                    e.XmlResposta = Doc;
                }
            }
            else
            {
                using (var ws = new NotaFiscalEletronicaGO.NfeInutilizacao2())
                {
                    var cabecalho = new NotaFiscalEletronicaGO.nfeCabecMsg
                    {
                        cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                        versaoDados = e.Configuracoes.Versao
                    };

                    ws.ClientCertificates.Add(e.Certificado);
                    ws.nfeCabecMsgValue = cabecalho;
                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                    var Doc = new XmlDocument();
                    Doc.LoadXml(ws.nfeInutilizacaoNF2(e.XmlEnvio).OuterXml);
                    e.XmlResposta = Doc;
                }
            }
        }

        /// <summary>
        /// Unlike Transmit, this handler takes company, series, user and state data from the
        /// inherited Parametros and Configuracao rather than from the event args; only the
        /// configuration and the two XML documents come from e.
        /// </summary>
        private void Inutilizacao_ProcessarRetorno(ProcessarRetornoInutilizacaoSefazEventArgs e)
        {
            try
            {
                Conexao.BeginTransaction();

                // This business object is built with the connection and the request's
                // configuration, and it is disposed before the commit.
                using (var BLLRetorno = new Retorno(Conexao, e.Configuracoes))
                {
                    // Both the sent XML and the reply are passed, so the business layer gets the
                    // request and the answer together.
                    e.RetornoProcessamento = BLLRetorno.RetornoInutilizacao(Parametros.Grupo,
                                                                            Parametros.Empresa,
                                                                            Parametros.Filial,
                                                                            Parametros.Unidade,
                                                                            Configuracao.UF,
                                                                            Parametros.Serie,
                                                                            Parametros.CodigoUsuario,
                                                                            Configuracao.DiferenciadorNumeroPadrao,
                                                                            e.XmlEnvio,
                                                                            e.XmlResposta);
                }

                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Rolls back the transaction, sets Sucesso to false and attaches the exception to
                // the message; this catch does not set Rejeitar.
                Conexao.RollbackTransaction();

                e.RetornoProcessamento.Sucesso = false;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do NF-e", ex);
            }
        }

        #endregion
    }
}
