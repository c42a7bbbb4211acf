// Stand-in for System.Printing (WPF's print-queue API, System.Printing.dll, which Mono does not
// have): a print queue, read from the machine's CUPS queue of the same name. Only the members this
// project calls are kept, and one that WPF lacks (StatusMessage: the text CUPS gives for the state).
using System.Collections.Generic;

namespace System.Printing
{
    /// <summary>A CUPS print queue. Its state is read when it is made and again on <see cref="Refresh"/>.</summary>
    public class PrintQueue : IDisposable
    {
        private Cups.QueueState state;

        internal PrintQueue(PrintServer printServer, string printQueueName)
        {
            if (printQueueName == null)
                throw new ArgumentNullException(nameof(printQueueName));
            Name = printQueueName;
            Refresh();
        }

        /// <summary>The CUPS queue name.</summary>
        public string Name { get; private set; }

        /// <summary>The CUPS queue name (a CUPS queue on this machine has no other name).</summary>
        public string FullName
        {
            get { return Name; }
        }

        /// <summary>Reads the queue's state from CUPS again.</summary>
        public void Refresh()
        {
            state = Cups.ReadQueue(Name);
        }

        /// <summary>
        /// The state: Paused when the queue is disabled (cupsdisable: CUPS "stopped"), NotAvailable
        /// when it rejects jobs (cupsreject), Printing while it prints, and the flags of its
        /// printer-state-reasons (any "-error" reason gives Error).
        /// </summary>
        public PrintQueueStatus QueueStatus
        {
            get
            {
                PrintQueueStatus s = PrintQueueStatus.None;
                if (!state.Enabled)
                    s |= PrintQueueStatus.Paused;
                if (!state.Accepting)
                    s |= PrintQueueStatus.NotAvailable;
                if (state.Printing)
                    s |= PrintQueueStatus.Printing;
                foreach (string reason in state.Reasons)
                {
                    string r = reason;
                    if (r.EndsWith("-error", StringComparison.Ordinal))
                    {
                        s |= PrintQueueStatus.Error;
                        r = r.Substring(0, r.Length - "-error".Length);
                    }
                    else if (r.EndsWith("-warning", StringComparison.Ordinal))
                        r = r.Substring(0, r.Length - "-warning".Length);
                    else if (r.EndsWith("-report", StringComparison.Ordinal))
                        r = r.Substring(0, r.Length - "-report".Length);
                    switch (r)
                    {
                        case "paused": s |= PrintQueueStatus.Paused; break;
                        case "media-empty":
                        case "media-needed": s |= PrintQueueStatus.PaperOut; break;
                        case "media-jam": s |= PrintQueueStatus.PaperJam; break;
                        case "door-open":
                        case "cover-open": s |= PrintQueueStatus.DoorOpen; break;
                        case "toner-empty":
                        case "marker-supply-empty": s |= PrintQueueStatus.NoToner; break;
                        case "toner-low":
                        case "marker-supply-low": s |= PrintQueueStatus.TonerLow; break;
                        case "offline":
                        case "shutdown": s |= PrintQueueStatus.Offline; break;
                        case "output-area-full": s |= PrintQueueStatus.OutputBinFull; break;
                    }
                }
                return s;
            }
        }

        public bool IsPaused
        {
            get { return (QueueStatus & PrintQueueStatus.Paused) != 0; }
        }

        public bool IsNotAvailable
        {
            get { return (QueueStatus & PrintQueueStatus.NotAvailable) != 0; }
        }

        /// <summary>
        /// Not in WPF: the text CUPS gives for the queue's state (why it was disabled, why it
        /// rejects jobs, the last message of its backend), or null.
        /// </summary>
        public string StatusMessage
        {
            get
            {
                List<string> parts = new List<string>();
                if (!string.IsNullOrEmpty(state.Message))
                    parts.Add(state.Message);
                if (!state.Accepting && !string.IsNullOrEmpty(state.RejectMessage) && state.RejectMessage != state.Message)
                    parts.Add(state.RejectMessage);
                if (state.Reasons.Count > 0)
                    parts.Add("(" + string.Join(" ", state.Reasons) + ")");
                return parts.Count == 0 ? null : string.Join(" ", parts);
            }
        }

        /// <summary>The jobs the queue holds now (CUPS pending, held, processing and stopped jobs).</summary>
        public PrintJobInfoCollection GetPrintJobInfoCollection()
        {
            List<PrintSystemJobInfo> jobs = new List<PrintSystemJobInfo>();
            foreach (Cups.JobState j in Cups.ReadJobs(Name))
                jobs.Add(new PrintSystemJobInfo(j));
            return new PrintJobInfoCollection(jobs);
        }

        public void Dispose()
        {
        }
    }

    [Flags]
    public enum PrintQueueStatus
    {
        None = 0,
        Paused = 1,
        Error = 2,
        PendingDeletion = 4,
        PaperJam = 8,
        PaperOut = 16,
        ManualFeed = 32,
        PaperProblem = 64,
        Offline = 128,
        IOActive = 256,
        Busy = 512,
        Printing = 1024,
        OutputBinFull = 2048,
        NotAvailable = 4096,
        Waiting = 8192,
        Processing = 16384,
        Initializing = 32768,
        WarmingUp = 65536,
        TonerLow = 131072,
        NoToner = 262144,
        PagePunt = 524288,
        UserIntervention = 1048576,
        OutOfMemory = 2097152,
        DoorOpen = 4194304,
        ServerUnknown = 8388608,
        PowerSave = 16777216,
    }
}
