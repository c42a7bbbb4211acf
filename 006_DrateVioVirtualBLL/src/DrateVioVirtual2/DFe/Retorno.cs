/*
 * Handles the answer of the national DF-e distribution. Unless cStat is 138, it returns failure
 * with the status and reason. Otherwise it unpacks each docZip from Base64 and GZip, keeps the
 * documents whose root is nfeProc and that carry chNFe, and saves each one's XML for the branch
 * through DAL.ManifestacaoDestinatario. It reports how many were saved.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.DFe
{
    /// <summary>Records the answer of the national DF-e distribution (retDistDFeInt).</summary>
    public class Retorno : BaseBLL
    {
        public Retorno(PelvivioConnection pConexao, IConfiguracao pConfiguracao) : base(pConexao)
        {
        }

        /// <summary>
        /// Keeps each NF-e (nfeProc) that came in the answer (cStat 138; each docZip is GZip in
        /// Base64) as the branch's downloaded XML.
        /// </summary>
        public RetornoDrateVioVirtual2Simples DownloadNFe(int pGrupo, int pEmpresa, int pFilial, XmlDocument pXmlResposta)
        {
            XmlElement resposta = pXmlResposta.DocumentElement;
            // Status and reason are read from the answer's root element.
            int status = Sefaz.Codigo(resposta, "cStat");
            string motivo = Sefaz.Texto(resposta, "xMotivo");
            // Any other status returns false with "status - reason".
            if (status != 138)
                return new RetornoDrateVioVirtual2Simples(false, status + " - " + motivo);
            int baixadas = 0;
            // docZip elements are taken at any depth and whatever their namespace.
            foreach (XmlElement documento in resposta.SelectNodes(".//*[local-name()='docZip']").Cast<XmlElement>())
            {
                XmlDocument nfe = new XmlDocument();
                nfe.LoadXml(Descompacta(documento.InnerText));
                string chave = Sefaz.Texto(nfe, "chNFe");
                // Documents without chNFe, or whose root is not nfeProc, are skipped and not
                // counted.
                if (chave == null || nfe.DocumentElement.LocalName != "nfeProc")
                    continue;
                new DAL.ManifestacaoDestinatario(Conexao).SalvarXml(pGrupo, pEmpresa, pFilial, chave, nfe.OuterXml);
                baixadas++;
            }
            // Success means at least one NF-e was saved. A status of 138 with nothing kept returns
            // false, with a message such as "138 - <reason> 0 NF-e baixada(s).".
            return new RetornoDrateVioVirtual2Simples(baixadas > 0, string.Format("{0} - {1} {2} NF-e baixada(s).", status, motivo, baixadas));
        }

        internal static string Descompacta(string pBase64)
        {
            // Base64 is decoded first, then GZip-decompressed, then read as UTF-8. Invalid Base64
            // throws FormatException before any stream is opened.
            using (GZipStream zip = new GZipStream(new MemoryStream(Convert.FromBase64String(pBase64)), CompressionMode.Decompress))
            using (StreamReader leitor = new StreamReader(zip, Encoding.UTF8))
                return leitor.ReadToEnd();
        }
    }
}
