/*
 * Static helpers that re-encode text between two Encoding objects and turn a string into UTF-8
 * bytes.
 */
using System.Text;

namespace DrateVio.Virtual.Util
{
    public class EncodingHelper
    {
        public static Encoding DetectarCodeBase(string pTexto)
        {
            return null;
        }

        public static string Convert(string texto, Encoding dstEncoding)
        {
            Encoding srcEncoding = DetectarCodeBase(texto);

            return Convert(texto, srcEncoding, dstEncoding);
        }

        /// <summary>
        /// Encodes texto with srcEncoding, converts those bytes to dstEncoding and decodes them
        /// again. The returned string therefore holds only what survives the trip through
        /// dstEncoding.
        /// </summary>
        public static string Convert(string texto, Encoding srcEncoding, Encoding dstEncoding)
        {
            byte[] outBytes = System.Text.Encoding.Convert(
                srcEncoding,
                dstEncoding,
                srcEncoding.GetBytes(texto));

            return dstEncoding.GetString(outBytes);
        }

        public static byte[] StrToByteArray(string str)
        {
            return new System.Text.UTF8Encoding().GetBytes(str);
        }
    }
}
