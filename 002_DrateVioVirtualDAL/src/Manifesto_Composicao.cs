/*
 * Data access for manifest composition rows, keyed by grupo, empresa, filial, unidade,
 * diferenciadornumero, serie, numero and sequencia. Besides lookup by that full key,
 * SelectPorDocumento goes the other way: it starts from a carried document's identifiers and finds
 * the composition row. It uses a parameterised filter with an EXISTS test against
 * public.manifesto, so rows whose manifest has been cancelled are passed over.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.Types;


namespace  DrateVio.Virtual.DAL
{
	public class Manifesto_Composicao : BaseDALFactory
	{
		public Manifesto_Composicao(PelvivioConnection pConexao) : base(pConexao)
		{
            Schema = "public";
			Tabela = "Manifesto_composicao";
		}
		
		/// <summary>
		/// All eight key columns are compared as int4 and joined with AND; a non-empty
		/// pCamposCarregar narrows the load to those columns.
		/// </summary>
		public DrateVio.Virtual.Types.Manifesto_Composicao Select(System.Int32 pGrupo, System.Int32 pEmpresa, System.Int32 pFilial, System.Int32 pUnidade, System.Int32 pDiferenciadorNumero, System.Int32 pSerie, System.Int32 pNumero, System.Int32 pSequencia, params string[] pCamposCarregar)
		{
            
  
			System.Text.StringBuilder comandosql = new System.Text.StringBuilder();
            
			comandosql.AppendLine(Where.Format("grupo", "int4", OperadorRelacional.Igual, pGrupo));
			comandosql.AppendLine(Where.Format("empresa", "int4", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("filial", "int4", OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("unidade", "int4", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("diferenciadornumero", "int4", OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("serie", "int4", OperadorRelacional.Igual, pSerie, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("numero", "int4", OperadorRelacional.Igual, pNumero, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("sequencia", "int4", OperadorRelacional.Igual, pSequencia, OperadorLogico.AND));

			if(pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return base.Select<DrateVio.Virtual.Types.Manifesto_Composicao>(comandosql.ToString(), pCamposCarregar);
            }
            else
            {
			    return base.Select<DrateVio.Virtual.Types.Manifesto_Composicao>(comandosql.ToString());
            }
		}
		
		public new DrateVio.Virtual.Types.Manifesto_Composicao Select(System.Int32 pGrupo, System.Int32 pEmpresa, System.Int32 pFilial, System.Int32 pUnidade, System.Int32 pDiferenciadorNumero, System.Int32 pSerie, System.Int32 pNumero, System.Int32 pSequencia)   
      	{
            // Passing null as the params array selects the full-row branch.
            return Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pSequencia, null);
        }
		
		/// <summary>
		/// The row of a manifest (not cancelled) that carries the document of the key; new, with
		/// HasRow false and Grupo 0, when no manifest carries it.
		/// </summary>
		public DrateVio.Virtual.Types.Manifesto_Composicao SelectPorDocumento(int pGrupo, int pEmpresa, int pFilialDocumento, int pUnidadeDocumento, int pDiferenciadorNumeroDocumento, int pSerieDocumento, int pNumeroDocumento)
		{
			// The @p0 to @p6 placeholders take the seven arguments by position. Only grupo and
			// empresa are shared with the manifest; the other five arguments match the
			// composition's document columns. The EXISTS subquery ties the row to its parent
			// manifest through the composition's own filial, unidade, diferenciadornumero, serie
			// and numero, and keeps it only when that manifest's dtcancelamento is NULL.
			return SelectOnde<DrateVio.Virtual.Types.Manifesto_Composicao>(null,
				"grupo = @p0 AND empresa = @p1 AND filialdocumento = @p2 AND unidadedocumento = @p3 AND diferenciadornumerodocumento = @p4" +
				" AND seriedocumento = @p5 AND numerodocumento = @p6 AND EXISTS (SELECT 1 FROM public.manifesto m WHERE m.grupo = manifesto_composicao.grupo" +
				" AND m.empresa = manifesto_composicao.empresa AND m.filial = manifesto_composicao.filial AND m.unidade = manifesto_composicao.unidade" +
				" AND m.diferenciadornumero = manifesto_composicao.diferenciadornumero AND m.serie = manifesto_composicao.serie" +
				" AND m.numero = manifesto_composicao.numero AND m.dtcancelamento IS NULL)",
				pGrupo, pEmpresa, pFilialDocumento, pUnidadeDocumento, pDiferenciadorNumeroDocumento, pSerieDocumento, pNumeroDocumento);
		}

		public long GeraSequencia()
		{
	
			throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"Manifesto_composicao\": Sem sequencia");
		}
	}
}
