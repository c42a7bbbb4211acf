using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// Electronic freight payments (freight contracts): the automatic print listing and its printed
    /// mark, and the contract's row.
    /// </summary>
    public class PagamentoEletronicoFrete : BaseBLL<PagamentoEletronicoFrete, Types.PagamentoEletronicoFrete, Columns.PagamentoEletronicoFrete>
    {
        public PagamentoEletronicoFrete()
        {
        }

        public PagamentoEletronicoFrete(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The documents of the unit issued from <paramref name="pApartirDe"/> on that still wait for
        /// automatic printing, read on <paramref name="pConexao"/>.
        /// </summary>
        public IList<Types.PagamentoEletronicoFrete> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            return new DAL.PagamentoEletronicoFrete(pConexao).porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe);
        }

        /// <summary>
        /// Marks the document as printed, so it leaves the list above. The key is group, company
        /// and sequence.
        /// </summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pSequencia)
        {
            new DAL.PagamentoEletronicoFrete(pConexao).marcaComoImpresso(pGrupo, pEmpresa, pSequencia);
        }

        public Types.PagamentoEletronicoFrete Select(int pGrupo, int pEmpresa, long pSequencia)
        {
            return new DAL.PagamentoEletronicoFrete(Conexao).Select(pGrupo, pEmpresa, pSequencia, Colunas());
        }

        /// <summary>Writes the columns of the contract that were set.</summary>
        public int Update(Types.PagamentoEletronicoFrete pPagamento)
        {
            return new DAL.PagamentoEletronicoFrete(Conexao).Update(pPagamento);
        }

        public static bool Exists(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequencia)
        {
            return new DAL.PagamentoEletronicoFrete(pConexao).Exists(pGrupo, pEmpresa, pSequencia);
        }

        public static int Update(PelvivioConnection pConexao, Types.PagamentoEletronicoFrete pPagamento)
        {
            return new DAL.PagamentoEletronicoFrete(pConexao).Update(pPagamento);
        }
    }
}
