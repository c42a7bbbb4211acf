// Stand-in for Devart.Data.PostgreSql: a reader over result sets already read into memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Devart.Data.PostgreSql
{
    public class PgSqlDataReader : DbDataReader
    {
        private readonly List<DataTable> tables;
        private int tableIndex;
        private DataTableReader current;
        private bool closed;

        private PgSqlDataReader(List<DataTable> tables)
        {
            this.tables = tables;
            current = tables.Count > 0 ? tables[0].CreateDataReader() : null;
        }

        /// <summary>Reads every result set of <paramref name="source"/> to its end.</summary>
        public static PgSqlDataReader Load(IDataReader source)
        {
            List<DataTable> tables = new List<DataTable>();
            do
            {
                DataTable table = new DataTable();
                for (int i = 0; i < source.FieldCount; i++)
                {
                    string name = source.GetName(i);
                    // A repeated column name keeps its first column under the plain name.
                    string unique = name;
                    // Later columns with a repeated name take the first free numbered name:
                    // columns id, id, id1 become id, id1, id11. So GetName here can differ from
                    // the library's reader, which gives the names the server sends.
                    for (int n = 1; table.Columns.Contains(unique); n++)
                        unique = name + n;
                    table.Columns.Add(unique, source.GetFieldType(i));
                }
                object[] values = new object[source.FieldCount];
                while (source.Read())
                {
                    source.GetValues(values);
                    table.Rows.Add(values);
                }
                tables.Add(table);
            } while (source.NextResult());
            return new PgSqlDataReader(tables);
        }

        private DataTableReader Current
        {
            get
            {
                if (closed || current == null)
                    throw new InvalidOperationException("The reader is closed.");
                return current;
            }
        }

        public override bool Read() { return Current.Read(); }

        public override bool NextResult()
        {
            if (closed || tableIndex + 1 >= tables.Count)
                return false;
            tableIndex++;
            current = tables[tableIndex].CreateDataReader();
            return true;
        }

        public override bool HasRows { get { return Current.HasRows; } }
        public override bool IsClosed { get { return closed; } }
        public override int Depth { get { return 0; } }
        /// <summary>
        /// Fixed at -1 in this stub, even when the command changed rows, while an ADO.NET reader
        /// such as the library's gives the count of rows changed, inserted or deleted.
        /// </summary>
        public override int RecordsAffected { get { return -1; } }
        public override int FieldCount { get { return Current.FieldCount; } }

        public override object this[int ordinal] { get { return Current[ordinal]; } }

        /// <summary>Column names are matched exactly first, then without regard to case.</summary>
        public override object this[string name] { get { return Current[GetOrdinal(name)]; } }

        public override int GetOrdinal(string name)
        {
            DataColumnCollection columns = tables[tableIndex].Columns;
            for (int i = 0; i < columns.Count; i++)
                if (columns[i].ColumnName == name)
                    return i;
            for (int i = 0; i < columns.Count; i++)
                if (string.Equals(columns[i].ColumnName, name, StringComparison.OrdinalIgnoreCase))
                    return i;
            throw new IndexOutOfRangeException(name);
        }

        public override void Close()
        {
            closed = true;
        }

        public override string GetName(int ordinal) { return Current.GetName(ordinal); }
        /// <summary>
        /// Gives the .NET type name, such as Int32, where the library's reader gives the database
        /// type name.
        /// </summary>
        public override string GetDataTypeName(int ordinal) { return Current.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return Current.GetFieldType(ordinal); }
        public override object GetValue(int ordinal) { return Current.GetValue(ordinal); }
        public override int GetValues(object[] values) { return Current.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return Current.IsDBNull(ordinal); }
        public override bool GetBoolean(int ordinal) { return Current.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return Current.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return Current.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return Current.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return Current.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override Guid GetGuid(int ordinal) { return Current.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return Current.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return Current.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return Current.GetInt64(ordinal); }
        public override float GetFloat(int ordinal) { return Current.GetFloat(ordinal); }
        public override double GetDouble(int ordinal) { return Current.GetDouble(ordinal); }
        public override string GetString(int ordinal) { return Current.GetString(ordinal); }
        public override decimal GetDecimal(int ordinal) { return Current.GetDecimal(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return Current.GetDateTime(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override DataTable GetSchemaTable() { return Current.GetSchemaTable(); }
    }
}
