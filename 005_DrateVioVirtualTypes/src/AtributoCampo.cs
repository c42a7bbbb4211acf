using System;

namespace DrateVio.Virtual.Types
{
    /// <summary>Ties a property of an entity to its table column.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class AtributoCampo : Attribute
    {
        /// <summary>The column name, in lower case.</summary>
        public string NomeCampo { get; set; }

        /// <summary>The PostgreSQL type name (int4, varchar, timestamp, ...).</summary>
        public string TipoSql { get; set; }

        public int TamanhoSql { get; set; }

        /// <summary>The columns marked so together form the row's key.</summary>
        public bool PrimaryKey { get; set; }

        public int Decimais { get; set; }

        public bool Obrigatorio { get; set; }

        /// <summary>The column's default in the database.</summary>
        public object ValorPadrao { get; set; }

        public System.Data.DbType DbType { get; set; }
    }
}
