using System.IO;
using System.IO.Compression;

namespace DrateVio.Virtual.Util
{
    public static class GZipHelper
    {
        /// <summary>The text inside a gzip file, named after the file without its .gz/.gzip extension.</summary>
        public static ArquivoTexto Decompress(FileInfo pArquivo)
        {
            using (FileStream file = pArquivo.OpenRead())
            using (GZipStream gzip = new GZipStream(file, CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(gzip))
            {
                string nome = Path.Combine(pArquivo.DirectoryName, Path.GetFileNameWithoutExtension(pArquivo.Name));
                return new ArquivoTexto(new FileInfo(nome), reader.ReadToEnd());
            }
        }
    }
}
