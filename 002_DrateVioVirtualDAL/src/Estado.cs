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

        /// <summary>
        /// Moves the states of the user's pending import lots of the EDI layout into public.estado
        /// (fnc_estado_importaredi), giving one line per lot and per line it refused.
        /// </summary>
        public IEnumerable<string> ImportarCodigosEDI(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario, int pCodigoEDI)
        {
            using (var leitor = SelectParametrizado<System.Data.Common.DbDataReader>("SELECT * FROM fnc_estado_importaredi(@p0, @p1, @p2, @p3, @p4, @p5, NULL)",
                                                                                       pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario, pCodigoEDI))
            {
                while (leitor.Read())
                    yield return BancoDados.Cast.ToString(leitor[0]);
            }
        }
    }
}
