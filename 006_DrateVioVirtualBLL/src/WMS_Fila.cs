using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Warehouse picking queue: the label print listing and its printed mark.</summary>
    public class WMS_Fila : BaseBLL
    {
        public WMS_Fila()
        {
        }

        public WMS_Fila(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The documents of the unit issued from <paramref name="pApartirDe"/> on that still wait for
        /// automatic printing, read on <paramref name="pConexao"/>.
        /// </summary>
        public IList<Types.WMS_Fila> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            return new DAL.WMS_Fila(pConexao).listaNaoImpresso(pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe);
        }

        /// <summary>
        /// Marks the document as printed, so it leaves the list above. The key is the picking
        /// (separation number), its validation flag and the executing user.
        /// </summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pNumeroSeparacao, int? pValidado, int pUsuario)
        {
            new DAL.WMS_Fila(pConexao).marcaComoImpresso(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pNumeroSeparacao, pValidado, pUsuario);
        }
    }
}
