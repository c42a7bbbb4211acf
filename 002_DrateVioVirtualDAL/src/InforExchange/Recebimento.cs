using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.DAL.InforExchange
{
    /// <summary>The receipts (WMS checks) queued to go to the warehouse system.</summary>
    public class Recebimento : BaseSQLFactory
    {
        public Recebimento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The unit's receipts waiting to be sent (integracaoinfor tipo 3, situacao 1) whose check date falls
        /// in the days from <paramref name="pDtInicio"/> to <paramref name="pDtFinal"/>, in the order queued,
        /// each with its lines (the check number is the unit's own, fnc_sequence('wms_conferencia', ...)). The
        /// receipt number at the WMS is the check number, ten digits.
        /// </summary>
        public List<PelvivioReceipt> CarregarDadosParaEnvio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDtInicio, DateTime pDtFinal)
        {
            const string sql =
                "SELECT i.id AS idintegracao, i.flag, c.numeroconferencia AS id, u.whseidinfor AS whseid, lpad(c.numeroconferencia::text, 10, '0') AS receipt," +
                " c.numeronotafiscal AS externreceipt, c.cnpjcpfcodigoclientewms AS storer, c.dtconferencia AS receiptdate," +
                " c.cnpjcpfcodigotransportador AS carrier, c.pesobruto AS grossweig, c.volumes AS totalvol, c.observacao AS notes," +
                " (SELECT sum(t.quantidade) FROM public.wms_conferencia_item t WHERE t.grupo = c.grupo AND t.empresa = c.empresa AND t.filial = c.filial" +
                "   AND t.unidade = c.unidade AND t.diferenciadornumero = c.diferenciadornumero AND t.numeroconferencia = c.numeroconferencia) AS openqty" +
                " FROM public.integracaoinfor i" +
                " JOIN public.wms_conferencia c ON c.grupo = i.grupo AND c.empresa = i.empresa AND c.filial = i.filial AND c.unidade = i.unidade" +
                "  AND c.numeroconferencia::text = i.chave" +
                " JOIN public.unidade u ON u.grupo = c.grupo AND u.empresa = c.empresa AND u.filial = c.filial AND u.codigo = c.unidade" +
                " WHERE i.grupo = @p0 AND i.empresa = @p1 AND i.filial = @p2 AND i.unidade = @p3 AND i.tipo = 3 AND i.situacao = 1" +
                " AND c.dtconferencia::date BETWEEN @p4::date AND @p5::date" +
                " ORDER BY i.id";
            const string sqlItens =
                "SELECT lpad(sequencia::text, 5, '0') AS receiptlineno, produto AS sku, quantidade AS qtyexpected, unidademedida AS uom," +
                " lote AS lottable01, dtfabricacao AS lottable04, dtvalidade AS lottable05, cubagem AS \"cube\", pesobruto AS grosswgt," +
                " pesoliquido AS netwgt, valorunitario AS unitprice, @p5 AS flag" +
                " FROM public.wms_conferencia_item" +
                " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND numeroconferencia = @p4" +
                " ORDER BY sequencia";

            List<PelvivioReceipt> lista = SelectParametrizado<List<PelvivioReceipt>>(sql, pGrupo, pEmpresa, pFilial, pUnidade, pDtInicio, pDtFinal);
            foreach (PelvivioReceipt recebimento in lista)
                recebimento.Details = SelectParametrizado<List<PelvivioReceipDetail>>(sqlItens, pGrupo, pEmpresa, pFilial, pUnidade, recebimento.ID, recebimento.Flag);
            return lista;
        }
    }
}
