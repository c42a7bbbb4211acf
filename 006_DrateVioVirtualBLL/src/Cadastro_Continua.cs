/*
 * Reads one Cadastro_Continua row by its string code through the DAL. This class can only be built
 * with an explicit connection.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The continuation of the registrations (public.cadastro_continua), by code.</summary>
    public class Cadastro_Continua : BaseBLL
    {
        public Cadastro_Continua(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.Cadastro_Continua Select(string pCodigo)
        {
            return new DAL.Cadastro_Continua(Conexao).Select(pCodigo);
        }
    }
}
