using System;
using System.Data;
using System.Data.Common;
using Devart.Data.PostgreSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Runs SQL text on a connection and hands back the result in the form the caller names: a
    /// reader (its rows already in memory), a DataTable, a List of objects or one object.
    /// </summary>
    public class Generico : IDisposable
    {
        private readonly PelvivioConnection conexao;

        public Generico(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        public T SelectByQueryString<T>(string psql)
        {
            return SelectByQueryString<T>(conexao, psql);
        }

        public static T SelectByQueryString<T>(PelvivioConnection pConexao, string psql)
        {
            return SelectByQueryString<T>(pConexao, psql, null);
        }

        /// <summary>For objects, only the fields named in <paramref name="pCampos"/> are set (all when empty).</summary>
        internal static T SelectByQueryString<T>(PelvivioConnection pConexao, string psql, string[] pCampos, params object[] pValores)
        {
            Type tipo = typeof(T);
            PgSqlDataReader reader = pConexao.ExecuteReader(psql, pValores);

            if (tipo.IsAssignableFrom(typeof(PgSqlDataReader)))
                return (T)(object)reader;

            using (reader)
            {
                if (tipo == typeof(DataTable))
                {
                    DataTable tabela = new DataTable();
                    tabela.Load(reader);
                    return (T)(object)tabela;
                }

                Type item;
                if (Mapeador.EhLista(tipo, out item))
                    return (T)Mapeador.Lista(item, reader, pCampos);

                return (T)Mapeador.Primeiro(tipo, reader, pCampos);
            }
        }

        public static object ExecuteScalar(PelvivioConnection pConexao, string psql)
        {
            return pConexao.ExecuteScalar(psql);
        }

        public static void ExecuteByQueryString(PelvivioConnection pConexao, string psql)
        {
            pConexao.ExecuteNonQuery(psql);
        }

        /// <summary>
        /// Kept for the callers that close after reading. The connection already closes itself
        /// after each command when no transaction is open, and readers hold no connection, so
        /// there is nothing left to close.
        /// </summary>
        public static void CloseConnection()
        {
        }

        public void Dispose()
        {
        }
    }
}
