// Stand-in for CrystalDecisions.CrystalReports.Engine (Crystal Reports, a report renderer that no
// registry serves): the report document. A renderer is not rebuilt: Load reads the report file's
// bytes, the report's name is the file name without extension, the logon and the parameters are
// kept (parameters in the order they were first set), and PrintToPrinter prints through
// System.Drawing.Printing to the printer of the PrinterSettings (the default printer when it names
// none) a page that shows the report name and each parameter as "name = value" (going on to more
// pages only when the parameters do not fit), on the paper and in the orientation chosen. Subreports are not read from the file, so there are none. Only the
// members this project calls are kept.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private byte[] content;
        private string reportName;
        private readonly List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
        private List<IConnectionInfo> connections = new List<IConnectionInfo>();
        private bool disposed;

        public ReportDocument()
        {
            PrintOptions = new PrintOptions();
            Subreports = new Subreports();
        }

        public PrintOptions PrintOptions { get; private set; }

        /// <summary>The report's data sources: one once a report is loaded, none before.</summary>
        public DataSourceConnections DataSourceConnections
        {
            get { return new DataSourceConnections(connections); }
        }

        /// <summary>The subreports: always none (they are not read from the report file).</summary>
        public Subreports Subreports { get; private set; }

        /// <summary>Reads the report file.</summary>
        public void Load(string filename)
        {
            if (disposed)
                throw new ObjectDisposedException(nameof(ReportDocument));
            if (string.IsNullOrEmpty(filename))
                throw new ArgumentNullException(nameof(filename));
            byte[] bytes = File.ReadAllBytes(filename);
            if (bytes.Length == 0)
                throw new InvalidDataException("The report file is empty: " + filename);
            content = bytes;
            reportName = Path.GetFileNameWithoutExtension(filename);
            parameters.Clear();
            connections = new List<IConnectionInfo> { new ConnectionInfo() };
        }

        /// <summary>Sets the logon of every data source of the report.</summary>
        public void SetDatabaseLogon(string user, string password, string server, string database)
        {
            RequireLoaded();
            foreach (IConnectionInfo c in connections)
                c.SetConnection(server, database, user, password);
        }

        /// <summary>Sets a parameter; setting one again replaces its value in its place.</summary>
        public void SetParameterValue(string name, object val)
        {
            RequireLoaded();
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("A parameter needs a name.", nameof(name));
            int at = parameters.FindIndex(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase));
            var item = new KeyValuePair<string, object>(name, val);
            if (at >= 0)
                parameters[at] = item;
            else
                parameters.Add(item);
        }

        /// <summary>
        /// Prints the report's page. The printer, copies and collation come from
        /// <paramref name="printerSettings"/>; the paper, margins and orientation from
        /// <paramref name="pageSettings"/>, except where <see cref="PrintOptions"/> chose a paper size
        /// or an orientation, which win. <paramref name="reformatReportPageSettings"/> has nothing to
        /// reformat here (the layout is not rendered).
        /// </summary>
        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool reformatReportPageSettings)
        {
            RequireLoaded();
            PrinterSettings printer = printerSettings ?? new PrinterSettings();
            if (string.IsNullOrEmpty(printer.PrinterName))
                printer.PrinterName = new PrinterSettings().PrinterName;
            if (!printer.IsValid)
                throw new InvalidPrinterException(printer);

            PageSettings page = (PageSettings)(pageSettings ?? printer.DefaultPageSettings).Clone();
            page.PrinterSettings = printer;

            int kind = (int)PrintOptions.PaperSize;
            if (kind != (int)CrystalDecisions.Shared.PaperSize.DefaultPaperSize && (page.PaperSize == null || page.PaperSize.RawKind != kind))
            {
                foreach (System.Drawing.Printing.PaperSize size in printer.PaperSizes)
                {
                    if (size.RawKind == kind)
                    {
                        page.PaperSize = size;
                        break;
                    }
                }
            }
            if (PrintOptions.PaperOrientation == PaperOrientation.Landscape)
                page.Landscape = true;
            else if (PrintOptions.PaperOrientation == PaperOrientation.Portrait)
                page.Landscape = false;

            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> p in parameters)
                lines.Add(p.Key + " = " + Format(p.Value));

            using (PrintDocument doc = new PrintDocument())
            {
                doc.PrinterSettings = printer;
                doc.DefaultPageSettings = page;
                doc.DocumentName = reportName;
                int next = 0;
                doc.BeginPrint += (s, e) => next = 0;
                doc.PrintPage += (s, e) => next = DrawPage(e, next, lines);
                doc.Print();
            }
        }

        /// <summary>Draws the report name and the parameter lines from <paramref name="first"/>; returns the next line to draw.</summary>
        private int DrawPage(PrintPageEventArgs e, int first, List<string> lines)
        {
            Rectangle area = e.MarginBounds;
            using (Font title = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Bold))
            using (Font body = new Font(FontFamily.GenericSansSerif, 11))
            using (Font note = new Font(FontFamily.GenericSansSerif, 8))
            {
                float y = area.Top;
                e.Graphics.DrawString(reportName, title, Brushes.Black, new RectangleF(area.Left, y, area.Width, title.GetHeight(e.Graphics) * 2));
                y += title.GetHeight(e.Graphics) * 2;
                int i = first;
                for (; i < lines.Count; i++)
                {
                    SizeF size = e.Graphics.MeasureString(lines[i], body, area.Width);
                    if (y + size.Height > area.Bottom && i > first)
                        break;
                    // The layout box reaches to the bottom: a box of exactly the measured height
                    // can clip the line away under libgdiplus.
                    e.Graphics.DrawString(lines[i], body, Brushes.Black, new RectangleF(area.Left, y, area.Width, Math.Max(size.Height, area.Bottom - y)));
                    y += size.Height;
                }
                if (i >= lines.Count)
                {
                    y += body.GetHeight(e.Graphics);
                    e.Graphics.DrawString("Crystal Reports stand-in: the report layout is not rendered.", note, Brushes.Black, area.Left, y);
                }
                e.HasMorePages = i < lines.Count;
                return i;
            }
        }

        private static string Format(object value)
        {
            if (value == null)
                return "";
            if (value is string s)
                return s;
            if (value is IEnumerable many)
            {
                List<string> parts = new List<string>();
                foreach (object o in many)
                    parts.Add(Format(o));
                return string.Join(", ", parts);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Unloads the report.</summary>
        public void Close()
        {
            content = null;
            reportName = null;
            parameters.Clear();
            connections = new List<IConnectionInfo>();
        }

        public void Dispose()
        {
            Close();
            disposed = true;
        }

        private void RequireLoaded()
        {
            if (disposed)
                throw new ObjectDisposedException(nameof(ReportDocument));
            if (content == null)
                throw new InvalidOperationException("No report is loaded (call Load first).");
        }
    }

    /// <summary>The report's print options.</summary>
    public class PrintOptions
    {
        public CrystalDecisions.Shared.PaperSize PaperSize { get; set; }

        public PaperOrientation PaperOrientation { get; set; }
    }

    /// <summary>The subreports of a report.</summary>
    public class Subreports : IEnumerable
    {
        private readonly List<ReportDocument> items = new List<ReportDocument>();

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
