using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// Electronic freight payments: the automatic print listing and its printed mark.
    /// </summary>
    public class PagamentoEletronicoFrete : BaseBLL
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
    }
}
