/*
 * Runs a service-status query against the tax authority web service (SEFAZ) for one group,
 * company, branch and unit, and reports the outcome in a RetornoDrateVioVirtual2Simples instead of
 * throwing. Consultar checks that the Transmitir event has a subscriber, loads Configuracao for
 * that scope, builds the request XML through ClassFactory, and then calls
 * TransmitirDocumentoSEFAZ. That method validates the schema, raises the event that performs the
 * send, and saves the request and response through FileSystem. The response is read with a regular
 * expression for cStat and xMotivo; it is not parsed as XML. Each stage catches its own exceptions
 * and returns at the first failure.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Xml;

using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.Util.NFe;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Abstract, so only a subclass can be instantiated; the connection passed in becomes Conexao,
    /// which is used for logging, file lookups and the system log.
    /// </summary>
    public abstract class ConsultaStatusServicoBase : ServiceBase
    {
        /// <summary>
        /// Appended after the timestamp to build the request file name when NomeArquivoEnvio is
        /// empty.
        /// </summary>
        public string SufixoArquivoEnvio { get; set; }
        /// <summary>
        /// Appended after the timestamp to build the response file name when NomeArquivoRetorno is
        /// empty.
        /// </summary>
        public string SufixoArquivoRetorno { get; set; }
        /// <summary>
        /// When non-empty, this is used verbatim as the request file name instead of the timestamp
        /// pattern, and it stays set for later calls on the same instance.
        /// </summary>
        public string NomeArquivoEnvio { get; set; }
        /// <summary>
        /// When non-empty, this is used verbatim as the response file name instead of the timestamp
        /// pattern.
        /// </summary>
        public string NomeArquivoRetorno { get; set; }
        /// <summary>
        /// The subscriber does the actual send and must fill XmlResposta on the event args; a null
        /// response makes OuterXml throw, and Consultar reports that as a transmission error.
        /// </summary>
        public event TransmitirXmlGenericoAddHandler Transmitir;

        public ConsultaStatusServicoBase(PelvivioConnection pConexao)
            : base(pConexao)
        {
            SufixoArquivoEnvio = "-ped-sta";
            SufixoArquivoRetorno = "-sta";
        }

        /// <summary>
        /// Returns an empty string when everything is valid and adds one line per problem;
        /// Consultar treats any non-empty text as failure and copies it into DescricaoRetorno.
        /// </summary>
        public string ValidaDados()
        {
            StringBuilder messageBuilder = new StringBuilder();
            if (Transmitir == null)
            {
                messageBuilder.AppendLine("O evento \"Transmitir\" precisa ser informado.");
            }

            return messageBuilder.ToString();
        }

        /// <summary>
        /// Sucesso starts as true and each stage either sets it to false and returns early or lets
        /// the flow continue; an empty pServicoVirtualContingencia selects the normal success rule
        /// and a non-empty one selects the contingency rule.
        /// </summary>
        public RetornoDrateVioVirtual2Simples Consultar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pServicoVirtualContingencia = "")
        {
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
            retorno.Sucesso = true;

            XmlDocument xmlPedConsStat;
            XmlDocument xmlRetorno;

            //Valida Dados
            string textoErros = ValidaDados();
            if (!string.IsNullOrEmpty(textoErros))
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = textoErros;
                return retorno;
            }

            //Carrega Dados da Configuração
            try
            {
                // Configuration must load before the XML is built, because GerarXmlPedConsStat,
                // schema validation and certificate lookup all read Configuracao.
                Configuracao.Carregar(TipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, ServicoEnvio, pServicoVirtualContingencia, "");
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro ao Carregar as Configurações", ex);
                return retorno;
            }

            //Gerar Xmls
            try
            {
                Conexao.WriteLineLog("Iniciando geração do arquivo xml de consulta de status de serviço.", TipoMensagemLog.Depurando);
                xmlPedConsStat = GerarXmlPedConsStat();
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro ao gerar o arquivo Xml", ex);
                Conexao.WriteLineLog(retorno.DescricaoRetorno, TipoMensagemLog.Erro);
                return retorno;
            }

            //Comunicação do Arquivo de Consulta com o SEFAZ
            try
            {
                // The XmlException branch catches the schema-validation failure thrown inside
                // TransmitirDocumentoSEFAZ; both branches give the same message and differ only in
                // the exception attached.
                xmlRetorno = TransmitirDocumentoSEFAZ(pGrupo, pEmpresa, xmlPedConsStat);
            }
            catch (XmlException exXml)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo de pedido de consulta de status de serviço", exXml);
                return retorno;
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo de pedido de consulta de status de serviço", ex);
                return retorno;
            }
            
            //Processa o retorno do SEFAZ
            try
            {
                // cStat must be exactly three digits and must be followed later by xMotivo; '.'
                // does not match a newline without RegexOptions.Singleline, so a line break
                // between the two tags prevents a match.
                Match retcStat = Regex.Match(xmlRetorno.OuterXml, @"<cStat>(?<cStat>\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", RegexOptions.IgnoreCase);
                // When no cStat/xMotivo pair is found, Sucesso keeps the true set at the start and
                // DescricaoRetorno is left unchanged.
                if (retcStat.Success)
                {
                    if (string.IsNullOrEmpty(pServicoVirtualContingencia))
                    {
                        // In normal mode only cStat 107 counts as success; for example, cStat 108
                        // gives Sucesso false while xMotivo is still copied below.
                        retorno.Sucesso = retcStat.Groups["cStat"].Value == "107";
                    }
                    else
                    {
                        // In contingency mode cStat 113 is accepted in addition to 107.
                        if (retcStat.Groups["cStat"].Value == "107" || retcStat.Groups["cStat"].Value == "113")
                        {
                            retorno.Sucesso = true;
                        }
                        else
                        {
                            retorno.Sucesso = false;
                        }
                    }
                    retorno.DescricaoRetorno = retcStat.Groups["xMotivo"].Value;
                }
                else
                {
                    if (retcStat.Groups["cStat"].Value == "678" && Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
                    {
                        string v_method = (new System.Diagnostics.StackFrame(1)).GetMethod().ToString();
                        string v_connection_name = new LogSistema().ConsultaLogSistema(Conexao, "Consultar Status Servico");
                        string v_status = "Consultar Status Servico - Uso Indevido";

                        LogSistema.GeraLogConsultas(Conexao, 1, v_method, v_connection_name.ToString(), v_status, false);
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro ao tentar processar o retorno do pedido de consulta de status de serviço", ex);
            }

            return retorno;
        }

        /// <summary>
        /// The builder object is chosen by ClassFactory from Conexao and Configuracao, and its
        /// ConsultaStatusServico produces the request document.
        /// </summary>
        private XmlDocument GerarXmlPedConsStat()
        {
            return ClassFactory.GetXmlConsStatServInterface(Conexao, Configuracao).ConsultaStatusServico();
        }

        /// <summary>
        /// Validates, transmits and archives one request and returns the raw response document; a
        /// schema failure is the only case this method turns into an XmlException itself.
        /// </summary>
        private XmlDocument TransmitirDocumentoSEFAZ(int pGrupo, int pEmpresa, XmlDocument pXmlPedConsStat)
        {
            //Objeto para trabalhar com os arquivos
            FileSystem fileSystem = new FileSystem(pGrupo, pEmpresa);

            //Monta o Nome Base do os Arquivos 
            string nomeArquivoBase = DateTime.Now.ToString("yyyyMMdd'T'HHmmss");
            // With no explicit name the result has the form yyyyMMddTHHmmss-ped-sta.xml, so two
            // calls within the same second produce the same name.
            string vNomeArquivoEnvio = !string.IsNullOrEmpty(NomeArquivoEnvio) ? NomeArquivoEnvio : nomeArquivoBase + SufixoArquivoEnvio + ".xml";
            string vNomeArquivoRetorno = !string.IsNullOrEmpty(NomeArquivoRetorno) ? NomeArquivoRetorno : nomeArquivoBase + SufixoArquivoRetorno + ".xml";

            //Valida o XML
            using (ValidaDocumento validaDocumento = new ValidaDocumento(Conexao))
            {
                // On a schema error the invalid request is still saved under ServicoEnvio, so it
                // can be inspected, before the XmlException is raised.
                string erroValidaSchema = validaDocumento.ValidarSchema(pXmlPedConsStat, TipoDocumento, Configuracao);
                if (!string.IsNullOrEmpty(erroValidaSchema))
                {
                    fileSystem.Save(ServicoEnvio, vNomeArquivoEnvio, pXmlPedConsStat);
                    fileSystem.Dispose();
                    throw new System.Xml.XmlException(erroValidaSchema);
                }
            }

            //Transmite o Arquivo
            TransmitirXmlSefazEventArgs oTransmitirXmlSefaz = new TransmitirXmlSefazEventArgs(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital), pXmlPedConsStat, Configuracao);
            // The args carry the certificate found by the serial in Configuracao, the request and
            // the configuration; the response is read back from the same args object after the
            // event returns.
            TentarTransmitir(Transmitir, oTransmitirXmlSefaz);
            XmlDocument xmlRetorno = oTransmitirXmlSefaz.XmlResposta;



            // This match is used only for the usage-logging check below; Consultar evaluates the
            // response again on its own.
            Match match = Regex.Match(xmlRetorno.OuterXml, "<cStat>(?<cStat>\\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", RegexOptions.IgnoreCase);


            // Convert.ToBoolean turns a missing app setting (null) into false, but non-boolean
            // text throws FormatException, which Consultar reports as a transmission error.
            if (match.Groups["cStat"].Value == "678" && Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                // StackFrame(1) names the method that called this one, and that name is recorded
                // in the log entry.
                string v_method = (new System.Diagnostics.StackFrame(1)).GetMethod().ToString();
                string v_connection_name = new LogSistema().ConsultaLogSistema(Conexao, "Consultar Status Servico");
                string v_status = "Consultar Status Servico - Uso Indevido";

                LogSistema.GeraLogConsultas(Conexao, 1, v_method, v_connection_name.ToString(), v_status, false);
            }





            //Salva os Arquivos de Envio e Retorno
            fileSystem.Save(ServicoEnvio, vNomeArquivoEnvio, pXmlPedConsStat);
            fileSystem.Save(ServicoRetorno, vNomeArquivoRetorno, xmlRetorno);
            fileSystem.Dispose();
            return xmlRetorno;
        }
    }
}
