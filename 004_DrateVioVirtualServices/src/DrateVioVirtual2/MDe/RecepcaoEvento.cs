/*
 * Sends recipient-manifestation events by configuring RecepcaoBase and subscribing two handlers to
 * it. The constructor sets the document type, service codes, file suffixes, EDI code and the tag
 * to sign. Recepcao_Transmitir calls the NFe event reception web service and returns the response
 * through the event arguments. Recepcao_ProcessarRetorno stores the result in a transaction.
 * GerarArquivoEnvio builds the event XML for the lot's registered event, and Enviar names the
 * files after the event's access key before handing off to base.Enviar.
 */
using DrateVio.Virtual.BLL.DrateVioVirtual2.MDe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.NFe.RecepcaoEvento;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using RecepcaoEventoWS = DrateVio.Virtual.Services.WS.NFe.RecepcaoEvento.RecepcaoEvento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.MDe
{
    public class RecepcaoEvento : RecepcaoBase
    {
        #region Construtor

        public RecepcaoEvento(PelvivioConnection pConexao) : base(pConexao)
        {
            this.TipoDocumento = TipoDocumento.NF_e_de_consulta_Manifestacao_do_Destinatario;
            this.ServicoEnvio = ServicoDocumentoEletronico.Envia_Evento_de_Registro_Multiplo;
            this.ServicoRetorno = ServicoDocumentoEletronico.Retorno_Envia_Evento_de_Registro_Multiplo;
            // Enviar builds the full file names from the access key with these same suffixes.
            this.SufixoArquivoEnvio = "-ped-eve";
            this.SufixoArquivoRetorno = "-env";
            this.CaquEDICodigo = CaquEDICodigo.Manifestacao_do_destinatario;
            // The signature is applied to the element named evento.
            this.TagAssinar = "evento";

            this.Transmitir += new TransmitirXmlLoteAddHandler(this.Recepcao_Transmitir);
            this.ProcessarRetorno += new ProcessarRetornoAddHandler(Recepcao_ProcessarRetorno);
        }

        #endregion

        #region Privates Methods

        private void Recepcao_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            using (RecepcaoEventoWS WS = new RecepcaoEventoWS())
            {
                nfeCabecMsg cabecalho = new nfeCabecMsg();
                cabecalho.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                cabecalho.versaoDados = e.Configuracoes.Versao;

                WS.ClientCertificates.Add(e.Certificado);
                WS.nfeCabecMsgValue = cabecalho;
                WS.Url = e.Configuracoes.UrlWebService;
                WS.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                XmlDocument xmlResposta = new XmlDocument();
                xmlResposta.LoadXml(WS.nfeRecepcaoEvento(e.XmlEnvio).OuterXml);
                // This handler returns nothing, so the parsed reply goes back only through
                // e.XmlResposta.
                e.XmlResposta = xmlResposta;
            }
        }

        /// <summary>
        /// Writes from the BLL Retorno commit together. On failure they are rolled back, the error
        /// is recorded on e.RetornoProcessamento, and e.Rejeitar is set.
        /// </summary>
        private void Recepcao_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            try
            {
                Conexao.BeginTransaction();

                using (BLL.DrateVioVirtual2.MDe.Retorno retorno = new BLL.DrateVioVirtual2.MDe.Retorno(this.Conexao))
                {
                    e.RetornoProcessamento = retorno.RecepcaoEvento(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.XmlResposta,
                                                                      e.Configuracoes.Versao);
                }

                Conexao.CommitTransaction();
            }
            catch (System.Exception ex)
            {
                Conexao.RollbackTransaction();

                // If RecepcaoEvento threw, no new result was assigned, so the object the arguments
                // already carried is the one marked as an error.
                e.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.Erro;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno de evento de Manifestação de Destinatário", ex);
                e.Rejeitar = true;   
            }
        }

        #endregion

        #region Overrides Methods

        public override BLL.DrateVioVirtual2.RetornoGeracaoXml GerarArquivoEnvio(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            BLL.DrateVioVirtual2.RetornoGeracaoXml retornoGeracaoXml = new BLL.DrateVioVirtual2.RetornoGeracaoXml(BLL.DrateVioVirtual2.FormaGeracaoXml.Texto);

            // The lot's registered event is looked up; only HasRow and Sequencia are used from it.
            Types.DocumentoEletronicoEventoRegistrado documentoEletronicoEventoRegistrado = new BLL.DocumentoEletronicoEventoRegistrado(Conexao).
                AddColumn(0).SelectByLote(pGrupo, pEmpresa, pNumeroLote);

            if (documentoEletronicoEventoRegistrado.HasRow)
            {
                string arquivo = null;
                // EventoMDe returns the event XML through its out parameter, from the event
                // sequence and the configured version. The text is then loaded into a result
                // created in text form.
                ArquivoXML.EventoMDe(Conexao, out arquivo, pGrupo, pEmpresa, documentoEletronicoEventoRegistrado.Sequencia, Configuracao.Versao);

                retornoGeracaoXml.LoadXml(arquivo);
            }
            else
            {
                // A lot with no registered event throws instead of returning an empty result.
                throw new System.Exception("Não foi possível gerar o arquivo de registro de eventos. Evento não localizado.");
            }
            
            return retornoGeracaoXml;
        }

        public override Types.DrateVioVirtual2.RetornoDrateVioVirtual2 Enviar(int pGrupo, int pEmpresa, string pUF, TipoDocumento pTipoDocumento, long pNumeroLote)
        {
            BLL.DocumentoEletronicoEventoRegistrado evento = new BLL.DocumentoEletronicoEventoRegistrado(Conexao);

            // The selected row is passed to ChaveAcesso to get the access key used for the file
            // names.
            Types.DocumentoEletronicoEventoRegistrado registroEvento = evento.SelectByLote(pGrupo, pEmpresa, pNumeroLote);

            string chaveAcesso = evento.ChaveAcesso(registroEvento);

            // Both objects are disposed before base.Enviar runs; only the key string is kept.
            evento.Dispose();
            registroEvento.Dispose();

            // For access key K, the files become K-ped-eve.xml and K-env.xml.
            NomeArquivoEnvio = chaveAcesso + "-ped-eve.xml";
            NomeArquivoRetorno = chaveAcesso + "-env.xml";

            return base.Enviar(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
        }

        #endregion
    }
}
