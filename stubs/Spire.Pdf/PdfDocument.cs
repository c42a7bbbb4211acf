// Stand-in for Spire.PDF (a PDF renderer/printer library that no registry serves): the document
// and its PrintDocument, as the older Spire API has them. A renderer is not rebuilt: the document
// prints through System.Drawing.Printing to PrinterName (or the default printer) one plain page
// per page of the PDF, each showing the file name and "page i of n". Only the members this project
// calls are kept.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace Spire.Pdf
{
    public class PdfDocument
    {
        private string fileName;
        private int pageCount;
        private string printerName;
        private PdfPrintDocument printDocument;

        /// <summary>Reads the PDF file and counts its pages; throws when the file is not a PDF.</summary>
        public void LoadFromFile(string filename)
        {
            if (filename == null)
                throw new ArgumentNullException(nameof(filename));
            byte[] data = File.ReadAllBytes(filename);
            pageCount = PdfPageCounter.CountPages(data);
            fileName = filename;
            printDocument = null;
        }

        /// <summary>The printer that <see cref="PrintDocument"/> prints to; null or empty for the default printer.</summary>
        public string PrinterName
        {
            get { return printerName; }
            set
            {
                printerName = value;
                if (printDocument != null)
                    printDocument.SetPrinter(value);
            }
        }

        /// <summary>
        /// A PrintDocument that prints the loaded file, one page per PDF page, to
        /// <see cref="PrinterName"/> (the same instance until another file is loaded).
        /// </summary>
        public PrintDocument PrintDocument
        {
            get
            {
                if (fileName == null)
                    throw new InvalidOperationException("No PDF document is loaded (call LoadFromFile first).");
                if (printDocument == null)
                {
                    printDocument = new PdfPrintDocument(Path.GetFileName(fileName), pageCount);
                    printDocument.DocumentName = Path.GetFileName(fileName);
                    printDocument.SetPrinter(printerName);
                }
                return printDocument;
            }
        }

        private sealed class PdfPrintDocument : PrintDocument
        {
            private readonly string name;
            private readonly int pages;
            private int current;
            private string unknownPrinter;

            internal PdfPrintDocument(string name, int pages)
            {
                this.name = name;
                this.pages = pages;
            }

            internal void SetPrinter(string printer)
            {
                // An empty name means the machine's default printer. Mono fails with a
                // NullReferenceException when PrinterSettings is given a printer it does not know,
                // so an unknown name is kept aside and Print() fails as .NET's does.
                unknownPrinter = null;
                if (string.IsNullOrEmpty(printer))
                    PrinterSettings.PrinterName = new PrinterSettings().PrinterName;
                else if (IsInstalled(printer))
                    PrinterSettings.PrinterName = printer;
                else
                    unknownPrinter = printer;
            }

            private static bool IsInstalled(string printer)
            {
                foreach (string installed in PrinterSettings.InstalledPrinters)
                    if (installed == printer)
                        return true;
                return false;
            }

            protected override void OnBeginPrint(PrintEventArgs e)
            {
                if (unknownPrinter != null)
                    throw new UnknownPrinterException(unknownPrinter);
                if (!PrinterSettings.IsValid)
                    throw new InvalidPrinterException(PrinterSettings);
                current = 0;
                base.OnBeginPrint(e);
            }

            protected override void OnPrintPage(PrintPageEventArgs e)
            {
                base.OnPrintPage(e);
                current++;
                Rectangle area = e.MarginBounds;
                using (Font title = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Bold))
                using (Font body = new Font(FontFamily.GenericSansSerif, 12))
                using (Font note = new Font(FontFamily.GenericSansSerif, 8))
                {
                    float y = area.Top;
                    e.Graphics.DrawString(name, title, Brushes.Black, new RectangleF(area.Left, y, area.Width, area.Height));
                    y += title.GetHeight(e.Graphics) * 2;
                    e.Graphics.DrawString(string.Format("page {0} of {1}", current, pages), body, Brushes.Black, area.Left, y);
                    y += body.GetHeight(e.Graphics) * 2;
                    e.Graphics.DrawString("Spire.Pdf stand-in: the page's content is not rendered.", note, Brushes.Black, area.Left, y);
                }
                e.HasMorePages = current < pages;
            }
        }

        /// <summary>The InvalidPrinterException of a printer name that the machine does not have.</summary>
        private sealed class UnknownPrinterException : InvalidPrinterException
        {
            private readonly string printer;

            internal UnknownPrinterException(string printer) : base(new PrinterSettings())
            {
                this.printer = printer;
            }

            public override string Message
            {
                get { return printer + " is not a valid printer."; }
            }
        }
    }
}
