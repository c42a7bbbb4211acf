using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// Base of the business classes: the connection their DAL calls run on, the caller's or a
    /// new one on the "default" entry of the config file.
    /// </summary>
    public class BaseBLL : IDisposable
    {
        public BaseBLL()
            : this(BLL.Generico.DefaultConnection)
        {
        }

        public BaseBLL(PelvivioConnection pConexao)
        {
            Conexao = pConexao;
        }

        public PelvivioConnection Conexao { get; private set; }

        public virtual void Dispose()
        {
        }
    }
}

namespace DrateVio.Virtual.BLL
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using DrateVio.Virtual.OpenAccess;

    /// <summary>
    /// Base of the business classes of one table (entity <typeparamref name="TEntidade"/>), with the
    /// fluent choice of the columns its next select loads: <c>new X(c).AddColumn(Columns.X.Y).Select(...)</c>.
    /// A member of the column enum <typeparamref name="TColuna"/> names its column (in any case); its
    /// value 0 (<see cref="AllColumns"/>) stands for all columns.
    /// </summary>
    public abstract class BaseBLL<TBLL, TEntidade, TColuna> : BaseBLL
        where TBLL : BaseBLL<TBLL, TEntidade, TColuna>
        where TEntidade : Types.BaseTypes
        where TColuna : struct
    {
        /// <summary>The column value that loads all columns.</summary>
        public static readonly TColuna AllColumns = default(TColuna);

        private readonly List<string> colunas = new List<string>();

        protected BaseBLL()
        {
        }

        protected BaseBLL(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// Adds a column to those the next select loads: the column of the entity's property that the
        /// member names, or the column its AtributoEnum names.
        /// </summary>
        public TBLL AddColumn(TColuna pColuna)
        {
            if (Convert.ToInt64(pColuna) == 0)
                return (TBLL)this;
            string nome = ((Enum)(object)pColuna).StringValueOf(false);
            PropertyInfo propriedade = typeof(TEntidade).GetProperty(nome, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            Types.AtributoCampo campo = propriedade == null ? null : (Types.AtributoCampo)Attribute.GetCustomAttribute(propriedade, typeof(Types.AtributoCampo));
            string coluna = (campo != null ? campo.NomeCampo : nome).ToLowerInvariant();
            if (!colunas.Contains(coluna))
                colunas.Add(coluna);
            return (TBLL)this;
        }

        /// <summary>Adds the key columns of the table to those the next select loads.</summary>
        public TBLL AddColumnsPK()
        {
            foreach (PropertyInfo propriedade in typeof(TEntidade).GetProperties())
            {
                Types.AtributoCampo campo = (Types.AtributoCampo)Attribute.GetCustomAttribute(propriedade, typeof(Types.AtributoCampo));
                if (campo != null && campo.PrimaryKey && !colunas.Contains(campo.NomeCampo.ToLowerInvariant()))
                    colunas.Add(campo.NomeCampo.ToLowerInvariant());
            }
            return (TBLL)this;
        }

        /// <summary>
        /// The columns chosen for this select, with the key columns, so that the rows read can be
        /// updated (null: all columns); the choice is then forgotten.
        /// </summary>
        protected string[] Colunas()
        {
            if (colunas.Count == 0)
                return null;
            AddColumnsPK();
            string[] escolhidas = colunas.ToArray();
            colunas.Clear();
            return escolhidas;
        }
    }
}
