/*
 * Data access for public.marcaveiculo, whose rows are keyed by a single varchar codigo; Select
 * loads either the whole row or only the named columns.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.Types;


namespace  DrateVio.Virtual.DAL
{
	public class MarcaVeiculo : BaseDALFactory
	{
		public MarcaVeiculo(PelvivioConnection pConexao) : base(pConexao)
		{
            Schema = "public";
			Tabela = "marcaveiculo";
		}
		
		/// <summary>
		/// With a non-empty pCamposCarregar only those columns are loaded; null or an empty array
		/// loads all of them.
		/// </summary>
		public DrateVio.Virtual.Types.MarcaVeiculo Select(System.String pCodigo, params string[] pCamposCarregar)
		{
            
  
			System.Text.StringBuilder comandosql = new System.Text.StringBuilder();
            
			comandosql.AppendLine(Where.Format("codigo", "varchar", OperadorRelacional.Igual, pCodigo));

			if(pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return base.Select<DrateVio.Virtual.Types.MarcaVeiculo>(comandosql.ToString(), pCamposCarregar);
            }
            else
            {
			    return base.Select<DrateVio.Virtual.Types.MarcaVeiculo>(comandosql.ToString());
            }
		}
		
		public new DrateVio.Virtual.Types.MarcaVeiculo Select(System.String pCodigo)   
      	{
            // Null binds as the params array itself, so the full-row branch is taken.
            return Select(pCodigo, null);
        }
		
		public long GeraSequencia()
		{
	
			throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"marcaveiculo\": Sem sequencia");
		}
	}
}
