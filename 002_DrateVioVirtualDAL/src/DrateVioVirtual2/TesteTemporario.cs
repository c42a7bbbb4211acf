/*
 * Runs a test function in the database and maps its one-row answer onto a result object. The
 * result is filled with the request's group, company, UF and batch, and its environment is set to
 * homologation before the call. Nine arguments are sent in a fixed order with SQL casts. Only the
 * first returned row sets the situation and message; if no row comes back, the object keeps what
 * the constructor and the assignments gave it.
 */
using System.Data.Common;
using Devart.Data.PostgreSql;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.OpenAccess;
using comumwsdal = DrateVio.Virtual.Types.Comum;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.DAL.DrateVioVirtual2
{
	public class TesteTemporario : BaseSQLFactory
	{
		public TesteTemporario(PelvivioConnection pConexao) : base(pConexao) { }

	    public RetornoDrateVioVirtual2 ExecutarTeste(int pOperacao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pUF, int pTipoDocumento, long pNumeroLote, long pNumeroRecibo)
	    {
		    var resultado = new RetornoDrateVioVirtual2(pTipoDocumento);

		    resultado.Grupo = pGrupo;
		    resultado.Empresa = pEmpresa;
		    resultado.UF = pUF;
		    resultado.NumeroLote = pNumeroLote;
		    // The environment is fixed to homologation for every call, whatever the arguments.
		    resultado.AmbienteEmissao = DrateVio.Virtual.Types.Enums.Ambiente.Homologacao;

		    // Arguments are positional: their order and SQL types must match the signature of
		    // fnc_ediws_drateviovirtual2_teste.
		    var vArgs = new ArgumentBuilder();
		    vArgs.Append("int", pOperacao);
		    vArgs.Append("int", pGrupo);
		    vArgs.Append("int", pEmpresa);
		    vArgs.Append("int", pFilial);
		    vArgs.Append("int", pUnidade);
		    vArgs.Append("varchar", pUF);
		    vArgs.Append("int", pTipoDocumento);
		    vArgs.Append("bigint", pNumeroLote);
		    vArgs.Append("bigint", pNumeroRecibo);

		    // The column definition list names and types the two output columns, which PostgreSQL
		    // needs when a function returns an untyped record, and which the reader then looks up
		    // by name.
		    var vSql = string.Format("SELECT * FROM fnc_ediws_drateviovirtual2_teste({0}) AS (situacao int, mensagem text)", vArgs.ToString());

		    // The using block disposes the reader once the first row is read, even if a cast
		    // throws.
		    using (var dr = this.SelectByQueryString<DbDataReader>(vSql))
		    {
			    // Only the first row counts; further rows are ignored.
			    if (dr.Read())
			    {
				    resultado.SetSituacaoProcessamento(DrateVio.Virtual.DAL.BancoDados.Cast.ToInt32(dr["situacao"]));

				    resultado.Mensagem = DrateVio.Virtual.DAL.BancoDados.Cast.ToString(dr["mensagem"]);
			    }
		    }

		    return resultado;
	    }
    }
}
