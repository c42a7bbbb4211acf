using Devart.Data.PostgreSql;

namespace DrateVio.Virtual.DAL.ComandoSql
{
	/// <summary>
	/// Each member's AtributoEnum value is the SQL text emitted for it, so renaming a member leaves
	/// the SQL unchanged.
	/// </summary>
	public enum OperadorRelacional
	{
		/// <summary>
		/// &gt;
		/// </summary>
		[OpenAccess.AtributoEnum(Valor = ">")]
		Maior,
		/// <summary>
		/// &lt;
		/// </summary>
		[OpenAccess.AtributoEnum(Valor = "<")]
		Menor,
		/// <summary>
		/// &gt;=
		/// </summary>
		[OpenAccess.AtributoEnum(Valor = ">=")]
		MaiorOuIgual,
		/// <summary>
		/// &lt;=
		/// </summary>
		[OpenAccess.AtributoEnum(Valor = "<=")]
		MenorOuIgual,
		/// <summary>
		/// =
		/// </summary>
		[OpenAccess.AtributoEnum(Valor = "=")]
		Igual,
		/// <summary>
		/// &lt;&gt;
		/// </summary>
		[OpenAccess.AtributoEnum(Valor = "<>")]
		Diferente,
		/// <summary>
		/// IN, NOT IN and BETWEEN take lists or ranges instead of a single value.
		/// </summary>
		[OpenAccess.AtributoEnum(Valor = "IN")]
		In,
		[OpenAccess.AtributoEnum(Valor = "NOT IN")]
		NotIn,
		[OpenAccess.AtributoEnum(Valor = "BETWEEN")]
		Entre,
	}

	public enum OperadorLogico
	{
		/// <summary>
		/// AND
		/// </summary>
		[OpenAccess.AtributoEnum(Valor = "AND")]
		AND,
		/// <summary>
		/// OR
		/// </summary>
		[OpenAccess.AtributoEnum(Valor = "OR")]
		OR,
		/// <summary>
		/// An empty value emits no connective, for the first or only condition.
		/// </summary>
		[OpenAccess.AtributoEnum(Valor = "")]
		Nunhum,
	}
}

namespace DrateVio.Virtual.DAL.ComandoSql
{
	/// <summary>
	/// The argument list of a database function call: each value as a literal cast to its SQL
	/// type ("5::int, 'SP'::varchar, NULL::bigint"), so the call resolves to the overload whose
	/// parameter types were named.
	/// </summary>
	public class ArgumentBuilder
	{
		private readonly System.Collections.Generic.List<string> argumentos = new System.Collections.Generic.List<string>();

		public void Append(string pTipoSql, object pValor)
		{
			argumentos.Add(Helper.Format(pTipoSql, pValor) + "::" + pTipoSql);
		}

		public override string ToString()
		{
			return string.Join(", ", argumentos.ToArray());
		}
	}
}
