/*
 * Data access for public.marcaveiculo_modelo, where each row is keyed by its marcaveiculo code
 * plus its own codigo, both varchar; Select loads the whole row or only named columns.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.Types;


namespace  DrateVio.Virtual.DAL
{
	public class MarcaVeiculo_Modelo : BaseDALFactory
	{
		public MarcaVeiculo_Modelo(PelvivioConnection pConexao) : base(pConexao)
		{
            Schema = "public";
			Tabela = "marcaveiculo_modelo";
		}
		
		/// <summary>
		/// Both keys are joined with AND, so a codigo is found only under the given marcaveiculo; a
		/// non-empty pCamposCarregar narrows the loaded columns.
		/// </summary>
		public DrateVio.Virtual.Types.MarcaVeiculo_Modelo Select(System.String pMarcaVeiculo, System.String pCodigo, params string[] pCamposCarregar)
		{
            
  
			System.Text.StringBuilder comandosql = new System.Text.StringBuilder();
            
			comandosql.AppendLine(Where.Format("marcaveiculo", "varchar", OperadorRelacional.Igual, pMarcaVeiculo));
			comandosql.AppendLine(Where.Format("codigo", "varchar", OperadorRelacional.Igual, pCodigo, OperadorLogico.AND));

			if(pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return base.Select<DrateVio.Virtual.Types.MarcaVeiculo_Modelo>(comandosql.ToString(), pCamposCarregar);
            }
            else
            {
			    return base.Select<DrateVio.Virtual.Types.MarcaVeiculo_Modelo>(comandosql.ToString());
            }
		}
		
		public new DrateVio.Virtual.Types.MarcaVeiculo_Modelo Select(System.String pMarcaVeiculo, System.String pCodigo)   
      	{
            // Null is taken as the params array itself, which selects the full-row load.
            return Select(pMarcaVeiculo, pCodigo, null);
        }
		
		public long GeraSequencia()
		{
	
			throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"marcaveiculo_modelo\": Sem sequencia");
		}
	}
}
