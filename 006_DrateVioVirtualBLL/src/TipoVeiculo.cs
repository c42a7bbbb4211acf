/*
 * Reads one vehicle type by its string code through DAL.TipoVeiculo; no column list is passed,
 * unlike the generic BaseBLL classes.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The vehicle types (public.tipoveiculo), by code.</summary>
    public class TipoVeiculo : BaseBLL
    {
        public TipoVeiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.TipoVeiculo Select(string pCodigo)
        {
            return new DAL.TipoVeiculo(Conexao).Select(pCodigo);
        }
    }
}
