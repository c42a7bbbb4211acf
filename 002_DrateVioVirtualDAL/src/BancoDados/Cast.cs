/*
 * Reads database column values into .NET types without throwing on missing or malformed data.
 * Every method first checks for null or DBNull, then converts with the invariant culture. Converte
 * turns the three usual conversion exceptions into the caller's default, so a bad value reads like
 * an empty one.
 */
using System;
using System.Globalization;

namespace DrateVio.Virtual.DAL.BancoDados
{
    /// <summary>
    /// Converts values read from the database. Null and DBNull give the default (0, an empty
    /// string, DateTime.MinValue) or null for the nullable forms; a value that does not convert
    /// gives the default too.
    /// </summary>
    public static class Cast
    {
        private static bool Vazio(object pValor)
        {
            // DBNull.Value is what a data reader gives for a SQL NULL, so both it and a plain null
            // count as empty.
            return pValor == null || pValor is DBNull;
        }

        public static string ToString(object pValor)
        {
            return Vazio(pValor) ? "" : Convert.ToString(pValor, CultureInfo.InvariantCulture);
        }

        public static string ToNullableString(object pValor)
        {
            return Vazio(pValor) ? null : Convert.ToString(pValor, CultureInfo.InvariantCulture);
        }

        public static int ToInt32(object pValor)
        {
            return ToInt32(pValor, 0);
        }

        public static int ToInt32(object pValor, int pPadrao)
        {
            // Convert.ToInt32 rounds a fractional number to the nearest even integer, so 2.5 gives
            // 2 and 3.5 gives 4. The string "12" parses to 12, while the string "2.5" fails to
            // parse and gives pPadrao.
            return Converte(pValor, pPadrao, v => Convert.ToInt32(v, CultureInfo.InvariantCulture));
        }

        public static int? ToNullableInt32(object pValor)
        {
            // Only an empty value gives null. A value that does not convert, such as "abc", still
            // gives 0 through ToInt32.
            return Vazio(pValor) ? (int?)null : ToInt32(pValor);
        }

        public static long ToInt64(object pValor)
        {
            return Converte(pValor, 0L, v => Convert.ToInt64(v, CultureInfo.InvariantCulture));
        }

        public static decimal ToDecimal(object pValor)
        {
            return Converte(pValor, 0m, v => Convert.ToDecimal(v, CultureInfo.InvariantCulture));
        }

        public static double ToDouble(object pValor)
        {
            return ToDouble(pValor, 0d);
        }

        public static double ToDouble(object pValor, double pPadrao)
        {
            return Converte(pValor, pPadrao, v => Convert.ToDouble(v, CultureInfo.InvariantCulture));
        }

        public static DateTime ToDateTime(object pValor)
        {
            // A string is parsed with the invariant culture, and text that does not parse gives
            // DateTime.MinValue.
            return Converte(pValor, DateTime.MinValue, v => Convert.ToDateTime(v, CultureInfo.InvariantCulture));
        }

        public static DateTime? ToNullableDateTime(object pValor)
        {
            return Vazio(pValor) ? (DateTime?)null : ToDateTime(pValor);
        }

        /// <summary>
        /// Only FormatException, InvalidCastException and OverflowException become pPadrao. Any
        /// other exception from pConverte reaches the caller.
        /// </summary>
        private static T Converte<T>(object pValor, T pPadrao, Func<object, T> pConverte)
        {
            if (Vazio(pValor))
                return pPadrao;
            try
            {
                return pConverte(pValor);
            }
            catch (FormatException)
            {
                return pPadrao;
            }
            catch (InvalidCastException)
            {
                return pPadrao;
            }
            catch (OverflowException)
            {
                return pPadrao;
            }
        }
    }
}
