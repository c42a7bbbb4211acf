// Stand-in for MJMCustomPrintForm (a library that adds a paper form to a Windows printer through
// the Win32 spooler, not served by any registry). Adding a form to a printer has no counterpart
// here: the paper sizes that Mono's System.Drawing.Printing lists come from the CUPS queue's PPD.
// So this plain stand-in checks the form it is given and leaves the printer as it is; a caller
// that then looks for the form among the printer's PaperSizes, as Imprimir does, goes on with the
// printer's default paper.
using System;

namespace MJMCustomPrintForm
{
    public static class MJMCustomPrintForm
    {
        /// <summary>
        /// Would add the form <paramref name="paperName"/> of <paramref name="widthMm"/> by
        /// <paramref name="heightMm"/> millimetres to the default printer.
        /// </summary>
        public static void AddCustomPaperSizeToDefaultPrinter(string paperName, float widthMm, float heightMm)
        {
            if (string.IsNullOrEmpty(paperName))
                throw new ArgumentException("A paper form needs a name.", nameof(paperName));
            if (!(widthMm > 0) || !(heightMm > 0))
                throw new ArgumentOutOfRangeException(widthMm > 0 ? nameof(heightMm) : nameof(widthMm), "A paper form needs a positive width and height.");
        }
    }
}
