using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Cargo insurance endorsement records (public.averbacaoseguro).</summary>
    public class AverbacaoSeguro : BaseBLL<AverbacaoSeguro, Types.AverbacaoSeguro, Columns.AverbacaoSeguro>
    {
        public AverbacaoSeguro()
        {
        }

        public AverbacaoSeguro(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The record of the key, with the columns chosen (all when none).</summary>
        public Types.AverbacaoSeguro Select(int pGrupo, int pEmpresa, long pSequencia)
        {
            return new DAL.AverbacaoSeguro(Conexao).Select(pGrupo, pEmpresa, pSequencia, Colunas());
        }

        /// <summary>
        /// The records waiting to be sent that were included in the last <paramref name="pDiasAnterior"/>
        /// days (today's when 0), at least <paramref name="pMinutosInclusao"/> minutes ago.
        /// </summary>
        public List<Types.AverbacaoSeguro> Select(int pDiasAnterior, int pMinutosInclusao)
        {
            return new DAL.AverbacaoSeguro(Conexao).Select(pDiasAnterior, pMinutosInclusao);
        }
    }
}
