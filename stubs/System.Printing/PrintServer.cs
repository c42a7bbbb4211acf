// Stand-in for System.Printing (WPF's print-queue API, System.Printing.dll, which Mono does not
// have): the print server of this machine, which is its CUPS scheduler. Only the members this
// project calls are kept.
namespace System.Printing
{
    /// <summary>A print server: here, the machine's CUPS.</summary>
    public class PrintServer : IDisposable
    {
        /// <summary>The named CUPS queue; throws <see cref="PrintQueueException"/> when CUPS has none by that name.</summary>
        public PrintQueue GetPrintQueue(string printQueueName)
        {
            if (string.IsNullOrEmpty(printQueueName))
                throw new ArgumentNullException(nameof(printQueueName));
            return new PrintQueue(this, printQueueName);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The local print server.</summary>
    public sealed class LocalPrintServer : PrintServer
    {
        /// <summary>
        /// The machine's default printer, as CUPS names it (`lpstat -d`). Throws
        /// <see cref="PrintQueueException"/> when CUPS has no default destination.
        /// </summary>
        public static PrintQueue GetDefaultPrintQueue()
        {
            string name = Cups.DefaultDestination();
            if (name == null)
                throw new PrintQueueException("CUPS has no default printer (lpstat -d: no system default destination).");
            return new PrintQueue(new LocalPrintServer(), name);
        }
    }

    public class PrintSystemException : SystemException
    {
        public PrintSystemException(string message) : base(message) { }

        public PrintSystemException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class PrintQueueException : PrintSystemException
    {
        public PrintQueueException(string message) : base(message) { }
    }
}
