using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The states (public.estado).</summary>
    public class Estado : BaseBLL<Estado, Types.Estado, Columns.Estado>
    {
        public Estado()
        {
        }

        public Estado(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.Estado Select(string pPais, string pSigla)
        {
            return new DAL.Estado(Conexao).Select(pPais, pSigla, Colunas());
        }

        /// <summary>The abbreviation of the state with the IBGE code (null when unknown).</summary>
        public string SiglaPorCodigoIBGE(int pCodigoIBGE)
        {
            return new DAL.Estado(Conexao).SelectPorCodigoIBGE(pCodigoIBGE, new[] { "sigla" }).Sigla;
        }

        public static Types.Estado Select(PelvivioConnection pConexao, string pPais, string pSigla)
        {
            return new DAL.Estado(pConexao).Select(pPais, pSigla, null);
        }

        /// <summary>The state with the IBGE code (the cUF of an access key).</summary>
        public static Types.Estado Select(PelvivioConnection pConexao, int pCodigoIBGE)
        {
            return new DAL.Estado(pConexao).SelectPorCodigoIBGE(pCodigoIBGE, null);
        }

        /// <summary>
        /// Moves the states of the user's pending import lots of the EDI layout into public.estado; the
        /// lines of the answer (one per lot, and one per line it refused) in one text.
        /// </summary>
        public static string ImportarCodigosEDI(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario, int pCodigoEDI)
        {
            return string.Join(System.Environment.NewLine, new DAL.Estado(pConexao).ImportarCodigosEDI(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario, pCodigoEDI));
        }
    }
}
