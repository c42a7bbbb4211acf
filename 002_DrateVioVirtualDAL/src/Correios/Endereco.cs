using System.Collections.Generic;
using System.Text;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Correios;

namespace DrateVio.Virtual.DAL.Correios
{
    /// <summary>
    /// Lookups in this system's copy of the postal address base (schema correios): the street stretches
    /// (logradouro) with their CEP, district (bairro), city (localidade) and UF, each with the number
    /// range it covers (faixanumeracao: from, to, side 'A' both, 'P' even, 'I' odd; a stretch without one
    /// covers every number), and the cities with a CEP of their own. Names match without regard to case
    /// or accents.
    /// </summary>
    public class Endereco : BaseSQLFactory
    {
        private const string Campos =
            "SELECT l.cep, c.uf, c.nome AS cidade, c.codigoibge, b.nome AS bairro, l.tipo AS tipologradouro, l.nome AS logradouro, l.complemento" +
            "  FROM correios.logradouro l" +
            "  JOIN correios.localidade c ON c.codigo = l.localidade" +
            "  LEFT JOIN correios.bairro b ON b.codigo = l.bairro" +
            "  LEFT JOIN correios.faixanumeracao f ON f.logradouro = l.codigo";

        private const string Ordem = " ORDER BY 2, 3, 7, 1 LIMIT 100";

        public Endereco(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The street stretches with the CEP, else the city whose own CEP it is.</summary>
        public List<RetornoEndereco> PorCEP(string pCEP)
        {
            return SelectParametrizado<List<RetornoEndereco>>(
                Campos + " WHERE l.cep = @p0" +
                " UNION ALL SELECT c.cep, c.uf, c.nome, c.codigoibge, NULL, NULL, NULL, NULL FROM correios.localidade c" +
                " WHERE c.cep = @p0 AND NOT EXISTS (SELECT 1 FROM correios.logradouro l WHERE l.cep = @p0)" + Ordem, pCEP);
        }

        /// <summary>
        /// The street stretches of the UF, city (its whole name) and district (part of its name) given
        /// (each left out when empty) whose text has every one of <paramref name="pPalavras"/>: the
        /// street's type and name, or with <paramref name="pEmTudo"/> also its district, city and UF;
        /// with a number, only the stretches whose range holds it.
        /// </summary>
        public List<RetornoEndereco> Procurar(string pUF, string pCidade, string pBairro, IList<string> pPalavras, bool pEmTudo, int? pNumero)
        {
            var valores = new List<object>();
            var sql = new StringBuilder(Campos + " WHERE TRUE");
            if (!string.IsNullOrWhiteSpace(pUF))
                sql.Append(" AND c.uf = upper(@p" + Valor(valores, pUF.Trim()) + ")");
            if (!string.IsNullOrWhiteSpace(pCidade))
                sql.Append(" AND unaccent(c.nome) ILIKE unaccent(@p" + Valor(valores, pCidade.Trim()) + ")");
            if (!string.IsNullOrWhiteSpace(pBairro))
                sql.Append(" AND unaccent(b.nome) ILIKE unaccent('%' || @p" + Valor(valores, pBairro.Trim()) + " || '%')");
            string texto = pEmTudo ? "concat_ws(' ', l.tipo, l.nome, b.nome, c.nome, c.uf)" : "concat_ws(' ', l.tipo, l.nome)";
            foreach (string palavra in pPalavras)
                sql.Append(" AND unaccent(" + texto + ") ILIKE unaccent('%' || @p" + Valor(valores, palavra) + " || '%')");
            if (pNumero.HasValue)
            {
                string n = "@p" + Valor(valores, pNumero.Value);
                sql.Append(" AND (f.logradouro IS NULL OR (" + n + " BETWEEN coalesce(f.numeroinicial, 0) AND coalesce(f.numerofinal, 2147483647)" +
                           " AND f.lado IN ('A', CASE WHEN " + n + " % 2 = 0 THEN 'P' ELSE 'I' END)))");
            }
            return SelectParametrizado<List<RetornoEndereco>>(sql + Ordem, valores.ToArray());
        }

        private static int Valor(List<object> pValores, object pValor)
        {
            pValores.Add(pValor);
            return pValores.Count - 1;
        }
    }
}
