using System;
using System.Collections.Generic;
using System.Globalization;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The dispatches made here from the orders the WMS shipped.</summary>
    public class Saida : BaseBLL
    {
        public Saida(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// Makes the dispatch of the order (a CHPORDERS row) with its lines (CHPORDERDETAIL rows) in the unit
        /// that is the order's warehouse: the dispatch's number is the billing code given back
        /// (<paramref name="pCodigoFaturamento"/>; the return code 0). An order whose warehouse is no unit's
        /// (return code 1) or that has no lines (2) makes none: the message then starts with "ERRO".
        /// </summary>
        public string GerarSaidas(HStoreItemCollection pPedido, List<HStoreItemCollection> pItens, out int pCodigoFaturamento, out int pCodigoRetorno)
        {
            pCodigoFaturamento = 0;
            string pedido = pPedido.Item("ohorder").Value;
            string armazem = pPedido.Item("ohwhseid").Value;
            Types.Unidade unidade = new DAL.IntegracaoInfor(Conexao).UnidadeDoArmazem(armazem);
            if (!unidade.HasRow)
            {
                pCodigoRetorno = 1;
                return string.Format("ERRO: o armazém {0} do pedido {1} não é de nenhuma unidade.", armazem, pedido);
            }
            if (pItens.Count == 0)
            {
                pCodigoRetorno = 2;
                return string.Format("ERRO: o pedido {0} não tem itens a importar.", pedido);
            }

            DAL.InforExchange.Saida dal = new DAL.InforExchange.Saida(Conexao);
            int numero = dal.GeraSequencia(unidade.Grupo, unidade.Empresa, unidade.Filial, unidade.Codigo);
            string embarque = pPedido.Item("ohactualshipdate").Value;
            dal.Inserir(unidade.Grupo, unidade.Empresa, unidade.Filial, unidade.Codigo, numero, pedido, pPedido.Item("ohexternorderkey").Value,
                        pPedido.Item("ohstorer").Value, pPedido.Item("ohconsignee").Value,
                        embarque == null ? (DateTime?)null : DateTime.Parse(embarque, CultureInfo.InvariantCulture));
            for (int i = 0; i < pItens.Count; i++)
                dal.InserirItem(unidade.Grupo, unidade.Empresa, unidade.Filial, unidade.Codigo, numero, i + 1, pItens[i].Item("odsku").Value,
                                decimal.Parse(pItens[i].Item("odshippedqty").Value, CultureInfo.InvariantCulture), pItens[i].Item("oduom").Value, pItens[i].Item("odlot").Value);

            pCodigoFaturamento = numero;
            pCodigoRetorno = 0;
            return string.Format("Saída {0} da unidade {1}/{2}/{3}/{4} gerada do pedido {5} com {6} itens.",
                                 numero, unidade.Grupo, unidade.Empresa, unidade.Filial, unidade.Codigo, pedido, pItens.Count);
        }
    }
}
