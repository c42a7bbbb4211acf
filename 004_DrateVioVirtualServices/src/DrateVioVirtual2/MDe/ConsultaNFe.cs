/*
 * Sends NF-e recipient consultation and download requests to the SEFAZ web services, then stores
 * the results for a group, company and branch. Each public method follows the same steps. It loads
 * the shared Configuracao for the service and generates the request XML through ArquivoXML,
 * stopping if the EDI export lot has log entries. It then validates and transmits the request
 * through a private Transmite method, and finally processes the reply through Retorno inside a
 * transaction. Consultar repeats the last three steps for as long as the processed reply reports
 * continuation, and it sends each reply's last NSU in the next request. Every failure comes back
 * as Sucesso = false with a description and is not thrown. Configuracao is a single instance
 * field, so Carregar must run before the Transmite helpers read it.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.BLL.DrateVioVirtual2.MDe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.NFe.ConsultaDestinatario;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;
using Filial_Parametro = DrateVio.Virtual.BLL.Filial_Parametro;
using ManifestacaoDestinatario = DrateVio.Virtual.BLL.ManifestacaoDestinatario;
using LoteExportacaoEdi = DrateVio.Virtual.Types.LoteExportacaoEdi;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.MDe
{
    public class ConsultaNFe : BaseObject
    {
        /// <summary>
        /// All business objects and transactions in this class run on this one connection.
        /// </summary>
        private PelvivioConnection Conexao;
        /// <summary>
        /// Each public method loads this again for its own service. The Transmite helpers read the
        /// version, URL, certificate serial, state code and proxy from it.
        /// </summary>
        Configuracao Configuracao;

        public ConsultaNFe(PelvivioConnection pConexao)
        {
            Conexao = pConexao;
            Configuracao = new Configuracao(Conexao);
        }

        /// <summary>
        /// Returns the result of the last reply it processed. Any step that fails ends the method
        /// at once with Sucesso = false.
        /// </summary>
        public RetornoDrateVioVirtual2Simples Consultar(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            string pGeraMDe;
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
            XmlDocument xmlRetorno;

            try
            {
                // This overload also takes the unit. If it fails, the method returns before any
                // XML is generated.
                Configuracao.Carregar(TipoDocumento.MDe, pGrupo, pEmpresa, pFilial, pUnidade, ServicoDocumentoEletronico.ConsultaMDe);
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Format("Ocorreu um Erro ao carregar informações: {0} \t {1}", ex.Message, ex.InnerException);
                return retorno;
            }
            // The query starts from NSU "0" unless the branch parameter BuscarDocumentos equals 2.
            // In that case it starts from the highest NSU already stored for the branch. Any other
            // value, for example 1, keeps "0".
            string pNSU = "0";
            bool pIndicadorContinuacao;
            using (var bllFilial_Parametro = new Filial_Parametro(Conexao))
            {
                if (bllFilial_Parametro
                        .AddColumn(Types.Enums.Columns.Filial_Parametro.BuscarDocumentos)
                        .Select(pGrupo, pEmpresa, pFilial, (int)TipoDocumento.MDe).BuscarDocumentos == 2)
                {
                    using (var bllManifestacaoDestinatario = new ManifestacaoDestinatario(Conexao))
                    {
                        pNSU = bllManifestacaoDestinatario.MaximoNSU(pGrupo, pEmpresa, pFilial);
                    }
                }
            }
            pIndicadorContinuacao = true;
            // Each pass sends one request. Processing then replaces pIndicadorContinuacao and pNSU
            // with the values read from that reply, so the next pass asks for documents after the
            // last NSU received.
            while (pIndicadorContinuacao)
            {
                try
                {
                    // Gera Log e o arquivo de Consulta a Manifestação de Destinatário!
                    LoteExportacaoEdi edi = new LoteExportacaoEdi();
                    // The request XML comes back through the out parameter pGeraMDe. The returned
                    // lot is used only to detect generation errors.
                    edi = ArquivoXML.ConsultaMDe(Conexao, out pGeraMDe, pGrupo, pEmpresa, pFilial, Configuracao.Versao, pNSU);
                    // Any entry in the lot's log counts as a generation failure. The message
                    // points to the lot's sequence, not to the error text itself.
                    if (edi.ChildLog.Count > 0)
                    {
                        retorno.Sucesso = false;
                        retorno.DescricaoRetorno = string.Format("Verifique o relatório de Log de Exportação de EDI, Sequência do Lote {0}.", edi.Sequencia);
                        return retorno;
                    }
                }
                catch (Exception ex)
                {
                    retorno.Sucesso = false;
                    retorno.DescricaoRetorno = string.Format("Ocorreu ao tentar gerar o arquivo de Consulta de Notas para Destinatário {0} \t {1}", ex.Message, ex.InnerException);
                    return retorno;
                }
                try
                {
                    XmlDocument xmlRecepcao = new XmlDocument();
                    // Malformed generated XML throws here and is reported as a transmission error.
                    xmlRecepcao.LoadXml(pGeraMDe);
                    xmlRetorno = TransmiteConsultaMDe(pGrupo, pEmpresa, pFilial, xmlRecepcao);
                }
                catch (Exception ex)
                {
                    retorno.Sucesso = false;
                    retorno.DescricaoRetorno = string.Format("Ocorreu um erro na transmissão do arquivo:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                    return retorno;
                }
                try
                {
                    // Each pass has its own transaction, so a rollback here undoes only this pass.
                    // Earlier passes stay committed.
                    Conexao.BeginTransaction();
                    using (var bllRetorno = new Retorno(Conexao))
                    {
                        retorno = bllRetorno.ProcessarRetconsNFeDest(pGrupo, pEmpresa, pFilial, pUnidade, xmlRetorno, Configuracao.Versao);
                        // Both values are read inside the using block, from the same Retorno
                        // instance that parsed this reply.
                        pIndicadorContinuacao = bllRetorno.indicadorContinuacao;
                        pNSU = bllRetorno.ultNSU;
                    }
                    Conexao.CommitTransaction();
                }
                catch (Exception ex)
                {
                    Conexao.RollbackTransaction();
                    retorno.Sucesso = false;
                    retorno.DescricaoRetorno = string.Format("Ocorreu um erro ao tentar processar o retorno da Consulta para MDe:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                    pIndicadorContinuacao = false;
                    return retorno;
                }
            }
            // Reached only when a processed reply clears the continuation flag.
            return retorno;
        }

        /// <summary>
        /// Validates the request against the MDe schemas, calls the consultation service, saves the
        /// request and reply files, and optionally writes usage log entries. It returns the parsed
        /// reply.
        /// </summary>
        private XmlDocument TransmiteConsultaMDe(int pGrupo, int pEmpresa, int pFilial, XmlDocument XmlRecepcaoConsulta)
        {

            // Both file names share the yyyyMMddHHmmss stamp, so the request and reply of one call
            // pair up as <stamp>-cons-nfe.xml and <stamp>-ret-cons-nfe.xml.
            string fileSuffix = DateTime.Now.ToString("yyyyMMddHHmmss");
            //Nome dos arquivos de envio e retorno
            string pNomeArquivoEnvio = fileSuffix + "-cons-nfe" + ".xml";
            string pNomeArquivoRetorno = fileSuffix + "-ret-cons-nfe" + ".xml";
            //  Inicializa o gerenciador de arquivos!
            FileSystem bllFileSystem = new FileSystem(pGrupo, pEmpresa);

            /* Valida Documento De Acordo Com Os Schemas */
            using (var bllValidaDocumento = new ValidaDocumento(Conexao))
            {
                // A null or empty message means the request is valid. Otherwise the invalid
                // request is still saved under the send name, and then an XmlException is thrown.
                string msgErro = bllValidaDocumento.ValidarSchema(XmlRecepcaoConsulta, TipoDocumento.MDe, Configuracao);
                if (!string.IsNullOrEmpty(msgErro))
                {
                    bllFileSystem.Save(ServicoDocumentoEletronico.ConsultaMDe, pNomeArquivoEnvio, XmlRecepcaoConsulta);
                    // FileSystem is not in a using block, so it is disposed explicitly on each
                    // exit path that reaches a Dispose call.
                    bllFileSystem.Dispose();
                    throw new XmlException(msgErro);
                }
            }

            // Recupera o certificado digital que esta configurado
            var certificado = Util.CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital);
            // The client certificate is looked up by the configured serial and attached to the
            // connection.
            using (NfeConsultaDest ws = new NfeConsultaDest())
            {
                var cabec = new nfeCabecMsg() { cUF = Configuracao.CodigoIBGEEstado.ToString(), versaoDados = Configuracao.Versao };
                ws.ClientCertificates.Add(certificado);
                ws.nfeCabecMsgValue = cabec;
                ws.Url = Configuracao.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                XmlDocument xmlRetEnvio = new XmlDocument();
                // The service returns an XML node; its OuterXml is parsed again so the reply can
                // be saved and returned as a standalone document.
                xmlRetEnvio.LoadXml(ws.nfeConsultaNFDest(XmlRecepcaoConsulta).OuterXml);
                // The files are written only after the service call returns. If the call throws,
                // neither the request nor the reply is saved.
                bllFileSystem.Save(ServicoDocumentoEletronico.ConsultaMDe, pNomeArquivoEnvio, XmlRecepcaoConsulta);
                bllFileSystem.Save(ServicoDocumentoEletronico.RetornoConsultaMDe, pNomeArquivoRetorno, xmlRetEnvio);
                bllFileSystem.Dispose();
                // The pattern captures the first three-digit cStat and the xMotivo that follows
                // it. Only cStat is checked afterwards.
                Match myMatch = Regex.Match(xmlRetEnvio.OuterXml, @"<cStat>(?<cStat>\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", RegexOptions.IgnoreCase);
                // A cStat of 678 adds a separate log entry under a "Uso Indevido" title, on top of
                // the general usage entry below.
                if (myMatch.Groups["cStat"].Value == "678")
                {
                    //Log De UtilizaçÃo dos Serviços da Sefaz (Para identificar Usuários que estão transmitindo Uso Indevido - 678)
                    if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
                    {
                        //Localiza Usuário
                        string machine = new StackFrame(1).GetMethod().ToString();
                        // The user name comes from the system log lookup for this operation title,
                        // not from the request.
                        string nameUsuario = new LogSistema().ConsultaLogSistema(Conexao, "Consultar Notas Manifestação Destinatário");
                        string Titulo = "Consultar Notas Manifestação Destinatário - Uso Indevido";
                        LogSistema.GeraLogConsultas(Conexao, 1, machine, nameUsuario.ToString(), Titulo, false);
                    }
                }
                // The general usage entry is written for every reply while the setting is true,
                // whatever cStat is.
                if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
                {
                    // Frame 2 is one level above the caller, that is, whatever invoked Consultar.
                    string machine = new StackFrame(2).GetMethod().ToString();

                    StringBuilder logParametros = new StringBuilder();
                    logParametros.AppendFormat(string.Format("Grupo: {0} ", pGrupo));
                    logParametros.AppendFormat(string.Format("Empresa: {0} ", pEmpresa));
                    logParametros.AppendFormat(string.Format("Filial: {0} ", pFilial));
                    logParametros.AppendFormat(string.Format("XML consulta: {0} ", XmlRecepcaoConsulta.ToString()));

                    string Titulo = "Consultar Notas Manifestação Destinatário";
                    LogSistema.GeraLogConsultas(Conexao, 1, machine, logParametros.ToString(), Titulo, false);
                }
                // The reply is returned whatever its cStat; statuses are interpreted by Retorno in
                // the caller.
                return xmlRetEnvio;
            }
        }

        /// <summary>
        /// Faz Download das Manifestações do Destinatário Localizadas
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pFilial"></param>
        /// <param name="pUsuarioMark"></param>
        /// <returns></returns>
        public RetornoDrateVioVirtual2Simples Download(int pGrupo, int pEmpresa, int pFilial, int pUsuarioMark)
        {
            // Runs a single pass: generate, transmit, process. Unlike Consultar, it does not loop.
            string pGeraXml;
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
            XmlDocument xmlRetorno;
            try
            {
                // This overload takes no unit and loads the download service settings.
                Configuracao.Carregar(TipoDocumento.MDe, pGrupo, pEmpresa, pFilial, ServicoDocumentoEletronico.DownloadMDe);
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Format("Ocorreu um Erro ao carregar as configurações: {0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }
            try
            {

                LoteExportacaoEdi edi = new LoteExportacaoEdi();
                // The request XML is built from the branch and pUsuarioMark and comes back through
                // pGeraXml.
                edi = ArquivoXML.DownloadMDe(Conexao, out pGeraXml, pGrupo, pEmpresa, pFilial, pUsuarioMark, Configuracao.Versao);
                // Any log entry stops the download before anything is transmitted.
                if (edi.ChildLog.Count > 0)
                {
                    retorno.Sucesso = false;
                    retorno.DescricaoRetorno = string.Format("Verifique o relatório de Log de Exportação de EDI, Sequência do Lote {0}.", edi.Sequencia);
                    return retorno;
                }
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Format("Ocorreu ao tentar gerar o arquivo de Consulta de Notas para Destinatário {0} \t {1}", ex.Message, ex.InnerException);
                return retorno;
            }
            try
            {
                XmlDocument xmlRecepcao = new XmlDocument();
                xmlRecepcao.LoadXml(pGeraXml);
                // Schema errors and service failures both surface here as a transmission error.
                xmlRetorno = TransmiteDownloadMDe(pGrupo, pEmpresa, pFilial, xmlRecepcao);
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Format("Ocorreu um erro na transmissão do arquivo:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }
            try
            {
                // The transaction wraps only the reply processing. The request and reply files are
                // already saved by the time it begins.
                Conexao.BeginTransaction();
                using (var bllRetorno = new Retorno(Conexao))
                {
                    // The processing result replaces the local result object, so its Sucesso and
                    // description are what the caller receives.
                    retorno = bllRetorno.ProcessarRetDownloadNFe(pGrupo, pEmpresa, pFilial, xmlRetorno, Configuracao.Versao);
                }
                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                Conexao.RollbackTransaction();
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Format("Ocorreu um erro ao tentar processar o donwload da Nota Fiscal:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }
            return retorno;
        }

        /// <summary>
        /// Follows the same steps as Download, but the request is built from a lot sequence instead
        /// of a user mark.
        /// </summary>
        public RetornoDrateVioVirtual2Simples Download_Sequencia(int pGrupo, int pEmpresa, int pFilial, int pSequencia)
        {
            string pGeraXml;
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
            XmlDocument xmlRetorno;
            try
            {
                Configuracao.Carregar(TipoDocumento.MDe, pGrupo, pEmpresa, pFilial, ServicoDocumentoEletronico.DownloadMDe);
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Format("Ocorreu um Erro ao carregar as configurações: {0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }
            try
            {

                LoteExportacaoEdi edi = new LoteExportacaoEdi();
                // The only difference from Download is here: pSequencia selects what the request
                // contains.
                edi = ArquivoXML.DownloadMDe_Sequencia(Conexao, out pGeraXml, pGrupo, pEmpresa, pFilial, pSequencia, Configuracao.Versao);
                if (edi.ChildLog.Count > 0)
                {
                    retorno.Sucesso = false;
                    retorno.DescricaoRetorno = string.Format("Verifique o relatório de Log de Exportação de EDI, Sequência do Lote {0}.", edi.Sequencia);
                    return retorno;
                }
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Format("Ocorreu ao tentar gerar o arquivo de Consulta de Notas para Destinatário {0} \t {1}", ex.Message, ex.InnerException);
                return retorno;
            }
            try
            {
                XmlDocument xmlRecepcao = new XmlDocument();
                xmlRecepcao.LoadXml(pGeraXml);
                xmlRetorno = TransmiteDownloadMDe(pGrupo, pEmpresa, pFilial, xmlRecepcao);
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Format("Ocorreu um erro na transmissão do arquivo:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }
            try
            {
                Conexao.BeginTransaction();
                using (var bllRetorno = new Retorno(Conexao))
                {
                    // Uses the same reply processing as Download, so both paths store downloaded
                    // notes the same way.
                    retorno = bllRetorno.ProcessarRetDownloadNFe(pGrupo, pEmpresa, pFilial, xmlRetorno, Configuracao.Versao);
                }
                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                Conexao.RollbackTransaction();
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Format("Ocorreu um erro ao tentar processar o donwload da Nota Fiscal:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }
            return retorno;
        }

        /// <summary>
        /// Follows the same steps as TransmiteConsultaMDe, but against the download service. Files
        /// are saved as &lt;stamp&gt;-download-nfe.xml under DownloadMDe and
        /// &lt;stamp&gt;-ret-download-nfe.xml under RetornoDownloadMDe.
        /// </summary>
        private XmlDocument TransmiteDownloadMDe(int pGrupo, int pEmpresa, int pFilial, XmlDocument XmlRecepcaoConsulta)
        {
            string fileSuffix = DateTime.Now.ToString("yyyyMMddHHmmss");
            //Nome dos arquivos de envio e retorno
            string pNomeArquivoEnvio = fileSuffix + "-download-nfe.xml";
            string pNomeArquivoRetorno = fileSuffix + "-ret-download-nfe.xml";
            //  Inicializa o gerenciador de arquivos!
            FileSystem bllFileSystem = new FileSystem(pGrupo, pEmpresa);
            /* Valida Documento De Acordo Com Os Schemas */
            using (var bllValidaDocumento = new ValidaDocumento(Conexao))
            {
                string msgErro = bllValidaDocumento.ValidarSchema(XmlRecepcaoConsulta, TipoDocumento.MDe, Configuracao);
                // An invalid request is saved under the download send name and then thrown as an
                // XmlException. Download and Download_Sequencia report it as a transmission error.
                if (!string.IsNullOrEmpty(msgErro))
                {
                    bllFileSystem.Save(ServicoDocumentoEletronico.DownloadMDe, pNomeArquivoEnvio, XmlRecepcaoConsulta);
                    bllFileSystem.Dispose();
                    throw new XmlException(msgErro);
                }
            }

            // Recupera o certificado digital que esta configurado
            var certificado = Util.CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital);
            // The download service uses its own proxy class.
            using (DrateVio.Virtual.Services.WS.NFe.DownloadNF.NfeDownloadNF ws = new DrateVio.Virtual.Services.WS.NFe.DownloadNF.NfeDownloadNF())
            {
                // The header type belongs to the download service namespace, but it is filled from
                // the same configuration fields.
                var cabec = new DrateVio.Virtual.Services.WS.NFe.DownloadNF.nfeCabecMsg() { cUF = Configuracao.CodigoIBGEEstado.ToString(), versaoDados = Configuracao.Versao };
                ws.ClientCertificates.Add(certificado);
                ws.nfeCabecMsgValue = cabec;
                ws.Url = Configuracao.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                XmlDocument xmlRetEnvio = new XmlDocument();
                xmlRetEnvio.LoadXml(ws.nfeDownloadNF(XmlRecepcaoConsulta).OuterXml);
                // As in the consultation helper, nothing is saved if the service call throws.
                bllFileSystem.Save(ServicoDocumentoEletronico.DownloadMDe, pNomeArquivoEnvio, XmlRecepcaoConsulta);
                bllFileSystem.Save(ServicoDocumentoEletronico.RetornoDownloadMDe, pNomeArquivoRetorno, xmlRetEnvio);
                bllFileSystem.Dispose();
                // The first cStat in the reply decides the misuse log. xMotivo is captured but not
                // used.
                Match myMatch = Regex.Match(xmlRetEnvio.OuterXml, @"<cStat>(?<cStat>\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", RegexOptions.IgnoreCase);
                // A status of 678 adds the "Uso Indevido" entry only while
                // LogarUtilizacaoServicosSefaz is true.
                if (myMatch.Groups["cStat"].Value == "678")
                {
                    //Log De UtilizaçÃo dos Serviços da Sefaz (Para identificar Usuários que estão transmitindo Uso Indevido - 678)
                    if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
                    {
                        //Localiza Usuário
                        string machine = new StackFrame(1).GetMethod().ToString();
                        // The user name comes from the system log lookup for this download
                        // operation title.
                        string nameUsuario = new LogSistema().ConsultaLogSistema(Conexao, "Download Notas Manifestação Destinatario");
                        string Titulo = "Download Notas Manifestação Destinatario - Uso Indevido";
                        LogSistema.GeraLogConsultas(Conexao, 1, machine, nameUsuario.ToString(), Titulo, false);
                    }
                }
                // This second check logs every download call while the setting is true, whatever
                // the status.
                if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
                {
                    // Frame 2 points to whatever called Download or Download_Sequencia.
                    string machine = new StackFrame(2).GetMethod().ToString();

                    StringBuilder logParametros = new StringBuilder();
                    logParametros.AppendFormat(string.Format("Grupo: {0} ", pGrupo));
                    logParametros.AppendFormat(string.Format("Empresa: {0} ", pEmpresa));
                    logParametros.AppendFormat(string.Format("Filial: {0} ", pFilial));
                    logParametros.AppendFormat(string.Format("XML Consulta: {0} ", XmlRecepcaoConsulta.ToString()));

                    string Titulo = "Download Notas Manifestação Destinatario";
                    LogSistema.GeraLogConsultas(Conexao, 1, machine, logParametros.ToString(), Titulo, false);
                }
                // The reply goes back unchanged; the caller's Retorno processing interprets its
                // status.
                return xmlRetEnvio;
            }
        }
    }
}
