/*
 * Reads one vehicle by plate through a new DAL.Veiculo on the constructor's connection, with no
 * column selection.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The vehicles (public.veiculo), by plate.</summary>
    public class Veiculo : BaseBLL
    {
        public Veiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.Veiculo Select(string pPlaca)
        {
            return new DAL.Veiculo(Conexao).Select(pPlaca);
        }
    }
}
