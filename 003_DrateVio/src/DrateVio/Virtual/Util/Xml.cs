using System.IO;
using System.Text;

namespace DrateVio.Virtual.Util
{
    /// <summary>XML text read into objects, and kept in files.</summary>
    public static class Xml
    {
        /// <summary>The object of type <typeparamref name="T"/> the XML text holds (XmlSerializer).</summary>
        public static T Deserialize<T>(string pXml)
        {
            return Helpers.Serializacao.DeSerialize<T>(pXml);
        }

        /// <summary>
        /// Writes the XML text to the file (UTF-8, replacing what it held); with
        /// <paramref name="pCriarDiretorio"/> its folder is made first when missing.
        /// </summary>
        public static void SaveAtFileSystem(string pXml, string pCaminhoArquivo, bool pCriarDiretorio)
        {
            string diretorio = Path.GetDirectoryName(pCaminhoArquivo);
            if (pCriarDiretorio && !string.IsNullOrEmpty(diretorio))
                Directory.CreateDirectory(diretorio);
            File.WriteAllText(pCaminhoArquivo, pXml, new UTF8Encoding(false));
        }
    }
}
