/*
 * Sends one lot of electronic documents to SEFAZ and records what comes back. ValidaDados first
 * checks that both event handlers and the signing tag are set and that the lot exists and may be
 * sent. Enviar then loads Configuracao, builds the XML through the overridable GerarArquivoEnvio
 * and signs it with AssinarXML. TransmitirDocumentoSEFAZ validates the schema, hands the XML to
 * the Transmitir handler, and stores both XMLs on disk and in the database. The response then goes
 * to the ProcessarRetorno handler. Every stage writes its failure into the same
 * RetornoDrateVioVirtual2 and returns early, and some failures also force-reject or void the lot.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.Enums.Logistica;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Utils;
using System.Security.Cryptography.X509Certificates;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.BLL.DrateVioVirtual2.Validators;
using DrateVio.Virtual.Services.DrateVioVirtual2.NFe;
using DocumentoEletronicoLote = DrateVio.Virtual.BLL.DocumentoEletronicoLote;
using XmlDocumentoEletronicoLote = DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// TipoDocumento, ServicoEnvio, ServicoRetorno, Configuracao and Conexao are not declared here;
    /// the code reads them from ServiceBase. Configuracao is filled by Enviar and read by every
    /// later step, so the private helpers only work inside an Enviar call.
    /// </summary>
    public abstract class RecepcaoBase : ServiceBase 
    {
        #region Propriedades

        /// <summary>
        /// Código de identificação do arquivo EDI que será enviado para o SEFAZ
        /// </summary>
        public CaquEDICodigo CaquEDICodigo { get; set; }

        /// <summary>
        /// Tipo de Processamento do do Envio
        /// </summary>
        public TipoProcessamentoSEFAZ TipoProcessamento { get; set; }

        /// <summary>
        /// Tag à ser utilizada para consulta no documento XML e assinatura do mesmo
        /// </summary>
        public string TagAssinar { get; set; }

        /// <summary>
        /// Sufixo a ser utilizado para gerar o nome do arquivo de envio
        /// </summary>
        public string SufixoArquivoEnvio { get; set; }

        /// <summary>
        /// Sufixo a ser utilizado para gerar o nome do arquivo de retorno do envio
        /// </summary>
        public string SufixoArquivoRetorno { get; set; }

        /// <summary>
        /// Atribui um nome específico para o arquivo de envio
        /// </summary>
        public string NomeArquivoEnvio { get; set; }

        /// <summary>
        /// Atribui um nome específico para o arquivo de retorno do envio
        /// </summary>
        public string NomeArquivoRetorno { get; set; }

        #endregion

        #region Eventos

        /// <summary>
        /// Evento para enviar o arquivo XML para o SEFAZ
        /// </summary>
        public event TransmitirXmlLoteAddHandler Transmitir;

        /// <summary>
        /// Evento para persistir a resposta do SEFAZ
        /// </summary>
        public event ProcessarRetornoAddHandler ProcessarRetorno;

        /// <summary>
        /// Enviar reads RetornoProcessamento, Rejeitar and MotivoRejeicao back from the args after
        /// the handler returns, so a handler reports its outcome by setting them.
        /// </summary>
        public delegate void ProcessarRetornoAddHandler(ProcessarRetornoLoteSefazEventArgs e);

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da classe RecepcaoBase 
        /// </summary>
        public RecepcaoBase(PelvivioConnection pConexao):base(pConexao)
        {
            // With these defaults, lot 123 is written as "00000123-env-lot.xml" and its response
            // as "00000123-rec.xml", unless NomeArquivoEnvio or NomeArquivoRetorno are set.
            SufixoArquivoEnvio = "-env-lot";
            SufixoArquivoRetorno = "-rec";
            // Processado makes GravarXmlBanco store the SEFAZ response in XmlRetornoProcessamento;
            // any other value stores it in XmlRetornoEnvio.
            TipoProcessamento = TipoProcessamentoSEFAZ.Processado;
        }

        /// <summary>
        /// Construtor da classe RecepcaoBase 
        /// </summary>
        public RecepcaoBase(PelvivioConnection pConexao, TipoDocumento pTipoDocumento, ServicoDocumentoEletronico pServicoEnvio, ServicoDocumentoEletronico pServicoRetorno, CaquEDICodigo pCodigoCaquEDI)
            : this(pConexao)
        {
            // This chains to the first constructor, so the default suffixes and processing type
            // are set before these four values are assigned.
            TipoDocumento = pTipoDocumento;
            ServicoEnvio = pServicoEnvio;
            ServicoRetorno = pServicoRetorno;
            CaquEDICodigo = pCodigoCaquEDI;
        }

        #endregion
       
        #region Métodos

        /// <summary>
        /// Realiza a validação inicial de dados para o envio
        /// </summary>
        /// <param name="pGrupo">Grupo do Lote de Transmissão</param>
        /// <param name="pEmpresa">Empresa do Lote de Transmissão</param>
        /// <param name="pUF">UF do Lote de Transmissão</param>
        /// <param name="pTipoDocumento">Tipo do Documento Eletrônico</param>
        /// <param name="pNumeroLote">Número do Lote de Transmissão</param>
        public string ValidaDados(int pGrupo, int pEmpresa, string pUF, TipoDocumento pTipoDocumento, long pNumeroLote)
        {
            // Each problem adds one line. An empty result means the lot may be sent, and Enviar
            // treats any non-empty text as a send error.
            StringBuilder sRetorno = new StringBuilder();

            // A null event has no subscriber. Enviar calls ProcessarRetorno directly, so this
            // check must pass before that call is safe.
            if (Transmitir == null)
            {
                sRetorno.AppendLine("O evento \"Transmitir\" precisa ser informado.");
            }
            if (ProcessarRetorno == null)
            {
                sRetorno.AppendLine("O evento \"ProcessarRetorno\" precisa ser informado.");
            }
            if (string.IsNullOrEmpty(TagAssinar))
            {
                sRetorno.AppendLine("A Propriedade \"TagAssinar\" precisa ser informado.");
            }

            // The lot is checked even when the earlier checks have already failed, so every
            // problem is reported in one message.
            using (DocumentoEletronicoLote documentoEletronicoLote = new DocumentoEletronicoLote(base.Conexao))
            {
                if (!documentoEletronicoLote.Exists(pGrupo, pEmpresa, pUF, (int)pTipoDocumento, pNumeroLote))
                {
                    sRetorno.AppendLine("Lote não encontrado no sistema DrateVio.");
                }
                else
                {
                    // Only the Situacao column is loaded. A lot whose Situacao is not 1 is refused
                    // unless LoteRejeitado reports it as rejected, so a rejected lot can be sent
                    // again.
                    if (documentoEletronicoLote.AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.Situacao)
                        .Select(pGrupo, pEmpresa, pUF, (int)pTipoDocumento, pNumeroLote).Situacao.Value != 1
                        && !documentoEletronicoLote.LoteRejeitado(pGrupo, pEmpresa, pUF, (int)pTipoDocumento, pNumeroLote))
                    {
                        sRetorno.AppendLine("Este Lote já foi transmitido.");
                    }
                }
            }
            return sRetorno.ToString();
        }

        /// <summary>
        /// Enviar o Arquivo para o WebService.
        /// </summary>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pUF">UF</param>
        /// <param name="pTipoDocumento">Tipo do Documento Eletrônico</param>
        /// <param name="pNumeroLote">Número do Lote</param>
        /// <returns>Objeto de resposta com os dados do processamento</returns>
        public virtual RetornoDrateVioVirtual2 Enviar(int pGrupo, int pEmpresa, string pUF, TipoDocumento pTipoDocumento, long pNumeroLote)
        {
            XmlDocument xmlGerado;
            RetornoGeracaoXml retornoGeracaoXml;
            // The lot keys are copied in at the start, so every early return below still
            // identifies which lot failed.
            RetornoDrateVioVirtual2 retorno = new RetornoDrateVioVirtual2()
            {
                TipoDocumento = pTipoDocumento,
                Grupo = pGrupo,
                Empresa = pEmpresa,
                UF = pUF,
                NumeroLote = pNumeroLote,
            };

            //Valida se há dados mínimos para enviar o documento eletrônico
            string sRetValidacao = this.ValidaDados(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
            // On a validation error nothing is loaded, generated or changed in the database.
            if (!string.IsNullOrEmpty(sRetValidacao))
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.ErroEnvio;
                retorno.Mensagem = sRetValidacao;
                return retorno;
            }

            //Carrega as Configurações
            try
            {
                Conexao.WriteLineLog("Carregando as Configurações.", TipoMensagemLog.Normal);
                // This must run before generation, signing and transmission, because those steps
                // read the certificate serial and other settings from Configuracao.
                this.Configuracao.Carregar(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, this.ServicoEnvio);

                retorno.AmbienteEmissao = this.Configuracao.AmbienteEmissao;
            }
            catch (Exception ex)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.ErroEnvio;
                retorno.SetMensagem("Ocorreu um erro ao Carregar as Configurações", ex);
                Conexao.WriteLineLog(retorno.Mensagem, TipoMensagemLog.Exception);
                return retorno;
            }

            //Gera o arquivo de envio
            try
            {
                Conexao.WriteLineLog("Iniciando Geração do Arquivo Xml.", TipoMensagemLog.Normal);
                // GerarArquivoEnvio is virtual, so a subclass can change how the XML is built
                // without touching this flow.
                retornoGeracaoXml = this.GerarArquivoEnvio(pGrupo, pEmpresa, pUF, pNumeroLote);

                Conexao.WriteLineLog("Xml Gerado.\n" + retornoGeracaoXml.XmlGerado.InnerXml, TipoMensagemLog.Normal);

                //Verifica se o arquivo contém erros para reportar
                if (retornoGeracaoXml.ContemErros)
                {
                    // sRetornoLog stays null for any FormaGeracao other than the two tested below,
                    // and that null is what gets logged and passed to RejeicaoForcada.
                    string sRetornoLog = null;

                    retorno.SituacaoProcessamento = SituacaoProcessamento.ErroEnvio;
                    retorno.Mensagem = retornoGeracaoXml.MensagemErro;
                    if (retornoGeracaoXml.FormaGeracao == FormaGeracaoXml.DrateVioVirtual)
                    {
                        // For XML built by DrateVioVirtual, the log points to the EDI export
                        // sequence, where the detailed errors can be found.
                        sRetornoLog = string.Format("Verifique o relatório de Log de Exportação de EDI, Sequência do Lote {0}.", retornoGeracaoXml.LoteExportacaoEdi.Sequencia);
                    }
                    else if (retornoGeracaoXml.FormaGeracao == FormaGeracaoXml.TerceiroVirtual)
                    {
                        sRetornoLog = "Erro ao gerar o Xml.";
                    }
                    Conexao.WriteLineLog(sRetornoLog, TipoMensagemLog.Exception);
                    using (DocumentoEletronicoLote documentoEletronicoLote = new DocumentoEletronicoLote(base.Conexao))
                    {
                        //Coloca o Lote com Transmissão com Erro Forçado
                        documentoEletronicoLote.RejeicaoForcada(pGrupo, pEmpresa, pUF, (int)pTipoDocumento, pNumeroLote, sRetornoLog);

                        // A contingency lot is only force-rejected. Any other lot is also voided
                        // through the Inutilizacao class for its type. Only CTe and
                        // NotaFiscalEletronica have a voiding branch, so other types are only
                        // rejected.
                        if (!DocumentoEletronicoLote.LoteEmissaoContingencia(base.Conexao, pGrupo, pEmpresa, pUF, (int)pTipoDocumento, pNumeroLote))
                        {
                            //Inutiliza o Lote
                            if (pTipoDocumento == TipoDocumento.CTe)
                            {
                                using (CTe.Inutilizacao inutilizacao = new CTe.Inutilizacao(base.Conexao))
                                {
                                    inutilizacao.InutilizarLote(pGrupo, pEmpresa, pUF, pNumeroLote, "Erro ao gerar o Xml, Falha de SCHEMA");
                                }
                            }
                            else if (pTipoDocumento == TipoDocumento.NotaFiscalEletronica)
                            {
                                using (NFe.Inutilizacao inutilizacao = new NFe.Inutilizacao(base.Conexao))
                                {
                                    inutilizacao.InutilizarLote(pGrupo, pEmpresa, pUF, pNumeroLote, "Erro ao gerar o Xml, Falha de SCHEMA");
                                }
                            }
                        }
                    }
                    // The lot has already been rejected, and possibly voided, so the caller gets
                    // ErroEnvio without anything being transmitted.
                    return retorno;
                }
                xmlGerado = retornoGeracaoXml.XmlGerado;
            }
            catch (Exception ex)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.ErroEnvio;
                retorno.SetMensagem("Ocorreu um erro ao tentar gerar o arquivo de Envio do Documento", ex);
                Conexao.WriteLineLog(retorno.Mensagem, TipoMensagemLog.Exception);
                return retorno;
            }

            //Transmitir os Lotes para o SEFAZ
            XmlDocument xmlRetornoEnvio;            
            // The XmlException catch must come before the general Exception catch, because C# does
            // not allow a catch for a derived type after a catch for its base. It mainly receives
            // the schema failure thrown inside TransmitirDocumentoSEFAZ.
            try
            {
                Conexao.WriteLineLog("Iniciando Transmissão do Arquivo Xml.", TipoMensagemLog.Normal);
                // AssinarXML runs before TransmitirDocumentoSEFAZ, so errors while signing are
                // also handled by the catches below.
                xmlRetornoEnvio = TransmitirDocumentoSEFAZ(pGrupo, pEmpresa, pUF, pNumeroLote, AssinarXML(xmlGerado));
            }
            catch (XmlException ex)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.ErroEnvio;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                Conexao.WriteLineLog(retorno.Mensagem, TipoMensagemLog.Exception);

                using (DocumentoEletronicoLote documentoEletronicoLote = new DocumentoEletronicoLote(base.Conexao))
                {
                    // The schema error text is stored on the lot. After that, the lot is voided
                    // the same way as when generation fails, unless it was issued in contingency.
                    documentoEletronicoLote.UpdateFalhaSchemaEnvio(pGrupo, pEmpresa, pUF, (int)TipoDocumento, pNumeroLote, ex.Message);

                    if (!DocumentoEletronicoLote.LoteEmissaoContingencia(base.Conexao, pGrupo, pEmpresa, pUF, (int)pTipoDocumento, pNumeroLote))
                    {
                        //Inutiliza o Lote
                        if (pTipoDocumento == TipoDocumento.CTe)
                        {
                            using (CTe.Inutilizacao inutilizacao = new CTe.Inutilizacao(base.Conexao))
                            {
                                inutilizacao.InutilizarLote(pGrupo, pEmpresa, pUF, pNumeroLote, "Erro ao gerar o Xml, Falha de SCHEMA");
                            }
                        }
                        else if (pTipoDocumento == TipoDocumento.NotaFiscalEletronica)
                        {
                            using (NFe.Inutilizacao inutilizacao = new NFe.Inutilizacao(base.Conexao))
                            {
                                inutilizacao.InutilizarLote(pGrupo, pEmpresa, pUF, pNumeroLote, "Erro ao gerar o Xml, Falha de SCHEMA");
                            }
                        }
                    }
                }

                return retorno;
            }
            catch (Exception ex)
            {
                // Other errors, including the wrapped exception thrown by GravarXmlBanco, only
                // mark the result as an error and leave the lot record unchanged.
                retorno.SituacaoProcessamento = SituacaoProcessamento.ErroEnvio;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                Conexao.WriteLineLog(retorno.Mensagem, TipoMensagemLog.Exception);
                return retorno;
            }

            //Processar o Retorno do Envio do Lote
            try
            {
                Conexao.WriteLineLog("Iniciando Processamento do Retorno do Sefaz.", TipoMensagemLog.Normal);
                // The args carry xmlGerado, the document held before signing was called, together
                // with the SEFAZ response and the loaded configuration.
                ProcessarRetornoLoteSefazEventArgs e = new ProcessarRetornoLoteSefazEventArgs(pGrupo, pEmpresa, pUF, this.TipoDocumento, pNumeroLote, xmlGerado, xmlRetornoEnvio, this.Configuracao);
                e.RetornoProcessamento = retorno;

                this.ProcessarRetorno(e);

                retorno = e.RetornoProcessamento;

                // Rejeitar is set by the handler. It force-rejects the lot with the handler's
                // MotivoRejeicao and turns the result into ErroEnvio.
                if (e.Rejeitar)
                {
                    //Coloca o Lote com Transmissão com Erro Forçado
                    using (DocumentoEletronicoLote documentoEletronicoLote = new DocumentoEletronicoLote(base.Conexao))
                    {
                        documentoEletronicoLote.RejeicaoForcada(pGrupo, pEmpresa, pUF, (int)this.TipoDocumento, pNumeroLote, e.MotivoRejeicao);
                    }
                    //Seta o objeto que vai retornar com o Status de Erro
                    e.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.ErroEnvio;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the handler or from the rejection step above lands here. The
                // lot is then force-rejected with the exception message added to a fixed prefix.
                retorno.SituacaoProcessamento = SituacaoProcessamento.ErroEnvio;
                retorno.SetMensagem("Ocorreu um erro ao tentar processar o retorno de envio do documento eletrônico", ex);
                Conexao.WriteLineLog(retorno.Mensagem, TipoMensagemLog.Exception);
                using (DocumentoEletronicoLote documentoEletronicoLote = new DocumentoEletronicoLote(base.Conexao))
                {
                    documentoEletronicoLote.RejeicaoForcada(pGrupo, pEmpresa, pUF, (int)this.TipoDocumento, pNumeroLote, "Erro no processamento do retorno de envio do SEFAZ: " + ex.Message);
                }
            }

            return retorno;
        }           

        #endregion

        #region Métodos Virtuais

        /// <summary>
        /// Gera o arquivo XML com o lote para ser enviado ao WebService
        /// </summary>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pUF">UF</param>
        /// <param name="pNumeroLote">Número do Lote</param>
        public virtual RetornoGeracaoXml GerarArquivoEnvio(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            // By default the work is given to the lot XML generator that ClassFactory picks for
            // this connection and configuration. The resulting RetornoGeracaoXml carries the
            // document, the error flag and the generation mode that Enviar checks.
            return ClassFactory.GetXmlLoteInterface(base.Conexao, this.Configuracao).GerarXml(pGrupo, pEmpresa, pUF, pNumeroLote);
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Transmite o XML para o SEFAZ
        /// </summary>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pUF">UF</param>
        /// <param name="pNumeroLote">Número do Lote de Transmissão</param>
        /// <param name="xmlRecepcaoLote">XML à ser enviado.</param>
        /// <returns>XML com a respota do Webservice do SEFAZ</returns>
        private XmlDocument TransmitirDocumentoSEFAZ(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument xmlRecepcaoLote)
        {
            // Files are stored per group and company, and each Save call also takes the service,
            // which decides where the file goes.
            FileSystem fileSystem = new FileSystem(pGrupo, pEmpresa);
            // An explicit name wins. Otherwise the lot number is padded to eight digits and the
            // suffix is added, so lot 45 with the default suffix becomes "00000045-env-lot.xml".
            string sNomeArquivoEnvio = !string.IsNullOrEmpty(this.NomeArquivoEnvio) ? 
                this.NomeArquivoEnvio : 
                pNumeroLote.ToString().PadLeft(8, '0') + this.SufixoArquivoEnvio + ".xml";
            string sNomeArquivoRetorno = !string.IsNullOrEmpty(this.NomeArquivoRetorno) ? 
                this.NomeArquivoRetorno : 
                pNumeroLote.ToString().PadLeft(8, '0') + this.SufixoArquivoRetorno + ".xml";

            //Validar Schema
            using (ValidaDocumento validaDocumento = new ValidaDocumento(this.Conexao))
            {
                // An empty result means the XML matches the schema for this document type and
                // configuration.
                string s = validaDocumento.ValidarSchema(xmlRecepcaoLote, this.TipoDocumento, this.Configuracao);
                if (!string.IsNullOrEmpty(s))
                {
                    this.Conexao.WriteLineLog("Retorno validação schema.\n" + s.ToString(), TipoMensagemLog.Normal);
                    
                    //Dica : deixe o arquivo mesmo que ele não seja válido, para que se possa verificar depois
                    fileSystem.Save(this.ServicoEnvio, sNomeArquivoEnvio, xmlRecepcaoLote);
                    this.Conexao.WriteLineLog("Gravando XML em disco.\n" + xmlRecepcaoLote.InnerXml, TipoMensagemLog.Normal);
                    // The invalid XML is saved under the send file name before the exception is
                    // raised, so it can be inspected later. Enviar's XmlException catch then
                    // records the schema failure on the lot.
                    fileSystem.Dispose();
                    

                    throw new XmlException(s);
                }
            }

            // The certificate is looked up by the configured serial, the same way as in
            // AssinarXML. The Transmitir handler must put the SEFAZ response into XmlResposta.
            TransmitirLoteSefazEventArgs transmitirLoteEventArgs = new TransmitirLoteSefazEventArgs(CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital), xmlRecepcaoLote, this.Configuracao);
            this.Conexao.WriteLineLog("eventArgs.\n" + transmitirLoteEventArgs.ToString(), TipoMensagemLog.Normal);
            // The subscribed handler is passed to TentarTransmitir, a ServiceBase member, which
            // performs the call.
            this.TentarTransmitir(this.Transmitir, transmitirLoteEventArgs);
            // The handler's response becomes the return value and is also what gets saved and
            // stored.
            XmlDocument xmlRetornoEnvio = transmitirLoteEventArgs.XmlResposta;

            //Grava o arquivo de envio no FileSystem
            fileSystem.Save(this.ServicoEnvio, sNomeArquivoEnvio, xmlRecepcaoLote);
            //Grava o arquivo de resposta no FileSystem
            fileSystem.Save(this.ServicoRetorno, sNomeArquivoRetorno, xmlRetornoEnvio);
            fileSystem.Dispose();

            //Grava os xml's do envio no banco de dados
            this.Conexao.WriteLineLog("Chama metodo GravarXmlBanco.",TipoMensagemLog.Normal);
            // If this call fails it throws a plain Exception, which Enviar's general transmission
            // catch handles.
            this.GravarXmlBanco(pGrupo, pEmpresa, pUF, pNumeroLote, xmlRecepcaoLote, xmlRetornoEnvio);

            // Only the key fields are filled in. The update therefore targets this lot, and the
            // special value below sets dtenvio to the database's current date and time.
            Types.DocumentoEletronicoLote documentoEletronicoLote = new Types.DocumentoEletronicoLote() 
            {
                Grupo = pGrupo , Empresa = pEmpresa, Uf = pUF, TipoDocumento = (int)this.TipoDocumento, NumeroLote = pNumeroLote
            };

            //Atualiza a data do envio
            documentoEletronicoLote.AddSpecialValues("dtenvio", Types.Enums.BancoDados.SpecialValues.CurrentDateTime);
            
            DocumentoEletronicoLote documentoEletronicoLoteBLL = new DocumentoEletronicoLote(Conexao);
            this.Conexao.WriteLineLog("Atualizando o lote.", TipoMensagemLog.Normal);
            documentoEletronicoLoteBLL.Update(documentoEletronicoLote);
            // The digest is taken from the signed XML that was actually sent.
            documentoEletronicoLoteBLL.UpdateDigestValueEnvio(pGrupo, pEmpresa, pUF, (int)this.TipoDocumento, pNumeroLote, xmlRecepcaoLote, true);

            // Only the first cStat of three digits that is followed by an xMotivo is captured.
            // Without RegexOptions.Singleline the dot does not cross line breaks, so both tags
            // must be on the same line of OuterXml to match. Convert.ToBoolean of a missing
            // setting is false.
            if (System.Text.RegularExpressions.Regex.Match(xmlRetornoEnvio.OuterXml, @"<cStat>(?<cStat>\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Groups["cStat"].Value == "678"
                && Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                // StackFrame(1) names the method that called this one, and that name is logged as
                // the sender.
                string remetente = new System.Diagnostics.StackFrame(1).GetMethod().ToString();
                string user = new LogSistema().ConsultaLogSistema(base.Conexao, "Transmição de Documento para SEFAZ");
                string destinatario = "Transmição de Documento para SEFAZ - Uso Indevido";
                LogSistema.GeraLogConsultas(base.Conexao, 1, remetente, user.ToString(), destinatario, false);
            }

            // When the setting is true, every transmission is logged, not only the responses
            // matched above.
            if (Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                // This logs the method three frames up the stack as the sender, along with the lot
                // keys built below.
                string remetente = new System.Diagnostics.StackFrame(3).GetMethod().ToString();
                StringBuilder message = new StringBuilder();
                message.AppendFormat(string.Format("Grupo: {0} ", pGrupo));
                message.AppendFormat(string.Format("Empresa: {0} ", pEmpresa));
                message.AppendFormat(string.Format("UF: {0} ", pUF));
                message.AppendFormat(string.Format("Número Lote: {0} ", pNumeroLote));
                string destinatario = "Transmição de Documento para SEFAZ";
                LogSistema.GeraLogConsultas(base.Conexao, 1, remetente, message.ToString(), destinatario, false);
            }

            return xmlRetornoEnvio;
        }        

        /// <summary>
        /// Assina o XML de Envio com o Certificado digital cadastrado nos Parâmetros de Configuração
        /// </summary>
        /// <param name="xmlAssinar">XML à ser assinado</param>
        /// <returns>XML assinado</returns>
        private XmlDocument AssinarXML(XmlDocument xmlAssinar)
        {
            // The AssinaturaDigital instance is disposed once the signed document has been
            // returned.
            using (AssinaturaDigital assinaturaDigital = new AssinaturaDigital())
            {
                X509Certificate2 x509Certificate2 = CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital);
                this.Conexao.WriteLineLog("Chama metodo assinaturaDigital.\n" + x509Certificate2 + "\nURI:" + this.TagAssinar + "\nXML:\n" + xmlAssinar.InnerXml, TipoMensagemLog.Normal);
                // The element named by TagAssinar is signed with the basic signature type.
                // ValidaDados only checks that TagAssinar is not empty.
                return assinaturaDigital.AssinaDocumento(x509Certificate2, this.TagAssinar, xmlAssinar, TipoAssinatura.Basica);
            }
        }

        /// <summary>
        /// Grava o XML de Envio e de Retorno do processamento enviado pelo SEFAZ
        /// </summary>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pUF">UF</param>
        /// <param name="pNumeroLote">Número do Lote</param>
        /// <param name="pXmlEnvio">XML de Envio</param>
        /// <param name="pXmlResposta">XML de Retorno do SEFAZ</param>
        private void GravarXmlBanco(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlEnvio, XmlDocument pXmlResposta)
        {
            try
            {
                // The sent XML is always stored. Only one of the two response columns is filled,
                // depending on TipoProcessamento.
                Types.XmlDocumentoEletronicoLote xmlDocumentoEletronicoLote = new Types.XmlDocumentoEletronicoLote()
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    TipoDocumento = (int)this.TipoDocumento,
                    Uf = pUF,
                    NumeroLote = pNumeroLote,
                    XmlEnvio = pXmlEnvio.OuterXml,
                };

                if (this.TipoProcessamento == TipoProcessamentoSEFAZ.Processado)
                {
                    xmlDocumentoEletronicoLote.XmlRetornoProcessamento = pXmlResposta.OuterXml;
                }
                else
                {
                    xmlDocumentoEletronicoLote.XmlRetornoEnvio = pXmlResposta.OuterXml;
                }

                //Atualiza data da inclusão
                xmlDocumentoEletronicoLote.AddSpecialValues("DtInc", Types.Enums.BancoDados.SpecialValues.CurrentDateTime);

                XmlDocumentoEletronicoLote xmlDocumentoEletronicoLoteBLL = new XmlDocumentoEletronicoLote(Conexao);
                //Verifica se existe o XmlDocumentoEletronicoLote, caso exista atualiza o registro, caso contrário insere.
                if (!xmlDocumentoEletronicoLoteBLL.Exists(pGrupo, pEmpresa, pUF, this.TipoDocumento, pNumeroLote))
                {
                    xmlDocumentoEletronicoLoteBLL.Insert(xmlDocumentoEletronicoLote);
                }
                else
                {
                    xmlDocumentoEletronicoLoteBLL.Update(xmlDocumentoEletronicoLote);
                }
            }
            catch (Exception ex)
            {
                // The new exception keeps the original message and the inner exception as text
                // only, and is not a child exception of the one raised here.
                throw new Exception(string.Format("Ocorreu um erro ao tentar gravar o XML no Banco de Dados: {0}\t{1}", ex.Message, ex.InnerException));
            }
        }

        #endregion
    }
}
