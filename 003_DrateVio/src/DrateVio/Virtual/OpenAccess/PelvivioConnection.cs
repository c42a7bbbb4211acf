using System;
using System.Data;
using Devart.Data.PostgreSql;
using DrateVio.Virtual.OpenAccess.Exceptions;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// A PostgreSQL connection with its log. The physical connection is opened when a command
    /// needs it and closed again after the command unless a transaction is open. There is one
    /// transaction per connection object, shared by every command run through it.
    /// </summary>
    public class PelvivioConnection : PelvivioConnectionBase, IDisposable
    {
        private PgSqlConnection connection;
        private PgSqlTransaction transaction;
        private int aninhadas;
        private LogProvider logFile;

        /// <summary>A connection on the "default" entry of the config file, logging under "Log".</summary>
        public PelvivioConnection()
            : this(System.Configuration.ConfigurationManager.ConnectionStrings[DefaultConnectionName])
        {
        }

        private PelvivioConnection(System.Configuration.ConnectionStringSettings pSettings)
            : this(pSettings?.ConnectionString, pSettings?.ProviderName, "Log")
        {
        }

        public PelvivioConnection(string pConnectionString, string pProviderName, string pLogDirectory)
        {
            ConnectionString = pConnectionString == null ? null : new Krypto().ConnectionStringDecrypt(pConnectionString);
            ProviderName = pProviderName;
            SetupLog(pLogDirectory);
        }

        public string ConnectionString { get; private set; }

        public string ProviderName { get; private set; }

        public LogProvider LogFile
        {
            get { return logFile; }
        }

        public bool InTransaction
        {
            get { return transaction != null; }
        }

        #region Log

        /// <summary>Sends this connection's log lines to another folder under the application directory.</summary>
        public void SetupLog(string pLogDirectory)
        {
            logFile = new LogProvider(string.IsNullOrEmpty(pLogDirectory) ? "Log" : pLogDirectory);
        }

        public void WriteLineLog(string pMensagem, TipoMensagemLog pTipo)
        {
            logFile.AddMensagem(pMensagem, pTipo);
        }

        public void WriteLineLog(string pTitulo, string pDetalhe, TipoMensagemLog pTipo)
        {
            logFile.AddMensagem(pTitulo + ": " + pDetalhe, pTipo);
        }

        public void WriteLineLog(Exception pException)
        {
            logFile.AddMensagem(pException == null ? "" : pException.ToString(), TipoMensagemLog.Erro);
        }

        #endregion

        #region Transaction

        /// <summary>
        /// Opens the connection's transaction, or, when one is open, a transaction nested in it (a
        /// savepoint): its commit then keeps its work for the outer transaction and its rollback
        /// undoes only its own work.
        /// </summary>
        public void BeginTransaction()
        {
            if (transaction != null)
            {
                ExecuteNonQuery("SAVEPOINT aninhada" + (++aninhadas));
                return;
            }
            Open();
            transaction = connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            if (transaction == null)
                throw new InvalidOperationException("No transaction is open on this connection.");
            if (aninhadas > 0)
            {
                ExecuteNonQuery("RELEASE SAVEPOINT aninhada" + (aninhadas--));
                return;
            }
            try
            {
                transaction.Commit();
            }
            finally
            {
                EndTransaction();
            }
        }

        /// <summary>Rolls back the open (innermost) transaction; does nothing when none is open.</summary>
        public void RollbackTransaction()
        {
            if (transaction == null)
                return;
            if (aninhadas > 0)
            {
                ExecuteNonQuery("ROLLBACK TO SAVEPOINT aninhada" + aninhadas);
                ExecuteNonQuery("RELEASE SAVEPOINT aninhada" + (aninhadas--));
                return;
            }
            try
            {
                transaction.Rollback();
            }
            finally
            {
                EndTransaction();
            }
        }

        private void EndTransaction()
        {
            transaction.Dispose();
            transaction = null;
            Release();
        }

        #endregion

        #region Commands

        /// <summary>
        /// Runs <paramref name="pSql"/>; the values in <paramref name="pParametros"/> are bound, in
        /// order, to the parameters @p0, @p1, ... of the text.
        /// </summary>
        public int ExecuteNonQuery(string pSql, params object[] pParametros)
        {
            return Run(pSql, pParametros, c => c.ExecuteNonQuery());
        }

        public object ExecuteScalar(string pSql, params object[] pParametros)
        {
            return Run(pSql, pParametros, c => c.ExecuteScalar());
        }

        /// <summary>A reader whose rows are already in memory, so readers can be nested.</summary>
        public PgSqlDataReader ExecuteReader(string pSql, params object[] pParametros)
        {
            return Run(pSql, pParametros, c => c.ExecuteReader());
        }

        private T Run<T>(string pSql, object[] pParametros, Func<PgSqlCommand, T> pExecute)
        {
            Open();
            try
            {
                using (PgSqlCommand command = new PgSqlCommand(pSql, connection))
                {
                    command.Transaction = transaction;
                    for (int i = 0; pParametros != null && i < pParametros.Length; i++)
                        command.Parameters.AddWithValue("p" + i, pParametros[i]);
                    return pExecute(command);
                }
            }
            finally
            {
                Release();
            }
        }

        private void Open()
        {
            if (connection != null && connection.State == ConnectionState.Open)
                return;
            try
            {
                if (string.IsNullOrEmpty(ConnectionString))
                    throw new InvalidOperationException("The connection has no connection string.");
                if (connection == null)
                    connection = new PgSqlConnection(ConnectionString);
                connection.Open();
            }
            catch (Exception ex)
            {
                throw new PelvivioConnectionException("Could not open the database connection: " + ex.Message, ConnectionString, ex);
            }
        }

        /// <summary>Closes the physical connection unless a transaction still needs it.</summary>
        private void Release()
        {
            if (transaction == null && connection != null)
                connection.Close();
        }

        #endregion

        public void Dispose()
        {
            RollbackTransaction();
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }
    }
}
