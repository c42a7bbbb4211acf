/*
 * Sends NF-e events and saves the web service reply. Before the base send, the Enviar override
 * loads the registered event, by sequence or by batch, and reads its type. A correction letter
 * switches the instance's EDI code and send and return services to the correction ones; any other
 * type uses the general event ones. If no event row is found, it returns a failure without calling
 * the base. Transmit picks the 4.00 client or the older header-based client, and ProcessarRetorno
 * records the reply inside one transaction.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

using DrateVio.Virtual.OpenAccess;

using Enums = DrateVio.Virtual.Types.Enums;

using Container = DrateVio.Virtual.Types.DrateVioVirtual2;
using NotaFiscalEletronicaRecepcaoEvento = DrateVio.Virtual.Services.WS.NFe.RecepcaoEvento;
using NotaFiscalEletronicaRecepcaoEvento400 = DrateVio.Virtual.Services.WS.NFe.RecepcaoEvento4;
using Types = DrateVio.Virtual.Types;
using Utilidades = DrateVio.Virtual.Util.Helpers;
using BLLTypes = DrateVio.Virtual.BLL.DrateVioVirtual2.NFe;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe
{
    public class RecepcaoEvento : RecepcaoEventoBase
    {
        #region Membros

        #endregion

        #region Construtores

        public RecepcaoEvento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            TipoDocumento = Enums.TipoDocumento.NotaFiscalEletronica;
            ServicoEnvio = Enums.ServicoDocumentoEletronico.NFeRecepcaoEventoEnvio;
            ServicoRetorno = Enums.ServicoDocumentoEletronico.NFeRecepcaoEventoRetorno;
            // The base receives these two file-name suffixes and the evento element name along
            // with the services.
            SufixoArquivoEnvio = "-ped-eve";
            SufixoArquivoRetorno = "-env";
            TagAssinar = "evento";

            Transmitir += Recepcao_Transmitir;
            ProcessarRetorno += Recepcao_ProcessarRetorno;
        }

        /// <summary>
        /// Chains to the first constructor and does nothing with pChaveAcessoWebService.
        /// </summary>
        public RecepcaoEvento(PelvivioConnection pConexao, string pChaveAcessoWebService)
            : this(pConexao)
        {
            /* Vazio por enquanto */
        }

        #endregion

        #region Membros

        /// <summary>
        /// The EDI code and service values chosen here are written to the instance and stay in
        /// effect until the next call to Enviar replaces them.
        /// </summary>
        public override Container.RetornoDrateVioVirtual2 Enviar(Container.ArgumentContainter args)
        {
            var BLLEventoRegisatrado = new DrateVio.Virtual.BLL.DocumentoEletronicoEventoRegistrado(Conexao);
            var DocumentoEletronicoEventoRegistrado = new Types.DocumentoEletronicoEventoRegistrado();

            // A specific event takes precedence over a batch when both flags are set. With neither
            // set, the empty object created above is the one tested below.
            if (args.EventoEspecificado)
            {
                // The event column is added before the select so that DocumentoEletronicoEvento
                // can be read from the loaded row.
                BLLEventoRegisatrado.AddColumn(Enums.Columns.DocumentoEletronicoEventoRegistrado.DocumentoEletronicoEvento);
                DocumentoEletronicoEventoRegistrado = BLLEventoRegisatrado.Select(args.Evento.Sequencia);
            }
            else if (args.LoteEspecificado)
            {
                BLLEventoRegisatrado.AddColumn(Enums.Columns.DocumentoEletronicoEventoRegistrado.DocumentoEletronicoEvento);
                DocumentoEletronicoEventoRegistrado = BLLEventoRegisatrado.SelectByLote(args.Lote.Grupo,
                                                                                                args.Lote.Empresa,
                                                                                                args.Lote.NumeroLote);
            }

            /* Tratamento para carta de correção*/
            if (DocumentoEletronicoEventoRegistrado.HasRow)
            {
                // EnumHelper turns the stored event value into a TipoEventoDocumentoEletronico, so
                // the comparison is made on the enum rather than on the raw value.
                if (EnumHelper.EnumValueOf<Enums.TipoEventoDocumentoEletronico>(DocumentoEletronicoEventoRegistrado.DocumentoEletronicoEvento.Value) == Types.Enums.TipoEventoDocumentoEletronico.CartaCorrecao)
                {
                    CaquEDICodigo = Enums.CaquEDICodigo.NFeModal3Cce;
                    ServicoEnvio = Enums.ServicoDocumentoEletronico.NFeCartaCorrecaoEnvio;
                    ServicoRetorno = Enums.ServicoDocumentoEletronico.NFeCartaCorrecaoRetorno;
                }
                else
                {
                    CaquEDICodigo = Enums.CaquEDICodigo.NFeModal2RecepcaoEnvio;
                    ServicoEnvio = Enums.ServicoDocumentoEletronico.NFeRecepcaoEventoEnvio;
                    ServicoRetorno = Enums.ServicoDocumentoEletronico.NFeRecepcaoEventoRetorno;
                }
            }
            else
            {
                /* Se não encontrou retorna */
                return new Container.RetornoDrateVioVirtual2()
                {
                    Grupo = args.Grupo,
                    Empresa = args.Empresa,
                    TipoDocumento = args.TipoDocumento,
                    SituacaoProcessamento = Container.Enums.SituacaoProcessamento.FALHA_COMUNICACAO,
                    Mensagem = "Não foi possíve identificar o tipo de evento."
                };
            }

            // Reached only when a row was found, after the services have been switched for that
            // event type.
            return base.Enviar(args);
        }

        private void Recepcao_Transmitir(TransmitirXmlSefazEventArgs e)
        {
            // Only the exact text "4.00" selects the newer client; any other value uses the
            // header-based client below.
            if (e.Configuracoes.VersaoProjeto == "4.00")
            {
                using (var ws = new NotaFiscalEletronicaRecepcaoEvento400.NFeRecepcaoEvento4())
                {
                    ws.ClientCertificates.Add(e.Certificado);
                    // The proxy comes from the inherited Configuracao, while the URL comes from
                    // the configuration on the event args.
                    ws.Proxy = Utilidades.Network.CreateWebProxy(Configuracao.Proxy);
                    ws.Url = e.Configuracoes.UrlWebService;
                    var Doc = new XmlDocument();
                    Doc.LoadXml(ws.nfeRecepcaoEvento(e.XmlEnvio).OuterXml);
                    e.XmlResposta = Doc;
                }
            }
            else
            {
                using (var ws = new NotaFiscalEletronicaRecepcaoEvento.RecepcaoEvento())
                {
                    // The older client needs the nfeCabecMsg header with the state code and layout
                    // version; the 4.00 client is sent none.
                    var cabecalho = new NotaFiscalEletronicaRecepcaoEvento.nfeCabecMsg
                    {
                        cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                        versaoDados = e.Configuracoes.Versao
                    };

                    ws.ClientCertificates.Add(e.Certificado);
                    ws.nfeCabecMsgValue = cabecalho;
                    ws.Proxy = Utilidades.Network.CreateWebProxy(Configuracao.Proxy);
                    ws.Url = e.Configuracoes.UrlWebService;
                    var Doc = new XmlDocument();
                    Doc.LoadXml(ws.nfeRecepcaoEvento(e.XmlEnvio).OuterXml);
                    e.XmlResposta = Doc;
                }
            }
        }

        /// <summary>
        /// The business layer receives the event properties from the args together with the reply,
        /// and its writes commit or roll back together.
        /// </summary>
        private void Recepcao_ProcessarRetorno(ProcessarRetornoEventoSefazEventArgs e)
        {
            try
            {
                Conexao.BeginTransaction();

                using (var BLLRetorno = new BLLTypes.Retorno(Conexao, e.Configuracoes))
                {
                    e.RetornoProcessamento = BLLRetorno.RecepcaoEvento(e.Propriedades, e.XmlResposta);
                }

                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Rolls back, marks the result as a communication failure with the exception
                // attached, and rejects the args.
                Conexao.RollbackTransaction();

                e.RetornoProcessamento.SituacaoProcessamento = Container.Enums.SituacaoProcessamento.FALHA_COMUNICACAO;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do evenmto do NF-e", ex);
                e.Rejeitar = true;
            }
        }

        #endregion
    }
}
