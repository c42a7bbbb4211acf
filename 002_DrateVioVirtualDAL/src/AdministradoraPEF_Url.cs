using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// The addresses of the PEF administrators' services (public.administradorapef_url), keyed by
    /// administrator, environment (1 production, 2 homologation) and operation (Types.PEF.Enums.Operacao).
    /// </summary>
    public class AdministradoraPEF_Url : BaseDALFactory
    {
        public AdministradoraPEF_Url(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "administradorapef_url";
        }

        /// <summary>The address (null when none is recorded).</summary>
        public string Url(int pAdministradora, int pAmbiente, int pOperacao)
        {
            object url = ExecuteScalar("SELECT url FROM administradorapef_url WHERE administradorapef = @p0 AND ambiente = @p1 AND operacao = @p2",
                                       pAdministradora, pAmbiente, pOperacao);
            return url == null || url == System.DBNull.Value ? null : (string)url;
        }
    }
}
