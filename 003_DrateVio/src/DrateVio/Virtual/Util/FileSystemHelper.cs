/*
 * Saves outgoing (env) and returned (ret) XML documents under the application folder, in a layout
 * chosen by DirectoryStyle. Each Save method first runs ValidaPropriedades and rethrows its error
 * wrapped with a Portuguese prefix. It then gets the two base folders from DiretorioBase, builds
 * the file names, creates missing folders and saves the documents that are not null. ServiceName,
 * PartnerName and PartnerServiceName must be set before saving for every style that
 * ValidaPropriedades lists.
 */
using System;
using System.IO;
using System.Web;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Enums;

namespace DrateVio.Virtual.Util
{
    public class FileSystemHelper : BaseObject
    {
        #region Properties
        public DirectoryStyle DirectoryStyle { get; set; }
        public String ServiceName { get; set; }
        public String PartnerName { get; set; }
        public String PartnerServiceName { get; set; }
        #endregion

        #region Contrutor
        /// <summary>
        /// Constrói o pobjeto de acesso a alguns serviços do FileSystem.
        /// </summary>
        public FileSystemHelper(){}
        #endregion

        #region Envio/Retorno de XML
        /// <summary>
        /// File names follow env-yyyyMMddHHmm_&lt;complement&gt;.xml and
        /// ret-yyyyMMddHHmm_&lt;complement&gt;.xml, precise to the minute. Two saves with the same
        /// complement in the same minute therefore overwrite each other.
        /// </summary>
        public void SaveXml(String pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            String diretorioEnvio;
            String diretorioRetorno;
            String caminhoArquivoEnvio;
            String caminhoArquivoRetorno;

            try
            {
                this.ValidaPropriedades();
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível gravar os XML's no diretório: " + ex.Message);
            }

            this.DiretorioBase(out diretorioEnvio, out diretorioRetorno);
            caminhoArquivoEnvio = Path.Combine(diretorioEnvio, "env-" + DateTime.Now.ToString("yyyyMMddHHmm_") + pComplementoNome + ".xml");
            caminhoArquivoRetorno = Path.Combine(diretorioRetorno, "ret-" + DateTime.Now.ToString("yyyyMMddHHmm_") + pComplementoNome + ".xml");

            // By request: a folder per request (the complement), its files named after it
            // (Averbacao\ATM\Enviado\2013\06\67176262\drateVio_67176262.xml, and the answer under Retorno).
            if (DirectoryStyle == DirectoryStyle.ByServiceNamePeriodRequestXmlProperty)
            {
                // For this style DiretorioBase already ends at the month folder; the complement
                // adds one more folder and replaces the timestamped names built above.
                diretorioEnvio = Path.Combine(diretorioEnvio, pComplementoNome);
                diretorioRetorno = Path.Combine(diretorioRetorno, pComplementoNome);
                caminhoArquivoEnvio = Path.Combine(diretorioEnvio, "drateVio_" + pComplementoNome + ".xml");
                caminhoArquivoRetorno = Path.Combine(diretorioRetorno, "drateVio_" + pComplementoNome + ".xml");
            }

            if (!Directory.Exists(diretorioEnvio))
                Directory.CreateDirectory(diretorioEnvio);

            if (!Directory.Exists(diretorioRetorno))
                Directory.CreateDirectory(diretorioRetorno);

            // A null document is skipped, so either side can be saved alone; both folders are
            // still created.
            if (pXmlEnvio != null)
                pXmlEnvio.Save(caminhoArquivoEnvio);

            if (pXmlRetorno != null)
                pXmlRetorno.Save(caminhoArquivoRetorno);
        }

        /// <summary>
        /// Saves only the outgoing document with an env- name. The request folder and drateVio_
        /// naming that SaveXml applies for ByServiceNamePeriodRequestXmlProperty are not used here.
        /// </summary>
        public void SaveXmlIN(String pComplementoNome, XmlDocument pXmlEnvio)
        {
            String diretorioEnvio;
            String diretorioRetorno;
            String caminhoArquivoEnvio;

            try
            {
                this.ValidaPropriedades();
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível gravar os XML's no diretório: " + ex.Message);
            }

            this.DiretorioBase(out diretorioEnvio, out diretorioRetorno);
            caminhoArquivoEnvio = Path.Combine(diretorioEnvio, "env-" + DateTime.Now.ToString("yyyyMMddHHmm_") + pComplementoNome + ".xml");

            if (!Directory.Exists(diretorioEnvio))
                Directory.CreateDirectory(diretorioEnvio);

            if (pXmlEnvio != null)
                pXmlEnvio.Save(caminhoArquivoEnvio);
        }

        /// <summary>
        /// The document passed as pXmlEnvio is written into the return folder with a ret- name.
        /// </summary>
        public void SaveXmlOUT(String pComplementoNome, XmlDocument pXmlEnvio)
        {
            String diretorioEnvio;
            String diretorioRetorno;
            String caminhoArquivoEnvio;

            try
            {
                this.ValidaPropriedades();
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível gravar os XML's no diretório: " + ex.Message);
            }

            this.DiretorioBase(out diretorioEnvio, out diretorioRetorno);
            caminhoArquivoEnvio = Path.Combine(diretorioRetorno, "ret-" + DateTime.Now.ToString("yyyyMMddHHmm_") + pComplementoNome + ".xml");

            if (!Directory.Exists(diretorioRetorno))
                Directory.CreateDirectory(diretorioRetorno);

            if (pXmlEnvio != null)
                pXmlEnvio.Save(caminhoArquivoEnvio);
        }

