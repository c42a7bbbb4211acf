/*
 * Reads one series by group, company and code through a new DAL.Serie on the instance's
 * connection, passing the column list that the inherited Colunas() gives.
 */
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The document series (public.serie).</summary>
    public class Serie : BaseBLL<Serie, Types.Serie, Columns.Serie>
    {
        public Serie()
        {
        }

        public Serie(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.Serie Select(int pGrupo, int pEmpresa, int pCodigo)
        {
            return new DAL.Serie(Conexao).Select(pGrupo, pEmpresa, pCodigo, Colunas());
        }
    }
}
