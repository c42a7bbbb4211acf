using System;
using System.Collections.Generic;
using System.Data.Common;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Base of the data access classes that run their own SQL, with no table of their own.</summary>
    public class BaseSQLFactory : IDisposable
    {
        public BaseSQLFactory(PelvivioConnection pConexao)
        {
            PelvivioConection = pConexao;
        }

        /// <summary>The connection (and its transaction) every command of this object runs on.</summary>
        public PelvivioConnection PelvivioConection { get; private set; }

        public object ExecuteScalar(string pSql)
        {
            return PelvivioConection.ExecuteScalar(pSql);
        }

        public int ExecuteNonQuery(string pSql)
        {
            return PelvivioConection.ExecuteNonQuery(pSql);
        }

        /// <summary>Runs SQL whose values are the parameters @p0, @p1, ... bound in order to <paramref name="pValores"/>.</summary>
        public object ExecuteScalar(string pSql, params object[] pValores)
        {
            return PelvivioConection.ExecuteScalar(pSql, pValores);
        }

        public int ExecuteNonQuery(string pSql, params object[] pValores)
        {
            return PelvivioConection.ExecuteNonQuery(pSql, pValores);
        }

        /// <summary>As SelectByQueryString, with the values bound to the parameters @p0, @p1, ...</summary>
        public T SelectParametrizado<T>(string pSql, params object[] pValores)
        {
            return Generico.SelectByQueryString<T>(PelvivioConection, pSql, null, pValores);
        }

        /// <summary>The rows of a query whose first column is an hstore value (such as hstore(t)), with the values bound to @p0, @p1, ...</summary>
        public List<HStoreItemCollection> SelectHStore(string pSql, params object[] pValores)
        {
            List<HStoreItemCollection> linhas = new List<HStoreItemCollection>();
            DbDataReader dr = SelectParametrizado<DbDataReader>(pSql, pValores);
            while (dr.Read())
                linhas.Add(new HStoreItemCollection((IDictionary<string, string>)dr[0]));
            return linhas;
        }

        /// <summary>
        /// The result of <paramref name="pSql"/> as a reader, a DataTable, a List or one object.
        /// For objects, only the properties whose columns the query returns are set.
        /// </summary>
        public T SelectByQueryString<T>(string pSql, params string[] pCampos)
        {
            return Generico.SelectByQueryString<T>(PelvivioConection, pSql, pCampos);
        }

        public virtual void Dispose()
        {
        }
    }
}
