using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The countries (public.pais).</summary>
    public class Pais : BaseBLL
    {
        public Pais()
        {
        }

        public Pais(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// Moves the countries of the user's pending import lots of the EDI layout into public.pais; the
        /// lines of the answer (one per lot, and one per line it refused) in one text.
        /// </summary>
        public static string ImportarCodigosEDI(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario, int pCodigoEDI)
        {
            return string.Join(Environment.NewLine, new DAL.Pais(pConexao).ImportarCodigosEDI(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario, pCodigoEDI));
        }
    }
}
