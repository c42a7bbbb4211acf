using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// The queue of what waits to go to the warehouse system (public.integracaoinfor), and the units
    /// that are its warehouses (unidade.whseidinfor).
    /// </summary>
    public class IntegracaoInfor : BaseDALFactory
    {
        public IntegracaoInfor(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "integracaoinfor";
        }

        /// <summary>Sets the queued record's situacao (2 sent, 3 integrated) and when it was integrated.</summary>
        public int ConfirmarIntegracaoRegistro(long pIdIntegracao, short pSituacao)
        {
            return ExecuteNonQuery("UPDATE public.integracaoinfor SET situacao = @p0, dtintegracao = now() WHERE id = @p1", pSituacao, pIdIntegracao);
        }

        /// <summary>The unit (grupo, empresa, filial, codigo) that is the warehouse; HasRow false when none is.</summary>
        public Types.Unidade UnidadeDoArmazem(string pWhseId)
        {
            return SelectParametrizado<Types.Unidade>("SELECT grupo, empresa, filial, codigo FROM public.unidade WHERE whseidinfor = @p0" +
                                                      " ORDER BY grupo, empresa, filial, codigo LIMIT 1", pWhseId);
        }
    }
}
