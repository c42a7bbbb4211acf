/*
 * Writes the sent and returned XML documents of an integration to disk. The first overload builds
 * a base folder from the application directory, the integration type and the partner, then
 * delegates to the second. The second overload builds separate envio and ret folders under Xml and
 * the service name, with timestamped file names. The third writes to the paths it is given. Every
 * overload creates missing folders, skips null documents, and logs exceptions to the connection
 * instead of throwing them.
 */
using System;
using System.IO;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using static DrateVio.Virtual.OpenAccess.Ambiente;

namespace DrateVio.Virtual.Services.Shared
{
    [Obsolete("Será removida em breve...")]
    public class FileSystem
    {
        #region Métodos Públicos
        public static void SaveXml(PelvivioConnection pConexao, Enums.TipoIntegracao pTipoIntegracao, string pParceiraIntercambio, string pNomeServicoParceiro, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            // The enum's ToString gives the member name, so TipoIntegracao.Belreren becomes a
            // folder named Belreren.
            var lDirectory = Path.Combine(AppDirectory.FullName, pTipoIntegracao.ToString(), pParceiraIntercambio);
            SaveXml(pConexao, lDirectory, pNomeServicoParceiro, pComplementoNome, pXmlEnvio, pXmlRetorno);
        }

        public static void SaveXml(PelvivioConnection pConexao, string pDiretorioBase, string pNomeServicoParceiro, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            try
            {
                var lEnvioDirectory = Path.Combine(pDiretorioBase, "Xml", pNomeServicoParceiro, "envio");
                var lRetDirectory = Path.Combine(pDiretorioBase, "Xml", pNomeServicoParceiro, "ret");

                // The timestamp has minute precision, so a second save in the same minute with the
                // same pComplementoNome overwrites the earlier file. DateTime.Now is read again
                // for the return name, so the two names differ if the minute changes between
                // reads.
                var lFileNameEnvio = Path.Combine(lEnvioDirectory, "envio-" + DateTime.Now.ToString("yyyyMMddHHmm_") + pComplementoNome + ".xml");
                var lFileNameRet = Path.Combine(lRetDirectory, "ret-" + DateTime.Now.ToString("yyyyMMddHHmm_") + pComplementoNome + ".xml");

                if (!Directory.Exists(lEnvioDirectory)) { Directory.CreateDirectory(lEnvioDirectory); }
                if (!Directory.Exists(lRetDirectory)) { Directory.CreateDirectory(lRetDirectory); }

                // A null document is skipped, which lets a caller save only the request or only
                // the response.
                if (pXmlEnvio != null) { pXmlEnvio.Save(lFileNameEnvio); }
                if (pXmlRetorno != null) { pXmlRetorno.Save(lFileNameRet); }
            }
            catch (Exception ex)
            {
                // The failure is only logged, so the caller is not told. If the first document was
                // saved before the error, it stays on disk.
                pConexao.WriteLineLog("Erro ao salvar os XMLs em disco", ex.Message, TipoMensagemLog.Erro);
            }
        }
        public static void SaveXml(PelvivioConnection pConexao, FileInfo pCaminhoXmlEnvio, FileInfo pCaminhoXmlRetorno, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            try
            {
                // Each folder comes from its own full path, so the request and the response may go
                // to different folders.
                string lEnvioDirectory = Path.GetDirectoryName(pCaminhoXmlEnvio.FullName);
                string lRetDirectory = Path.GetDirectoryName(pCaminhoXmlRetorno.FullName);

                if (!Directory.Exists(lEnvioDirectory)) { Directory.CreateDirectory(lEnvioDirectory); }
                if (!Directory.Exists(lRetDirectory)) { Directory.CreateDirectory(lRetDirectory); }

                if (pXmlEnvio != null) { pXmlEnvio.Save(pCaminhoXmlEnvio.FullName); }
                if (pXmlRetorno != null) { pXmlRetorno.Save(pCaminhoXmlRetorno.FullName); }
            }
            catch (Exception ex)
            {
                pConexao.WriteLineLog("Erro ao salvar os XMLs em disco", ex.Message, TipoMensagemLog.Erro);
            }
        }
        #endregion

    }
}
