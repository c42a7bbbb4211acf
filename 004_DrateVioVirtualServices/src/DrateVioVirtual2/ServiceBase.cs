/*
 * Holds the configuration and document-type state shared by the electronic-document services, plus
 * a retry loop for handing XML to transmission handlers. Three typed TentarTransmitir overloads
 * pair each delegate type with its event-args type and feed a single loop. That loop retries on
 * web and SOAP errors up to the count in Configuracao, waiting between attempts. The remaining
 * classes are event-argument containers: the Processar types carry the sent XML, the reply and the
 * configuration to reply handlers, which write their outcome back into settable properties, and
 * the Transmitir types pass XML to transmission handlers.
 */
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;
namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Derived services set TipoDocumento, ServicoEnvio and ServicoRetorno. Configuracao is created
    /// once per instance and filled later by Carregar.
    /// </summary>
    public abstract class ServiceBase : BaseBLL
    {
        private Configuracao configuracao;
        public TipoDocumento TipoDocumento { get; set; }
        /// <summary>
        /// Read-only reference, so callers can load or read the configuration object but never
        /// replace it.
        /// </summary>
        public Configuracao Configuracao { get { return configuracao; } }
        public ServicoDocumentoEletronico ServicoEnvio { get; set; }
        public ServicoDocumentoEletronico ServicoRetorno { get; set; }

        //Tempo em ms para tentar retransmitir o XML
        private int tempoEsperarRetransmissao = 3000;

        /// <summary>
        /// The configuration starts unloaded. The retry count and URL read by the loop come from
        /// whatever Carregar filled in.
        /// </summary>
        public ServiceBase(PelvivioConnection pConexao)
            : base(pConexao)
        {
            configuracao = new Configuracao(pConexao);
        }

        /// <summary>
        /// Each overload accepts only a matching delegate and args pair, which keeps the casts in
        /// TentarTransmitirInterno consistent.
        /// </summary>
        public void TentarTransmitir(TransmitirXmlLoteAddHandler transmissor, TransmitirLoteSefazEventArgs eventArgs)
        {
            TentarTransmitirInterno(transmissor, eventArgs);
        }

        public void TentarTransmitir(TransmitirXmlDocumentoAddHandler transmissor, TransmitirDocumentoSefazEventArgs eventArgs)
        {
            TentarTransmitirInterno(transmissor, eventArgs);
        }

        public void TentarTransmitir(TransmitirXmlGenericoAddHandler transmissor, TransmitirXmlSefazEventArgs eventArgs)
        {
            TentarTransmitirInterno(transmissor, eventArgs);
        }

        /// <summary>
        /// The handler and args are passed as object, and the handler is dispatched by its runtime
        /// type. A null handler matches no branch, so nothing is invoked and the loop exits on the
        /// first pass.
        /// </summary>
        private void TentarTransmitirInterno(object transmissor, object eventArgs)
        {
            for (int i = 1; true;)
            {
                // Only WebException and SoapException lead to a retry. Any other exception from
                // the handler leaves the loop at once.
                try
                {
                    //Escreve no Log a Tentativa atual de envio caso exista mais de 1 tentativa prevista nas configurações
                    if (configuracao.NumeroTentativasTransmissao > 0)
                        Conexao.LogFile.AddMensagem(String.Format("Tentativa de Transmissão {0} de {1}", i, configuracao.NumeroTentativasTransmissao), TipoMensagemLog.Informacao);

                    //Tenta fazer a tranmissão do XML...
                    if (transmissor is TransmitirXmlLoteAddHandler)
                        (transmissor as TransmitirXmlLoteAddHandler).Invoke(eventArgs as TransmitirLoteSefazEventArgs);
                    else if (transmissor is TransmitirXmlDocumentoAddHandler)
                        (transmissor as TransmitirXmlDocumentoAddHandler).Invoke(eventArgs as TransmitirDocumentoSefazEventArgs);
                    else if (transmissor is TransmitirXmlGenericoAddHandler)
                        (transmissor as TransmitirXmlGenericoAddHandler).Invoke(eventArgs as TransmitirXmlSefazEventArgs);
                }
                catch (WebException ex)
                {

                    //Caso tenha chegado na última tentativa dispara a exceção
                    if (i >= configuracao.NumeroTentativasTransmissao)
                    {
                        // The attempt counter starts at 1. With NumeroTentativasTransmissao 3,
                        // attempts 1 and 2 are logged and retried and the third failure is
                        // rethrown. With 0 or 1, the first failure is rethrown.
                        ex.Data.Add("Numero de Tentativas", i);
                        throw (ex);
                    }

                    //Senão grava a mensagem no LOG e continua o loop
                    Conexao.LogFile.AddMensagem(String.Format("Erro ao conectar em {0}: {1}\t{2}", configuracao.UrlWebService, ex.Message, ex.InnerException), TipoMensagemLog.Erro);
                    // Fixed pause of tempoEsperarRetransmissao, 3000 ms, before the next attempt.
                    // Three attempts can therefore add about 6 seconds of waiting.
                    Thread.Sleep(tempoEsperarRetransmissao);
                    i++;
                    continue;
                }
                catch (SoapException ex) {
                    //Caso tenha chegado na última tentativa dispara a exceção
                    if (i >= configuracao.NumeroTentativasTransmissao)
                    {
                        ex.Data.Add("Numero de Tentativas", --i);
                        throw (ex);
                    }

                    //Senão grava a mensagem no LOG e continua o loop
                    Conexao.LogFile.AddMensagem(String.Format("Erro ao conectar em {0}: {1}\t{2}", configuracao.UrlWebService, ex.Message, ex.InnerException), TipoMensagemLog.Erro);
                    // Same wait and counter step as the WebException branch.
                    Thread.Sleep(tempoEsperarRetransmissao);
                    i++;
                    continue;
                }

                //Terminou a comunicação e sai do loop
                break;
            }
        }

        /// <summary>
        /// One delegate per event-args type, used as the handler types for the TentarTransmitir
        /// overloads.
        /// </summary>
        public delegate void TransmitirXmlLoteAddHandler(TransmitirLoteSefazEventArgs eventArgs);
        public delegate void TransmitirXmlDocumentoAddHandler(TransmitirDocumentoSefazEventArgs eventArgs);
        public delegate void TransmitirXmlGenericoAddHandler(TransmitirXmlSefazEventArgs eventArgs);
    }

    /// <summary>
    /// The sent XML, reply and configuration are read-only. A handler reports back through
    /// Rejeitar, MotivoRejeicao, Propriedades and RetornoProcessamento.
    /// </summary>
    public class ProcessarRetornoEventoSefazEventArgs : ProcessarRetornoSefazEventArgs
    {
        public ProcessarRetornoEventoSefazEventArgs(XmlDocument pXmlEnvio, XmlDocument pXmlResposta, Configuracao pConfiguracoes)
            : base(pXmlEnvio, pXmlResposta, pConfiguracoes) { }

        public bool Rejeitar { get; set; }
        public String MotivoRejeicao { get; set; }
        public ArgumentContainter Propriedades { get; set; }

        public RetornoDrateVioVirtual2 RetornoProcessamento { get; set; }
    }

    /// <summary>
    /// Adds the document being processed. The parameterless constructor leaves the document and the
    /// XML fields null.
    /// </summary>
    public class ProcessarRetornoDocumentoSefazEventArgs : ProcessarRetornoSefazEventArgs
    {
        private DocumentoEletronicoGenerico documentoEletronico;
        public ProcessarRetornoDocumentoSefazEventArgs() { }
        public ProcessarRetornoDocumentoSefazEventArgs(DocumentoEletronicoGenerico pDocumentoEletronico, XmlDocument pXmlEnvio, XmlDocument pXmlResposta, Configuracao pConfiguracoes)
            : base(pXmlEnvio, pXmlResposta, pConfiguracoes)
        {
            documentoEletronico = pDocumentoEletronico;

        }

        public DocumentoEletronicoGenerico DocumentoEletronico { get { return documentoEletronico; } }
        public bool Rejeitar { get; set; }
        public String MotivoRejeicao { get; set; }

        public RetornoDrateVioVirtual2Simples RetornoProcessamento { get; set; }
    }

    public class ProcessarRetornoInutilizacaoSefazEventArgs : ProcessarRetornoSefazEventArgs
    {
        public ProcessarRetornoInutilizacaoSefazEventArgs(XmlDocument pXmlEnvio, XmlDocument pXmlResposta, Configuracao pConfiguracoes)
            : base(pXmlEnvio, pXmlResposta, pConfiguracoes) { }

        public RetornoDrateVioVirtual2Simples RetornoProcessamento { get; set; }
    }

    /// <summary>
    /// Both constructors create RetornoEnvioInfo, so it is non-null unless a caller sets it to
    /// null. The parameterless one leaves the ids at 0 or null, and Reprocessar starts false.
    /// </summary>
    public class ProcessarRetornoLoteSefazEventArgs : ProcessarRetornoSefazEventArgs
    {
        private int grupo;
        private int empresa;
        private string uf;
        private TipoDocumento tipoDocumento;
        private long numeroLote;
        private bool reprocessar;
        public ProcessarRetornoLoteSefazEventArgs()
        {
            //Inicia a classe auxiliar do ProcessarRetornoLoteSefazRetornoEnvio
            RetornoEnvioInfo = new ProcessarRetornoLoteSefazRetornoEnvio();
        }
        public ProcessarRetornoLoteSefazEventArgs(int pGrupo, int pEmpresa, string pUF, TipoDocumento pTipoDocumento, long pNumeroLote, XmlDocument pXmlEnvio, XmlDocument pXmlResposta, Configuracao pConfiguracoes)
            : base(pXmlEnvio, pXmlResposta, pConfiguracoes)
        {
            grupo = pGrupo;
            empresa = pEmpresa;
            uf = pUF;
            tipoDocumento = pTipoDocumento;
            numeroLote = pNumeroLote;

            //Inicia a classe auxiliar do ProcessarRetornoLoteSefazRetornoEnvio
            RetornoEnvioInfo = new ProcessarRetornoLoteSefazRetornoEnvio();
        }

        public int Grupo { get { return grupo; } }
        public int Empresa { get { return empresa; } }
        public string Uf { get { return uf; } }
        public TipoDocumento TipoDocumento { get { return tipoDocumento; } }
        public long NumeroLote { get { return numeroLote; } }

        public bool Rejeitar { get; set; }
        public String MotivoRejeicao { get; set; }
        public bool Reprocessar { get { return reprocessar; } set { reprocessar = value; } }

        public RetornoDrateVioVirtual2 RetornoProcessamento { get; set; }
        public ProcessarRetornoLoteSefazRetornoEnvio RetornoEnvioInfo { get; set; }
    }

    /// <summary>
    /// Status code, description and receipt number of the batch submission, filled in by a reply
    /// handler.
    /// </summary>
    public class ProcessarRetornoLoteSefazRetornoEnvio
    {
        public int CodigoStatusEnvio { get; set; }
        public string DescricaoStatusEnvio { get; set; }
        public long NumeroRecibo { get; set; }
    }

    /// <summary>
    /// Base for every reply-processing args type. Its fields are set only through the constructor
    /// and exposed read-only.
    /// </summary>
    public class ProcessarRetornoSefazEventArgs
    {
        private XmlDocument xmlEnvio;
        private XmlDocument xmlResposta;

        private Configuracao configuracoes;
        public ProcessarRetornoSefazEventArgs() { }
        public ProcessarRetornoSefazEventArgs(XmlDocument pXmlEnvio, XmlDocument pXmlResposta, Configuracao pConfiguracoes)
            : this()
        {
            xmlEnvio = pXmlEnvio;
            xmlResposta = pXmlResposta;
            configuracoes = pConfiguracoes;
        }

        public XmlDocument XmlEnvio { get { return xmlEnvio; } }
        public XmlDocument XmlResposta { get { return xmlResposta; } }
        public Configuracao Configuracoes { get { return configuracoes; } }
    }

    /// <summary>
    /// Adds no members. The separate type lets the TentarTransmitir overload match the document
    /// delegate.
    /// </summary>
    public class TransmitirDocumentoSefazEventArgs : TransmitirXmlSefazEventArgs
    {
        public TransmitirDocumentoSefazEventArgs() { }
        public TransmitirDocumentoSefazEventArgs(X509Certificate2 pCertificado, XmlDocument pXmlEnvio, Configuracao pConfiguracoes)
            : base(pCertificado, pXmlEnvio, pConfiguracoes) { }
    }

    /// <summary>
    /// Adds no members. It exists so the batch delegate overload is chosen.
    /// </summary>
    public class TransmitirLoteSefazEventArgs : TransmitirXmlSefazEventArgs
    {
        public TransmitirLoteSefazEventArgs() { }
        public TransmitirLoteSefazEventArgs(X509Certificate2 pCertificado, XmlDocument pXmlEnvio, Configuracao pConfiguracoes)
            : base(pCertificado, pXmlEnvio, pConfiguracoes) { }
    }
}
