/*
 * Builds the fragments of a WHERE clause. Each Format call writes one condition through
 * Helper.Condicao, prefixed with its logical connective. WhereCollection keeps such fragments in
 * order and joins them with spaces. The caller chooses the connectives and leaves one off only on
 * the first condition.
 */
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Enums.BancoDados;

namespace DrateVio.Virtual.DAL.ComandoSql
{
    /// <summary>
    /// One condition of a WHERE clause, without the word WHERE: "[AND ]campo op literal". The
    /// first condition carries no connective.
    /// </summary>
    public static class Where
    {
        public static string Format(string pCampo, string pTipoSql, OperadorRelacional pOperador, object pValor)
        {
            return Format(pCampo, pTipoSql, pOperador, pValor, OperadorLogico.Nunhum);
        }

        public static string Format(string pCampo, string pTipoSql, OperadorRelacional pOperador, object pValor, OperadorLogico pLogico)
        {
            // The lambda captures pTipoSql, so every element of an IN list or BETWEEN pair is
            // written as that SQL type.
            return Conectivo(pLogico) + Helper.Condicao(pCampo, v => Helper.Format(pTipoSql, v), pOperador, pValor);
        }

        public static string Format(string pCampo, TipoDado pTipoDado, OperadorRelacional pOperador, object pValor)
        {
            return Format(pCampo, pTipoDado, pOperador, pValor, OperadorLogico.Nunhum);
        }

        public static string Format(string pCampo, TipoDado pTipoDado, OperadorRelacional pOperador, object pValor, OperadorLogico pLogico)
        {
            return Conectivo(pLogico) + Helper.Condicao(pCampo, v => Helper.Format(pTipoDado, v), pOperador, pValor);
        }

        internal static string Conectivo(OperadorLogico pLogico)
        {
            string conectivo = pLogico.StringValueOf(false);
            // A connective whose text is empty adds nothing, so no space comes before the first
            // condition. Any other connective is followed by one space so it joins the condition
            // after it.
            return conectivo.Length == 0 ? "" : conectivo + " ";
        }
    }

    /// <summary>Conditions gathered one by one; ToString gives them joined, without WHERE.</summary>
    public class WhereCollection
    {
        private readonly List<string> condicoes = new List<string>();

        public void Add(string pCampo, string pTipoSql, OperadorRelacional pOperador, object pValor)
        {
            condicoes.Add(Where.Format(pCampo, pTipoSql, pOperador, pValor));
        }

        public void Add(string pCampo, string pTipoSql, OperadorRelacional pOperador, object pValor, OperadorLogico pLogico)
        {
            condicoes.Add(Where.Format(pCampo, pTipoSql, pOperador, pValor, pLogico));
        }

        /// <summary>A condition written by the caller, taken as it is.</summary>
        public void AddLiteral(string pCondicao, OperadorLogico pLogico)
        {
            condicoes.Add(Where.Conectivo(pLogico) + pCondicao);
        }

        public void Clear()
        {
            condicoes.Clear();
        }

        public override string ToString()
        {
            // Fragments are joined with one space, so ["a = 1", "AND b = 2"] gives "a = 1 AND b =
            // 2". An empty collection gives an empty string. A second Add without a connective
            // would run two conditions together with nothing between them.
            return string.Join(" ", condicoes.ToArray());
        }
    }
}
