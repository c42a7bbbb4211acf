using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.DAL.InforExchange
{
    /// <summary>The registrations queued to go to the warehouse system as storers.</summary>
    public class Cadastro : BaseSQLFactory
    {
        public Cadastro(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The company's first <paramref name="pLimite"/> storers waiting to be sent (integracaoinfor tipo 1,
        /// situacao 1), in the order queued, each with its registration (public.cadastro; a removed one may
        /// have none left) and the warehouse of its unit.
        /// </summary>
        public List<PelvivioStorer> CarregarDadosParaEnvio(int pGrupo, int pEmpresa, int pLimite)
        {
            const string sql =
                "SELECT i.id AS idintegracao, i.flag, i.chave AS storer, u.whseidinfor AS whseid, i.tipostorer AS type," +
                " c.razaosocial AS company, concat_ws(', ', c.endereco, c.numero::text) AS address1, c.complemento AS address2, c.bairro AS address3," +
                " c.cidade AS city, c.uf AS state, lpad(c.cep::text, 8, '0') AS zip, c.pais AS country," +
                " COALESCE(c.dddfone || c.fonesemddd, c.fone) AS phone1, c.dddcelular || c.celularsemddd AS phone2, c.dddfax || c.faxsemddd AS fax1, c.email AS email1" +
                " FROM public.integracaoinfor i" +
                " LEFT JOIN public.cadastro c ON c.codigo = i.chave" +
                " LEFT JOIN public.unidade u ON u.grupo = i.grupo AND u.empresa = i.empresa AND u.filial = i.filial AND u.codigo = i.unidade" +
                " WHERE i.grupo = @p0 AND i.empresa = @p1 AND i.tipo = 1 AND i.situacao = 1" +
                " ORDER BY i.id LIMIT @p2";
            return SelectParametrizado<List<PelvivioStorer>>(sql, pGrupo, pEmpresa, pLimite);
        }
    }
}
