using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.DAL.InforExchange
{
    /// <summary>The products queued to go to the warehouse system as SKUs.</summary>
    public class Produto : BaseSQLFactory
    {
        public Produto(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The company's first <paramref name="pLimite"/> products waiting to be sent (integracaoinfor tipo 2,
        /// situacao 1), in the order queued, each with its data (public.produto) and owner.
        /// </summary>
        public List<PelvivioSku> CarregarDadosParaEnvio(int pGrupo, int pEmpresa, int pLimite)
        {
            const string sql =
                "SELECT i.id AS idintegracao, i.flag, p.cnpjcpfcodigoclientewms AS storer, i.chave AS sku, p.descricao AS decr," +
                " p.unidademedida AS packkey, p.pesobruto AS stdgrosswgt, p.pesoliquido AS stdnetwgt, p.cubagem AS stdcube, p.tara AS tare," +
                " p.valorvenda AS price, p.custo AS cost, p.observacao AS notes1" +
                " FROM public.integracaoinfor i" +
                " LEFT JOIN public.produto p ON p.grupo = i.grupo AND p.empresa = i.empresa AND p.codigo = i.chave" +
                " WHERE i.grupo = @p0 AND i.empresa = @p1 AND i.tipo = 2 AND i.situacao = 1" +
                " ORDER BY i.id LIMIT @p2";
            return SelectParametrizado<List<PelvivioSku>>(sql, pGrupo, pEmpresa, pLimite);
        }
    }
}
