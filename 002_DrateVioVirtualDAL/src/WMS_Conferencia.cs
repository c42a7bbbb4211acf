/*
 * Reads wms_conferencia rows from the public schema by a six-part key. New numbers come from
 * fnc_sequence, called with the grupo, empresa, filial and unidade values filled in where Usuario
 * passes NULLs.
 */
using System;
using System.Text;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    public class WMS_Conferencia : BaseDALFactory
    {
        public WMS_Conferencia(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "wms_conferencia";
        }

        /// <summary>
        /// Key conditions are joined with AND in the order grupo, empresa, filial, unidade,
        /// diferenciadornumero, numeroconferencia. A null or empty field list uses the base Select
        /// without one.
        /// </summary>
        public Types.WMS_Conferencia Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero,
            int pNumeroConferencia, params string[] pCamposCarregar)
        {
            var where = new StringBuilder();
            where.AppendLine(Where.Format("grupo", "int4", OperadorRelacional.Igual, pGrupo));
            where.AppendLine(Where.Format("empresa", "int4", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            where.AppendLine(Where.Format("filial", "int4", OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            where.AppendLine(Where.Format("unidade", "int4", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            where.AppendLine(Where.Format("diferenciadornumero", "int4", OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND));
            where.AppendLine(Where.Format("numeroconferencia", "int4", OperadorRelacional.Igual, pNumeroConferencia, OperadorLogico.AND));
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.WMS_Conferencia>(where.ToString(), pCamposCarregar);

            return base.Select<Types.WMS_Conferencia>(where.ToString());
        }

        public Types.WMS_Conferencia Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero,
            int pNumeroConferencia)
        {
            // Null binds to the params array itself, so the overload above takes the no-field-list
            // path.
            return Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pNumeroConferencia, null);
        }

/// <summary>
/// The @ placeholders are replaced as plain text, not bound as parameters. With grupo 1, empresa 2,
/// filial 3 and unidade 4 the query becomes SELECT fnc_sequence('wms_conferencia', 1, 2, 3,
/// 4,NULL,NULL).
/// </summary>
public long GeraSequencia(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            string query = "SELECT fnc_sequence('wms_conferencia', @Grupo, @Empresa, @Filial, @Unidade,NULL,NULL)";

            query = query.Replace("@Grupo", pGrupo.ToString());
            query = query.Replace("@Empresa", pEmpresa.ToString());
            query = query.Replace("@Filial", pFilial.ToString());
            query = query.Replace("@Unidade", pUnidade.ToString());

// The cast is an unboxing, so the function result must arrive as a 64-bit integer.
return (long)ExecuteScalar(query);
            
        }
    }
}