        /// <summary>
        /// Every base folder is rooted at Ambiente.AppDirectory.FullName. Styles without a case
        /// here get plain env and ret folders directly under that root.
        /// </summary>
        private void DiretorioBase(out String diretorioEnvio, out String diretorioRetorno)
        {
            switch (DirectoryStyle)
            {
                // DIR_PORPARCEIROSERVICO (by partner and service) and DrateVioPartner are the same layout.
                case DirectoryStyle.Service_Partner_Xml_PartnerService_InOut:
                case DirectoryStyle.DIR_PORPARCEIROSERVICO:
                case DirectoryStyle.DrateVioPartner:
                case DirectoryStyle.Padrao:
                case DirectoryStyle.Reference:
                    diretorioEnvio = Path.Combine(Ambiente.AppDirectory.FullName, ServiceName, PartnerName, "Xml", PartnerServiceName, "env");
                    diretorioRetorno = Path.Combine(Ambiente.AppDirectory.FullName, ServiceName, PartnerName, "Xml", PartnerServiceName, "ret");
                    break;
                
                // YYYMMDD and Date (by day) are the same layout; Padrao is the plain one above.
                case DirectoryStyle.Service_Partner_Xml_PartnerService_InOut_Year_Month_Day:
                case DirectoryStyle.YYYMMDD:
                case DirectoryStyle.Date:
                    // Year, month and day are left-padded to two digits, so month 6 becomes 06
                    // while the four-digit year is unchanged.
                    diretorioEnvio = Path.Combine(Ambiente.AppDirectory.FullName, ServiceName, PartnerName, "Xml", PartnerServiceName, "env", DateTime.Now.Year.ToString().PadLeft(2, Convert.ToChar("0")), DateTime.Now.Month.ToString().PadLeft(2, Convert.ToChar("0")), DateTime.Now.Day.ToString().PadLeft(2, Convert.ToChar("0")));
                    diretorioRetorno = Path.Combine(Ambiente.AppDirectory.FullName, ServiceName, PartnerName, "Xml", PartnerServiceName, "ret", DateTime.Now.Year.ToString().PadLeft(2, Convert.ToChar("0")), DateTime.Now.Month.ToString().PadLeft(2, Convert.ToChar("0")), DateTime.Now.Day.ToString().PadLeft(2, Convert.ToChar("0")));
                    break;
                
                // Monthly: Service/Partner/Xml/PartnerService/{env,ret}/yyyy/MM.
                case DirectoryStyle.Monthly:
                    diretorioEnvio = Path.Combine(Ambiente.AppDirectory.FullName, ServiceName, PartnerName, "Xml", PartnerServiceName, "env", DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"));
                    diretorioRetorno = Path.Combine(Ambiente.AppDirectory.FullName, ServiceName, PartnerName, "Xml", PartnerServiceName, "ret", DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"));
                    break;

                // By service and period: Service/Partner/{Enviado,Retorno}/yyyy/MM (the request's folder is added by SaveXml).
                case DirectoryStyle.ByServiceNamePeriodRequestXmlProperty:
                    diretorioEnvio = Path.Combine(Ambiente.AppDirectory.FullName, ServiceName, PartnerName, "Enviado", DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"));
                    diretorioRetorno = Path.Combine(Ambiente.AppDirectory.FullName, ServiceName, PartnerName, "Retorno", DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"));
                    break;

                default:
                    diretorioEnvio = Path.Combine(Ambiente.AppDirectory.FullName, "env");
                    diretorioRetorno = Path.Combine(Ambiente.AppDirectory.FullName, "ret");
                    break;
            }
        }

        /// <summary>
        /// Every listed style needs all three names, and the first blank one (null, empty or
        /// whitespace) raises an Exception naming it. Any other DirectoryStyle passes without
        /// checks, which fits DiretorioBase's default case, since that case uses none of the names.
        /// </summary>
        private void ValidaPropriedades()
        {
            switch (this.DirectoryStyle)
            {
                case DirectoryStyle.Service_Partner_Xml_PartnerService_InOut:
                case DirectoryStyle.Service_Partner_Xml_PartnerService_InOut_Year_Month_Day:
                case DirectoryStyle.Monthly:
                case DirectoryStyle.DIR_PORPARCEIROSERVICO:
                case DirectoryStyle.DrateVioPartner:
                case DirectoryStyle.YYYMMDD:
                case DirectoryStyle.Date:
                case DirectoryStyle.Padrao:
                case DirectoryStyle.ByServiceNamePeriodRequestXmlProperty:
                case DirectoryStyle.Reference:
                    if (String.IsNullOrWhiteSpace(this.ServiceName))
                    {
                        throw new Exception("A propriedade \"ServiceName\" deve ser preenchida.");
                    }

                    if (String.IsNullOrWhiteSpace(this.PartnerName))
                    {
                        throw new Exception("A propriedade \"PartnerName\" deve ser preenchida.");
                    }

                    if (String.IsNullOrWhiteSpace(this.PartnerServiceName))
                    {
                        throw new Exception("A propriedade \"PartnerServiceName\" deve ser preenchida.");
                    }

                    break;
            }
        }
        #endregion
    }
}
