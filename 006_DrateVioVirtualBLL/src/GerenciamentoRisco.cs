using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The risk records (public.gerenciamentorisco) as they are sent to the risk managers.</summary>
    public class GerenciamentoRisco : BaseBLL
    {
        public GerenciamentoRisco(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The record with what its trip sends (fnc_gerenciamentorisco_select); HasRow false when there is none.</summary>
        public GerenciamentoRiscoSelectRetorno SelectGerenciamentoRisco(long pSequencia)
        {
            return new DAL.GerenciamentoRisco(Conexao).SelectGerenciamentoRisco(pSequencia);
        }

        /// <summary>The deliveries of the record's trip (fnc_gerenciamentorisco_select_entregas).</summary>
        public List<GerenciamentoRiscoSelectEntregasRetorno> SelectGerenciamentoRiscoEntregas(long pSequencia)
        {
            return new DAL.GerenciamentoRisco(Conexao).SelectGerenciamentoRiscoEntregas(pSequencia);
        }
    }
}
