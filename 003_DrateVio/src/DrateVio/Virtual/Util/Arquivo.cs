using System;
using System.Drawing;
using System.IO;

namespace DrateVio.Virtual.Util
{
    public static class Arquivo
    {
        /// <summary>The file at <paramref name="pCaminho"/>, whether or not it exists yet.</summary>
        public static FileInfo BuscaArquivo(string pCaminho)
        {
            return new FileInfo(pCaminho);
        }

        /// <summary>
        /// Writes <paramref name="pConteudo"/> as the file <paramref name="pNome"/> (which may hold
        /// sub-folders) under <paramref name="pPasta"/>, dated <paramref name="pDataModificacao"/>.
        /// </summary>
        public static void GravarArquivo(string pPasta, string pNome, string pConteudo, DateTime pDataModificacao)
        {
            string caminho = Path.Combine(pPasta, pNome);
            Directory.CreateDirectory(Path.GetDirectoryName(caminho));
            File.WriteAllText(caminho, pConteudo);
            File.SetLastWriteTime(caminho, pDataModificacao);
        }

        /// <summary>The image stored in <paramref name="pConteudo"/> (the bytes of a picture file).</summary>
        public static Image LoadFromBinary(byte[] pConteudo)
        {
            using (MemoryStream stream = new MemoryStream(pConteudo))
            {
                // Image.FromStream needs its stream for the image's lifetime, so the image is copied.
                using (Image lida = Image.FromStream(stream))
                    return new Bitmap(lida);
            }
        }
    }
}
