/*
 * Data-access class for avamobile_dispositivo rows. Select loads one device by integer id through
 * the shared base Select, either with all columns or only the columns asked for. selectTodos reads
 * every row with a raw query and fills only id and idfIReBase on each item. GeraSequencia always
 * throws, so ids cannot come from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Devart.Data.PostgreSql;
using DrateVio.Virtual.Util;


namespace DrateVio.Virtual.DAL
{
    public class Avamobile_dispositivo : BaseDALFactory
    {
        public Avamobile_dispositivo(OpenAccess.PelvivioConnection pConexao) : base(pConexao)
		{
            this.Schema = "public";
            this.Tabela = "avamobile_dispositivo";
        }

        #region Select

        public DrateVio.Virtual.Types.Avamobile_dispositivo Select(int pid, params string[] pCamposCarregar)
        {
            StringBuilder lWhere = new StringBuilder();
            // Builds a single equality filter on id, typed int4, and hands that WHERE text to the
            // generic base Select.
            lWhere.AppendLine(ComandoSql.Where.Format("id", "int4", ComandoSql.OperadorRelacional.Igual,  pid));

            // A null or empty column list falls back to the base overload that loads every column.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.Avamobile_dispositivo>(lWhere.ToString(), pCamposCarregar);
            else
                return base.Select<DrateVio.Virtual.Types.Avamobile_dispositivo>(lWhere.ToString());
        }

		public DrateVio.Virtual.Types.Avamobile_dispositivo Select(int pid)
        {
            // Passes null for the column list, which the check above sends to the full-load
            // overload.
            return this.Select(pid, null);
        }

        #endregion Select


        #region Sequencias para chaves primárias

		public long GeraSequencia()
		{
			throw new NotImplementedException("Não foi possivel gerar a sequência da tabela avamobile_dispositivo: Sem sequencia");
		}

        #endregion Sequencias


        /// <summary>
        /// Every other property of each returned item keeps its default value. The using block
        /// disposes the reader even when a conversion throws, and Convert.ToInt32 throws on a NULL
        /// id.
        /// </summary>
        public List<DrateVio.Virtual.Types.Avamobile_dispositivo> selectTodos()
        {
            
            StringBuilder lSql = new StringBuilder().Append("SELECT * ").Append("FROM avamobile_dispositivo  ");

            List<DrateVio.Virtual.Types.Avamobile_dispositivo> listaRetorno = new List<DrateVio.Virtual.Types.Avamobile_dispositivo>();
            using (PgSqlDataReader lDbReader = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, lSql.ToString()))
            {
            while (lDbReader.Read())
            {
                DrateVio.Virtual.Types.Avamobile_dispositivo item = new  DrateVio.Virtual.Types.Avamobile_dispositivo()
                {
                     id = Convert.ToInt32(lDbReader["id"])
                    , idfIReBase = Convert.ToString(lDbReader["idfirebase"])
                };
                listaRetorno.Add(item);

                
            }
            }
            return listaRetorno;
        }


    }
}
