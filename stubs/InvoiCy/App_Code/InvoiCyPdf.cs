// The InvoiCy stand-in's (stubs/InvoiCy) DANFSe, the printable NFS-e that a query's reply carries (DocPDF): a plain PDF 1.4
// written by hand (A4, Helvetica, WinAnsi text lines, as many pages as the lines need). It is not a city hall's form;
// it lists what the stand-in recorded of the NFS-e.
using System;
using System.Collections.Generic;
using System.Text;

namespace DrateVio.Stubs.InvoiCy
{
    public static class InvoiCyPdf
    {
        const double Largura = 595.28, Altura = 841.89, Margem = 40, Fonte = 9, Entrelinha = 11.5;
        const int ColunasPorLinha = 105;

        /// <summary>The PDF of the lines: long lines wrap at a space near 105 characters; a line starting with "#" is a heading.</summary>
        public static byte[] Gerar(string titulo, IEnumerable<string> linhas)
        {
            var quebradas = new List<string>();
            foreach (string linha in linhas)
            {
                string resto = (linha ?? "").Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
                while (resto.Length > ColunasPorLinha)
                {
                    int corte = resto.LastIndexOf(' ', ColunasPorLinha);
                    if (corte <= 0)
                        corte = ColunasPorLinha;
                    quebradas.Add(resto.Substring(0, corte));
                    resto = "    " + resto.Substring(corte).TrimStart(' ');
                }
                quebradas.Add(resto);
            }
            int porPagina = (int)((Altura - 2 * Margem) / Entrelinha);
            var paginas = new List<List<string>>();
            for (int i = 0; i < quebradas.Count; i += porPagina)
                paginas.Add(quebradas.GetRange(i, Math.Min(porPagina, quebradas.Count - i)));
            if (paginas.Count == 0)
                paginas.Add(new List<string>());

            // Objects: 1 catalog, 2 page tree, 3 and 4 the fonts, 5 the information, then each page and its content.
            var objetos = new List<string>();
            var filhos = new StringBuilder();
            for (int p = 0; p < paginas.Count; p++)
                filhos.Append(6 + 2 * p).Append(" 0 R ");
            objetos.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objetos.Add("<< /Type /Pages /Kids [ " + filhos + "] /Count " + paginas.Count + " >>");
            objetos.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            objetos.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
            objetos.Add("<< /Title " + Texto(titulo) + " /Producer (InvoiCy stand-in) /CreationDate (D:" + DateTime.Now.ToString("yyyyMMddHHmmss") + ") >>");
            for (int p = 0; p < paginas.Count; p++)
            {
                var c = new StringBuilder();
                c.Append("BT\n").Append(N(Entrelinha)).Append(" TL\n").Append(N(Margem)).Append(' ').Append(N(Altura - Margem - Fonte)).Append(" Td\n");
                foreach (string l in paginas[p])
                {
                    bool titulo2 = l.StartsWith("#", StringComparison.Ordinal);
                    c.Append(titulo2 ? "/F2 " : "/F1 ").Append(N(Fonte)).Append(" Tf ")
                     .Append(Texto(titulo2 ? l.Substring(1).TrimStart() : l)).Append(" Tj T*\n");
                }
                c.Append("/F1 7 Tf 0 ").Append(N(-(porPagina - paginas[p].Count) * Entrelinha)).Append(" Td (")
                 .Append("Página ").Append(p + 1).Append(" de ").Append(paginas.Count).Append(") Tj\nET\n");
                objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + N(Largura) + " " + N(Altura) + "] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + (objetos.Count + 2) + " 0 R >>");
                objetos.Add("<< /Length " + c.Length + " >>\nstream\n" + c + "endstream");
            }

            // Every character is below 256 (Texto replaces the rest), and Latin-1 writes each as one byte, so the
            // positions in the text are the byte offsets of the cross-reference table.
            var pdf = new StringBuilder("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            var posicoes = new List<int>();
            for (int i = 0; i < objetos.Count; i++)
            {
                posicoes.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objetos[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objetos.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int posicao in posicoes)
                pdf.Append(posicao.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objetos.Count + 1).Append(" /Root 1 0 R /Info 5 0 R >>\nstartxref\n")
               .Append(xref).Append("\n%%EOF\n");
            return Encoding.GetEncoding(28591).GetBytes(pdf.ToString());
        }

        static string N(double v)
        {
            return v.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>A PDF string: backslash and parentheses escaped, characters outside Latin-1 as '?'.</summary>
        static string Texto(string s)
        {
            var b = new StringBuilder("(");
            foreach (char c in s ?? "")
            {
                if (c == '\\' || c == '(' || c == ')')
                    b.Append('\\').Append(c);
                else if (c < 32)
                    b.Append(' ');
                else if (c > 255)
                    b.Append('?');
                else
                    b.Append(c);
            }
            return b.Append(')').ToString();
        }
    }
}
