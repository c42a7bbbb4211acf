using System;
using System.IO;
using System.Reflection;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>Facts about the running application.</summary>
    public static class Ambiente
    {
        /// <summary>The folder the application runs from.</summary>
        public static DirectoryInfo AppDirectory
        {
            get { return new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); }
        }

        public static string AppName
        {
            get
            {
                Assembly entry = Assembly.GetEntryAssembly();
                return entry != null ? entry.GetName().Name : AppDomain.CurrentDomain.FriendlyName;
            }
        }

        /// <summary>The path of a new, empty temporary file.</summary>
        public static string TempFileName
        {
            get { return Path.GetTempFileName(); }
        }

        /// <summary>True when the program runs inside DrateVio's own network domain.</summary>
        public static bool RunInDrateVio()
        {
            return string.Equals(Environment.UserDomainName, "DrateVio", StringComparison.OrdinalIgnoreCase);
        }
    }
}
