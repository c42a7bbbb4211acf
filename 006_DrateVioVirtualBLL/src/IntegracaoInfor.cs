using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The queue of what waits to go to the warehouse system (public.integracaoinfor).</summary>
    public class IntegracaoInfor : BaseBLL
    {
        public IntegracaoInfor(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>Records that the queued record went to the warehouse system, with its new situacao (2 sent, 3 integrated).</summary>
        public void ConfirmarIntegracaoRegistro(long pIdIntegracao, short pSituacao)
        {
            ConfirmarIntegracaoRegistro(Conexao, pIdIntegracao, pSituacao);
        }

        public static void ConfirmarIntegracaoRegistro(PelvivioConnection pConexao, long pIdIntegracao, short pSituacao)
        {
            new DAL.IntegracaoInfor(pConexao).ConfirmarIntegracaoRegistro(pIdIntegracao, pSituacao);
        }
    }
}
