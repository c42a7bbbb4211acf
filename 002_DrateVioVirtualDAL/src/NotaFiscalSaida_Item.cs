/*
 * Lists the items of one outgoing invoice, selected by the invoice's full key and ordered by item
 * number.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the items of the outgoing invoices (public.notafiscalsaida_item).</summary>
    public class NotaFiscalSaida_Item : BaseDALFactory
    {
        public NotaFiscalSaida_Item(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "notafiscalsaida_item";
        }

        /// <summary>The invoice's items, in order.</summary>
        public List<Types.NotaFiscalSaida_Item> SelectItens(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Unlike the cancellation filter, every key part here must match exactly, the CNPJ/CPF
            // and the differentiator included. A null in either therefore matches no row.
            return SelectOnde<List<Types.NotaFiscalSaida_Item>>(null,
                "grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND cnpjcpfcodigoemissor = @p4 AND diferenciadornumero = @p5 AND serie = @p6 AND numero = @p7 ORDER BY item",
                pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero);
        }
    }
}
