using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The system's own registration data (aboutjetclass): the eFrete integrator hash.</summary>
    public class Aboutjetclass : BaseBLL
    {
        public Aboutjetclass(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.Aboutjetclass Select(int pCodigo)
        {
            return new DAL.Aboutjetclass(Conexao).Select(pCodigo);
        }
    }
}
