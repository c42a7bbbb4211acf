/*
 * Looks up one model by its brand's code and its own code, through a new data-layer object on the
 * connection given at construction.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The models of a vehicle brand (public.marcaveiculo_modelo).</summary>
    public class MarcaVeiculo_Modelo : BaseBLL
    {
        public MarcaVeiculo_Modelo(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.MarcaVeiculo_Modelo Select(string pMarcaVeiculo, string pCodigo)
        {
            return new DAL.MarcaVeiculo_Modelo(Conexao).Select(pMarcaVeiculo, pCodigo);
        }
    }
}
