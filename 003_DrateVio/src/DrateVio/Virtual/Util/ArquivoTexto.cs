using System.IO;

namespace DrateVio.Virtual.Util
{
    /// <summary>A text file that was read, with its content.</summary>
    public class ArquivoTexto
    {
        public ArquivoTexto(FileInfo pArquivo, string pConteudo)
        {
            Arquivo = pArquivo;
            Conteudo = pConteudo;
        }

        public FileInfo Arquivo { get; private set; }

        public string Conteudo { get; private set; }
    }
}
