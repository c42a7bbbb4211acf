/*
 * Asks the NF-e authorizer whether its service is available. The constructor sets the document
 * type and the send and return service codes, then subscribes one transmit handler, which reads
 * the request XML, certificate and configuration from the event args. That handler first works out
 * whether a virtual contingency service is configured. It then picks a SOAP client from the
 * project version and the state code, posts the request and stores the parsed reply on the args.
 * No reply-processing handler is subscribed here.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.NFe.StatusServico;
using DrateVio.Virtual.Services.WS.NFe.StatusServico4;
using DrateVio.Virtual.Services.WS.NFe.StatusServico.BA;
using DrateVio.Virtual.Services.WS.NFe.StatusServico.PR;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util.Helpers;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe
{
    /// <summary>
    /// Classe responsável por consultar o status do serviço de NF-e : "NfeStatusServico"
    /// </summary>
    public class ConsultaStatusServico : ConsultaStatusServicoBase
    {
        public ConsultaStatusServico(PelvivioConnection pConexao) : base(pConexao)
        {
            TipoDocumento = TipoDocumento.NFe;

            ServicoEnvio = ServicoDocumentoEletronico.NFEStatusServico;

            ServicoRetorno = ServicoDocumentoEletronico.NFEStatusServico2;

            Transmitir += Inutilizacao_Transmitir;
        }

        #region [ Transmitir ]

        private void Inutilizacao_Transmitir(TransmitirXmlSefazEventArgs e)
        {
            // isSVC steers the branches below 4.00: when it is true, state codes 29 and 41 go to
            // the generic client instead of their state-specific ones.
            bool isSVC = false;
            if (e.Configuracoes.Contingencia == 1)
            {
                // In contingency mode 1 the setting counts as a virtual service unless it equals
                // "00", so an empty value still sets isSVC here.
                if (e.Configuracoes.ServicoVirtualContigencia != "00")
                {
                    isSVC = true;
                }
            }
            else if (e.Configuracoes.Contingencia == 2)
            {
                // In mode 2 any non-null, non-empty setting counts, including "00"; any other mode
                // leaves isSVC false.
                if (!string.IsNullOrEmpty(e.Configuracoes.ServicoVirtualContigencia))
                {
                    isSVC = true;
                }
            }

            if (e.Configuracoes.VersaoProjeto == "4.00")
            {
                // Version 4.00 uses a single client with no SOAP header, whatever the state code
                // or contingency setting.
                using (NfeStatusServico4 ws = new NfeStatusServico4())
                {
                    ws.ClientCertificates.Add(e.Certificado);

                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                    System.Xml.XmlDocument xmlRetorno = new System.Xml.XmlDocument();
                    // The reply is copied through OuterXml into a new XmlDocument, so the args
                    // still hold it after the client is disposed.
                    xmlRetorno.LoadXml(ws.nfeStatusServicoNF(e.XmlEnvio).OuterXml);

                    e.XmlResposta = xmlRetorno;
                }
            }
            else if (e.Configuracoes.CodigoIBGEEstado == 29 && !isSVC)
            {
                // State code 29 without a virtual contingency service uses the client from the BA
                // namespace; the header carries the state code as text and the data version.
                using (Services.WS.NFe.StatusServico.BA.NfeStatusServico ws = new Services.WS.NFe.StatusServico.BA.NfeStatusServico())
                {
                    Services.WS.NFe.StatusServico.BA.nfeCabecMsg cabecMsg = new Services.WS.NFe.StatusServico.BA.nfeCabecMsg();
                    cabecMsg.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                    cabecMsg.versaoDados = e.Configuracoes.Versao;
                    ws.ClientCertificates.Add(e.Certificado);
                    ws.nfeCabecMsgValue = cabecMsg;

                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                    System.Xml.XmlDocument xmlRetorno = new System.Xml.XmlDocument();
                    xmlRetorno.LoadXml(ws.nfeStatusServicoNF(e.XmlEnvio).OuterXml);

                    e.XmlResposta = xmlRetorno;
                }
            }
            else if (e.Configuracoes.CodigoIBGEEstado == 41 && !isSVC)
            {
                // Same header layout for state code 41 without a virtual contingency service,
                // using the client from the PR namespace.
                using (Services.WS.NFe.StatusServico.PR.NfeStatusServico3 ws = new Services.WS.NFe.StatusServico.PR.NfeStatusServico3())
                {
                    Services.WS.NFe.StatusServico.PR.nfeCabecMsg cabecMsg = new Services.WS.NFe.StatusServico.PR.nfeCabecMsg();
                    cabecMsg.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                    cabecMsg.versaoDados = e.Configuracoes.Versao;
                    ws.ClientCertificates.Add(e.Certificado);
                    ws.nfeCabecMsgValue = cabecMsg;

                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                    System.Xml.XmlDocument xmlRetorno = new System.Xml.XmlDocument();
                    xmlRetorno.LoadXml(ws.nfeStatusServicoNF(e.XmlEnvio).OuterXml);

                    e.XmlResposta = xmlRetorno;
                }
            }
            else
            {
                // Every other case below 4.00, including 29 or 41 under a virtual contingency
                // service, uses the generic client and calls nfeStatusServicoNF2.
                using (NfeStatusServico2 ws = new NfeStatusServico2())
                {
                    Services.WS.NFe.StatusServico.nfeCabecMsg cabecMsg = new Services.WS.NFe.StatusServico.nfeCabecMsg();
                    cabecMsg.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                    cabecMsg.versaoDados = e.Configuracoes.Versao;
                    ws.ClientCertificates.Add(e.Certificado);
                    ws.nfeCabecMsgValue = cabecMsg;

                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                    System.Xml.XmlDocument xmlRetorno = new System.Xml.XmlDocument();
                    xmlRetorno.LoadXml(ws.nfeStatusServicoNF2(e.XmlEnvio).OuterXml);

                    e.XmlResposta = xmlRetorno;
                }
            }
        }

        #endregion
    }
}
