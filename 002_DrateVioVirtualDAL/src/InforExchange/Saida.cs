/*
 * Records dispatches made from warehouse orders. GeraSequencia takes the unit's next number from
 * fnc_sequence. Inserir writes the dispatch header under that number. InserirItem writes each
 * line, tied to its header only by repeating grupo, empresa, filial, unidade and numero.
 */
using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.InforExchange
{
    /// <summary>The dispatches made from the orders the warehouse system shipped (public.wms_saida and its lines).</summary>
    public class Saida : BaseSQLFactory
    {
        public Saida(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The unit's next dispatch number.</summary>
        public int GeraSequencia(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            // Convert.ToInt32 accepts whatever numeric type fnc_sequence returns, and throws
            // OverflowException for a value above Int32.MaxValue.
            return Convert.ToInt32(ExecuteScalar("SELECT fnc_sequence('wms_saida', @p0, @p1, @p2, @p3, NULL, NULL)", pGrupo, pEmpresa, pFilial, pUnidade));
        }

        public void Inserir(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pNumero, string pPedidoWms, string pPedidoCliente,
                            string pClienteWms, string pDestinatario, DateTime? pDtSaida)
        {
            ExecuteNonQuery("INSERT INTO public.wms_saida (grupo, empresa, filial, unidade, numero, pedidowms, pedidocliente, cnpjcpfcodigoclientewms," +
                            " cnpjcpfcodigodestinatario, dtsaida) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                            pGrupo, pEmpresa, pFilial, pUnidade, pNumero, pPedidoWms, pPedidoCliente, pClienteWms, pDestinatario, pDtSaida);
        }

        /// <summary>
        /// Callers number the lines themselves through pSequencia; nothing here generates that
        /// number.
        /// </summary>
        public void InserirItem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pNumero, int pSequencia, string pProduto, decimal pQuantidade,
                                string pUnidadeMedida, string pLote)
        {
            ExecuteNonQuery("INSERT INTO public.wms_saida_item (grupo, empresa, filial, unidade, numero, sequencia, produto, quantidade, unidademedida, lote)" +
                            " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                            pGrupo, pEmpresa, pFilial, pUnidade, pNumero, pSequencia, pProduto, pQuantidade, pUnidadeMedida, pLote);
        }
    }
}
