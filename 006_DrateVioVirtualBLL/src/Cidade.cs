using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The cities (public.cidade, with their IBGE codes in public.cidade_parametro).</summary>
    public class Cidade : BaseBLL
    {
        public Cidade()
        {
        }

        public Cidade(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// Moves the cities of the user's pending import lots of the EDI layout into public.cidade and their
        /// IBGE codes into cidade_parametro; the lines of the answer (one per lot, and one per line it
        /// refused) in one text.
        /// </summary>
        public static string ImportarCodigosEDI(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario, int pCodigoEDI)
        {
            return string.Join(Environment.NewLine, new DAL.Cidade(pConexao).ImportarCodigosEDI(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario, pCodigoEDI));
        }
    }
}
