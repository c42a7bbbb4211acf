using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for rows of public.administradorapef_situacao, which map the internal status of
    /// an electronic freight payment (situacaointerna) to the status code of an administrator's
    /// interface version (situacaoadministradora), per kind of status (tipo).
    /// </summary>
    public class AdministradoraPEF_Situacao : BaseDALFactory
    {
        public AdministradoraPEF_Situacao(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "administradorapef_situacao";
        }

        /// <summary>
        /// The administrator's status code for the internal status <paramref name="pSituacaoInterna"/>;
        /// null when no mapping is registered.
        /// </summary>
        public string ObterSituacaoAdministradora(Adiministradora pAdministradora, string pVersao, int pSituacaoInterna, int pTipo)
        {
            var where = new WhereCollection();
            where.Add("administradorapef", "int", OperadorRelacional.Igual, (int)pAdministradora);
            where.Add("versao", "varchar", OperadorRelacional.Igual, pVersao, OperadorLogico.AND);
            where.Add("situacaointerna", "varchar", OperadorRelacional.Igual, pSituacaoInterna.ToString(), OperadorLogico.AND);
            where.Add("tipo", "int", OperadorRelacional.Igual, pTipo, OperadorLogico.AND);

            return Cast.ToNullableString(ExecuteScalar("SELECT situacaoadministradora FROM administradorapef_situacao WHERE " + where.ToString()));
        }

        /// <summary>
        /// The internal status (its number, as text) for the administrator's status code
        /// <paramref name="pSituacaoAdministradora"/>; null when no mapping is registered.
        /// </summary>
        public string ObterSituacaoInterna(Adiministradora pAdministradora, string pVersao, string pSituacaoAdministradora, int pTipo)
        {
            var where = new WhereCollection();
            where.Add("administradorapef", "int", OperadorRelacional.Igual, (int)pAdministradora);
            where.Add("versao", "varchar", OperadorRelacional.Igual, pVersao, OperadorLogico.AND);
            where.Add("situacaoadministradora", "varchar", OperadorRelacional.Igual, pSituacaoAdministradora, OperadorLogico.AND);
            where.Add("tipo", "int", OperadorRelacional.Igual, pTipo, OperadorLogico.AND);

            return Cast.ToNullableString(ExecuteScalar("SELECT situacaointerna FROM administradorapef_situacao WHERE " + where.ToString()));
        }
    }
}
