/*
 * Lists the ODBC driver names known to the unixODBC driver manager by reading the section headers
 * of its odbcinst.ini.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace DrateVio.Helpers
{
    /// <summary>The ODBC drivers installed on this machine.</summary>
    public class hOdbcDataSource
    {
        /// <summary>The driver manager's list of drivers (unixODBC's odbcinst.ini: its section names).</summary>
        public List<string> GetDriverNames()
        {
            List<string> nomes = new List<string>();
            // ODBCINSTINI names the file itself. When it is unset or empty, the file is
            // odbcinst.ini in the ODBCSYSINI folder, or in /etc.
            string arquivo = Environment.GetEnvironmentVariable("ODBCINSTINI");
            if (string.IsNullOrEmpty(arquivo))
                arquivo = Path.Combine(Environment.GetEnvironmentVariable("ODBCSYSINI") ?? "/etc", "odbcinst.ini");
            // A missing file gives an empty list, not an error.
            if (!File.Exists(arquivo))
                return nomes;

            foreach (string linha in File.ReadAllLines(arquivo))
            {
                // Only a line that is wholly a bracketed header matches. For example, " [MyDriver]
                // " yields "MyDriver", while "key = [x]" does not match.
                Match secao = Regex.Match(linha, @"^\s*\[(?<nome>[^\]]+)\]\s*$");
                // The section named ODBC, in any letter case, is left out. A repeated section name
                // is added twice.
                if (secao.Success && !secao.Groups["nome"].Value.Equals("ODBC", StringComparison.OrdinalIgnoreCase))
                    nomes.Add(secao.Groups["nome"].Value.Trim());
            }
            return nomes;
        }
    }
}
