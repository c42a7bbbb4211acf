using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums.BancoDados;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Base of the data access classes of one table (Schema.Tabela). Rows map to entity
    /// properties through AtributoCampo. Identifiers are written unquoted, so PostgreSQL folds
    /// them to lower case; the values this class writes itself are passed as parameters.
    /// </summary>
    public class BaseDALFactory : BaseSQLFactory
    {
        public BaseDALFactory(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
        }

        /// <summary>The table's schema; "public" unless the class sets another.</summary>
        public string Schema { get; set; }

        public string Tabela { get; set; }

        private string NomeTabela
        {
            get { return string.IsNullOrEmpty(Schema) ? Tabela : Schema + "." + Tabela; }
        }

        /// <summary>
        /// The rows matching <paramref name="pWhere"/> (a condition without WHERE), as one entity or
        /// a List of them. Only the fields in <paramref name="pCampos"/> are read (all when empty).
        /// One entity with no row matching comes back new, with HasRow false.
        /// </summary>
        public T Select<T>(string pWhere, params string[] pCampos)
        {
            string campos = pCampos == null || pCampos.Length == 0 ? "*" : string.Join(", ", pCampos);
            return SelectByQueryString<T>("SELECT " + campos + " FROM " + NomeTabela + ClausulaWhere(pWhere), pCampos);
        }

        /// <summary>
        /// As Select, for a condition whose values are the parameters @p0, @p1, ... bound in order to
        /// <paramref name="pValores"/>.
        /// </summary>
        public T SelectOnde<T>(string[] pCampos, string pWhere, params object[] pValores)
        {
            string campos = pCampos == null || pCampos.Length == 0 ? "*" : string.Join(", ", pCampos);
            return Generico.SelectByQueryString<T>(PelvivioConection, "SELECT " + campos + " FROM " + NomeTabela + ClausulaWhere(pWhere), pCampos, pValores);
        }

        /// <summary>As Exists, for a condition whose values are the parameters @p0, @p1, ...</summary>
        public bool ExisteOnde(string pWhere, params object[] pValores)
        {
            return Convert.ToBoolean(ExecuteScalar("SELECT EXISTS (SELECT 1 FROM " + NomeTabela + ClausulaWhere(pWhere) + ")", pValores));
        }

        public bool Exists(string pWhere)
        {
            return Convert.ToBoolean(ExecuteScalar("SELECT EXISTS (SELECT 1 FROM " + NomeTabela + ClausulaWhere(pWhere) + ")"));
        }

        private static string ClausulaWhere(string pWhere)
        {
            return string.IsNullOrWhiteSpace(pWhere) ? "" : " WHERE " + pWhere.Trim();
        }

        /// <summary>
        /// Inserts the entity with the columns set since it was built or loaded, and its special
        /// values; the other columns take their database defaults.
        /// </summary>
        public int Insert<T>(T pEntidade) where T : BaseTypes
        {
            var colunas = new List<string>();
            var valores = new List<string>();
            var parametros = new List<object>();
            List<Mapeador.Coluna> campos = Mapeador.Campos(pEntidade.GetType());

            foreach (Mapeador.Coluna coluna in Alteradas(pEntidade, campos))
            {
                colunas.Add(coluna.Nome);
                valores.Add("@p" + parametros.Count);
                parametros.Add(Valor(coluna, pEntidade));
            }
            foreach (var especial in Especiais(pEntidade, campos))
            {
                colunas.Add(especial.Key);
                valores.Add(especial.Value);
            }

            string sql = colunas.Count == 0
                ? "INSERT INTO " + NomeTabela + " DEFAULT VALUES"
                : "INSERT INTO " + NomeTabela + " (" + string.Join(", ", colunas) + ") VALUES (" + string.Join(", ", valores) + ")";
            int linhas = PelvivioConection.ExecuteNonQuery(sql, parametros.ToArray());

            pEntidade.LimparAlteracoes();
            pEntidade.HasRow = true;
            return linhas;
        }

        /// <summary>
        /// Writes only the columns set since the entity was built or loaded, and its special values,
        /// into the row with the entity's key (its PrimaryKey columns). Nothing to write, nothing run.
        /// </summary>
        public int Update<T>(T pEntidade) where T : BaseTypes
        {
            List<Mapeador.Coluna> campos = Mapeador.Campos(pEntidade.GetType());
            List<Mapeador.Coluna> chave = campos.Where(c => c.Atributo.PrimaryKey).ToList();
            if (chave.Count == 0)
                throw new InvalidOperationException(pEntidade.GetType().Name + " has no PrimaryKey column to update by.");

            var atribuicoes = new List<string>();
            var parametros = new List<object>();
            foreach (Mapeador.Coluna coluna in Alteradas(pEntidade, campos).Where(c => !c.Atributo.PrimaryKey))
            {
                atribuicoes.Add(coluna.Nome + " = @p" + parametros.Count);
                parametros.Add(Valor(coluna, pEntidade));
            }
            foreach (var especial in Especiais(pEntidade, campos))
                atribuicoes.Add(especial.Key + " = " + especial.Value);

            if (atribuicoes.Count == 0)
                return 0;

            var where = new List<string>();
            foreach (Mapeador.Coluna coluna in chave)
            {
                where.Add(coluna.Nome + " = @p" + parametros.Count);
                parametros.Add(Valor(coluna, pEntidade));
            }

            int linhas = PelvivioConection.ExecuteNonQuery("UPDATE " + NomeTabela + " SET " + string.Join(", ", atribuicoes) + " WHERE " + string.Join(" AND ", where), parametros.ToArray());
            pEntidade.LimparAlteracoes();
            return linhas;
        }

        /// <summary>The mapped columns whose properties were set, in the order first set.</summary>
        private static IEnumerable<Mapeador.Coluna> Alteradas(BaseTypes pEntidade, List<Mapeador.Coluna> colunas)
        {
            foreach (string propriedade in pEntidade.GetPropriedadesAlteradas())
            {
                Mapeador.Coluna coluna = colunas.FirstOrDefault(c => c.Propriedade.Name == propriedade)
                                         ?? colunas.FirstOrDefault(c => string.Equals(c.Nome, propriedade, StringComparison.OrdinalIgnoreCase));
                if (coluna != null && !pEntidade.GetSpecialValues().Keys.Any(k => Nomeia(coluna, k)))
                    yield return coluna;
            }
        }

        /// <summary>Column name and SQL text of each special value; the key may name the column or the property.</summary>
        private static IEnumerable<KeyValuePair<string, string>> Especiais(BaseTypes pEntidade, List<Mapeador.Coluna> colunas)
        {
            foreach (var especial in pEntidade.GetSpecialValues())
            {
                Mapeador.Coluna coluna = colunas.FirstOrDefault(c => Nomeia(c, especial.Key));
                string nome = coluna != null ? coluna.Nome : especial.Key.ToLowerInvariant();
                string valor = especial.Value == SpecialValues.NullValue ? "NULL"
                             : especial.Value == SpecialValues.Now ? "now()"
                             : "CURRENT_TIMESTAMP";
                yield return new KeyValuePair<string, string>(nome, valor);
            }
        }

        private static bool Nomeia(Mapeador.Coluna pColuna, string pNome)
        {
            return string.Equals(pColuna.Nome, pNome, StringComparison.OrdinalIgnoreCase)
                || string.Equals(pColuna.Propriedade.Name, pNome, StringComparison.OrdinalIgnoreCase);
        }

        private static object Valor(Mapeador.Coluna pColuna, BaseTypes pEntidade)
        {
            object valor = pColuna.Propriedade.GetValue(pEntidade, null);
            if (valor is Enum)
                return Convert.ToInt32(valor);
            return valor;
        }
    }
}
