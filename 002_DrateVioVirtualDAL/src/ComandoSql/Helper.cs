/*
 * Turns .NET values into SQL literal text that is pasted into command strings. Literal writes a
 * value according to one of five Tipo categories, chosen from a declared SQL type, a TipoDado, or
 * the value's runtime type. Condicao joins a field, an operator and one or more literals into a
 * comparison. SqlExtensions wraps these for common .NET types and builds PostgreSQL ROW values
 * from mapped properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums.BancoDados;

namespace DrateVio.Virtual.DAL.ComandoSql
{
    /// <summary>
    /// Writes values as SQL literals for the SQL text that the DAL composes: text quoted with its
    /// quotes doubled, dates quoted in ISO form, numbers in invariant form, NULL for null.
    /// </summary>
    public static class Helper
    {
        private enum Tipo { Texto, Data, Booleano, Numero, Outro }

        /// <summary>
        /// These are type names in the form TipoDe leaves them: lower case, with any length or
        /// precision in parentheses removed. A name in none of the lists, such as the array type
        /// int4[], falls to Tipo.Outro.
        /// </summary>
        private static readonly string[] tiposTexto = { "varchar", "character varying", "text", "char", "character", "bpchar", "citext", "xml", "json", "jsonb", "uuid" };
        private static readonly string[] tiposData = { "timestamp", "timestamptz", "timestamp without time zone", "timestamp with time zone", "date", "time", "timetz", "interval" };
        private static readonly string[] tiposBooleano = { "bool", "boolean" };
        private static readonly string[] tiposNumero = { "int", "int2", "int4", "int8", "integer", "smallint", "bigint", "numeric", "decimal", "real", "float4", "float8", "double precision", "money", "serial", "bigserial" };

        /// <summary>One SQL literal for <paramref name="pValor"/> as a value of the SQL type <paramref name="pTipoSql"/>.</summary>
        public static string Format(string pTipoSql, object pValor)
        {
            return Literal(TipoDe(pTipoSql), pValor);
        }

        public static string Format(TipoDado pTipoDado, object pValor)
        {
            // Only TipoDado.Texto quotes every value. Every other TipoDado goes to the Numero
            // branch, which still quotes a value that is not a number.
            return Literal(pTipoDado == TipoDado.Texto ? Tipo.Texto : Tipo.Numero, pValor);
        }

        /// <summary>The literal for a value whose SQL type follows from its .NET type.</summary>
        internal static string Format(object pValor)
        {
            return Literal(Tipo.Outro, pValor);
        }

        private static Tipo TipoDe(string pTipoSql)
        {
            // Example: " VARCHAR(20) " trims and lowers to "varchar(20)", and cutting at the
            // parenthesis gives "varchar". "numeric(10, 2)" becomes "numeric". A null name becomes
            // "" and ends as Tipo.Outro.
            string tipo = (pTipoSql ?? "").Trim().ToLowerInvariant();
            int parenteses = tipo.IndexOf('(');
            if (parenteses >= 0)
                tipo = tipo.Substring(0, parenteses).Trim();
            if (tiposTexto.Contains(tipo)) return Tipo.Texto;
            if (tiposData.Contains(tipo)) return Tipo.Data;
            if (tiposBooleano.Contains(tipo)) return Tipo.Booleano;
            if (tiposNumero.Contains(tipo)) return Tipo.Numero;
            return Tipo.Outro;
        }

        private static string Literal(Tipo pTipo, object pValor)
        {
            if (pValor == null || pValor is DBNull)
                return "NULL";
            // Convert.ToString of an enum gives its member name. Enums are therefore turned into
            // their underlying number first, so they are written as digits.
            if (pValor is Enum)
                pValor = Convert.ToInt64(pValor, CultureInfo.InvariantCulture);

            switch (pTipo)
            {
                case Tipo.Texto:
                    // Every value is quoted here, so the integer 5 sent to a varchar column
                    // becomes '5'.
                    return Quote(Texto(pValor));
                case Tipo.Booleano:
                    if (pValor is bool)
                        return (bool)pValor ? "TRUE" : "FALSE";
                    return Quote(Texto(pValor));
                case Tipo.Numero:
                    // A string sent to a numeric column, such as "12", is quoted as '12' and left
                    // to the database to cast. A real number is written bare.
                    return Numerico(pValor) ? Texto(pValor) : Quote(Texto(pValor));
                case Tipo.Data:
                    return Quote(Texto(pValor));
                default:
                    // With no SQL type to go by, the runtime type decides. A bool becomes TRUE or
                    // FALSE, the numeric types are written bare, and everything else is quoted,
                    // including DateTime, Guid and char.
                    if (pValor is bool)
                        return (bool)pValor ? "TRUE" : "FALSE";
                    return Numerico(pValor) ? Texto(pValor) : Quote(Texto(pValor));
            }
        }

        private static bool Numerico(object pValor)
        {
            return pValor is int || pValor is long || pValor is short || pValor is byte || pValor is sbyte
                || pValor is uint || pValor is ulong || pValor is ushort
                || pValor is decimal || pValor is double || pValor is float;
        }

        private static string Texto(object pValor)
        {
            // A DateTime at exactly midnight is written as a date only. Otherwise the F specifiers
            // drop the fraction's trailing zeros, so a time of 14:30:00.5 ends in "14:30:00.5" and
            // 14:30:00 ends in "14:30:00" with no dot.
            if (pValor is DateTime)
            {
                DateTime data = (DateTime)pValor;
                return data.TimeOfDay == TimeSpan.Zero
                    ? data.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                    : data.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(pValor, CultureInfo.InvariantCulture);
        }

        private static string Quote(string pTexto)
        {
            // Doubling each single quote is how SQL escapes it inside a literal: d'água becomes
            // 'd''água'.
            return "'" + pTexto.Replace("'", "''") + "'";
        }

        /// <summary>"campo op literal"; IN/NOT IN take a list, BETWEEN a pair.</summary>
        internal static string Condicao(string pCampo, Func<object, string> pLiteral, OperadorRelacional pOperador, object pValor)
        {
            string operador = pOperador.StringValueOf(false);
            switch (pOperador)
            {
                case OperadorRelacional.In:
                case OperadorRelacional.NotIn:
                    // Each element goes through pLiteral on its own. The list {1, 2, 3} with the
                    // Outro literal gives "campo <operator text> (1, 2, 3)", and a single value
                    // becomes a one-item list.
                    return string.Format("{0} {1} ({2})", pCampo, operador, string.Join(", ", Lista(pValor).Select(pLiteral)));
                case OperadorRelacional.Entre:
                    object[] faixa = Lista(pValor).ToArray();
                    // BETWEEN needs exactly a lower and an upper bound, so any other count throws.
                    if (faixa.Length != 2)
                        throw new ArgumentException("BETWEEN takes two values.", "pValor");
                    return string.Format("{0} {1} {2} AND {3}", pCampo, operador, pLiteral(faixa[0]), pLiteral(faixa[1]));
                default:
                    return string.Format("{0} {1} {2}", pCampo, operador, pLiteral(pValor));
            }
        }

        private static IEnumerable<object> Lista(object pValor)
        {
            // A string is itself an IEnumerable of chars. It is excluded so that "abc" stays one
            // value instead of becoming three.
            if (pValor is IEnumerable && !(pValor is string))
                return ((IEnumerable)pValor).Cast<object>();
            return new[] { pValor };
        }
    }

    public static class SqlExtensions
    {
        public static string ToSqlValue(this int pValor) { return Helper.Format(pValor); }

        public static string ToSqlValue(this long pValor) { return Helper.Format(pValor); }

        public static string ToSqlValue(this string pValor) { return Helper.Format("varchar", pValor); }

        public static string ToSqlValue(this DateTime pValor) { return Helper.Format("timestamp", pValor); }

        /// <summary>"campo op literal", e.g. for the SET list of an UPDATE.</summary>
        public static string SqlFormat(this object pValor, string pCampo, OperadorRelacional pOperador)
        {
            return Helper.Condicao(pCampo, Helper.Format, pOperador, pValor);
        }

        public static string SqlFormat(this string pValor, string pCampo, OperadorRelacional pOperador)
        {
            return Helper.Condicao(pCampo, v => Helper.Format("varchar", v), pOperador, pValor);
        }

        public static string SqlFormat(this DateTime pValor, string pCampo, OperadorRelacional pOperador)
        {
            return Helper.Condicao(pCampo, v => Helper.Format("timestamp", v), pOperador, pValor);
        }

        /// <summary>
        /// A value of a database composite type, for a function argument: its mapped properties in
        /// declaration order, each cast to its SQL type, cast to the type named after the class
        /// ("ROW(1::int4, 'x'::varchar)::fnc_x_envio").
        /// </summary>
        public static string ToPgSqlRowType(this BaseTypes pTipo)
        {
            // Each field's TipoSql both chooses how its value is written and names the cast. An
            // int4 field holding null therefore gives "NULL::int4", a typed null.
            var campos = Mapeador.Campos(pTipo.GetType())
                                 .Select(c => Helper.Format(c.Atributo.TipoSql, c.Propriedade.GetValue(pTipo, null)) + "::" + c.Atributo.TipoSql);
            // The composite type is named by the class name in lower case, so the class and the
            // database type must share their name apart from case.
            return "ROW(" + string.Join(", ", campos) + ")::" + pTipo.GetType().Name.ToLowerInvariant();
        }
    }
}
