using System;
using System.IO;
using System.Xml;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>
    /// The company's folder of the XML exchanged with SEFAZ: under the application's folder,
    /// DrateVioVirtual2/Xml/{grupo}-{empresa}/{service}/, one file per message.
    /// </summary>
    public class FileSystem : IDisposable
    {
        private readonly string pasta;

        public FileSystem(int pGrupo, int pEmpresa)
        {
            pasta = Path.Combine(OpenAccess.Ambiente.AppDirectory.FullName, "DrateVioVirtual2", "Xml", pGrupo + "-" + pEmpresa);
        }

        /// <summary>Writes the XML (nothing when null) as the file of the service, replacing an earlier one.</summary>
        public void Save(ServicoDocumentoEletronico pServico, string pNomeArquivo, XmlDocument pXml)
        {
            if (pXml == null)
                return;
            string destino = Path.Combine(pasta, pServico.ToString());
            Directory.CreateDirectory(destino);
            pXml.Save(Path.Combine(destino, pNomeArquivo));
        }

        public void Dispose()
        {
        }
    }
}
