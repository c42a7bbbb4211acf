/*
 * Invalidates (inutiliza) ranges of document numbers with the tax authority (SEFAZ), as a base
 * class that derived services configure through properties and two event handlers. A request
 * enters through a single access key, a whole batch or an explicit range, and every path ends in
 * InutilizarFaixa. That method loads Configuracao, has ClassFactory generate the XML, signs it,
 * then validates the schema, transmits with retries, saves files and writes the database. Last, it
 * hands the exchange to the ProcessarRetorno handler. Configuracao, Parametros and the file-name
 * properties are instance state shared by these steps, so one instance runs one range at a time.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;
using System.Configuration;
using DrateVio.Virtual.Types.Queries;
using DocumentoEletronicoLote_Documento = DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento;
using DocumentoEletronicoLote = DrateVio.Virtual.BLL.DocumentoEletronicoLote;
namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Before calling any Inutilizar method, derived classes must set TipoDocumento, ServicoEnvio,
    /// ServicoRetorno and TagAssinar and attach both handlers. ValidaDados checks only the handlers
    /// and the tag.
    /// </summary>
    public abstract class InutilizacaoBase : ServiceBase
    {
        /// <summary>
        /// Informe a tag que será assinada no arquivo xml.
        /// </summary>
        public string TagAssinar { get; set; }

        /// <summary>
        /// Sufixo do arquivo para salvar a versão enviada, use somente letras caso contrario pode ocorrer erro ao gravar.
        /// Padrão: "-ped-inu.xml", ficando o nome da chave + "-ped-inu" no arquivo, pode-se mudar quando necessário.
        /// </summary>
        public string SufixoArquivoEnvio { get; set; }
        /// <summary>
        /// Sufixo do arquivo para salvar a versão retornada após processamento, use somente letras caso contrario pode ocorrer erro ao gravar.
        /// Padrão: "-inu.xml", ficando o nome da chave + "-inu" no arquivo, pode-se mudar quando necessário.
        /// </summary>
        public string SufixoArquivoRetorno { get; set; }

        /// <summary>
        /// Nome do arquivo para salvar a versão enviada, quando informado o próprio nome vai ser usado para salvar o arquivo
        /// caso não informado o nome do arquivo será definido automáticamente pela chave de acesso com sufixo definido na propriedade SufixoArquivoEnvio
        /// </summary>
        public string NomeArquivoEnvio { get; set; }
        /// <summary>
        /// Nome do arquivo para salvar a versão retornada, quando informado o próprio nome vai ser usado para salvar o arquivo
        /// caso não informado o nome do arquivo será definido automáticamente pela chave de acesso com sufixo definido na propriedade SufixoArquivoRetorno
        /// </summary>
        public string NomeArquivoRetorno { get; set; }

        /// <summary>
        /// Evento para transmitir o arquivo de inutilização para a sefaz.
        /// </summary>
        public event TransmitirXmlGenericoAddHandler Transmitir;
        /// <summary>
        /// Evento para processar o retorno do arquivo de inutilização da sefaz.
        /// </summary>
        public event ProcessarRetornoAddHandler ProcessarRetorno;

        /// <summary>
        /// Snapshot of the arguments of the latest InutilizarFaixa call. Ano keeps the year as it
        /// was passed, before it is cut to two digits.
        /// </summary>
        public class InutilizacaoParametros
        {
            public int Grupo { get; set; }
            public int Empresa { get; set; }
            public int Filial { get; set; }
            public int Unidade { get; set; }
            public int Serie { get; set; }
            public int CodigoUsuario { get; set; }
            public int Ano { get; set; }
            public string Cnpj { get; set; }
            public int NumeroInicial { get; set; }
            public int NumeroFinal { get; set; }
            public string Justificativa { get; set; }
        }

        /// <summary>
        /// Replaced on every InutilizarFaixa call, so after InutilizarLote it holds only the last
        /// range processed.
        /// </summary>
        public InutilizacaoParametros Parametros { get; set; }

        public InutilizacaoBase(PelvivioConnection pConexao)
            : base(pConexao)
        {
            // Default suffixes, so with no explicit names the files become the ID digits plus
            // "-ped-inu.xml" and "-inu.xml".
            SufixoArquivoEnvio = "-ped-inu";
            SufixoArquivoRetorno = "-inu";
        }

        /// <summary>
        /// Returns an empty string when ready and one line per missing item otherwise.
        /// InutilizarFaixa treats any non-empty result as a failure, before any configuration is
        /// loaded.
        /// </summary>
        public string ValidaDados()
        {
            StringBuilder erros = new StringBuilder();

            if (Transmitir == null)
                erros.AppendLine("O evento \"Transmitir\" precisa ser informado.");
            if (ProcessarRetorno == null)
                erros.AppendLine("O evento \"ProcessarRetorno\" precisa ser informado.");
            if (String.IsNullOrEmpty(TagAssinar))
                erros.AppendLine("A Propriedade \"TagAssinar\" precisa ser informado.");

            return erros.ToString();
        }

        public RetornoDrateVioVirtual2Simples InutilizarDocumento(string pChaveAcesso, string pJustificativa)
        {
            // A single document becomes a one-number range, with start and end both set to
            // NumeroSequencia and the year taken from DtEmissao. Unlike the other paths, a missing
            // document throws instead of returning a failed result.
            var doc = DocumentoEletronicoLote_Documento.DocumentoGenericoByChaveAcesso(Conexao, pChaveAcesso);
            if (!doc.HasRow)
                throw new Exception(String.Format("Não foi possível fazer a inutilização porque o documento eletrônico com chave de acesso {0} não foi encontrado.", pChaveAcesso));
            else
                return InutilizarFaixa(doc.Grupo, doc.Empresa, doc.Filial, doc.Unidade, doc.Serie, doc.UsuarioEmissor, doc.DtEmissao.Year, doc.NumeroSequencia, doc.NumeroSequencia, pJustificativa);
        }

        /// <summary>
        /// Returns one result per range found. When no range is found, the list holds a single
        /// failed entry instead of being empty.
        /// </summary>
        public List<RetornoDrateVioVirtual2Simples> InutilizarLote(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, string pJustificativa)
        {
            List<RetornoDrateVioVirtual2Simples> retorno = new List<RetornoDrateVioVirtual2Simples>();

            List<DocumentoEletronicoRetornaFaixaNumeracao> faixasNumeracaoInutilizar = DocumentoEletronicoLote.RetornaFaixaNumeracao(Conexao, pGrupo, pEmpresa, pUF, (int)this.TipoDocumento, pNumeroLote);
            if (faixasNumeracaoInutilizar.Count == 0)
                retorno.Add(new RetornoDrateVioVirtual2Simples(false, String.Format("Não foi possível fazer a inutilização do lote {0} pois nenhum documento foi encontrado.", pNumeroLote)));
            else
            {
                foreach (var item in faixasNumeracaoInutilizar)
                {
                    string prefixo = String.Format("Cód.Serie {0}, Numero Inicial {1}, Numero Final {2}. ", item.Serie, item.NumeroInicial, item.NumeroFinal);
                    // Every range in a batch is sent with user code 1. The prefix then tags each
                    // result, for example Serie 2 with numbers 10 to 15 gives "Cód.Serie 2, Numero
                    // Inicial 10, Numero Final 15. " followed by the description.
                    var retorno2 = InutilizarFaixa(pGrupo, pEmpresa, item.Filial, item.Unidade, item.Serie, 1, item.Ano, item.NumeroInicial, item.NumeroFinal, pJustificativa);
                    retorno2.DescricaoRetorno = prefixo + retorno2.DescricaoRetorno;

                    retorno.Add(retorno2);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Runs the stages in a fixed order: validate the setup, load the configuration, generate
        /// the XML, sign and transmit, then process the reply. A failure at any stage is returned
        /// as Sucesso false with a message instead of being thrown, and the later stages are
        /// skipped.
        /// </summary>
        public RetornoDrateVioVirtual2Simples InutilizarFaixa(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSerie, int pCodigoUsuario, int pAno, int pNumeroInicial, int pNumeroFinal, string pJustificativa)
        {
            Parametros = new InutilizacaoParametros()
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                Serie = pSerie,
                CodigoUsuario = pCodigoUsuario,
                Ano = pAno,
                NumeroInicial = pNumeroInicial,
                NumeroFinal = pNumeroFinal,
                Justificativa = pJustificativa
            };

            XmlDocument xmlGerado, xmlRetorno;
            RetornoGeracaoXml retornoGeracao;
            // Starts as a success. The ProcessarRetorno handler receives this same object and can
            // change it or replace it.
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples() { Sucesso = true };

            // A four-digit year keeps only its last two characters through Right(2), so 1234
            // becomes 34. Any other length is passed on unchanged.
            if (pAno.ToString().Length == 4)
                pAno = Convert.ToInt32(pAno.ToString().Right(2));

            string validacao = ValidaDados();
            if (!String.IsNullOrEmpty(validacao))
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = validacao;
                return retorno;
            }

            //Obter as configurações
            try
            {
                // Must run before generation, signing and transmission, because they read the
                // certificate serial, UF and retry count from Configuracao.
                Configuracao.Carregar(TipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, ServicoEnvio, "", "");
            }

            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro ao Carregar as Configurações", ex);
                return retorno;
            }

            //Gerar o Xml do arquivo de inutilização
            try
            {
                Conexao.WriteLineLog("Iniciando Geração do Arquivo Xml de Inutilização.", TipoMensagemLog.Informacao);
                retornoGeracao = GerarXmlInutilizacao(pGrupo, pEmpresa, pSerie, pAno, pNumeroInicial, pNumeroFinal, pJustificativa);

                // Generation errors are reported through ContemErros and MensagemErro, not only as
                // exceptions, so both paths are handled.
                if (retornoGeracao.ContemErros)
                {
                    retorno.Sucesso = false;
                    retorno.DescricaoRetorno = retornoGeracao.MensagemErro;
                    Conexao.WriteLineLog(retornoGeracao.MensagemErro, TipoMensagemLog.Erro);
                    return retorno;
                }

                xmlGerado = retornoGeracao.XmlGerado;
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro ao gerar o arquivo Xml", ex);
                Conexao.WriteLineLog(retorno.DescricaoRetorno, TipoMensagemLog.Erro);
                return retorno;
            }

            //Transmitir o arquivo de inutilização
            try
            {
                // The XML is signed before it is passed in, so the schema check, the saved request
                // file and the transmission all use the signed document.
                xmlRetorno = TransmitirDocumentoSEFAZ(pGrupo, pEmpresa, AssinarXML(xmlGerado));
            }
            catch (XmlException ex)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo de inutilização", ex);
                return retorno;
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo de inutilização", ex);
                return retorno;
            }

            //Pegar a resposta da inutilização
            try
            {
                // The handler gets the generated and returned XML plus the current result, which
                // is read back afterwards. If the handler throws, the existing result is marked as
                // failed.
                ProcessarRetornoInutilizacaoSefazEventArgs processarRetorno = new ProcessarRetornoInutilizacaoSefazEventArgs(xmlGerado, xmlRetorno, Configuracao) { RetornoProcessamento = retorno };
                ProcessarRetorno(processarRetorno);
                retorno = processarRetorno.RetornoProcessamento;
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro ao tentar processar o retorno da inutilização de documentos eletrônicos", ex);
            }

            return retorno;
        }

        private RetornoGeracaoXml GerarXmlInutilizacao(int pGrupo, int pEmpresa, int pSerie, int pAno, int pNumeroInicial, int pNumeroFinal, string pJustificativa)
        {
            // The generator is chosen by ClassFactory from the connection and the loaded
            // configuration. This method only forwards the values.
            return ClassFactory.GetXmlInutilizacaoInterface(Conexao, Configuracao).GerarXmlInutilizacao(pGrupo, pEmpresa, pSerie, pAno, pNumeroInicial, pNumeroFinal, pJustificativa);
        }

        /// <summary>
        /// Looks up the certificate by the serial in the loaded configuration and signs the node
        /// named by TagAssinar.
        /// </summary>
        private XmlDocument AssinarXML(XmlDocument xmlAssinar)
        {
            using (AssinaturaDigital ad = new AssinaturaDigital())
            {
                X509Certificate2 certificado = CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital);
                return ad.AssinaDocumento(certificado, TagAssinar, xmlAssinar, TipoAssinatura.Node);
            }
        }

        /// <summary>
        /// In order: choose the file names, validate the schema, transmit with retries, save both
        /// files, store both XMLs in the database, then optionally write usage logs. An exception
        /// at any step skips everything after it.
        /// </summary>
        private XmlDocument TransmitirDocumentoSEFAZ(int pGrupo, int pEmpresa, XmlDocument pXmlInutilizacao)
        {
            string nome = null;
            if (pXmlInutilizacao != null)
                nome = Regex.Match(pXmlInutilizacao.OuterXml, @"<infInut Id=""ID(\d+)"">", RegexOptions.IgnoreCase).Groups[1].Value;
            else
                nome = DateTime.Now.ToString("yyyyMMddHHmmss");

            var fileSystem = new FileSystem(pGrupo, pEmpresa);
            // An explicit NomeArquivoEnvio or NomeArquivoRetorno overrides the default. Otherwise
            // ID digits 123 give "123-ped-inu.xml" and "123-inu.xml".
            string nomeArqEnvio = (!String.IsNullOrEmpty(NomeArquivoEnvio) ? NomeArquivoEnvio : (nome + SufixoArquivoEnvio + ".xml"));
            string nomeArqRetorno = (!String.IsNullOrEmpty(NomeArquivoRetorno) ? NomeArquivoRetorno : (nome + SufixoArquivoRetorno + ".xml"));

            //Validar o documento
            using (ValidaDocumento xd = new ValidaDocumento(Conexao))
            {
                // A non-empty validation result still saves the request file, for inspection, and
                // then throws XmlException. InutilizarFaixa catches that and reports a
                // transmission error.
                string validacao = xd.ValidarSchema(pXmlInutilizacao, TipoDocumento, Configuracao);

                if (!String.IsNullOrEmpty(validacao))
                {
                    fileSystem.Save(ServicoEnvio, nomeArqEnvio, pXmlInutilizacao);
                    (fileSystem as IDisposable).Dispose();
                    throw new XmlException(validacao);
                }
            }

            TransmitirXmlSefazEventArgs eventArgs = new TransmitirXmlSefazEventArgs(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital), pXmlInutilizacao, Configuracao);
            
            // Retries follow Configuracao.NumeroTentativasTransmissao. The reply is read from
            // eventArgs.XmlResposta, which the Transmitir handler has to fill.
            TentarTransmitir(Transmitir, eventArgs);

            XmlDocument xmlRetorno = eventArgs.XmlResposta;
            // Files are written only after transmission returns, so a failed transmission leaves
            // no saved files.
            fileSystem.Save(ServicoEnvio, nomeArqEnvio, pXmlInutilizacao);
            fileSystem.Save(ServicoRetorno, nomeArqRetorno, xmlRetorno);

            (fileSystem as IDisposable).Dispose();

            // Uses Grupo, Empresa and UF from the loaded Configuracao, not the method's
            // parameters.
            GravarXmlBanco(Configuracao.Grupo, Configuracao.Empresa, Configuracao.UF, pXmlInutilizacao, xmlRetorno);

            //Logar Uso indevido
            if (Regex.Match(xmlRetorno.OuterXml, @"<cStat>(?<cStat>\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", RegexOptions.IgnoreCase).Groups["cStat"].Value == "678" && Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                // Reached only when the first cStat in the reply is 678 and the
                // LogarUtilizacaoServicosSefaz setting is true. A missing setting converts to
                // false. The caller one stack frame up is recorded.
                string caminhoCompleto = new System.Diagnostics.StackFrame(1).GetMethod().ToString();
                var consultaLog = new LogSistema().ConsultaLogSistema(this.Conexao, "Inutilização documento");
                string operacao = "Inutilização documento - Uso Indevido";
                LogSistema.GeraLogConsultas(this.Conexao, 1, caminhoCompleto, consultaLog.ToString(), operacao, false);

            }

            //Log de inutilização
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                // pega a informação do chamador da rotina
                string caminhoCompleto = new System.Diagnostics.StackFrame(3).GetMethod().ToString();

                // When the setting is on, every transmission logs the group, the company and the
                // full request XML, together with the method three stack frames up.
                StringBuilder log = new StringBuilder();

                log.AppendFormat(String.Format("Grupo: {0} ", pGrupo));
                log.AppendFormat(String.Format("Empresa: {0} ", pEmpresa));
                log.Append(String.Format("Inutilização: {0} ", pXmlInutilizacao.OuterXml));


                String operacao = "Inutilização documento";
                LogSistema.GeraLogConsultas(this.Conexao, 1, caminhoCompleto, log.ToString(), operacao, false);
            }



            // Returned to InutilizarFaixa, which passes it to the ProcessarRetorno handler.
            return xmlRetorno;
        }

        /// <summary>
        /// Stores the request and reply XML as one row. Nothing is written when either document is
        /// null.
        /// </summary>
        private void GravarXmlBanco(int pGrupo, int pEmpresa, string pUF, XmlDocument pXmlEnvio, XmlDocument pXmlResposta)
        {
            try
            {
                if (pXmlEnvio == null || pXmlResposta == null)
                    return;

                BLL.XmlDocumentoEletronicoInutilizacao docXml = new BLL.XmlDocumentoEletronicoInutilizacao(Conexao);
                Types.XmlDocumentoEletronicoInutilizacao xmlInutilizacao = new Types.XmlDocumentoEletronicoInutilizacao()
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    TipoDocumento = (int)TipoDocumento,
                    Uf = pUF,
                    XmlEnvio = pXmlEnvio.OuterXml
                };

                xmlInutilizacao.XmlEnvio = pXmlEnvio.OuterXml;
                xmlInutilizacao.XmlRetorno = pXmlResposta.OuterXml;

                // The dhRecbto text of the reply is parsed with DateTime.Parse into
                // DtCancelamento. When it is absent, the column is marked for a database null
                // instead.
                string dtCancelamento = Regex.Match(pXmlResposta.OuterXml, @"<dhRecbto>(.*?)</dhRecbto>").Groups[1].Value;
                if (String.IsNullOrEmpty(dtCancelamento))
                    xmlInutilizacao.AddSpecialValues("DtCancelamento", Types.Enums.BancoDados.SpecialValues.NullValue);
                else
                    xmlInutilizacao.DtCancelamento = DateTime.Parse(dtCancelamento);

                docXml.Insert(xmlInutilizacao);
            }
            catch (Exception ex)
            {
                // The new exception carries the original message and inner exception only as text.
                // InutilizarFaixa's general catch turns it into a transmission failure.
                throw new Exception(String.Format("Ocorreu um erro ao tentar gravar o XML no Banco de Dados: {0}\t{1}", ex.Message, ex.InnerException));
            }
        }

        //Delegates
        public delegate void ProcessarRetornoAddHandler(ProcessarRetornoInutilizacaoSefazEventArgs e);
    }
}
