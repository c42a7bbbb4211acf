// Stand-in for Devart.Data.PostgreSql: the command, handing on to an NpgsqlCommand.
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlCommand : IDisposable
    {
        public PgSqlCommand(string commandText, PgSqlConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
            Parameters = new PgSqlParameterCollection();
        }

        public string CommandText { get; set; }

        public PgSqlConnection Connection { get; set; }

        public PgSqlTransaction Transaction { get; set; }

        public PgSqlParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (NpgsqlCommand cmd = Build())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (NpgsqlCommand cmd = Build())
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Every result set is read to the end here and kept in memory, so the connection is free
        /// for the next command while this reader is still being read.
        /// </summary>
        public PgSqlDataReader ExecuteReader()
        {
            using (NpgsqlCommand cmd = Build())
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
            {
                return PgSqlDataReader.Load(reader);
            }
        }

        private NpgsqlCommand Build()
        {
            NpgsqlCommand cmd = new NpgsqlCommand(CommandText, Connection.Inner);
            if (Transaction != null)
                cmd.Transaction = Transaction.Inner;
            foreach (KeyValuePair<string, object> p in Parameters.Items)
                cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// Empty in this stub, while the library's command, a DbCommand and so a Component, raises
        /// its Disposed event on Dispose; each Execute call here already disposes the NpgsqlCommand
        /// it builds.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class PgSqlParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        public int Count
        {
            get { return Items.Count; }
        }

        public void AddWithValue(string parameterName, object value)
        {
            Items.Add(new KeyValuePair<string, object>(parameterName, value));
        }
    }
}
