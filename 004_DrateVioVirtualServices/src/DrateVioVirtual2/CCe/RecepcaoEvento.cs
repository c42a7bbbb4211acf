/*
 * Sends one lot of Carta de Correção Eletrônica events to the NFe event reception web service and
 * records the outcome. Enviar runs four guarded stages in order: load configuration, build the
 * envCCe XML through the BLL, sign and transmit it, then process the response inside a database
 * transaction. A failure at any stage sets an error status and message on the result and returns
 * at once. TransmitirEnvCCe validates the schema, calls the service with the client certificate,
 * saves both XML documents to disk and database, and stamps the lot's send time. The private
 * methods read the configuration that Enviar loads into a field, so they depend on it being loaded
 * first.
 */
using System;
using System.Text;
using System.Xml;
using System.Security.Cryptography.X509Certificates;

using DrateVio.Virtual.Services.WS.NFe.RecepcaoEvento;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Services;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using RecepcaoEventoWS = DrateVio.Virtual.Services.WS.NFe.RecepcaoEvento.RecepcaoEvento;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CCe
{
    public class RecepcaoEvento : BaseObject
    {
        #region Atributos

        /// <summary>
        /// One connection carries every BLL call in this class, including the transaction opened
        /// while processing the service response.
        /// </summary>
        PelvivioConnection Conexao;
        /// <summary>
        /// Carregar fills this in Enviar. Later steps read the version, certificate serial, web
        /// service URL, proxy and state code from it.
        /// </summary>
        Configuracao configuracao;

        #endregion

        #region Construtor

        public RecepcaoEvento(PelvivioConnection pConexao)
        {
            this.Conexao = pConexao;
            configuracao = new Configuracao(pConexao);
        }

        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Executa o Procedimento de Envio, Transmissão e Processamento de Retorno, 
        /// do Lote de Carta de Correção Eletrônica.
        /// </summary>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pUF">UF</param>
        /// <param name="pNumeroLote">Número do Lote a ser transmitido</param>
        /// <returns>Retorno do Procedimento.</returns>
        public RetornoDrateVioVirtual2 Enviar(int pGrupo,int pEmpresa, string pUF, long pNumeroLote)
        {
            string xml;
            XmlDocument RetEvento;
            // EnvCCe replaces this object. Its Sequencia is quoted in the rejection messages, both
            // on generation errors and when processing the response fails.
            LoteExportacaoEdi loteExportacaoEdi = new LoteExportacaoEdi();

            RetornoDrateVioVirtual2 retDrateVioVirtual2 = new RetornoDrateVioVirtual2();
            // This document type is used when loading configuration, validating the schema,
            // updating the lot and storing its XML in this class.
            retDrateVioVirtual2.TipoDocumento = TipoDocumento.DrateVioVirtual2_MDe;
            retDrateVioVirtual2.Grupo = pGrupo;
            retDrateVioVirtual2.Empresa = pEmpresa;
            retDrateVioVirtual2.UF = pUF;
            retDrateVioVirtual2.NumeroLote = pNumeroLote;

            try
            {
                // Configuration is loaded for this lot and the send-CCe service. A failure here
                // returns before any XML is generated or anything is sent.
                this.configuracao.Carregar(pGrupo,pEmpresa, pUF, TipoDocumento.DrateVioVirtual2_MDe, pNumeroLote, ServicoDocumentoEletronico.Envia_Carta_de_Correcao_Eletronica);
                retDrateVioVirtual2.AmbienteEmissao = this.configuracao.AmbienteEmissao;
            }
            catch (Exception exc)
            {
                retDrateVioVirtual2.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retDrateVioVirtual2.Mensagem = String.Format("Ocorreu um erro ao Carregar as Configurações:\r\n{0}\t{1}", exc.Message, exc.InnerException);
                return retDrateVioVirtual2;
            }

            try
            {
                // EnvCCe returns the generated XML through the out parameter and returns the EDI
                // export lot. Any entry in that lot's ChildLog counts as a generation failure.
                loteExportacaoEdi = BLL.DrateVioVirtual2.CCe.ArquivoXML.EnvCCe(this.Conexao, out xml, pGrupo, pEmpresa, pUF, pNumeroLote, this.configuracao.Versao);
                if (loteExportacaoEdi.ChildLog.Count > 0)
                {
                    retDrateVioVirtual2.SituacaoProcessamento = SituacaoProcessamento.Erro;
                    retDrateVioVirtual2.Mensagem = DrateVio.Virtual.BLL.LoteExportacaoEdi.GeraMsgLote(loteExportacaoEdi);

                    // The lot is force-rejected with a message that points to the EDI export log
                    // sequence. The error result is then returned without transmitting.
                    using (BLL.DocumentoEletronicoLote loteDocEdi = new DrateVio.Virtual.BLL.DocumentoEletronicoLote(this.Conexao))
                    {
                        loteDocEdi.RejeicaoForcada(pGrupo, pEmpresa, pUF, (int)TipoDocumento.DrateVioVirtual2_MDe, pNumeroLote, string.Format("Verifique o relatório de Log de Exportação de EDI, Sequência do Lote {0}.", loteExportacaoEdi.Sequencia));
                    }

                    return retDrateVioVirtual2;
                }
            }
            catch (Exception exc)
            {
                retDrateVioVirtual2.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retDrateVioVirtual2.Mensagem = String.Format("Ocorreu um erro ao tentar gerar o arquivo de Envio da CCe:\r\n{0}\t{1}", exc.Message, exc.InnerException);
                return retDrateVioVirtual2;
            }

            try
            {
                XmlDocument xmlRecepcaoEvento = new XmlDocument();
                // LoadXml throws XmlException on malformed text. That exception lands in the
                // schema-failure catch below, together with the validation error thrown by
                // TransmitirEnvCCe.
                xmlRecepcaoEvento.LoadXml(xml);

                // AssinarEnvCCe runs first, as an argument. The signed document is what
                // TransmitirEnvCCe validates, sends and stores.
                RetEvento = this.TransmitirEnvCCe(pGrupo, pEmpresa, pUF, pNumeroLote, this.AssinarEnvCCe(xmlRecepcaoEvento));
            }
            catch (XmlException exc)
            {
                // XmlException covers both malformed generated XML and schema validation errors.
                // Only in this case is the failure recorded on the lot, through
                // UpdateFalhaSchemaEnvio.
                retDrateVioVirtual2.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retDrateVioVirtual2.Mensagem = String.Format("Ocorreu um erro na transmissão do arquivo:\r\n{0}\t{1}", exc.Message, exc.InnerException);
                using (BLL.DocumentoEletronicoLote doc = new BLL.DocumentoEletronicoLote(Conexao))
                {
                    doc.UpdateFalhaSchemaEnvio(pGrupo, pEmpresa, pUF, (int)TipoDocumento.DrateVioVirtual2_MDe, pNumeroLote, exc.Message);
                }
                return retDrateVioVirtual2;
            }
            catch (Exception exc)
            {
                // Any other exception from signing, transmission or the work done after the
                // service call only sets the error result. This catch makes no lot update.
                retDrateVioVirtual2.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retDrateVioVirtual2.Mensagem = String.Format("Ocorreu um erro na transmissão do arquivo:\r\n{0}\t{1}", exc.Message, exc.InnerException);
                return retDrateVioVirtual2;
            }

            try
            {
                // The response is processed in one transaction, so whatever database writes
                // ProcessarRetEnvCCe makes on this connection commit or roll back together.
                Conexao.BeginTransaction();

                using (BLL.DrateVioVirtual2.CCe.Retorno retCartaCorrecaoEletronica = new DrateVio.Virtual.BLL.DrateVioVirtual2.CCe.Retorno(Conexao))
                {
                    // ProcessarRetEnvCCe returns a new result object that replaces the one
                    // prepared above. All fields the caller sees come from it.
                    retDrateVioVirtual2 = retCartaCorrecaoEletronica.ProcessarRetEnvCCe(pGrupo, pEmpresa, pUF, pNumeroLote, RetEvento, this.configuracao.Versao);
                }                

                Conexao.CommitTransaction();
            }
            catch (Exception exc)
            {
                // The rollback happens before the forced rejection below, so that rejection is not
                // undone by it.
                Conexao.RollbackTransaction();

                retDrateVioVirtual2.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retDrateVioVirtual2.Mensagem = String.Format("Ocorreu um erro ao tentar processar o retorno da CCe:\r\n{0}\t{1}", exc.Message, exc.InnerException);

                using (BLL.DocumentoEletronicoLote doc = new BLL.DocumentoEletronicoLote(Conexao))
                {
                    doc.RejeicaoForcada(pGrupo, pEmpresa, pUF, 59, pNumeroLote, string.Format("Verifique o relatório de Log de Exportação de EDI, Sequência do Lote {0}.", loteExportacaoEdi.Sequencia));
                }

                return retDrateVioVirtual2;
            }

            return retDrateVioVirtual2;
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Validates the signed event against the schema, sends it and records the exchange. On a
        /// schema error the unsent XML is saved and an XmlException carrying the error text is
        /// thrown, which Enviar's schema catch handles. On success both files are saved, the XML
        /// pair goes to the database, the lot's DtEnvio is set, a usage log may be written, and the
        /// parsed response is returned.
        /// </summary>
        private XmlDocument TransmitirEnvCCe(
           int pGrupo,
           int pEmpresa,
           string pUF,
           long pNumeroLote,
           XmlDocument xmlRecepcaoEvento)
        {
            // The lot number is padded to eight digits. For example, lot 1234 gives
            // EnvCCe-00001234.xml and RetCCe-00001234.xml. PadLeft does not cut longer numbers.
            string nomeArquivoEnvio = "EnvCCe-" + pNumeroLote.ToString().PadLeft(8, '0') + ".xml";
            string nomeArquivoRetorno = "RetCCe-" + pNumeroLote.ToString().PadLeft(8, '0') + ".xml";

            FileSystem fileSystem = new FileSystem(pGrupo, pEmpresa);

            using (ValidaDocumento validaDocumento = new BLL.DrateVioVirtual2.ValidaDocumento(Conexao))
            {
                string erros = validaDocumento.ValidarSchema(xmlRecepcaoEvento, TipoDocumento.DrateVioVirtual2_MDe, configuracao);

                if (!String.IsNullOrEmpty(erros))
                {
                    fileSystem.Save(ServicoDocumentoEletronico.Envia_Carta_de_Correcao_Eletronica, nomeArquivoEnvio, xmlRecepcaoEvento);
                    fileSystem.Dispose();
                    throw new XmlException(erros);
                }
            }

            // The certificate is looked up by the serial in the configuration. AssinarEnvCCe makes
            // the same lookup for signing.
            X509Certificate2 certificado = CertificadoDigital.GetCertificado(this.configuracao.SerialCertificadoDigital);

            using (RecepcaoEventoWS WS = new RecepcaoEventoWS())
            {
                nfeCabecMsg cabecalho = new nfeCabecMsg();
                // The SOAP header carries the state's IBGE code as text and the configured data
                // version.
                cabecalho.cUF = this.configuracao.CodigoIBGEEstado.ToString();
                cabecalho.versaoDados = this.configuracao.Versao;

                WS.ClientCertificates.Add(certificado);
                WS.nfeCabecMsgValue = cabecalho;
                WS.Url = this.configuracao.UrlWebService;
                WS.Proxy = Network.CreateWebProxy(this.configuracao.Proxy);

                XmlDocument xmlResposta = new XmlDocument();
                // The service reply is reparsed into a new XmlDocument from its OuterXml.
                xmlResposta.LoadXml(WS.nfeRecepcaoEvento(xmlRecepcaoEvento).OuterXml);

                // On this path the send file is written only after the service has answered,
                // together with the response file.
                fileSystem.Save(ServicoDocumentoEletronico.Envia_Carta_de_Correcao_Eletronica, nomeArquivoEnvio, xmlRecepcaoEvento);
                fileSystem.Save(ServicoDocumentoEletronico.Retorno_Carta_de_Correcao_Eletronica, nomeArquivoRetorno, xmlResposta);

                fileSystem.Dispose();

                // GravarXmlBanco inserts only when no XML row exists yet for this lot, so a resend
                // keeps the first stored pair.
                this.GravarXmlBanco(pGrupo, pEmpresa, pUF, pNumeroLote, xmlRecepcaoEvento, xmlResposta);

                Types.DocumentoEletronicoLote doc = new DocumentoEletronicoLote();
                doc.Grupo = pGrupo;
                doc.Empresa = pEmpresa;
                doc.Uf = pUF;
                doc.TipoDocumento = (int)TipoDocumento.DrateVioVirtual2_MDe;
                doc.NumeroLote = pNumeroLote;
                // DtEnvio comes from the database server's clock, not the local machine.
                doc.DtEnvio = BLL.Generico.DataHoraServidor(this.Conexao);

                BLL.DocumentoEletronicoLote.Update(this.Conexao, doc);

                // The LogarUtilizacaoServicosSefaz app setting switches logging. Convert.ToBoolean
                // gives false for a missing key and throws FormatException for text that is not a
                // boolean. Such an exception reaches Enviar's general catch after the lot has
                // already been updated.
                if (Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
                {
                    // Frame 0 is this method, frame 1 is Enviar and frame 2 is Enviar's caller, so
                    // frame 3 is the method that called Enviar's caller.
                    string metodoChamador = (new System.Diagnostics.StackFrame(3).GetMethod().ToString());
                    StringBuilder parametros = new StringBuilder();

                    parametros.AppendFormat(string.Format("Grupo: {0} ", pGrupo));
                    parametros.AppendFormat(string.Format("Empresa: {0} ", pEmpresa));
                    parametros.AppendFormat(string.Format("UF: {0} ", pUF));
                    parametros.AppendFormat(string.Format("Número Lote: {0} ", pNumeroLote));

                    string servico = "Envio de evento da Carta de Correção Eletrônica";

                    DrateVio.Virtual.BLL.LogSistema.GeraLogConsultas(this.Conexao, 1, metodoChamador, parametros.ToString(), servico, false);
                }

                return xmlResposta;
            }
            
        }

        /// <summary>
        /// Signs the element named evento with the configured certificate, using the common
        /// signature type, and returns the document produced by AssinaDocumento.
        /// </summary>
        private XmlDocument AssinarEnvCCe(
            XmlDocument xmlAssinar)
        {
            using (AssinaturaDigital assinaturaDigital = new AssinaturaDigital())
            {
                X509Certificate2 certificado = CertificadoDigital.GetCertificado(configuracao.SerialCertificadoDigital);
                return assinaturaDigital.AssinaDocumento(certificado, "evento", xmlAssinar, TipoAssinatura.Comum);
            }

        }

        /// <summary>
        /// Any failure is rethrown as a plain Exception whose message holds the original message
        /// and inner exception. Enviar treats it as a transmission error, even though the web
        /// service call has already succeeded by then.
        /// </summary>
        private void GravarXmlBanco(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlEnvio, XmlDocument pXmlResposta)
        {
            try
            {
                Types.XmlDocumentoEletronicoLote xmlDocumentoEletronicoLote = new Types.XmlDocumentoEletronicoLote();
                xmlDocumentoEletronicoLote.Grupo = pGrupo;
                xmlDocumentoEletronicoLote.Empresa = pEmpresa;
                xmlDocumentoEletronicoLote.TipoDocumento = (int)TipoDocumento.DrateVioVirtual2_MDe;
                xmlDocumentoEletronicoLote.Uf = pUF;
                xmlDocumentoEletronicoLote.NumeroLote = pNumeroLote;
                xmlDocumentoEletronicoLote.XmlEnvio = pXmlEnvio.OuterXml;
                xmlDocumentoEletronicoLote.XmlRetornoProcessamento = pXmlResposta.OuterXml;
                xmlDocumentoEletronicoLote.DtInc = BLL.Generico.DataHoraServidor(this.Conexao);

                if (!BLL.XmlDocumentoEletronicoLote.Exists(Conexao, pGrupo, pEmpresa, pUF, TipoDocumento.DrateVioVirtual2_MDe, pNumeroLote))
                {
                    BLL.XmlDocumentoEletronicoLote.Insert(Conexao, xmlDocumentoEletronicoLote);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(String.Format("Ocorreu um erro ao tentar gravar o XML no Banco de Dados: {0}\t{1}", exc.Message, exc.InnerException));
            }
        }

        #endregion
    }
}
