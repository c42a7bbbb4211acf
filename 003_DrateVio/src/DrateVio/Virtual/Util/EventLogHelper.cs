/*
 * Writes messages to the Windows event log under a log name and source, registering the source
 * first when it is not yet known. Instances carry a LogName and LogSource and forward them to the
 * static overload that does the writing. WriteLogUsingAppName also appends the host and database
 * pairs of the first configured connection string to the message.
 */
using System;
using System.Diagnostics;
using System.Configuration;
using System.Linq;
using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Util
{
    public class EventLogHelper
    {
        /// <summary>
        /// Defaults for the parameterless constructor and the static overloads; defaulLogSource is
        /// read from Ambiente.AppName once, when the type is initialized.
        /// </summary>
        private static string  defaulLogName    = "DrateVio";
        private static string  defaulLogSource  = Ambiente.AppName;

        public string LogName { get; set; }
        public string LogSource { get; set; }

        public EventLogHelper()
        {
            this.LogName = defaulLogName;
            this.LogSource = defaulLogSource;
        }

        public EventLogHelper(string logSource)
        {
            this.LogName = defaulLogName;
            this.LogSource = logSource;
        }

        public EventLogHelper(string logName, string logSource)
        {
            this.LogName = logName;
            this.LogSource = logSource;
        }

       public void WriteLog(string message, EventLogEntryType entryType)
        {
            WriteLog(this.LogName, this.LogSource, message, entryType);
        }
        
        /// <summary>
        /// Passes the first entry of ConfigurationManager.ConnectionStrings through
        /// krp.ConnectionStringDecrypt and splits the result on ';'. Every pair whose upper-cased
        /// text contains HOST or DATABASE is added to the message, each followed by a space.
        /// </summary>
        public static void WriteLogUsingAppName(string message, EventLogEntryType entryType)
        {
            Krypto krp = new Krypto();

            StringBuilder msg = new StringBuilder();
            
            // Recupera o hostname e o banco do DbContext.ConnectionString para gravarmos no Log de evento
            foreach (var item in krp.ConnectionStringDecrypt(ConfigurationManager.ConnectionStrings[0].ConnectionString.ToString()).Split(';'))
            {
                if (item.ToUpper().Contains("HOST") || item.ToUpper().Contains("DATABASE"))
                {
                    msg.Append(item + " ");
                }
            }
            
            message += msg.ToString();
            WriteLog(defaulLogName, defaulLogSource, message, entryType);
        }

        public static void WriteLog(string logSource, string message, EventLogEntryType entryType)
        {
            WriteLog(defaulLogName, logSource, message, entryType);
        }

        /// <summary>
        /// Registers logSource under logName when the source does not exist yet, then writes
        /// through an EventLog bound to logName. An ArgumentException falls back to the static
        /// EventLog.WriteEntry, which writes under the source alone; any other exception propagates
        /// to the caller.
        /// </summary>
        public static void WriteLog(string logName, string logSource, string message, EventLogEntryType entryType)
        {
            try
            {
                if (!EventLog.SourceExists(logSource))
                {
                    EventLog.CreateEventSource(logSource, logName);
                }
 
                EventLog log = new EventLog(logName);
                log.Source = logSource;

                log.WriteEntry(message, entryType);
            }
            catch (System.ArgumentException)
            {
                EventLog.WriteEntry(logSource, message, entryType);
            }
        }
    }
}
