using System;

namespace DrateVio.Virtual.Types.PEF
{
    /// <summary>
    /// Ties a property of the data sent to a PEF administrator that takes key/value fields (Pamcard)
    /// to its field: the field's name (its key, after the keys of the objects holding it) and how its
    /// value is written (Shared.Pamcard.FormataCampo) and checked (ValidarCampoFormatado).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class AtributoCampoPEF : Attribute
    {
        public AtributoCampoPEF()
        {
        }

        public AtributoCampoPEF(string pNome)
        {
            Nome = pNome;
        }

        /// <summary>
        /// The field's name, joined with a dot to the key of the object holding it. On a list, a
        /// trailing "N" stands for the number (from 1) of each item; a name starting with "tag" is a
        /// key of its own, never joined.
        /// </summary>
        public string Nome { get; set; }

        /// <summary>The decimal places a number is rounded to and written with (0: none).</summary>
        public int Decimais { get; set; }

        /// <summary>The format a date is written in (DateTime.ToString), e.g. "dd/MM/yyyy".</summary>
        public string Mascara { get; set; }

        /// <summary>The longest a text may be; a longer one is cut (0: any length).</summary>
        public int Tamanho { get; set; }

        /// <summary>The pattern the written value must match (null: any value).</summary>
        public string ValidadorRegex { get; set; }
    }
}
