/*
 * Sends a CT-e event to the SEFAZ RecepcaoEvento web service and stores the answer. The
 * constructor sets the service codes, file-name suffixes for the sent and returned XML, the daily
 * event EDI code and the eventoCTe signing tag, and it wires the handlers. The answer goes to
 * Retorno.RecepcaoEvento, together with the event properties, inside one transaction.
 */
using System;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2.CTe;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.CTe.RecepcaoEvento;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.Parametros;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    public class RecepcaoEvento : RecepcaoEventoBase
    {
        public RecepcaoEvento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.TipoDocumento = TipoDocumento.CTe;
            this.ServicoEnvio = ServicoDocumentoEletronico.CTeRecepcaoEvento;
            this.ServicoRetorno = ServicoDocumentoEletronico.CTeRetRecepcaoEvento;
            // File-name suffixes used for the request and the answer of an event.
            this.SufixoArquivoEnvio = "-ped-eve";
            this.SufixoArquivoRetorno = "-env";
            this.CaquEDICodigo = Types.Enums.CaquEDICodigo.CTE_EVENTO_DIA;
            this.TagAssinar = "eventoCTe";
            Transmitir += new TransmitirXmlGenericoAddHandler(Recepcao_Transmitir);
            ProcessarRetorno += new ProcessarRetornoAddHandler(Recepcao_ProcessarRetorno);
        }

        /// <summary>
        /// Calls cteRecepcaoEvento with the header, certificate, URL and proxy, then reparses the
        /// reply into a standalone XmlDocument.
        /// </summary>
        void Recepcao_Transmitir(TransmitirXmlSefazEventArgs e)
        {
            using (CteRecepcaoEvento ws = new CteRecepcaoEvento())
            {
                cteCabecMsg cabMsg = new cteCabecMsg();
                cabMsg.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                cabMsg.versaoDados = e.Configuracoes.Versao;
                ws.ClientCertificates.Add((X509Certificate)e.Certificado);
                ws.cteCabecMsgValue = cabMsg;
                ws.Url = e.Configuracoes.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(ws.cteRecepcaoEvento(e.XmlEnvio).OuterXml);
                e.XmlResposta = xmlDoc;
            }
        }

        void Recepcao_ProcessarRetorno(ProcessarRetornoEventoSefazEventArgs e)
        {
            try
            {
                this.Conexao.BeginTransaction();

                // Retorno gets the instance's Configuracao here, not the configuration carried in
                // the event args as in the other CT-e handlers.
                using (Retorno bllRetorno = new Retorno(this.Conexao, this.Configuracao))
                {
                    e.RetornoProcessamento = bllRetorno.RecepcaoEvento(
                        e.Propriedades,
                        e.XmlResposta
                    );
                }

                this.Conexao.CommitTransaction();
            }
            catch (NotImplementedException ex)
            {
                this.Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.ErroProcessamentoHomologacao;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do CT-e", ex);
                e.Rejeitar = false;
            }
            catch (Exception ex)
            {
                this.Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.ErroProcessamentoHomologacao;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do CT-e", ex);
                e.Rejeitar = true;
            }
        }
    }
}
