// Stand-in for Spire.PDF (a PDF renderer/printer library that no registry serves): counts the
// pages of a PDF file by reading its objects (no renderer). It follows the page tree from the
// document catalog (trailer or cross-reference stream /Root -> /Pages -> /Kids), using the last
// definition of each object in the file so that incremental updates count right, and reads the
// objects packed in object streams (/Type /ObjStm, FlateDecode). When there is no usable page
// tree it counts the /Type /Page objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;

namespace Spire.Pdf
{
    internal static class PdfPageCounter
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private static readonly Regex ObjHeader = new Regex(@"(?<![0-9])(\d+)\s+(\d+)\s+obj\b", RegexOptions.Compiled);
        private static readonly Regex TypePage = new Regex(@"/Type\s*/Page(?![A-Za-z0-9])", RegexOptions.Compiled);
        private static readonly Regex TypePages = new Regex(@"/Type\s*/Pages(?![A-Za-z0-9])", RegexOptions.Compiled);

        internal static int CountPages(byte[] data)
        {
            string text = Latin1.GetString(data);
            int header = text.IndexOf("%PDF-", StringComparison.Ordinal);
            if (header < 0 || header > 1024)
                throw new InvalidDataException("The file is not a PDF document (no %PDF- header).");

            Dictionary<int, string> objects = ReadObjects(text, data);

            int fromTree = CountFromTree(text, objects);
            if (fromTree > 0)
                return fromTree;

            int pages = 0;
            foreach (string body in objects.Values)
                if (TypePage.IsMatch(body))
                    pages++;
            if (pages > 0)
                return pages;
            throw new InvalidDataException("The PDF document has no pages that could be found.");
        }

        /// <summary>Object number -> object text (the dictionary, and for a stream its dictionary only).</summary>
        private static Dictionary<int, string> ReadObjects(string text, byte[] data)
        {
            var objects = new Dictionary<int, string>();
            // Objects one after the other, so that bytes inside a stream are never read as objects.
            for (Match m = ObjHeader.Match(text); m.Success; )
            {
                int start = m.Index + m.Length;
                int end = text.IndexOf("endobj", start, StringComparison.Ordinal);
                if (end < 0)
                    end = text.Length;
                Match next = end < text.Length ? ObjHeader.Match(text, end) : Match.Empty;
                int streamAt = text.IndexOf("stream", start, end - start, StringComparison.Ordinal);
                string body = streamAt >= 0 ? text.Substring(start, streamAt - start) : text.Substring(start, end - start);
                int num = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
                objects[num] = body; // a later definition (incremental update) wins
                if (streamAt >= 0 && Regex.IsMatch(body, @"/Type\s*/ObjStm\b"))
                {
                    byte[] content = StreamContent(text, data, body, streamAt, end);
                    if (content != null)
                        ReadObjectStream(body, Latin1.GetString(content), objects);
                }
                m = next;
            }
            return objects;
        }

        private static byte[] StreamContent(string text, byte[] data, string dict, int streamAt, int endobj)
        {
            int start = streamAt + "stream".Length;
            if (start < text.Length && text[start] == '\r') start++;
            if (start < text.Length && text[start] == '\n') start++;
            int stop = text.IndexOf("endstream", start, StringComparison.Ordinal);
            if (stop < 0 || stop > endobj)
                return null;
            Match len = Regex.Match(dict, @"/Length\s+(\d+)(?!\s+\d+\s+R)");
            int length = stop - start;
            if (len.Success)
            {
                int l = int.Parse(len.Groups[1].Value, CultureInfo.InvariantCulture);
                if (l <= length)
                    length = l;
            }
            byte[] raw = new byte[length];
            Buffer.BlockCopy(data, start, raw, 0, length);
            if (!Regex.IsMatch(dict, @"/FlateDecode\b"))
                return raw;
            try
            {
                // zlib: a two-byte header, then deflate data.
                using (var input = new MemoryStream(raw, 2, raw.Length - 2))
                using (var inflate = new DeflateStream(input, CompressionMode.Decompress))
                using (var output = new MemoryStream())
                {
                    inflate.CopyTo(output);
                    return output.ToArray();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static void ReadObjectStream(string dict, string content, Dictionary<int, string> objects)
        {
            Match n = Regex.Match(dict, @"/N\s+(\d+)");
            Match first = Regex.Match(dict, @"/First\s+(\d+)");
            if (!n.Success || !first.Success)
                return;
            int count = int.Parse(n.Groups[1].Value, CultureInfo.InvariantCulture);
            int firstOffset = int.Parse(first.Groups[1].Value, CultureInfo.InvariantCulture);
            if (firstOffset > content.Length)
                return;
            MatchCollection pairs = Regex.Matches(content.Substring(0, firstOffset), @"(\d+)\s+(\d+)");
            var nums = new List<int>();
            var offsets = new List<int>();
            for (int i = 0; i < pairs.Count && i < count; i++)
            {
                nums.Add(int.Parse(pairs[i].Groups[1].Value, CultureInfo.InvariantCulture));
                offsets.Add(int.Parse(pairs[i].Groups[2].Value, CultureInfo.InvariantCulture));
            }
            for (int i = 0; i < nums.Count; i++)
            {
                int s = firstOffset + offsets[i];
                int e = i + 1 < nums.Count ? firstOffset + offsets[i + 1] : content.Length;
                if (s >= content.Length || e < s)
                    continue;
                objects[nums[i]] = content.Substring(s, Math.Min(e, content.Length) - s);
            }
        }

        private static int CountFromTree(string text, Dictionary<int, string> objects)
        {
            // The last /Root in the file: the newest trailer or cross-reference stream.
            MatchCollection roots = Regex.Matches(text, @"/Root\s+(\d+)\s+\d+\s+R");
            if (roots.Count == 0)
                return 0;
            int root = int.Parse(roots[roots.Count - 1].Groups[1].Value, CultureInfo.InvariantCulture);
            string catalog;
            if (!objects.TryGetValue(root, out catalog))
                return 0;
            Match pages = Regex.Match(catalog, @"/Pages\s+(\d+)\s+\d+\s+R");
            if (!pages.Success)
                return 0;
            return CountNode(int.Parse(pages.Groups[1].Value, CultureInfo.InvariantCulture), objects, new HashSet<int>());
        }

        private static int CountNode(int num, Dictionary<int, string> objects, HashSet<int> seen)
        {
            string body;
            if (!seen.Add(num) || !objects.TryGetValue(num, out body))
                return 0;
            if (TypePages.IsMatch(body))
            {
                Match kids = Regex.Match(body, @"/Kids\s*\[([^\]]*)\]");
                if (!kids.Success)
                    return 0;
                int total = 0;
                foreach (Match kid in Regex.Matches(kids.Groups[1].Value, @"(\d+)\s+\d+\s+R"))
                    total += CountNode(int.Parse(kid.Groups[1].Value, CultureInfo.InvariantCulture), objects, seen);
                return total;
            }
            return TypePage.IsMatch(body) ? 1 : 0;
        }
    }
}
