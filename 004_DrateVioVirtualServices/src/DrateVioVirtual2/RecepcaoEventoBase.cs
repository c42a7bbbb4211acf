/*
 * Sends an electronic-document event, such as a cancellation, to SEFAZ and records the outcome.
 * Enviar is the entry point: it validates and completes the arguments, loads the configuration,
 * generates the XML, signs it, checks it against the schema, and hands it to the Transmitir
 * subscriber. It then saves the sent and returned files and database rows and passes both XMLs to
 * the ProcessarRetorno subscriber. EnviarCancelamento first creates a cancellation event record
 * and then goes through Enviar. Most stage failures come back as a result with TransmissaoComErro,
 * and where a lote is known its database row is marked as rejected or as failing the schema.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.Types;
using System.Xml;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System.Security.Cryptography.X509Certificates;
using System.Configuration;
using System.Text;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Columns = DrateVio.Virtual.Types.Enums.Columns;
using ObjetoEnvio = DrateVio.Virtual.Types.DrateVioVirtual2.Enums.ObjetoEnvio;
using SpecialValues = DrateVio.Virtual.Types.Enums.BancoDados.SpecialValues;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;
using DocumentoEletronicoLote_Documento = DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Abstract base for event reception services. Conexao, Configuracao, TipoDocumento,
    /// ServicoEnvio, ServicoRetorno and TentarTransmitir are not declared here, so they come from
    /// ServiceBase or its ancestors.
    /// </summary>
    public abstract class RecepcaoEventoBase : ServiceBase
    {
        #region Propriedades

        public CaquEDICodigo CaquEDICodigo { get; set; }

        /// <summary>
        /// Decides which column of XmlDocumentoEletronicoLote receives the SEFAZ response in
        /// GravarXmlBanco. Sincrono, the constructor default, writes XmlRetornoProcessamento; any
        /// other value writes XmlRetornoEnvio.
        /// </summary>
        public TipoProcessamentoSEFAZ TipoProcessamento { get; set; }

        /// <summary>
        /// Name of the element that AssinarXML signs. ValidaDados rejects the request when it is
        /// null or empty, so a derived class or caller must set it before Enviar.
        /// </summary>
        public string TagAssinar { get; set; }

        /// <summary>
        /// Appended to the base file name in PreecherNomeArquivos. For example, a lote numbered 42
        /// holding several documents gives "00000042-env-lot.xml" and "00000042-rec.xml".
        /// </summary>
        public string SufixoArquivoEnvio { get; set; }
        public string SufixoArquivoRetorno { get; set; }

        /// <summary>
        /// When non-empty, these replace the whole computed file name. They are never cleared here,
        /// so a value set once is reused on every later send through the same instance.
        /// </summary>
        public string NomeArquivoEnvio { get; set; }
        public string NomeArquivoRetorno { get; set; }

        #endregion Propriedades

        #region Eventos

        /// <summary>
        /// Raised through TentarTransmitir with the certificate, signed XML and configuration. The
        /// response is read back from e.XmlResposta afterwards, so the handler must fill it in.
        /// </summary>
        public event TransmitirXmlGenericoAddHandler Transmitir;

        /// <summary>
        /// Called directly by Enviar after transmission. The handler may replace
        /// e.RetornoProcessamento and may set Rejeitar and MotivoRejeicao to force rejection of the
        /// lote.
        /// </summary>
        public event ProcessarRetornoAddHandler ProcessarRetorno;

        public delegate void ProcessarRetornoAddHandler(ProcessarRetornoEventoSefazEventArgs e);

        #endregion Eventos

        #region Construtores

        /// <summary>
        /// Sets the defaults that the other constructor and the file-naming step rely on: the envio
        /// and retorno suffixes, and synchronous processing.
        /// </summary>
        public RecepcaoEventoBase(PelvivioConnection pConexao)
            : base(pConexao)
        {
            SufixoArquivoEnvio = "-env-lot";
            SufixoArquivoRetorno = "-rec";
            TipoProcessamento = TipoProcessamentoSEFAZ.Sincrono;
        }

        /// <summary>
        /// ServicoEnvio selects the configuration loaded in Enviar and the folder for the sent
        /// file. ServicoRetorno selects the folder for the response file.
        /// </summary>
        public RecepcaoEventoBase(PelvivioConnection pConexao, TipoDocumento pTipoDocumento, ServicoDocumentoEletronico pServicoEnvio, ServicoDocumentoEletronico pServicoRetorno, CaquEDICodigo pCodigoCaquEDI)
            : this(pConexao)
        {
            TipoDocumento = pTipoDocumento;
            ServicoEnvio = pServicoEnvio;
            ServicoRetorno = pServicoRetorno;
            CaquEDICodigo = pCodigoCaquEDI;
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Gathers every problem as one line of text and returns an empty string when the request
        /// is valid, so callers test with IsNullOrEmpty rather than catching exceptions. It also
        /// completes args: for a Documento it copies in the lote that holds the document, and for
        /// an Evento it copies in the document and, when present, the lote. Its database calls are
        /// not wrapped in try, so their exceptions reach the caller of Enviar.
        /// </summary>
        private string ValidaDados(ArgumentContainter args)
        {
            StringBuilder erro = new StringBuilder();

            #region Validar Objeto

            // A C# event field is null when no handler is attached, so this catches a service that
            // was never wired up before Enviar.
            if (Transmitir == null)
            {
                erro.AppendLine("O evento \"Transmitir\" precisa ser informado.");
            }

            if (ProcessarRetorno == null)
            {
                erro.AppendLine("O evento \"ProcessarRetorno\" precisa ser informado.");
            }

            if (string.IsNullOrEmpty(TagAssinar))
            {
                erro.AppendLine("A Propriedade \"TagAssinar\" precisa ser informado.");
            }

            if (args.ObjetoEnvio == ObjetoEnvio.Nenhum)
            {
                erro.AppendLine("Especifique o tipo de objeto a ser transmitido (Lote, Documento ou Evento).");
            }

            if (args.Grupo == 0)
            {
                erro.AppendLine("Especifique o grupo do objeto a ser transmitido.");
            }

            if (args.Empresa == 0)
            {
                erro.AppendLine("Especifique o grupo do objeto a ser transmitido.");
            }

            if (args.TipoDocumento == TipoDocumento.Nenhum)
            {
                erro.AppendLine("Especifique o grupo do objeto a ser transmitido.");
            }

            // Each object kind must carry its own identifying data, checked through the matching
            // flag on args.
            if (args.ObjetoEnvio == ObjetoEnvio.Documento && !args.DocumentoEspecificado)
            {
                erro.AppendLine("O tipo de objeto a ser enviado é \"Documento\" mas os dados do documento não foram especificados.");
            }

            if (args.ObjetoEnvio == ObjetoEnvio.Lote && !args.LoteEspecificado)
            {
                erro.AppendLine("O tipo de objeto a ser enviado é \"Lote\" mas os dados do lote não foram especificados.");
            }

            if (args.ObjetoEnvio == ObjetoEnvio.Evento && !args.EventoEspecificado)
            {
                erro.AppendLine("O tipo de objeto a ser enviado é \"Evento\" mas os dados do evento não foram especificados.");
            }

            #endregion Validar Objeto

            // The database checks below run only when the matching data is present, so a request
            // that has already failed the checks above gets no second error for the same missing
            // data.
            BLL.DocumentoEletronicoLote loteBLL = new BLL.DocumentoEletronicoLote(Conexao);

            if (args.ObjetoEnvio == ObjetoEnvio.Lote && args.LoteEspecificado)
            {
                if (!loteBLL.Exists(args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, (int)args.Lote.TipoDocumento, args.Lote.NumeroLote))
                {
                    erro.AppendLine("Lote não encontrado no sistema DrateVio.");
                }
                else
                {
                    Types.DocumentoEletronicoLote lote = loteBLL.AddColumn(Columns.DocumentoEletronicoLote.Situacao).Select(args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, (int)args.Lote.TipoDocumento, args.Lote.NumeroLote);

                    // A lote passes only when its Situacao equals 1 or LoteRejeitado reports it as
                    // rejected. Any other situation is refused as already transmitted, which lets
                    // a rejected lote be sent again.
                    if (lote.Situacao.Value != 1 && !loteBLL.LoteRejeitado(args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, (int)args.Lote.TipoDocumento, args.Lote.NumeroLote))
                    {
                        erro.AppendLine("Este Lote já foi transmitido.");
                    }
                }
            }
            else if (args.ObjetoEnvio == ObjetoEnvio.Documento && args.DocumentoEspecificado)
            {
                // Finds the lote that contains this document. When none is found no error is added
                // and args keeps no lote, so later steps take the non-lote paths.
                Types.DocumentoEletronicoLote documentoEnvio = loteBLL.SelectPorDocumento(args.TipoDocumento, args.Documento.Grupo, args.Documento.Empresa, args.Documento.Filial, args.Documento.Unidade, args.Documento.CnpjEmissor, args.Documento.DiferenciadorNumero, args.Documento.Serie, args.Documento.Numero, false);

                if (documentoEnvio.HasRow)
                {
                    args.PreencheLote(documentoEnvio.Grupo, documentoEnvio.Empresa, args.TipoDocumento, documentoEnvio.Uf, documentoEnvio.NumeroLote);
                }
            }
            else if (args.ObjetoEnvio == ObjetoEnvio.Evento && args.EventoEspecificado)
            {
                BLL.DocumentoEletronicoEventoRegistrado eventoBLL = new BLL.DocumentoEletronicoEventoRegistrado(Conexao);

                // Only these columns are loaded. They are exactly the ones read below to fill args
                // and to check for a previous cancellation.
                eventoBLL.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.GrupoDocumento)
                    .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.EmpresaDocumento)
                    .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.FilialDocumento)
                    .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.UnidadeDocumento)
                    .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.CnpjCpfCodigoEmissorDocumento)
                    .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.DiferenciadorNumeroDocumento)
                    .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.SerieDocumento)
                    .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.TipoDocumento)
                    .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.NumeroLote)
                    .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.NumeroSequenciaDocumento)
                    .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.UfEmissorDocumento)
                    .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.DocumentoEletronicoEvento);

                Types.DocumentoEletronicoEventoRegistrado evento = eventoBLL.Select(args.Evento.Sequencia);

                // A missing event row adds no error here. Later steps then work from whatever args
                // already held.
                if (evento.HasRow)
                {
                    if (evento.NumeroLote.HasValue)
                    {
                        // The lote type is set to EventoAN whatever args.TipoDocumento holds, so
                        // later lote-keyed writes use that type.
                        args.PreencheLote(evento.GrupoDocumento.Value, evento.EmpresaDocumento.Value, TipoDocumento.EventoAN, evento.UfEmissorDocumento, evento.NumeroLote.Value);
                    }
                    args.PreencheDocumento(evento.GrupoDocumento.Value, evento.EmpresaDocumento.Value, evento.FilialDocumento.Value, evento.UnidadeDocumento.Value, evento.CnpjCpfCodigoEmissorDocumento, evento.DiferenciadorNumeroDocumento.Value, evento.SerieDocumento.Value, evento.NumeroSequenciaDocumento.Value);

                    // A cancellation event for a document that DocumentoEstaCancelado reports as
                    // already cancelled is refused before anything is generated or sent.
                    if (EnumHelper.EnumValueOf<TipoEventoDocumentoEletronico>(evento.DocumentoEletronicoEvento.Value) == TipoEventoDocumentoEletronico.Cancelamento)
                    {
                        BLL.DocumentoEletronicoCancelamento cancelamentoBLL = new BLL.DocumentoEletronicoCancelamento(Conexao);

                        if (cancelamentoBLL.DocumentoEstaCancelado(evento.TipoDocumento.Value, evento.GrupoDocumento.Value, evento.EmpresaDocumento.Value, evento.FilialDocumento.Value, evento.UnidadeDocumento.Value, evento.CnpjCpfCodigoEmissorDocumento, evento.DiferenciadorNumeroDocumento.Value, evento.SerieDocumento.Value, evento.NumeroSequenciaDocumento.Value))
                        {
                            erro.AppendLine("O documento já foi cancelado anteriormente.");
                        }
                    }
                }
            }

            return erro.ToString();
        }

        /// <summary>
        /// Looks up the document under this service's TipoDocumento and returns a failure if no row
        /// exists. Otherwise it registers a cancellation event with the justification and user and
        /// sends it through Enviar. The distribution XML is saved afterwards, whatever Enviar
        /// reported.
        /// </summary>
        public virtual RetornoDrateVioVirtual2Simples EnviarCancelamento(
                        int pGrupo,
                        int pEmpresa,
                        int pFilial,
                        int pUnidade,
                        string pCnpjCpfCodigoEmissor,
                        int pDiferenciadorNumero,
                        int pSerie,
                        int pNumero,
                        int pCodigoUsuario,
                        string pJustificativa)
        {

            #region Código

            // args starts as an event request with only group, company and type. ValidaDados fills
            // in the document and lote from the event row created below.
            ArgumentContainter args = new ArgumentContainter(pGrupo, pEmpresa, TipoDocumento);

            DocumentoEletronicoGenerico documentoOriginal = DocumentoEletronicoLote_Documento.DocumentoGenericoByDoc(
                Conexao,
                (int)this.TipoDocumento,
                pGrupo,
                pEmpresa,
                pFilial,
                pUnidade,
                pCnpjCpfCodigoEmissor,
                pDiferenciadorNumero,
                pSerie,
                pNumero
                );

            if (!documentoOriginal.HasRow)
            {
                return new RetornoDrateVioVirtual2Simples(false, string.Format("Documento de Numero {0} não localizado para cancelamento.", pNumero));
            }

            BLL.DocumentoEletronicoEventoRegistrado eventoBLL = new BLL.DocumentoEletronicoEventoRegistrado(Conexao);

            #region Montando Evento de Cancelamento

            args.ObjetoEnvio = ObjetoEnvio.Evento;
            // GerarEvento returns the sequence of the new event row. That sequence is all Enviar
            // needs to locate the event, its document and its lote.
            args.Evento.Sequencia = eventoBLL.GerarEvento(documentoOriginal, TipoEventoDocumentoEletronico.Cancelamento, pJustificativa, pCodigoUsuario, false, true, true);

            #endregion Montando Evento de Cancelamento

            RetornoDrateVioVirtual2 ret = Enviar(args);

            // Runs even when Enviar returned TransmissaoComErro, so the save step is attempted for
            // failed sends too.
            Maintenance.SalvarXMLDistribuicao sxml = new Maintenance.SalvarXMLDistribuicao(Conexao);
            sxml.SalvarXMLCancelamento(args.Evento.Sequencia, documentoOriginal.ChaveAcesso, (int)this.TipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero);

            // Only TransmissaoComErro counts as failure. Every other situation set by Enviar or by
            // the ProcessarRetorno handler is reported as success, together with Enviar's message.
            return new RetornoDrateVioVirtual2Simples() { Sucesso = ret.SituacaoProcessamento != Types.DrateVioVirtual2.Enums.SituacaoProcessamento.TransmissaoComErro, DescricaoRetorno = ret.Mensagem };

            #endregion Código
        }

        /// <summary>
        /// Runs the stages in a fixed order, each depending on the one before: validation,
        /// configuration, XML generation, signing and transmission, then return processing. Each
        /// stage except validation catches its exceptions, writes the error to the result, logs it
        /// and returns early. Validation problems are returned as a result without an exception.
        /// </summary>
        public virtual RetornoDrateVioVirtual2 Enviar(ArgumentContainter args)
        {
            #region Declaracoes

            XmlDocument xmlEnvio;
            XmlDocument xmlRetorno;
            RetornoGeracaoXml retorno;
            // The lote identifiers are copied from args before ValidaDados runs. For Documento or
            // Evento requests, the lote that validation fills in later does not appear in these
            // fields unless the ProcessarRetorno handler sets them.
            RetornoDrateVioVirtual2 retornoProcessamento = new RetornoDrateVioVirtual2()
            {
                TipoDocumento = args.TipoDocumento,
                Grupo = args.Lote.Grupo,
                Empresa = args.Lote.Empresa,
                UF = args.Lote.UF,
                NumeroLote = args.Lote.NumeroLote
            };

            #endregion Declaracoes

            #region Validar

            string erro = ValidaDados(args);

            if (!String.IsNullOrEmpty(erro))
            {
                retornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.TransmissaoComErro;
                retornoProcessamento.Mensagem = erro;
                return retornoProcessamento;
            }

            #endregion Validar

            #region Configurar Provider

            try
            {
                Conexao.WriteLineLog("Carregando as Configurações.", TipoMensagemLog.Debug);
                // Must come before generation and signing, which read Configuracao for the XML
                // factory, the certificate serial and the schema check. AmbienteEmissao is copied
                // only after a successful load.
                this.Configuracao.Carregar(args, this.ServicoEnvio);
                retornoProcessamento.AmbienteEmissao = Configuracao.AmbienteEmissao;
            }
            catch (Exception ex)
            {
                retornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.TransmissaoComErro;
                retornoProcessamento.SetMensagem("Ocorreu um erro ao Carregar as Configurações", ex);
                Conexao.WriteLineLog(retornoProcessamento.Mensagem, TipoMensagemLog.Error);
                return retornoProcessamento;
            }

            #endregion Configurar Provider

            #region Gerar XML

            try
            {
                Conexao.WriteLineLog("Iniciando Geração do Arquivo Xml.", TipoMensagemLog.Debug);

                // Virtual, so a derived class can replace how the XML is produced. ContemErros
                // signals a generation failure that was reported rather than thrown.
                retorno = GerarArquivoEnvio(args);

                if (retorno.ContemErros)
                {
                    string mensagemErro = null;

                    retornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.TransmissaoComErro;
                    retornoProcessamento.Mensagem = retorno.MensagemErro;

                    // The logged and rejection text depends on how the XML was generated. The
                    // message returned to the caller is retorno.MensagemErro either way, and for
                    // any other FormaGeracao mensagemErro stays null.
                    if (retorno.FormaGeracao == FormaGeracaoXml.Edi)
                    {
                        mensagemErro = string.Format("Verifique o relatório de Log de Exportação de EDI, Sequência do Lote {0}.", retorno.LoteExportacaoEdi.Sequencia);
                    }
                    else if (retorno.FormaGeracao == FormaGeracaoXml.Cels)
                    {
                        mensagemErro = "Erro ao gerar o Xml.";
                    }

                    Conexao.WriteLineLog(mensagemErro, TipoMensagemLog.Error);

                    // Forcing rejection here takes effect only when the request identifies a lote.
                    if (args.LoteEspecificado)
                    {
                        using (BLL.DocumentoEletronicoLote lote = new BLL.DocumentoEletronicoLote(Conexao))
                        {
                            lote.RejeicaoForcada(args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, (int)args.Lote.TipoDocumento, args.Lote.NumeroLote, mensagemErro);
                        }
                    }
                    return retornoProcessamento;
                }

                xmlEnvio = retorno.XmlGerado;
            }
            catch (Exception ex)
            {
                retornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.TransmissaoComErro;
                retornoProcessamento.SetMensagem("Ocorreu um erro ao tentar gerar o arquivo de Envio do Documento", ex);
                Conexao.WriteLineLog(retornoProcessamento.Mensagem, TipoMensagemLog.Error);
                return retornoProcessamento;
            }

            #endregion Gerar XML

            #region Enviar para o SEFAZ

            try
            {
                Conexao.WriteLineLog("Iniciando Transmissão do Arquivo Xml.", TipoMensagemLog.Debug);

                // Signs first, then transmits the signed document, so the schema check inside
                // TransmitirDocumentoSEFAZ sees the signature. The xmlEnvio later given to
                // ProcessarRetorno is the reference returned by generation, not the one returned
                // by AssinarXML.
                xmlRetorno = TransmitirDocumentoSEFAZ(args, AssinarXML(xmlEnvio));
            }
            catch (XmlException ex)
            {
                retornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.TransmissaoComErro;
                retornoProcessamento.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                Conexao.WriteLineLog(retornoProcessamento.Mensagem, TipoMensagemLog.Error);

                #region Registrar Erro do Schema de Envio no Banco


                if (args.LoteEspecificado)
                {
                    using (BLL.DocumentoEletronicoLote lote = new BLL.DocumentoEletronicoLote(Conexao))
                    {
                        lote.UpdateFalhaSchemaEnvio(args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, (int)args.Lote.TipoDocumento, args.Lote.NumeroLote, ex.Message);
                    }
                }

                #endregion Registrar Erro do Schema de Envio no Banco

                return retornoProcessamento;
            }
            catch (Exception ex)
            {
                retornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.TransmissaoComErro;
                retornoProcessamento.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                Conexao.WriteLineLog(retornoProcessamento.Mensagem, TipoMensagemLog.Error);
                return retornoProcessamento;
            }

            #endregion Enviar para o SEFAZ

            #region Processar Retorno

            try
            {
                Conexao.WriteLineLog("Iniciando Processamento do Retorno do Sefaz.", TipoMensagemLog.Debug);

                // Gives the handler both XMLs, the configuration, the request arguments and the
                // result object built so far.
                ProcessarRetornoEventoSefazEventArgs e = new ProcessarRetornoEventoSefazEventArgs(
                    xmlEnvio,
                    xmlRetorno,
                    this.Configuracao)
                {
                    RetornoProcessamento = retornoProcessamento,
                    Propriedades = args
                };

                // ValidaDados has already refused requests without a handler, so this call does
                // not need a null check.
                this.ProcessarRetorno(e);

                // The handler may have swapped the result object, so the returned value is taken
                // from the event args.
                retornoProcessamento = e.RetornoProcessamento;

                // The rejection uses args.Lote without checking LoteEspecificado, and uses the
                // service's TipoDocumento rather than args.Lote.TipoDocumento. After the
                // assignment above, e.RetornoProcessamento is the same object this method returns.
                if (e.Rejeitar)
                {
                    using (BLL.DocumentoEletronicoLote lote = new BLL.DocumentoEletronicoLote(Conexao))
                    {
                        lote.RejeicaoForcada(
                            args.Lote.Grupo,
                            args.Lote.Empresa,
                            args.Lote.UF,
                            (int)TipoDocumento,
                            args.Lote.NumeroLote,
                            e.MotivoRejeicao
                            );
                    }
                    e.RetornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.TransmissaoComErro;
                }
            }
            catch (Exception ex)
            {
                retornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.TransmissaoComErro;
                retornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno de envio do documento eletrônico", ex);
                Conexao.WriteLineLog(retornoProcessamento.Mensagem, TipoMensagemLog.Error);

                if (args.LoteEspecificado)
                {
                    using (BLL.DocumentoEletronicoLote lote = new BLL.DocumentoEletronicoLote(Conexao))
                    {
                        lote.RejeicaoForcada(
                            args.Lote.Grupo,
                            args.Lote.Empresa,
                            args.Lote.UF,
                            (int)TipoDocumento,
                            args.Lote.NumeroLote,
                            "Erro no processamento do retorno de envio do SEFAZ: " + ex.Message
                            );
                    }
                }
            }

            #endregion Processar Retorno

            return retornoProcessamento;
        }

        /// <summary>
        /// Default generation: the factory chooses an event XML interface from the connection and
        /// the loaded configuration, and that interface builds the document from args.
        /// </summary>
        public virtual RetornoGeracaoXml GerarArquivoEnvio(ArgumentContainter args)
        {
            var interfaceEvento = ClassFactory.GetXmlEventoInterface(Conexao, this.Configuracao);
            return interfaceEvento.GerarXmlEv(args);
        }

        /// <summary>
        /// Computes file names, checks the signed XML against the schema and transmits it through
        /// the Transmitir handler. It then saves both files, stores them in the database by lote or
        /// by event, stamps the lote's send date and optionally writes usage logs. A schema failure
        /// saves only the sent file and throws XmlException, which Enviar handles separately.
        /// </summary>
        private XmlDocument TransmitirDocumentoSEFAZ(ArgumentContainter args, XmlDocument xmlEnvio)
        {
            FileSystem arquivo = new FileSystem(args.Grupo, args.Empresa);

            string nomeArquivoEnvio, nomeArquivoRetorno;
            PreecherNomeArquivos(args, out nomeArquivoEnvio, out nomeArquivoRetorno);

            #region Validar Schema Documento

            using (ValidaDocumento validaDocumento = new ValidaDocumento(this.Conexao))
            {
                string erroSchema = validaDocumento.ValidarSchema(xmlEnvio, this.TipoDocumento, this.Configuracao);
                if (!string.IsNullOrEmpty(erroSchema))
                {
                    // The rejected XML is still written to disk before the exception, so it can be
                    // inspected. arquivo is disposed by hand here because it is not in a using
                    // block.
                    arquivo.Save(this.ServicoEnvio, nomeArquivoEnvio, xmlEnvio);
                    arquivo.Dispose();

                    throw new XmlException(erroSchema);
                }
            }

            #endregion Validar Schema Documento

            // The certificate is looked up by the serial held in the loaded configuration, the
            // same lookup AssinarXML uses.
            TransmitirXmlSefazEventArgs e = new TransmitirXmlSefazEventArgs(
                CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital), xmlEnvio, this.Configuracao);

            TentarTransmitir(Transmitir, e);

            XmlDocument xmlRetorno = e.XmlResposta;

            // Both files are written only after the handler returns. The sent file goes under
            // ServicoEnvio and the response under ServicoRetorno, with the names from
            // PreecherNomeArquivos.
            arquivo.Save(ServicoEnvio, nomeArquivoEnvio, xmlEnvio);
            arquivo.Save(ServicoRetorno, nomeArquivoRetorno, xmlRetorno);
            arquivo.Dispose();

            // Lote storage takes precedence. An event that ValidaDados linked to a lote is
            // therefore stored through GravarXmlBanco, not GravarXmlEvento.
            if (args.LoteEspecificado)
            {
                GravarXmlBanco(args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, args.Lote.NumeroLote, xmlEnvio, xmlRetorno);
            }
            else if (args.EventoEspecificado)
            {
                GravarXmlEvento(args.Evento.Sequencia, xmlEnvio, xmlRetorno);
            }

            if (args.LoteEspecificado)
            {
                // Only the key fields and the dtenvio special value are set, so the update touches
                // the send date of this lote row. Grupo and Empresa come from args itself rather
                // than args.Lote.
                Types.DocumentoEletronicoLote loteEnvio = new Types.DocumentoEletronicoLote
                {
                    Grupo = args.Grupo,
                    Empresa = args.Empresa,
                    TipoDocumento = (int)TipoDocumento,
                    Uf = args.Lote.UF,
                    NumeroLote = args.Lote.NumeroLote
                };

                loteEnvio.AddSpecialValues("dtenvio", SpecialValues.Now);

                BLL.DocumentoEletronicoLote.Update(this.Conexao, loteEnvio);
            }


            string nfe = xmlRetorno.OuterXml;
            // Captures, case-insensitively, the first three-digit cStat in the response text and
            // the xMotivo that follows it. If nothing matches, the cStat group value is empty and
            // the comparison below is false.
            Match idMatch = Regex.Match(nfe, @"<cStat>(?<cStat>\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", RegexOptions.IgnoreCase);
            // Convert.ToBoolean returns false for a missing setting (null) and throws
            // FormatException for text other than true or false. Only responses with cStat 678 get
            // this extra log entry.
            if (idMatch.Groups["cStat"].Value == "678" && Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                if (idMatch.Groups["cStat"].Value == "678")
                {

                    // StackFrame(1) names the method that called this one, and that name is
                    // recorded as the log's origin.
                    string strRotinaOrigem1 = new StackFrame(1).GetMethod().ToString();
                    LogSistema logSistema1 = new LogSistema();
                    string strTextoLog1 = logSistema1.ConsultaLogSistema(this.Conexao, "Envio de Evento Documento Eletronico ao SEFAZ");
                    string strErroTecnico1 = "Envio de Evento Documento Eletronico ao SEFAZ - Uso Indevido";
                    LogSistema.GeraLogConsultas(this.Conexao, 1, strRotinaOrigem1, strTextoLog1.ToString(), strErroTecnico1, false);
                }

            }

            // When the setting is on, every completed transmission writes a usage log with the
            // lote identifiers. Its origin is the method four frames up the call stack.
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                string strRotinaOrigem = new StackFrame(4).GetMethod().ToString();
                StringBuilder sbTextoLog = new StringBuilder();
                sbTextoLog.AppendFormat(String.Format("Tipo Documento: {0} ", args.Lote.TipoDocumento));
                sbTextoLog.AppendFormat(String.Format("Grupo: {0} ", args.Lote.Grupo));
                sbTextoLog.AppendFormat(String.Format("Empresa: {0} ", args.Lote.Empresa));
                sbTextoLog.AppendFormat(String.Format("UF: {0} ", args.Lote.UF));
                sbTextoLog.AppendFormat(String.Format("Número Lote: {0} ", args.Lote.NumeroLote));
                string strErroTecnico = "Envio de Evento Documento Eletronico ao SEFAZ";

                LogSistema.GeraLogConsultas(this.Conexao, 1, strRotinaOrigem, sbTextoLog.ToString(), strErroTecnico, false);
            }

            return xmlRetorno;
        }

        /// <summary>
        /// Signs the element named by TagAssinar with SHA1, using the certificate for the
        /// configured serial, and returns the signed document.
        /// </summary>
        private XmlDocument AssinarXML(XmlDocument xmlAssinar)
        {
            using (AssinaturaDigital assinatura = new AssinaturaDigital())
            {
                X509Certificate2 certificado = CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital);
                return assinatura.AssinaDocumento(certificado, TagAssinar, xmlAssinar, TipoAssinatura.SHA1);
            }
        }

        /// <summary>
        /// Inserts or updates the XML row for the lote key (group, company, UF, this service's
        /// document type, lote number). Any failure is rethrown as a plain Exception carrying the
        /// original message and inner exception text, which Enviar's general transmission catch
        /// then reports.
        /// </summary>
        private void GravarXmlBanco(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlEnvio, XmlDocument pXmlResposta)
        {
            try
            {
                Types.XmlDocumentoEletronicoLote xmlBanco = new Types.XmlDocumentoEletronicoLote()
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    TipoDocumento = (int)this.TipoDocumento,
                    Uf = pUF,
                    NumeroLote = pNumeroLote,
                    XmlEnvio = pXmlEnvio.OuterXml
                };

                if (TipoProcessamento == TipoProcessamentoSEFAZ.Sincrono)
                {
                    xmlBanco.XmlRetornoProcessamento = pXmlResposta.OuterXml;
                }
                else
                {
                    xmlBanco.XmlRetornoEnvio = pXmlResposta.OuterXml;
                }

                // DtInc is set to the current time on updates as well as inserts.
                xmlBanco.AddSpecialValues("DtInc", SpecialValues.Now);
                BLL.XmlDocumentoEletronicoLote xmlBLL = new BLL.XmlDocumentoEletronicoLote(this.Conexao);
                if (!xmlBLL.Exists(pGrupo, pEmpresa, pUF, this.TipoDocumento, pNumeroLote))
                {
                    xmlBLL.Insert(xmlBanco);
                }
                else
                {
                    xmlBLL.Update(xmlBanco);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Ocorreu um erro ao tentar gravar o XML no Banco de Dados: {0}\t{1}", ex.Message, ex.InnerException));
            }
        }

        /// <summary>
        /// Acts only on cancellation events; other event types store nothing here. It upserts the
        /// cancellation record with the parsed response unless that record already has a nonzero
        /// protocol. It then inserts the XML pair keyed by the access key taken from the event's
        /// IDEvento.
        /// </summary>
        private void GravarXmlEvento(long pSequenciaEvento, XmlDocument pXmlEnvio, XmlDocument pXmlResposta)
        {
            BLL.DocumentoEletronicoEventoRegistrado eventoBLL = new BLL.DocumentoEletronicoEventoRegistrado(Conexao);

            Types.DocumentoEletronicoEventoRegistrado evento = eventoBLL.Select(pSequenciaEvento);

            TipoEventoDocumentoEletronico eventoEnum = EnumHelper.EnumValueOf<TipoEventoDocumentoEletronico>(evento.DocumentoEletronicoEvento.Value);

            string chaveAcesso = BLL.DocumentoEletronicoEventoRegistrado.ExtrairChaveAcesso(evento.IDEvento);

            if (eventoEnum == TipoEventoDocumentoEletronico.Cancelamento)
            {
                using (BLL.DocumentoEletronicoCancelamento cancelamentoBLL = new BLL.DocumentoEletronicoCancelamento(Conexao))
                {
                    Types.DocumentoEletronicoCancelamento documentoCancelado = cancelamentoBLL
                        .AddColumn(Columns.DocumentoEletronicoCancelamento.DataProcessamento)
                        .AddColumn(Columns.DocumentoEletronicoCancelamento.NumeroProtocolo)
                        .SelectByDoc(evento.TipoDocumento.Value,
                            evento.GrupoDocumento.Value,
                            evento.EmpresaDocumento.Value,
                            evento.FilialDocumento.Value,
                            evento.UnidadeDocumento.Value,
                            evento.CnpjCpfCodigoEmissorDocumento,
                            evento.DiferenciadorNumeroDocumento.Value,
                            evento.SerieDocumento.Value,
                            evento.NumeroSequenciaDocumento.Value);

                    // A cancellation that already has a nonzero protocol is left unchanged, but
                    // its XML row below is still inserted.
                    if (!documentoCancelado.NumeroProtocolo.HasValue || documentoCancelado.NumeroProtocolo.Value == 0)
                    {
                        documentoCancelado.Grupo = evento.GrupoDocumento.Value;
                        documentoCancelado.Empresa = evento.EmpresaDocumento.Value;
                        documentoCancelado.Uf = evento.UfEmissorDocumento;
                        documentoCancelado.TipoDocumento = evento.TipoDocumento.Value;
                        documentoCancelado.AmbienteEmissao = evento.AmbienteEmissao;
                        documentoCancelado.Usuario = evento.CodigoUsuario.Value;
                        documentoCancelado.FilialDocumento = evento.FilialDocumento.Value;
                        documentoCancelado.UnidadeDocumento = evento.UnidadeDocumento.Value;
                        documentoCancelado.CnpjCpfCodigoEmissorDocumento = evento.CnpjCpfCodigoEmissorDocumento;
                        documentoCancelado.DiferenciadorNumeroDocumento = evento.DiferenciadorNumeroDocumento;
                        documentoCancelado.SerieDocumento = evento.SerieDocumento.Value;
                        documentoCancelado.NumeroSequenciaDocumento = evento.NumeroSequenciaDocumento.Value;
                        documentoCancelado.Justificativa = evento.Descricao;
                        // Status, reason and protocol are parsed from the response text. The
                        // processing date comes from the event date in the sent XML.
                        documentoCancelado.CodigoStatusResposta = XmlExtractorSefaz.ExtrairCodigoStatus(pXmlResposta.OuterXml);
                        documentoCancelado.DescricaoStatusResposta = XmlExtractorSefaz.ExtrairMotivo(pXmlResposta.OuterXml);
                        documentoCancelado.NumeroProtocolo = XmlExtractorSefaz.ExtrairNumeroProtocolo(pXmlResposta.OuterXml);
                        documentoCancelado.DtProcessamento = XmlExtractorSefaz.ExtrairDhEvento(pXmlEnvio);

                        if (pXmlEnvio != null)
                        {
                            documentoCancelado.XmlEnvio = pXmlEnvio.OuterXml;
                        }

                        if (pXmlResposta != null)
                        {
                            documentoCancelado.XmlRetornoProcessamento = pXmlResposta.OuterXml;
                        }

                        // HasRow tells an existing cancellation row, which is updated, from a new
                        // one, which first gets a sequence from GeraSequencia for its group,
                        // company, UF and type.
                        if (documentoCancelado.HasRow)
                        {
                            documentoCancelado.AddSpecialValues("dtalt", SpecialValues.Now);

                            cancelamentoBLL.Update(documentoCancelado);
                        }
                        else
                        {
                            documentoCancelado.Sequencia = cancelamentoBLL.GeraSequencia(evento.GrupoDocumento.Value, evento.EmpresaDocumento.Value, evento.UfEmissorDocumento.ToString(), evento.TipoDocumento.Value);
                            documentoCancelado.AddSpecialValues("dtinc", SpecialValues.Now);

                            cancelamentoBLL.Insert(documentoCancelado);
                        }
                    }
                }

                // Runs for every cancellation event, whether or not the record above was written.
                using (BLL.XmlDocumentoEletronicoCancelamento xmlCancelado = new BLL.XmlDocumentoEletronicoCancelamento(Conexao))
                {
                    xmlCancelado.Insert(chaveAcesso, XmlExtractorSefaz.ExtrairDhEvento(pXmlEnvio), pXmlEnvio, pXmlResposta);
                }
            }
        }

        /// <summary>
        /// Chooses the base name for the sent and returned files. A lote with exactly one document,
        /// or an explicit event, is named from its event as access key, event type and event
        /// sequence. A lote with any other count uses the lote number padded to eight digits, so 42
        /// gives "00000042". Anything left empty falls back to a timestamp.
        /// </summary>
        private void PreecherNomeArquivos(ArgumentContainter args, out string nomeArquivoEnvio, out string nomeArquivoRetorno)
        {
            string nomeArquivo = string.Empty;

            BLL.DocumentoEletronicoEventoRegistrado eventoReg = new BLL.DocumentoEletronicoEventoRegistrado(Conexao);

            eventoReg.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.SequenciaEvento)
                .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.DocumentoEletronicoEvento)
                .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.IDEvento);

            Types.DocumentoEletronicoEventoRegistrado evento = new Types.DocumentoEletronicoEventoRegistrado();

            if (args.LoteEspecificado)
            {
                // Only a single-document lote is looked up by event, because SelectByLote yields a
                // single event row.
                if (BLL.DocumentoEletronicoLote.QuantidadeDocumentos(Conexao, args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, (int)args.Lote.TipoDocumento, args.Lote.NumeroLote) == 1)
                {
                    evento = eventoReg.SelectByLote(args.Lote.Grupo, args.Lote.Empresa, args.Lote.NumeroLote);
                }
                else
                {
                    nomeArquivo = args.Lote.NumeroLote.ToString().PadLeft(8, '0');
                }
            }
            else if (args.EventoEspecificado)
            {
                evento = eventoReg.Select(args.Evento.Sequencia);
            }
            else
            {
                // A request with neither lote nor event cannot be named. The exception reaches
                // Enviar's general transmission catch.
                throw new NotImplementedException("Forma de envio de pedido de registro de evento não implementada.");
            }

            // An event row without IDEvento keeps the earlier name, which is either empty or the
            // padded lote number.
            if (evento.HasRow && evento.IDEvento != null)
            {
                string chaveAcesso = BLL.DocumentoEletronicoEventoRegistrado.ExtrairChaveAcesso(evento.IDEvento);
                nomeArquivo = chaveAcesso + "-" + evento.DocumentoEletronicoEvento.Value + "-" + evento.SequenciaEvento;
            }

            eventoReg.Dispose();
            evento.Dispose();

            if (string.IsNullOrEmpty(nomeArquivo))
            {
                // Timestamp fallback to the second, for example "20240101120000" followed by the
                // suffix.
                nomeArquivo = DateTime.Now.ToString("yyyyMMddHHmmss");
            }

            // An explicit NomeArquivoEnvio or NomeArquivoRetorno replaces the computed name,
            // suffix and extension altogether.
            nomeArquivoEnvio = string.IsNullOrEmpty(NomeArquivoEnvio) ? nomeArquivo + SufixoArquivoEnvio + ".xml" : NomeArquivoEnvio;
            nomeArquivoRetorno = string.IsNullOrEmpty(NomeArquivoRetorno) ? nomeArquivo + SufixoArquivoRetorno + ".xml" : NomeArquivoRetorno;
        }

        #endregion Métodos
    }
}
