// Stand-in for Devart.Data.PostgreSql (the Devart ADO.NET provider, not served by any registry).
// It hands the work on to Npgsql and keeps only the members this project calls.
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    /// <summary>A PostgreSQL connection that takes the Devart connection string syntax.</summary>
    public class PgSqlConnection : IDisposable
    {
        internal readonly NpgsqlConnection Inner;

        public PgSqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
            Inner = new NpgsqlConnection(ToNpgsql(connectionString));
        }

        public string ConnectionString { get; private set; }

        public ConnectionState State
        {
            get { return Inner.State; }
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public PgSqlTransaction BeginTransaction()
        {
            return new PgSqlTransaction(this, Inner.BeginTransaction());
        }

        public PgSqlCommand CreateCommand()
        {
            return new PgSqlCommand(null, this);
        }

        public void Dispose()
        {
            Inner.Dispose();
        }

        /// <summary>
        /// Devart keys that Npgsql names otherwise are renamed; 'unicode' has no Npgsql
        /// counterpart (Npgsql always talks UTF-8) and is dropped. Any other key is handed on as
        /// it is, so a key Npgsql does not know is reported by Npgsql.
        /// </summary>
        public static string ToNpgsql(string devartConnectionString)
        {
            DbConnectionStringBuilder devart = new DbConnectionStringBuilder { ConnectionString = devartConnectionString };
            NpgsqlConnectionStringBuilder npgsql = new NpgsqlConnectionStringBuilder();

            foreach (string key in devart.Keys)
            {
                object value = devart[key];
                switch (key.ToLowerInvariant())
                {
                    case "unicode":
                        break;
                    case "schema":
                        npgsql.SearchPath = Convert.ToString(value);
                        break;
                    case "user id":
                    case "user":
                        npgsql.Username = Convert.ToString(value);
                        break;
                    case "connection timeout":
                        npgsql.Timeout = Convert.ToInt32(value);
                        break;
                    default:
                        npgsql[key] = value;
                        break;
                }
            }

            return npgsql.ConnectionString;
        }
    }

    public class PgSqlTransaction : IDisposable
    {
        internal readonly NpgsqlTransaction Inner;

        internal PgSqlTransaction(PgSqlConnection connection, NpgsqlTransaction inner)
        {
            Connection = connection;
            Inner = inner;
        }

        public PgSqlConnection Connection { get; private set; }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }
}
