using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the states (public.estado), keyed by pais and sigla.</summary>
    public class Estado : BaseDALFactory
    {
        public Estado(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "estado";
        }

        public Types.Estado Select(string pPais, string pSigla, string[] pCamposCarregar)
        {
            return SelectOnde<Types.Estado>(pCamposCarregar, "pais = @p0 AND sigla = @p1", pPais, pSigla);
        }

        /// <summary>The state with the IBGE code (the cUF of an access key).</summary>
        public Types.Estado SelectPorCodigoIBGE(int pCodigoIBGE, string[] pCamposCarregar)
        {
            return SelectOnde<Types.Estado>(pCamposCarregar, "codigoibge = @p0 LIMIT 1", pCodigoIBGE);
        }
    }
}
