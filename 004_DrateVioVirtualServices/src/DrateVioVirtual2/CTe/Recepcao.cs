/*
 * Sends a lote of CT-e documents to the SEFAZ RecepcaoLote web service and records the reception
 * answer. The constructor sets the service codes, the CTE EDI code, the CTe signing tag and lote
 * processing mode, and wires the two handlers. The answer is passed to Retorno.Recepcao within one
 * transaction.
 */
using System;
using System.ServiceModel;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2.CTe;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Services.WS.CTe.RecepcaoLote;
using DrateVio.Virtual.Types.Parametros;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    public class Recepcao : RecepcaoBase
    {
        public Recepcao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.TipoDocumento = TipoDocumento.CTe;
            this.ServicoEnvio = ServicoDocumentoEletronico.CTeRecepcao;
            this.ServicoRetorno = ServicoDocumentoEletronico.CTeRetRecepcao;
            this.CaquEDICodigo = Types.Enums.CaquEDICodigo.CTE;
            this.TagAssinar = "CTe";
            Transmitir += new TransmitirXmlLoteAddHandler(Recepcao_Transmitir);
            ProcessarRetorno += new ProcessarRetornoAddHandler(Recepcao_ProcessarRetorno);
            // The processing type is the one setting made after the handler subscriptions; it
            // marks this sender as working by lote.
            this.TipoProcessamento = TipoProcessamentoSEFAZ.Lote;
        }

        /// <summary>
        /// Calls cteRecepcaoLote with the state code and version header, the client certificate,
        /// and the configured URL and proxy. The reply is stored as a fresh XmlDocument.
        /// </summary>
        void Recepcao_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            using (CteRecepcao ws = new CteRecepcao())
            {
                cteCabecMsg cabMsg = new cteCabecMsg();
                cabMsg.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                cabMsg.versaoDados = e.Configuracoes.Versao;
                ws.ClientCertificates.Add((X509Certificate)e.Certificado);
                ws.cteCabecMsgValue = cabMsg;
                ws.Url = e.Configuracoes.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(ws.cteRecepcaoLote(e.XmlEnvio).OuterXml);
                e.XmlResposta = xmlDoc;
            }
        }

        /// <summary>
        /// Unlike ConsultaRecibo, this handler attaches no rejection handler and derives no
        /// reprocessing flag; the result of Retorno.Recepcao is stored as returned.
        /// </summary>
        void Recepcao_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            try
            {
                this.Conexao.BeginTransaction();

                using (Retorno bllRetorno = new Retorno(this.Conexao, e.Configuracoes))
                {
                    e.RetornoProcessamento = bllRetorno.Recepcao(
                        e.Grupo,
                        e.Empresa,
                        e.Uf,
                        e.NumeroLote,
                        e.XmlResposta
                    );
                }

                this.Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // On any exception the writes are undone and the result gets
                // ErroProcessamentoHomologacao with the exception text. The lote is then flagged
                // for rejection.
                this.Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.ErroProcessamentoHomologacao;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do CT-e", ex);
                e.Rejeitar = true;
            }
        }
    }
}
