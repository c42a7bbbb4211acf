/*
 * Queries the tax authority (SEFAZ) for the current status of one electronic document identified
 * by its access key, for a subclass to specialise. Consultar checks that both events are attached,
 * then loads the web service configuration in one of two ways. For the company's own document it
 * uses the document's batch in the database. For a third-party document it uses the access key and
 * the state parameter table. It builds the request with GerarXmlSituacao, and
 * TransmitirDocumentoSEFAZ validates, transmits, logs and saves it. For own documents Consultar
 * then stores the response and raises ProcessarRetorno. The instance fields xmlretorno,
 * DocumentoEletronico and Configuracao carry state between these steps and across calls.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using Ambiente = DrateVio.Virtual.Types.Enums.Ambiente;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    public abstract class ConsultaSituacaoBase : ServiceBase
    {
        /// <summary>
        /// Delegate para o evento Processar Retorno
        /// </summary>
        /// <param name="e"></param>
        public delegate void ProcessarRetornoAddHandler(ProcessarRetornoDocumentoSefazEventArgs e);

        /// <summary>
        /// Evento para a Transmissão do Documento ao SEFAZ
        /// </summary>
        [field: NonSerialized]
        public event ServiceBase.TransmitirXmlDocumentoAddHandler Transmitir;

        /// <summary>
        /// Evento para tratamento do Processamento do Retorno da SEFAZ
        /// </summary>
        [field: NonSerialized]
        public event ProcessarRetornoAddHandler ProcessarRetorno;

        /// <summary>
        /// Informa o tipo de Processamento da consulta financeira
        /// </summary>
        public TipoProcessamentoConsulta TipoProcessamento { get; set; }

        /// <summary>
        /// Pega o XML_Retorno em Formato String
        /// </summary>
        public string XmlRetorno
        {
            // Exposes the last response held in xmlretorno as text, so callers need not touch the
            // XmlDocument.
            get
            {
                // Null before any query, and also after a call that failed before a response
                // arrived, because Consultar clears xmlretorno at its start.
                if (this.xmlretorno == null)
                {
                    return null;
                }

                return this.xmlretorno.OuterXml;
            }
        }

        /// <summary>
        /// Retorno em Formato XML do DrateVio
        /// </summary>
        public XmlDocument xmlretorno;

        /// <summary>
        /// Objeto Básico do Documento Eletrônico que será Transmitido ao SEFAZ
        /// </summary>
        public DocumentoEletronicoGenerico DocumentoEletronico { get; set; }

        /// <summary>
        /// Sufixo do Arquivo de envio. Ex: '-ped-sit.xml'
        /// </summary>
        public string SufixoArquivoEnvio { get; set; }

        /// <summary>
        /// Sufixo do Arquivo de Processamento. Ex: '-pro-sit.xml'
        /// </summary>
        public string SufixoArquivoRetorno { get; set; }

        /// <summary>
        /// Propriedade sobreescrita, caso não seja informado será utilizado o suxifo informado
        /// </summary>
        public string NomeArquivoEnvio { get; set; }

        /// <summary>
        /// Propriedade sobreescrita, caso não seja informado será utilizado o suxifo informado
        /// </summary>
        public string NomeArquivoRetorno { get; set; }

        /// <summary>
        /// Construtor da Classe ConsultaSituacaoBase
        /// </summary>
        /// <param name="pConexao">Conexão com o Banco de Dados</param>
        public ConsultaSituacaoBase(PelvivioConnection pConexao)
            : base(pConexao)
        {
            // Default names become "<access key>-ped-sit.xml" for the request and "<access
            // key>-sit.xml" for the response, unless NomeArquivoEnvio or NomeArquivoRetorno are
            // set.
            this.DocumentoEletronico = new DocumentoEletronicoGenerico();
            this.SufixoArquivoEnvio = "-ped-sit";
            this.SufixoArquivoRetorno = "-sit";
        }

        /// <summary>
        /// Validação dos Dados
        /// Valida se o Transmitir foi preenchido por exemplo
        /// </summary>
        /// <returns></returns>
        public string ValidaDados()
        {
            // Collects one line per missing handler, so the result is an empty string exactly when
            // both Transmitir and ProcessarRetorno are attached.
            StringBuilder erro = new StringBuilder();

            if (this.Transmitir == null)
            {
                erro.AppendLine("O evento \"Transmitir\" precisa ser informado.");
            }
            if (this.ProcessarRetorno == null)
            {
                erro.AppendLine("O evento \"ProcessarRetorno\" precisa ser informado.");
            }

            return erro.ToString();
        }

        /// <summary>
        /// Consulta o Status Atual do Documento Eletrônico no SEFAZ
        /// </summary>
        /// <param name="pChaveAcesso"></param>
        /// <param name="pConsultarTerceiro"></param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pFilial"></param>
        /// <param name="pUnidade"></param>
        /// <returns></returns>
        public RetornoDrateVioVirtual2Simples Consultar(string pChaveAcesso, bool pConsultarTerceiro = false, int pGrupo = 0, int pEmpresa = 0, int pFilial = 0, int pUnidade = 0)
        {
            // Cleared so that XmlRetorno never shows the response of an earlier call when this one
            // fails before transmission.
            xmlretorno = null;

            XmlDocument xmlRecepcaoDocumento = null;
            Types.DocumentoEletronicoLote lote = null;

            // Starts as success; every failure path below sets Sucesso to false and returns early
            // or falls through to the end.
            RetornoDrateVioVirtual2Simples retorno =
                    new RetornoDrateVioVirtual2Simples
                    {
                        Sucesso = true,
                    };

            //Valida antes de qualquer processamento se os parâmetros nécessarios foram informados
            string erros = this.ValidaDados();
            // Runs before any database or network access; it is also what allows the direct call
            // to ProcessarRetorno further down without a null check.
            if (!string.IsNullOrEmpty(erros))
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = erros;
                return retorno;
            }

            // Own documents are resolved through the database and their batch; third-party
            // documents go through the else branch using only the access key and the caller's
            // grupo, empresa, filial and unidade.
            if (!pConsultarTerceiro)
            {
                //Carrega o Objeto Básico do Documento Eletrônico pela Chave de Acesso
                this.DocumentoEletronico = BLL.DocumentoEletronicoLote_Documento.DocumentoGenericoByChaveAcesso(this.Conexao, pChaveAcesso);

                //Consultar o Lote do Documento que foi solicitado a consulta
                BLL.DocumentoEletronicoLote loteBLL = new BLL.DocumentoEletronicoLote(this.Conexao);
                // After this point lote is only read for Grupo, Empresa, Uf, TipoDocumento and
                // NumeroLote, which feed the configuration load and the stored XML record.
                loteBLL.AddColumnsPK();

                lote = loteBLL.SelectPorDocumento(
                    this.DocumentoEletronico.TipoDocumento,
                    this.DocumentoEletronico.Grupo,
                    this.DocumentoEletronico.Empresa,
                    this.DocumentoEletronico.Filial,
                    this.DocumentoEletronico.Unidade,
                    this.DocumentoEletronico.CnpjCpfCodigoEmissor,
                    this.DocumentoEletronico.DiferenciadorNumero,
                    this.DocumentoEletronico.Serie,
                    this.DocumentoEletronico.NumeroSequencia,
                    false);

                // Without a batch there is nothing to load configuration from or to attach the
                // response to, so the call fails here.
                if (!lote.HasRow)
                {
                    retorno.Sucesso = false;
                    retorno.DescricaoRetorno = "Lote do documento não foi localizado";
                    return retorno;
                }

                //Tenta carregar as Configurações para conexão com o WebService
                try
                {
                    this.Configuracao.Carregar(lote.Grupo, lote.Empresa, lote.Uf, this.DocumentoEletronico.TipoDocumento, lote.NumeroLote, this.ServicoEnvio);
                }
                catch (Exception ex)
                {
                    retorno.Sucesso = false;
                    retorno.SetMensagem("Ocorreu um erro ao Carregar as Configurações", ex);
                    return retorno;
                }
            }
            else
            {
                try
                {
                    // The document type is derived from the access key itself, because no database
                    // row is available for a third-party document.
                    Types.Enums.TipoDocumento tipoDocumento = BLL.TipoDocumento.TipoDocumentoChaveAcesso(pChaveAcesso);

                    // The general load runs first; the state, IBGE code, URL and versions it sets
                    // are then overwritten below.
                    this.Configuracao.Carregar(
                        tipoDocumento,
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade, this.ServicoEnvio, "", pChaveAcesso
                        );

                    // The first two characters of the key are read as the state's IBGE code; for
                    // example, a key starting with "35" gives 35. A shorter or non-numeric key
                    // throws, and the catch below turns that into a failed result.
                    int codigoUFIBGE = Convert.ToInt32(pChaveAcesso.Substring(0, 2));
                    Types.Estado estado = BLL.Estado.Select(this.Conexao, codigoUFIBGE);

                    // A missing or zero code stops the query here, so no request goes out without
                    // a resolved state.
                    if (!estado.CodigoIBGE.HasValue || estado.CodigoIBGE.Value == 0)
                    {
                        throw new Exception(string.Format("Código do IBGE da Estado {0} não informado.", this.Configuracao.UF.ToString()));
                    }

                    //A Carga automática na classe de configuração nao está correta, por isso, carrega manualmente para a sefaz do processamento.
                    this.Configuracao.UF = estado.Sigla;
                    // Parameters are looked up for country "BRA", the resolved state abbreviation,
                    // the document type and the sending service.
                    this.Configuracao.CodigoIBGEEstado = estado.CodigoIBGE.Value;
                    Types.Estado_ParametroDocumentoEletronico parametroDocumentoEletronico = BLL.Estado_ParametroDocumentoEletronico.Select(
                        this.Conexao,
                        "BRA",
                        this.Configuracao.UF.ToString(),
                        (int)this.Configuracao.TipoDocumento,
                        (int)ServicoEnvio);
                    // Without a parameter row there is no web service URL, so this throws and the
                    // catch below reports a configuration error.
                    if (!parametroDocumentoEletronico.HasRow)
                    {
                        throw new Exception(string.Format("Não foi possível obter a URL do WebService pois os Parâmetros de Documento Eletrônico da UF {0} ", this.Configuracao.UF.ToString()));

                    }
                    // The production URL is used only when AmbienteEmissao is Producao; any other
                    // environment uses the homologation URL.
                    this.Configuracao.UrlWebService = this.Configuracao.AmbienteEmissao == Ambiente.Producao
                        ? parametroDocumentoEletronico.URLWebServiceDocumentoEletronicoProducao
                        : parametroDocumentoEletronico.URLWebServiceDocumentoEletronicoHomologacao;

                    // Versao goes into the request's versao attribute, while VersaoProjeto comes
                    // from a separate lookup by state and type.
                    this.Configuracao.Versao = parametroDocumentoEletronico.VersaoLayout;
                    this.Configuracao.VersaoProjeto = BLL.Estado_ParametroDocumentoEletronico.VersaoLayout(this.Conexao, this.Configuracao.UF.ToString(), this.Configuracao.TipoDocumento);
                }
                catch (Exception ex)
                {
                    retorno.Sucesso = false;
                    retorno.SetMensagem("Ocorreu um erro ao Carregar as Configurações", ex);
                    return retorno;
                }
            }

            //Consulta o status do Documento Eletrônico ao SEFAZ
            try
            {
                // In the third-party path DocumentoEletronico is not reloaded, so
                // TransmitirDocumentoSEFAZ uses whatever the instance already holds for file paths
                // and log parameters.
                xmlRecepcaoDocumento = this.GerarXmlSituacao(pChaveAcesso);
                xmlretorno = this.TransmitirDocumentoSEFAZ(this.DocumentoEletronico, xmlRecepcaoDocumento);

                // Only own documents have a batch, so only they get the response stored against
                // it.
                if (!pConsultarTerceiro)
                {
                    BLL.XmlDocumentoEletronicoLote_Documento XmlDocumentoBLL = new BLL.XmlDocumentoEletronicoLote_Documento(this.Conexao);

                    Types.XmlDocumentoEletronicoLote_Documento xmlDocumento = new Types.XmlDocumentoEletronicoLote_Documento();
                    xmlDocumento.Grupo = lote.Grupo;
                    xmlDocumento.Empresa = lote.Empresa;
                    xmlDocumento.Uf = lote.Uf;
                    xmlDocumento.TipoDocumento = lote.TipoDocumento;
                    xmlDocumento.NumeroLote = lote.NumeroLote;
                    // A sequence is generated before checking for an existing row;
                    // SelectByLoteDocumento then decides between Update and Insert.
                    xmlDocumento.Sequencia = XmlDocumentoBLL.GeraSequencia(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote);
                    xmlDocumento.FilialDocumento = this.DocumentoEletronico.Filial;
                    xmlDocumento.UnidadeDocumento = this.DocumentoEletronico.Unidade;
                    xmlDocumento.CnpjCpfCodigoEmissorDocumento = this.DocumentoEletronico.CnpjCpfCodigoEmissor;
                    xmlDocumento.DIferencIDorNumeroDocumento = this.DocumentoEletronico.DiferenciadorNumero;
                    xmlDocumento.SerieDocumento = this.DocumentoEletronico.Serie;
                    xmlDocumento.DtEmissaoDocumento = this.DocumentoEletronico.DtEmissao;
                    xmlDocumento.NumeroSequenciaDocumento = this.DocumentoEletronico.NumeroSequencia;
                    xmlDocumento.XmlDocumento = xmlretorno.InnerXml.ToString();
                    if (XmlDocumentoBLL.SelectByLoteDocumento(xmlDocumento).HasRow)
                    {
                        XmlDocumentoBLL.Update(xmlDocumento);
                    }
                    else
                    {
                        XmlDocumentoBLL.Insert(xmlDocumento);
                    }
                }

            }
            catch (WebException ex)
            {
                // The three handlers give the same message, but the more specific WebException and
                // XmlException must come before Exception. A schema failure reaches the
                // XmlException handler.
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                return retorno;
            }
            catch (XmlException ex)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                return retorno;
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                return retorno;
            }

            // Gathers the handler's DescricaoRetorno and any later exception message. For example,
            // a handler text "A" followed by a failure "B" gives "A,B". If the handler itself
            // throws, only its message is kept.
            List<string> erroRetorno = new List<string>();
            try
            {
                // Third-party queries skip ProcessarRetorno entirely and return the
                // still-successful result with the response in XmlRetorno.
                if (!pConsultarTerceiro)
                {
                    ProcessarRetornoDocumentoSefazEventArgs eventoProcessarRetornoSefaz =
                        new ProcessarRetornoDocumentoSefazEventArgs(this.DocumentoEletronico, xmlRecepcaoDocumento, xmlretorno, this.Configuracao)
                        {
                            RetornoProcessamento = retorno
                        };

                    // The handler receives retorno through RetornoProcessamento and may replace
                    // it, which is why retorno is re-read from the event arguments.
                    this.ProcessarRetorno(eventoProcessarRetornoSefaz);
                    retorno = eventoProcessarRetornoSefaz.RetornoProcessamento;
                    erroRetorno.Add(retorno.DescricaoRetorno);
                    // A rejection requested by the handler is written to the database for this
                    // document's access key within its batch before the result is marked as
                    // failed.
                    if (eventoProcessarRetornoSefaz.Rejeitar)
                    {
                        using (BLL.DocumentoEletronicoLote_Documento loteDocumento = new BLL.DocumentoEletronicoLote_Documento(this.Conexao))
                        {
                            loteDocumento.RejeicaoForcada(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento,
                                lote.NumeroLote, eventoProcessarRetornoSefaz.DocumentoEletronico.ChaveAcesso,
                                eventoProcessarRetornoSefaz.MotivoRejeicao);
                        }

                        // retorno and the event's RetornoProcessamento are the same object here,
                        // so this also marks the returned result as failed.
                        eventoProcessarRetornoSefaz.RetornoProcessamento.Sucesso = false;

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during processing or forced rejection marks the result as failed,
                // but xmlretorno still holds the response.
                erroRetorno.Add(ex.Message);
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Join(",", erroRetorno.ToArray());
            }
            return retorno;
        }

        /// <summary>
        /// Monta o XML de Consulta da Situacao do Documento Eletrônico
        /// </summary>
        /// <param name="pChaveAcesso"></param>
        /// <returns></returns>
        private XmlDocument GerarXmlSituacao(string pChaveAcesso)
        {
            // The type abbreviation sets the root element, the namespace and the key element. For
            // example, an abbreviation "XY" gives a root consSitXY, the namespace suffix "xy" and
            // a key element chXY.
            string sigla = BLL.DocumentoEletronicoLote.SiglaDocumento(this.TipoDocumento);

            //Gera o XML
            System.Text.StringBuilder sbXML = new System.Text.StringBuilder();
            sbXML.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sbXML.AppendFormat("<consSit{0} xmlns=\"http://www.portalfiscal.inf.br/{1}\" versao=\"{2}\">", sigla, sigla.ToLower(), this.Configuracao.Versao);
            sbXML.AppendFormat("<tpAmb>{0}</tpAmb>", this.Configuracao.AmbienteEmissao.GetXmlEnumValue());
            // The service text is fixed; only the environment, version, type abbreviation and
            // access key vary between requests.
            sbXML.AppendFormat("<xServ>CONSULTAR</xServ>");
            sbXML.AppendFormat("<ch{0}>{1}</ch{0}>", sigla, pChaveAcesso);
            sbXML.AppendFormat("</consSit{0}>", sigla);

            XmlDocument xml = new XmlDocument();
            // Parsing the built text means a key containing markup characters throws XmlException
            // here, which Consultar reports as a transmission error.
            xml.LoadXml(sbXML.ToString());

            return xml;
        }

        /// <summary>
        /// Método Responsável por Realizar a Transmissão do XML para o SEFAZ
        /// Roda as Validações / Schemas e Carrega os Certificados
        /// </summary>
        /// <param name="pDocumento"></param>
        /// <param name="pXmlConsSit"></param>
        /// <returns></returns>
        private XmlDocument TransmitirDocumentoSEFAZ(DocumentoEletronicoGenerico pDocumento, XmlDocument pXmlConsSit)
        {
            //Salva os Arquivos de Envio e Retorno
            FileSystem fileSystem = new FileSystem(pDocumento.Grupo, pDocumento.Empresa);

            // An explicit NomeArquivoEnvio wins; otherwise the name is the document's access key
            // plus the suffix, for example "K-ped-sit.xml" for a key K.
            string nomeArquivoEnvio = !string.IsNullOrEmpty(NomeArquivoEnvio) ? NomeArquivoEnvio :
                string.Concat(pDocumento.ChaveAcesso, this.SufixoArquivoEnvio, ".xml");

            string nomeArquivoRetorno = !string.IsNullOrEmpty(NomeArquivoRetorno) ? NomeArquivoRetorno :
                string.Concat(pDocumento.ChaveAcesso, this.SufixoArquivoRetorno, ".xml");

            // Validation runs before the certificate is loaded or anything is sent, so an invalid
            // request never reaches the web service.
            using (ValidaDocumento validaDocumento = new ValidaDocumento(this.Conexao))
            {
                string erroMensagem = validaDocumento.ValidarSchema(pXmlConsSit, this.TipoDocumento, this.Configuracao);
                if (!string.IsNullOrEmpty(erroMensagem))
                {
                    // On a schema error only the request file is saved, so it can be inspected,
                    // before the XmlException propagates to Consultar.
                    fileSystem.Save(this.ServicoEnvio, nomeArquivoEnvio, pXmlConsSit);
                    fileSystem.Dispose();

                    throw new XmlException(erroMensagem);
                }
            }

            //Valida os Dados
            TransmitirDocumentoSefazEventArgs eventoTransmitirDocumento
                = new TransmitirDocumentoSefazEventArgs(CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital), pXmlConsSit, this.Configuracao);
            //CHAMA EVENTO PARA FAZER A CONEXAO COM O SEFAZ
            TentarTransmitir(Transmitir, eventoTransmitirDocumento);
            // The response is read from the event arguments after TentarTransmitir has run the
            // Transmitir handlers.
            XmlDocument xmlResultado = eventoTransmitirDocumento.XmlResposta;

            //Grava Log de Acesso a Consumo de Servicos SEFAZ
            string workStrarCStat = Regex.Match(xmlResultado.OuterXml, @"<cStat>(?<cStat>\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", RegexOptions.IgnoreCase).Groups["cStat"].Value;
            // The regex takes the three-digit cStat before the first following xMotivo. Without a
            // match the group is empty, so this test is false. A missing
            // LogarUtilizacaoServicosSefaz setting converts to false, while non-boolean text makes
            // Convert.ToBoolean throw.
            if ((workStrarCStat == "678") && (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"])))
            {
                // StackFrame(1) names this method's direct caller, while StackFrame(3) below names
                // a method three frames up; both depend on the actual call depth.
                string metodo = (new System.Diagnostics.StackFrame(1)).GetMethod().ToString();
                string TipoConsumoId = new BLL.LogSistema().ConsultaLogSistema(Conexao, "Consultar documento eletronico");
                string Mensagem = "Consultar documento eletronico - Uso Indevido";
                BLL.LogSistema.GeraLogConsultas(Conexao, 1, metodo, TipoConsumoId.ToString(), Mensagem, false);
            }
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                // Runs for every response when logging is enabled, independently of the cStat
                // check above, so a matching response is logged twice.
                string metodo = (new System.Diagnostics.StackFrame(3)).GetMethod().ToString();
                StringBuilder Parametros = new StringBuilder();
                Parametros.AppendFormat(string.Format("Tipo Documento: {0} ", pDocumento.TipoDocumento));
                Parametros.AppendFormat(string.Format("Grupo: {0} ", pDocumento.Grupo));
                Parametros.AppendFormat(string.Format("Empresa: {0} ", pDocumento.Empresa));
                Parametros.AppendFormat(string.Format("Filial: {0} ", pDocumento.Filial));
                Parametros.AppendFormat(string.Format("Unidade: {0} ", pDocumento.Unidade));
                Parametros.AppendFormat(string.Format("Diferenciador: {0} ", pDocumento.DiferenciadorNumero));
                Parametros.AppendFormat(string.Format("Série: {0} ", pDocumento.Serie));
                Parametros.AppendFormat(string.Format("Número: {0} ", pDocumento.NumeroSequencia));
                string Mensagem = "Consultar documento eletronico";
                BLL.LogSistema.GeraLogConsultas(Conexao, 1, metodo, Parametros.ToString(), Mensagem, false);
            }

            // Both files are written only after a response was received and logging finished, so a
            // failed transmission leaves no response file.
            fileSystem.Save(this.ServicoEnvio, nomeArquivoEnvio, pXmlConsSit);
            fileSystem.Save(this.ServicoRetorno, nomeArquivoRetorno, xmlResultado);
            fileSystem.Dispose();

            return xmlResultado;
        }
    }
}
