<%@ WebService Language="C#" Class="ImpRPT" %>
// Stand-in for WebRPT's ImpRPT.asmx, the report server (Crystal Reports .rpt files rendered to PDF)
// that cannot be had. Written from the project's proxy (004_DrateVioVirtualServices/src/WS/WebRPT/
// ImpRPT.cs) and its callers (PelvivioPrint/Documento.cs): operation SolicitarRPT, SOAP
// document/literal, namespace http://tempuri.org/, on the messages of DrateVio.dll
// (DrateVio.Virtual.Util.Structs.WebRPT). A renderer is not rebuilt: for each report and each of
// its items it writes a plain PDF 1.4 (Helvetica, text lines) listing the report name, its paper
// (a "CUSTOMIZADO_ALT{altura}_LAR{largura}_" name prefix sets the page size in mm, otherwise A4),
// the report file it was given, the database it was told to read (never the password) and every
// parameter "Nome = Value" in order. Everything comes from the request; nothing is stored.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services;
using DrateVio.Virtual.Util.Structs.WebRPT;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class ImpRPT : WebService
{
    const double Mm = 72.0 / 25.4;

    [WebMethod]
    public RetSolicImp SolicitarRPT(SolicImp solicImp)
    {
        string erro = Validar(solicImp);
        if (erro != null)
            return new RetSolicImp { SituacaoProcessamento = Situacaoprocessamento.Erro, MensagemResposta = erro, retimplist = new List<RetImpList>() };

        var lista = new List<RetImpList>();
        foreach (Rpt rpt in solicImp.RptList)
        {
            string origem = rpt.arquivoRPT != null && rpt.arquivoRPT.Length > 0
                ? rpt.arquivoRPT.Length + " bytes (arquivoRPT)"
                : new FileInfo(rpt.caminhoRPT).Length + " bytes (" + rpt.caminhoRPT + ")";
            double largura, altura;
            string papel = Papel(rpt.Nome, out largura, out altura);
            foreach (ImpItem item in rpt.ImpList)
            {
                string nome = item.NomePDF.Trim();
                if (!nome.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                    nome += ".pdf";
                var linhas = new List<string>();
                linhas.Add("WebRPT (stand-in): " + nome);
                linhas.Add("Relatorio: " + rpt.Nome);
                linhas.Add("Papel: " + papel);
                linhas.Add("Arquivo do relatorio: " + origem);
                ConexaoBD bd = rpt.conexaoBD;
                linhas.Add(bd == null ? "Banco de dados: (nao informado)"
                    : "Banco de dados: servidor " + bd.Servidor + ", porta " + bd.Porta + ", banco " + bd.Banco);
                linhas.Add("Versao da solicitacao: " + solicImp.Versao);
                linhas.Add("Parametros:");
                if (item.ParamList == null || item.ParamList.Count == 0)
                    linhas.Add("(nenhum)");
                else
                    foreach (Param p in item.ParamList)
                        if (p != null)
                            linhas.Add(p.Nome + " = " + p.Value);
                lista.Add(new RetImpList { NomeArquivoGerado = nome, ArquivoGerado = Pdf(nome, largura, altura, linhas) });
            }
        }
        return new RetSolicImp { SituacaoProcessamento = Situacaoprocessamento.Sucesso, MensagemResposta = lista.Count + " arquivo(s) gerado(s)", retimplist = lista };
    }

    /// <summary>Why the request cannot be served, or null.</summary>
    static string Validar(SolicImp s)
    {
        if (s == null || s.RptList == null || s.RptList.Count == 0)
            return "Solicitacao sem relatorios (RptList vazia).";
        for (int i = 0; i < s.RptList.Count; i++)
        {
            Rpt rpt = s.RptList[i];
            if (rpt == null)
                return "RptList[" + i + "] vazio.";
            string qual = "Relatorio " + (i + 1) + " (" + rpt.Nome + "): ";
            if (rpt.arquivoRPT == null || rpt.arquivoRPT.Length == 0)
            {
                if (string.IsNullOrEmpty(rpt.caminhoRPT))
                    return qual + "sem arquivoRPT e sem caminhoRPT.";
                try { using (File.OpenRead(rpt.caminhoRPT)) { } }
                catch (Exception ex) { return qual + "sem arquivoRPT e caminhoRPT '" + rpt.caminhoRPT + "' nao pode ser lido: " + ex.Message; }
            }
            if (rpt.ImpList == null || rpt.ImpList.Count == 0)
                return qual + "sem itens de impressao (ImpList vazia).";
            for (int j = 0; j < rpt.ImpList.Count; j++)
                if (rpt.ImpList[j] == null || string.IsNullOrWhiteSpace(rpt.ImpList[j].NomePDF))
                    return qual + "item " + (j + 1) + " sem NomePDF.";
        }
        return null;
    }

    /// <summary>The paper named by the report's prefix; page width and height in points.</summary>
    static string Papel(string nome, out double largura, out double altura)
    {
        Match m = Regex.Match(nome ?? "", @"^CUSTOMIZADO_ALT(\d+(?:[.,]\d+)?)_LAR(\d+(?:[.,]\d+)?)_");
        if (m.Success)
        {
            double alt = double.Parse(m.Groups[1].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
            double lar = double.Parse(m.Groups[2].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
            if (alt > 0 && lar > 0)
            {
                // PDF viewers accept pages from 3 to 14400 units.
                altura = Math.Max(3, Math.Min(14400, alt * Mm));
                largura = Math.Max(3, Math.Min(14400, lar * Mm));
                return "CUSTOMIZADO altura " + alt.ToString(CultureInfo.InvariantCulture) + " mm x largura " + lar.ToString(CultureInfo.InvariantCulture) + " mm";
            }
        }
        largura = 210 * Mm;
        altura = 297 * Mm;
        return "A4 (210 x 297 mm)";
    }

    // Helvetica's widths (1/1000 em) of the characters 32..126; others count as 556.
    static readonly int[] Larguras = {
        278,278,355,556,556,889,667,222,333,333,389,584,278,333,278,278,556,556,556,556,556,556,556,556,556,556,
        278,278,584,584,584,556,1015,667,667,722,722,667,611,778,722,278,500,667,556,833,722,778,667,778,722,667,
        611,722,667,944,667,667,611,278,278,278,469,556,222,556,556,500,556,556,278,556,556,222,222,500,222,833,
        556,556,556,556,333,500,278,556,500,722,500,500,500,334,260,334,584 };

    static double Largura(string s, double tamanho)
    {
        double w = 0;
        foreach (char c in s)
            w += (c >= 32 && c <= 126 ? Larguras[c - 32] : 556) * tamanho / 1000;
        return w;
    }

    /// <summary>A PDF 1.4 of the text lines, wrapped to the page, on as many pages as they need.</summary>
    static byte[] Pdf(string titulo, double largura, double altura, List<string> linhas)
    {
        double margem = Math.Min(10 * Mm, Math.Min(largura, altura) / 10);
        double fonte = Math.Max(4, Math.Min(10, (largura - 2 * margem) / 30));
        double entrelinha = fonte * 1.2;
        double util = largura - 2 * margem;

        // Wrap long lines at spaces where they can be, else at any character.
        var quebradas = new List<string>();
        foreach (string linha in linhas)
        {
            string resto = (linha ?? "").Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
            while (Largura(resto, fonte) > util)
            {
                int n = 1;
                while (n < resto.Length && Largura(resto.Substring(0, n + 1), fonte) <= util) n++;
                int espaco = resto.LastIndexOf(' ', n - 1, n);
                int corte = espaco > 0 ? espaco : n;
                quebradas.Add(resto.Substring(0, corte));
                resto = resto.Substring(corte).TrimStart(' ');
                if (resto.Length == 0) break;
            }
            quebradas.Add(resto);
        }
        int porPagina = Math.Max(1, (int)((altura - 2 * margem) / entrelinha));
        var paginas = new List<List<string>>();
        for (int i = 0; i < quebradas.Count; i += porPagina)
            paginas.Add(quebradas.GetRange(i, Math.Min(porPagina, quebradas.Count - i)));

        // Objects: 1 catalog, 2 page tree, 3 font, 4 info, then a page and its content per page.
        var objetos = new List<string>();
        var kids = new StringBuilder();
        for (int p = 0; p < paginas.Count; p++)
            kids.Append(5 + 2 * p).Append(" 0 R ");
        objetos.Add("<< /Type /Catalog /Pages 2 0 R >>");
        objetos.Add("<< /Type /Pages /Kids [ " + kids + "] /Count " + paginas.Count + " >>");
        objetos.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
        objetos.Add("<< /Title " + Texto(titulo) + " /Producer (WebRPT stand-in) >>");
        string caixa = "[0 0 " + N(largura) + " " + N(altura) + "]";
        foreach (List<string> pagina in paginas)
        {
            var c = new StringBuilder();
            c.Append("BT\n/F1 ").Append(N(fonte)).Append(" Tf\n").Append(N(entrelinha)).Append(" TL\n")
             .Append(N(margem)).Append(' ').Append(N(altura - margem - fonte)).Append(" Td\n");
            foreach (string l in pagina)
                c.Append(Texto(l)).Append(" Tj T*\n");
            c.Append("ET\n");
            objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox " + caixa + " /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objetos.Count + 2) + " 0 R >>");
            objetos.Add("<< /Length " + c.Length + " >>\nstream\n" + c + "endstream");
        }

        // Every character is below 256 (Texto escapes the rest) and Latin-1 writes each as one byte,
        // so string positions are byte offsets.
        var pdf = new StringBuilder("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
        var posicoes = new List<int>();
        for (int i = 0; i < objetos.Count; i++)
        {
            posicoes.Add(pdf.Length);
            pdf.Append(i + 1).Append(" 0 obj\n").Append(objetos[i]).Append("\nendobj\n");
        }
        int xref = pdf.Length;
        pdf.Append("xref\n0 ").Append(objetos.Count + 1).Append("\n0000000000 65535 f \n");
        foreach (int pos in posicoes)
            pdf.Append(pos.ToString("D10")).Append(" 00000 n \n");
        pdf.Append("trailer\n<< /Size ").Append(objetos.Count + 1).Append(" /Root 1 0 R /Info 4 0 R >>\nstartxref\n")
           .Append(xref).Append("\n%%EOF\n");
        return Encoding.GetEncoding(28591).GetBytes(pdf.ToString());
    }

    /// <summary>A PDF literal string in WinAnsi: ( ) \ escaped, non-ASCII as octal escapes.</summary>
    static string Texto(string s)
    {
        var b = new StringBuilder("(");
        foreach (char c in s ?? "")
        {
            int code = c;
            if (c == '(' || c == ')' || c == '\\') b.Append('\\').Append(c);
            else if (code >= 32 && code <= 126) b.Append(c);
            else if (code >= 160 && code <= 255) b.Append('\\').Append(Convert.ToString(code, 8).PadLeft(3, '0'));
            else b.Append('?');
        }
        return b.Append(')').ToString();
    }

    static string N(double v)
    {
        return v.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
