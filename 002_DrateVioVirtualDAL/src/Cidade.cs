/*
 * Data access for the cidade table, built on BaseDALFactory with the connection given to the
 * constructor. A city is read by its pais, uf and nome. Its codigoibge is read from the matching
 * cidade_parametro row through a Cidade_Parametro instance that shares this object's connection.
 * ImportarCodigosEDI streams the text results of a database function one row at a time.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.Types;


namespace  DrateVio.Virtual.DAL
{
	public class Cidade : BaseDALFactory
	{
		public Cidade(PelvivioConnection pConexao) : base(pConexao)
		{
			// Sets the table name that the inherited query helpers use for every query from this
			// instance.
			Tabela = "cidade";
		}
		
		/// <summary>
		/// Hides the base Select. The three conditions are chained with AND, so a city is found
		/// only when country, state and name all match, each compared as varchar.
		/// </summary>
		public new DrateVio.Virtual.Types.Cidade Select(string pPais, string pUf, string pNome)
		{
            
  
			System.Text.StringBuilder comandosql = new System.Text.StringBuilder();
            
			comandosql.AppendLine(Where.Format("pais", "varchar", OperadorRelacional.Igual, pPais));
			comandosql.AppendLine(Where.Format("uf", "varchar", OperadorRelacional.Igual, pUf, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("nome", "varchar", OperadorRelacional.Igual, pNome, OperadorLogico.AND));

			return base.Select<DrateVio.Virtual.Types.Cidade>(comandosql.ToString());
		}
		
		public long GeraSequencia()
		{
	
			string pComandoSql = "SELECT Sem sequencia";
			
                        return (long)ExecuteScalar(pComandoSql);
		}
		
		public int PegaCodigoIBGE(string pPais, string pUF, string pCidade)
		{
			WhereCollection parans = new WhereCollection();
			
			parans.Add("pais", "varchar", OperadorRelacional.Igual, pPais);
			parans.Add("uf", "varchar", OperadorRelacional.Igual, pUF, OperadorLogico.AND);
			parans.Add("nome", "varchar", OperadorRelacional.Igual, pCidade, OperadorLogico.AND);
                        
			// Reads from cidade_parametro rather than cidade, reusing this instance's connection
			// and requesting only the codigoibge column.
			var cidade = new Cidade_Parametro(this.PelvivioConection).Select<DrateVio.Virtual.Types.Cidade_Parametro>(parans.ToString(), new string[] { "codigoibge" });
			
		        return Convert.ToInt32(cidade.CodigoIBGE);
		}
		/// <summary>
		/// As an iterator method, nothing runs until the caller enumerates. The function then
		/// receives the six integer keys in order plus a trailing varchar argument, and the first
		/// column of each row is yielded as a string.
		/// </summary>
		public System.Collections.Generic.IEnumerable<System.String> ImportarCodigosEDI(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pCodigoUsuario, Int32 pCodigoEDI)
		{
                    ArgumentBuilder pArgumentos = new ArgumentBuilder();

                    pArgumentos.Append("int", pGrupo);
                    pArgumentos.Append("int", pEmpresa);
                    pArgumentos.Append("int", pFilial);
                    pArgumentos.Append("int", pUnidade);
                    pArgumentos.Append("int", pCodigoUsuario);
                    pArgumentos.Append("int", pCodigoEDI);
                    pArgumentos.Append("varchar", null);

                    string pSql = string.Format("SELECT * FROM fnc_cidade_importaredi({0})", pArgumentos.ToString());

                    var reader = Generico.SelectByQueryString<DbDataReader>(PelvivioConection, psql: pSql);
   
          	    while (reader.Read())
                        yield return Cast.ToString(reader[0]);

			// Runs only once the last row has been yielded and the caller asks for the next one.
			Generico.CloseConnection();
                }
        }
}
