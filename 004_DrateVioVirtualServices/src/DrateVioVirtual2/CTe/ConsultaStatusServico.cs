/*
 * Queries CT-e service status by attaching a transmission handler to ConsultaStatusServicoBase.
 * The constructor sets the document type and the send and return service codes, then subscribes
 * the handler to Transmitir. The handler calls the CT-e status web service with the certificate,
 * URL, proxy and header values taken from the event arguments, and passes the response back
 * through those same arguments.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Enums;
using System.Xml;
using DrateVio.Virtual.Util;
using System.Security.Cryptography.X509Certificates;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Services.WS.CTe.StatusServico;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    public class ConsultaStatusServico : ConsultaStatusServicoBase
    {
        #region Construtores

        public ConsultaStatusServico(PelvivioConnection pConexao) : base(pConexao)
        {
            this.TipoDocumento = TipoDocumento.Conhecimento_de_Transporte_Eletronico;
            this.ServicoEnvio = ServicoDocumentoEletronico.Envia_Consulta_Status_de_Servico_de_CT_e;
            this.ServicoRetorno = ServicoDocumentoEletronico.Retorno_Consulta_Status_de_Servico_de_CT_e;


            // The handler is subscribed once per instance, when the object is constructed.
            Transmitir += new TransmitirXmlGenericoAddHandler(this.Inutilizacao_Transmitir);
        }

        #endregion

        #region Private Methods

        private void Inutilizacao_Transmitir(TransmitirXmlSefazEventArgs e)
        {
            using (CteStatusServico WS = new CteStatusServico())
            {

                cteCabecMsg cabecalho = new cteCabecMsg();
                cabecalho.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                cabecalho.versaoDados = e.Configuracoes.Versao;

                WS.ClientCertificates.Add(e.Certificado);
                WS.cteCabecMsgValue = cabecalho;
                WS.Url = e.Configuracoes.UrlWebService;
                WS.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                XmlDocument xmlResposta = new XmlDocument();
                xmlResposta.LoadXml(WS.cteStatusServicoCT(e.XmlEnvio).OuterXml);
                // The handler returns nothing, so the parsed response reaches its caller only
                // through this property.
                e.XmlResposta = xmlResposta;
            }
        }

        #endregion
    }
}
