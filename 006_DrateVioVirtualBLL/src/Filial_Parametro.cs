/*
 * Reads a branch's settings for one document type, keyed by group, company, branch and type. The
 * read runs either through an instance on its own connection or through a static call on a given
 * connection.
 */
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The branches' settings per document type (public.filial_parametro).</summary>
    public class Filial_Parametro : BaseBLL<Filial_Parametro, Types.Filial_Parametro, Columns.Filial_Parametro>
    {
        public Filial_Parametro()
        {
        }

        public Filial_Parametro(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.Filial_Parametro Select(int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento)
        {
            return new DAL.Filial_Parametro(Conexao).Select(pGrupo, pEmpresa, pFilial, pTipoDocumento, Colunas());
        }

        /// <summary>
        /// Needs no instance, and passes null where the instance overload passes Colunas().
        /// </summary>
        public static Types.Filial_Parametro Select(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento)
        {
            return new DAL.Filial_Parametro(pConexao).Select(pGrupo, pEmpresa, pFilial, pTipoDocumento, null);
        }
    }
}
