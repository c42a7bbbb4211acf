using System.Drawing;
using System.IO;

namespace DrateVio.Virtual.Util
{
    public static class Arquivo
    {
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
