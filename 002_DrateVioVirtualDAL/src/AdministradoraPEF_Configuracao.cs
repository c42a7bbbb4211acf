using System.Text;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for rows of public.administradorapef_configuracao, the configuration of an
    /// electronic freight payment administrator for a company, keyed by administradorapef, grupo
    /// and empresa.
    /// </summary>
    public class AdministradoraPEF_Configuracao : BaseDALFactory
    {
        public AdministradoraPEF_Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "administradorapef_configuracao";
        }

        /// <summary>
        /// The configuration of the administrator <paramref name="pAdministradora"/> for the company;
        /// only the fields in <paramref name="pCamposCarregar"/> when given. With no row it comes back
        /// new, with HasRow false.
        /// </summary>
        public Types.AdministradoraPEF_Configuracao Select(int pAdministradora, int pGrupo, int pEmpresa, params string[] pCamposCarregar)
        {
            var where = new StringBuilder();
            where.AppendLine(Where.Format("administradorapef", "int4", OperadorRelacional.Igual, pAdministradora));
            where.AppendLine(Where.Format("grupo", "int4", OperadorRelacional.Igual, pGrupo, OperadorLogico.AND));
            where.AppendLine(Where.Format("empresa", "int4", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.AdministradoraPEF_Configuracao>(where.ToString(), pCamposCarregar);

            return base.Select<Types.AdministradoraPEF_Configuracao>(where.ToString());
        }
    }
}
