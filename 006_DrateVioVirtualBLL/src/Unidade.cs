using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Units (public.unidade).</summary>
    public class Unidade : BaseBLL
    {
        public Unidade()
        {
        }

        public Unidade(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The active units of the group and company; 0 for the branch or unit means all.
        /// </summary>
        public IList<Types.Unidade> unidadeAtiva(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            return new DAL.Unidade(Conexao).unidadeAtiva(pGrupo, pEmpresa, pFilial, pUnidade);
        }
    }
}
