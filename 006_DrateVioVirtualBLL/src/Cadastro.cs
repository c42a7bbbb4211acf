using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The registrations (public.cadastro): parties by code (CNPJ, CPF or own code).</summary>
    public class Cadastro : BaseBLL
    {
        public Cadastro(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.Cadastro Select(string pCodigo)
        {
            return new DAL.Cadastro(Conexao).Select(pCodigo);
        }
    }
}
