// Stand-in for CrystalDecisions.Shared (Crystal Reports, a report renderer that no registry
// serves): the data-source connections of a report. The stand-in cannot read the data sources
// saved in a report file, so a loaded report has one data source whose logon starts empty and is
// filled by SetDatabaseLogon and IConnectionInfo.SetConnection.
using System.Collections;
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    public class DataSourceConnections : IEnumerable
    {
        private readonly List<IConnectionInfo> items;

        internal DataSourceConnections(List<IConnectionInfo> items)
        {
            this.items = items;
        }

        public IConnectionInfo this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    internal sealed class ConnectionInfo : IConnectionInfo
    {
        public string ServerName { get; private set; }
        public string DatabaseName { get; private set; }
        public string UserID { get; private set; }
        public string Password { get; private set; }

        public void SetConnection(string server, string database, string user, string password)
        {
            ServerName = server;
            DatabaseName = database;
            UserID = user;
            Password = password;
        }
    }
}
