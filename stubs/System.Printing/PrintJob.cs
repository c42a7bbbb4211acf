// Stand-in for System.Printing (WPF's print-queue API, System.Printing.dll, which Mono does not
// have): the jobs of a print queue, read from the machine's CUPS. Only the members this project
// calls are kept, and one that WPF lacks (StatusMessage: the text CUPS gives for the job).
using System.Collections;
using System.Collections.Generic;

namespace System.Printing
{
    /// <summary>The jobs of one queue, as CUPS listed them when the collection was made.</summary>
    public class PrintJobInfoCollection : IEnumerable<PrintSystemJobInfo>, IDisposable
    {
        private readonly List<PrintSystemJobInfo> jobs;

        internal PrintJobInfoCollection(List<PrintSystemJobInfo> jobs)
        {
            this.jobs = jobs;
        }

        public IEnumerator<PrintSystemJobInfo> GetEnumerator()
        {
            return jobs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>One CUPS job.</summary>
    public class PrintSystemJobInfo : IDisposable
    {
        private readonly Cups.JobState job;

        internal PrintSystemJobInfo(Cups.JobState job)
        {
            this.job = job;
        }

        /// <summary>The CUPS job id (the number in "PDF-12").</summary>
        public int JobIdentifier
        {
            get { return job.Id; }
        }

        /// <summary>The job's title.</summary>
        public string JobName
        {
            get { return job.Title; }
        }

        public string Submitter
        {
            get { return job.User; }
        }

        /// <summary>
        /// From the CUPS job-state: pending gives None (Blocked when the printer is stopped),
        /// held gives Paused (and Error with UserIntervention when CUPS held it after a failure,
        /// i.e. with a status text from its filters or backend, or for authentication), processing
        /// gives Printing, stopped gives Error with Blocked; any "-error" job-state-reason gives Error.
        /// </summary>
        public PrintJobStatus JobStatus
        {
            get
            {
                PrintJobStatus s = PrintJobStatus.None;
                switch (job.State)
                {
                    case 3: // pending
                        if (job.Reasons.Contains("printer-stopped"))
                            s |= PrintJobStatus.Blocked;
                        if (job.Reasons.Contains("job-incoming"))
                            s |= PrintJobStatus.Spooling;
                        break;
                    case 4: // held
                        s |= PrintJobStatus.Paused;
                        if (job.Message != null || job.Reasons.Contains("cups-held-for-authentication"))
                            s |= PrintJobStatus.Error | PrintJobStatus.UserIntervention;
                        break;
                    case 5: // processing
                        s |= PrintJobStatus.Printing;
                        break;
                    case 6: // stopped
                        s |= PrintJobStatus.Error | PrintJobStatus.Blocked;
                        break;
                    case 7: // canceled
                        s |= PrintJobStatus.Deleted;
                        break;
                    case 8: // aborted
                        s |= PrintJobStatus.Error;
                        break;
                    case 9: // completed
                        s |= PrintJobStatus.Completed | PrintJobStatus.Printed;
                        break;
                }
                foreach (string r in job.Reasons)
                    if (r.EndsWith("-error", StringComparison.Ordinal))
                        s |= PrintJobStatus.Error;
                return s;
            }
        }

        public bool IsInError
        {
            get { return (JobStatus & PrintJobStatus.Error) != 0; }
        }

        /// <summary>
        /// Not in WPF: the CUPS job state in words, the job's status text (job-printer-state-message)
        /// and its job-state-reasons.
        /// </summary>
        public string StatusMessage
        {
            get
            {
                string[] states = { "", "", "", "pending", "held", "processing", "stopped", "canceled", "aborted", "completed" };
                string text = job.State >= 0 && job.State < states.Length ? states[job.State] : "state " + job.State;
                if (job.Message != null)
                    text += ": " + job.Message;
                if (job.Reasons.Count > 0)
                    text += " (" + string.Join(" ", job.Reasons) + ")";
                return text;
            }
        }

        public void Dispose()
        {
        }
    }

    [Flags]
    public enum PrintJobStatus
    {
        None = 0,
        Paused = 1,
        Error = 2,
        Deleting = 4,
        Spooling = 8,
        Printing = 16,
        Offline = 32,
        PaperOut = 64,
        Printed = 128,
        Deleted = 256,
        Blocked = 512,
        UserIntervention = 1024,
        Restarted = 2048,
        Completed = 4096,
        Retained = 8192,
    }
}
