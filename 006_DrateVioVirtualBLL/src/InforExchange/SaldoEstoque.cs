using System.Globalization;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The stock of the units' warehouses as the WMS reports it.</summary>
    public class SaldoEstoque : BaseBLL
    {
        public SaldoEstoque(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// Writes the balance (a CHPLOTXLOCXID row: quantity, allocated and picked of a SKU by lot, location and
        /// id) to the unit that is its warehouse. A balance whose warehouse is no unit's is not written: the
        /// message then starts with "ERRO".
        /// </summary>
        public string AtualizarEstoque(HStoreItemCollection pSaldo)
        {
            string armazem = pSaldo.Item("ltwhseid").Value;
            string sku = pSaldo.Item("ltsku").Value;
            string lote = pSaldo.Item("ltlot").Value;
            string local = pSaldo.Item("ltloc").Value;
            string id = pSaldo.Item("ltid").Value;
            Types.Unidade unidade = new DAL.IntegracaoInfor(Conexao).UnidadeDoArmazem(armazem);
            if (!unidade.HasRow)
                return string.Format("ERRO: o armazém {0} do saldo do produto {1} (lote {2}, local {3}, id {4}) não é de nenhuma unidade.", armazem, sku, lote, local, id);

            decimal quantidade = decimal.Parse(pSaldo.Item("ltqty").Value, CultureInfo.InvariantCulture);
            new DAL.InforExchange.SaldoEstoque(Conexao).Gravar(unidade.Grupo, unidade.Empresa, unidade.Filial, unidade.Codigo, lote, local, id,
                pSaldo.Item("ltstorer").Value, sku, quantidade, decimal.Parse(pSaldo.Item("ltqtyallocated").Value, CultureInfo.InvariantCulture),
                decimal.Parse(pSaldo.Item("ltqtypicked").Value, CultureInfo.InvariantCulture));
            return string.Format(CultureInfo.InvariantCulture, "Saldo do produto {0} (lote {1}, local {2}, id {3}) da unidade {4}/{5}/{6}/{7}: {8}.",
                                 sku, lote, local, id, unidade.Grupo, unidade.Empresa, unidade.Filial, unidade.Codigo, quantidade);
        }
    }
}
