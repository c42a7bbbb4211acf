/*
 * Looks up one vehicle brand by its code, through a new data-layer object on the connection given
 * at construction.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The vehicle brands (public.marcaveiculo), by code.</summary>
    public class MarcaVeiculo : BaseBLL
    {
        public MarcaVeiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.MarcaVeiculo Select(string pCodigo)
        {
            return new DAL.MarcaVeiculo(Conexao).Select(pCodigo);
        }
    }
}
