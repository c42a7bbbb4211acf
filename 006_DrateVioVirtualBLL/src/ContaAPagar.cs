using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The payables (contaapagar); those of a freight contract are its instalments.</summary>
    public partial class ContaAPagar : BaseBLL
    {
        public ContaAPagar(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The freight contract the payable pays.</summary>
        public static long ObterSequenciaPEF(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            return new DAL.ContaAPagar(pConexao).SequenciaPEF(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        }

        public static bool Exists(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            return new DAL.ContaAPagar(pConexao).Exists(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        }

        /// <summary>The instalments of the freight contract.</summary>
        public static List<Types.ContaAPagar> CarregarParcelasDoPEF(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return new DAL.ContaAPagar(pConexao).ParcelasDoPEF(pGrupo, pEmpresa, pSequenciaPEF);
        }

        /// <summary>Whether every instalment of the freight contract was paid (it has at least one).</summary>
        public static bool PefPago(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return new DAL.ContaAPagar(pConexao).PefPago(pGrupo, pEmpresa, pSequenciaPEF);
        }
    }
}
