/*
 * Downloads an NF-e by access key through the NFe distribution DFe web service.
 * Download_ChaveAcesso loads configuration, builds the request XML through the BLL, transmits it,
 * then processes the response in a transaction. At the first failing stage it returns early with
 * Sucesso false and a message. TransmiteNFeDistribuicaoDFe validates the schema, calls the service
 * with the configured certificate, URL and proxy, and saves the request and response to disk. The
 * configuration loaded first is read by every later stage.
 */
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.BLL.DrateVioVirtual2.DFe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.DFe.nfeDistDFeInteresse;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.DFe
{
    public class ConsultaNFe : ServiceBase
    {
        #region Construtors

        public ConsultaNFe(PelvivioConnection pConexao) : base(pConexao)
        {

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Download da Nota a partir da Chave de Acesso.
        /// </summary>
        /// <param name="pGrupo">Código do Grupo onde será feito o procedimento.</param>
        /// <param name="pEmpresa">Código da Empresa onde será feito o procedimento.</param>
        /// <param name="pFilial">Código da Filial onde será feito o procedimento.</param>
        /// <param name="pChaveAcesso">Chave De Acesso da Nota a ser consultada.</param>
        /// <returns>Objeto de Retorno do Procedimento.</returns>
        public RetornoDrateVioVirtual2Simples Download_ChaveAcesso(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso)
        {
            RetornoDrateVioVirtual2Simples ret = new RetornoDrateVioVirtual2Simples();

            try
            {
                base.Conexao.WriteLineLog("Carregando as Configurações.", TipoMensagemLog.Informativa);
                // Configuration here is keyed by filial, not by UF, and uses the distribution
                // return service code.
                this.Configuracao.Carregar(TipoDocumento.Nota_fiscal_eletronica, pGrupo, pEmpresa, pFilial, ServicoDocumentoEletronico.Retorno_Distribuicao_NFe);
            }
            catch (Exception exc)
            {
                ret.Sucesso = false;
                ret.DescricaoRetorno = String.Format("Ocorreu um Erro ao carregar as configurações: {0}\t{1}", exc.Message, exc.InnerException);
                return ret;
            }

            RetornoGeracaoXml retorno;
            try
            {
                base.Conexao.WriteLineLog("Iniciando Geração do Arquivo Xml.", TipoMensagemLog.Informativa);

                using(BLL.DrateVioVirtual2.DFe.ArquivoXml arquivoXml = new BLL.DrateVioVirtual2.DFe.ArquivoXml(base.Conexao, this.Configuracao)) 
                {
                    // GerarXml returns a RetornoGeracaoXml whose XmlGerado is the request that
                    // gets transmitted.
                    retorno = arquivoXml.GerarXml(pGrupo,pEmpresa,pFilial,pChaveAcesso);
                }
            }
            catch (Exception exc)
            {
                ret.Sucesso = false;
                ret.DescricaoRetorno = String.Format("Ocorreu um Erro ao tentar gerar o arquivo de envio: {0}\t{1}", exc.Message, exc.InnerException);
                return ret;
            }
                
            XmlDocument xmlRet;
            try
            {
                XmlDocument xmlEnvio = new XmlDocument();
                // The generated request is reparsed from its OuterXml into a fresh XmlDocument
                // before it is validated and sent.
                xmlEnvio.LoadXml(retorno.XmlGerado.OuterXml);
                xmlRet = TransmiteNFeDistribuicaoDFe(pGrupo, pEmpresa, pFilial, xmlEnvio);
            }
            catch (Exception exc)
            {
                ret.Sucesso = false;
                // Schema errors get no separate handling here. Any exception, including the
                // XmlException from validation, produces this same message, and the download makes
                // no database update in this catch.
                ret.DescricaoRetorno = String.Format("Ocorreu um erro na transmissão do arquivo:\r\n{0}\t{1}", exc.Message, exc.InnerException);
                return ret;
            }

            try
            {
                // DownloadNFe runs inside one transaction, and the object it returns replaces ret
                // as the result.
                Conexao.BeginTransaction();
                using(BLL.DrateVioVirtual2.DFe.Retorno retornoDFe = new BLL.DrateVioVirtual2.DFe.Retorno(base.Conexao, this.Configuracao))
                {
                    ret = retornoDFe.DownloadNFe(pGrupo, pEmpresa, pFilial, xmlRet);
                }
                Conexao.CommitTransaction();
                return ret;
            }
            catch (Exception exc)
            {
                Conexao.RollbackTransaction();
                // If DownloadNFe returned but the commit failed, ret is already its object. Its
                // flags are overwritten here rather than a new result being built.
                ret.Sucesso = false;
                ret.DescricaoRetorno = String.Format("Ocorreu um erro ao tentar processar o donwload da Nota Fiscal:\r\n{0}\t{1}", exc.Message, exc.InnerException);
                return ret;
            }
        }

        #endregion

        #region Private Methods

        private XmlDocument TransmiteNFeDistribuicaoDFe(int pGrupo, int pEmpresa, int pFilial, XmlDocument XmlRecepcaoConsulta)
        {
            // File names use the local time down to the second, so two downloads started in the
            // same second get the same file names.
            string dataNomeArquivo = DateTime.Now.ToString("yyyyMMddHHmmss");
            string nomeArquivoEnvio = dataNomeArquivo + "-download-nfe.xml";
            string nomeArquivoRetorno = dataNomeArquivo + "-ret-download-nfe.xml";

            FileSystem fileSystem = new FileSystem(pGrupo, pEmpresa);

            using (ValidaDocumento validaDocumento = new ValidaDocumento(base.Conexao))
            {
                string erros = validaDocumento.ValidarSchema(XmlRecepcaoConsulta, TipoDocumento.Nota_fiscal_eletronica, Configuracao);
                if (!String.IsNullOrEmpty(erros))
                {
                    // On a schema error the request is saved under Envia_Download_NFe. On success
                    // it is saved under Retorno_Distribuicao_NFe.
                    fileSystem.Save(ServicoDocumentoEletronico.Envia_Download_NFe, nomeArquivoEnvio, XmlRecepcaoConsulta);
                    fileSystem.Dispose();
                    throw new XmlException(erros);
                }
            }
                                     
            X509Certificate2 certificado = CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital);

            using (NFeDistribuicaoDFe WS = new NFeDistribuicaoDFe())
            {
                WS.ClientCertificates.Add(certificado);
                WS.Url = this.Configuracao.UrlWebService;
                WS.Proxy = Network.CreateWebProxy(this.Configuracao.Proxy);

                XmlDocument xmlResposta = new XmlDocument();
                // Unlike the event and status services, this call sets no SOAP header; only the
                // certificate, URL and proxy are configured.
                xmlResposta.LoadXml(WS.nfeDistDFeInteresse(XmlRecepcaoConsulta).OuterXml);
                fileSystem.Save(ServicoDocumentoEletronico.Retorno_Distribuicao_NFe, nomeArquivoEnvio, XmlRecepcaoConsulta);
                fileSystem.Save(ServicoDocumentoEletronico.Retorno_Download_NFe, nomeArquivoRetorno, xmlResposta);

                fileSystem.Dispose();

                return xmlResposta;
            }
        }        
        #endregion

    }

}
