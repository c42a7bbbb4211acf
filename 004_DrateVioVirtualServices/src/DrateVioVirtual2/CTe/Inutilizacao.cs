/*
 * Sends a CT-e number inutilização request to the SEFAZ Inutilizacao web service and stores the
 * answer. The constructor sets the service codes and the signing tag and wires the transmit and
 * return handlers. Processing passes both the sent and the received XML to
 * Retorno.RetornoInutilizacao inside a transaction. ConsultaRecibo creates this class to void
 * rejected lotes or documents.
 */
using System;
using System.ServiceModel;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Parametros;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Services.WS.CTe.Inutilizacao;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2.CTe;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    public class Inutilizacao : InutilizacaoBase
    {
        public Inutilizacao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.TipoDocumento = TipoDocumento.CTe;
            this.ServicoEnvio = ServicoDocumentoEletronico.CTeInutilizacao;
            this.ServicoRetorno = ServicoDocumentoEletronico.CTeRetInutilizacao;
            // inutCTe is the root element of the CT-e inutilização request, the element named for
            // signing.
            this.TagAssinar = "inutCTe";
            Transmitir += new TransmitirXmlGenericoAddHandler(Inutilizacao_Transmitir);
            ProcessarRetorno += new ProcessarRetornoAddHandler(Inutilizacao_ProcessarRetorno);
        }

        /// <summary>
        /// Calls cteInutilizacaoCT with the usual header, certificate, URL and proxy, then reparses
        /// the reply into a standalone XmlDocument.
        /// </summary>
        void Inutilizacao_Transmitir(TransmitirXmlSefazEventArgs e)
        {
            using (CteInutilizacao ws = new CteInutilizacao())
            {
                cteCabecMsg cabMsg = new cteCabecMsg();
                cabMsg.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                cabMsg.versaoDados = e.Configuracoes.Versao;
                ws.ClientCertificates.Add((X509Certificate)e.Certificado);
                ws.cteCabecMsgValue = cabMsg;
                ws.Url = e.Configuracoes.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(ws.cteInutilizacaoCT(e.XmlEnvio).OuterXml);
                e.XmlResposta = xmlDoc;
            }
        }

        /// <summary>
        /// Fills the stored result from the request parameters held in Parametros and from the
        /// configuration's state and default number differentiator, not from fields of the event
        /// args. Both the request and the answer XML are passed on.
        /// </summary>
        void Inutilizacao_ProcessarRetorno(ProcessarRetornoInutilizacaoSefazEventArgs e)
        {
            try
            {
                this.Conexao.BeginTransaction();

                using (Retorno bllRetorno = new Retorno(this.Conexao, e.Configuracoes))
                {
                    e.RetornoProcessamento = bllRetorno.RetornoInutilizacao(
                        Parametros.Grupo,
                        Parametros.Empresa,
                        Parametros.Filial,
                        Parametros.Unidade,
                        this.Configuracao.UF,
                        Parametros.Serie,
                        Parametros.CodigoUsuario,
                        this.Configuracao.DiferenciadorNumeroPadrao,
                        e.XmlEnvio,
                        e.XmlResposta
                    );
                }

                this.Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Failure rolls back, clears Sucesso and attaches the exception; unlike the lote
                // handlers, this one sets no rejection flag.
                this.Conexao.RollbackTransaction();
                e.RetornoProcessamento.Sucesso = false;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do CT-e", ex);
            }
        }
    }
}
