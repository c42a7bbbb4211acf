/*
 * Writes warehouse stock balances reported by the warehouse system into public.wms_saldoestoque
 * using one PostgreSQL upsert per call. The class keeps no state of its own; it only passes the
 * connection to BaseSQLFactory.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.InforExchange
{
    /// <summary>The stock of the units' warehouses as the warehouse system reports it (public.wms_saldoestoque).</summary>
    public class SaldoEstoque : BaseSQLFactory
    {
        public SaldoEstoque(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>Writes the balance of the lot, location and pallet id of the unit, over what it was.</summary>
        public void Gravar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pLote, string pLocalizacao, string pIdPallet, string pClienteWms,
                           string pProduto, decimal pQuantidade, decimal pQuantidadeAlocada, decimal pQuantidadeSeparada)
        {
            // The arguments fill @p0 to @p11 in the order they are listed, so a new column needs
            // its value added at the same place in both lists. On a clash of the seven key
            // columns, the client, the product and the three quantities are replaced rather than
            // added to, and dtatualizacao is set to now(). ON CONFLICT needs a unique index on
            // exactly those key columns.
            ExecuteNonQuery("INSERT INTO public.wms_saldoestoque (grupo, empresa, filial, unidade, lote, localizacao, idpallet, cnpjcpfcodigoclientewms, produto," +
                            " quantidade, quantidadealocada, quantidadeseparada) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)" +
                            " ON CONFLICT (grupo, empresa, filial, unidade, lote, localizacao, idpallet) DO UPDATE SET" +
                            " cnpjcpfcodigoclientewms = EXCLUDED.cnpjcpfcodigoclientewms, produto = EXCLUDED.produto, quantidade = EXCLUDED.quantidade," +
                            " quantidadealocada = EXCLUDED.quantidadealocada, quantidadeseparada = EXCLUDED.quantidadeseparada, dtatualizacao = now()",
                            pGrupo, pEmpresa, pFilial, pUnidade, pLote, pLocalizacao, pIdPallet, pClienteWms, pProduto, pQuantidade, pQuantidadeAlocada, pQuantidadeSeparada);
        }
    }
}
