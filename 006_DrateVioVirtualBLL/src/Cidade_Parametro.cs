/*
 * Looks up one city's settings by country, UF and name through the data layer, using the
 * connection given at construction.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The cities' settings (public.cidade_parametro), such as the IBGE code.</summary>
    public class Cidade_Parametro : BaseBLL
    {
        public Cidade_Parametro(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.Cidade_Parametro Select(string pPais, string pUf, string pNome)
        {
            // Each call makes a new data-layer object on the inherited connection.
            return new DAL.Cidade_Parametro(Conexao).Select(pPais, pUf, pNome);
        }
    }
}
