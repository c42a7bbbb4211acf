/*
 * Reads one branch through the data layer on the object's connection, keyed by group, company and
 * branch, with the columns Colunas() returns.
 */
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The branches (public.filial).</summary>
    public class Filial : BaseBLL<Filial, Types.Filial, Columns.Filial>
    {
        public Filial()
        {
        }

        public Filial(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.Filial Select(int pGrupo, int pEmpresa, int pFilial)
        {
            return new DAL.Filial(Conexao).Select(pGrupo, pEmpresa, pFilial, Colunas());
        }
    }
}
