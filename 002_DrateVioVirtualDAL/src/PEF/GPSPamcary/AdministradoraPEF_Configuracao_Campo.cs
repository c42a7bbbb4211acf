using System;
using System.Collections.Generic;
using System.Data.Common;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// A company's settings of a PEF administrator beyond the columns of administradorapef_configuracao
    /// (public.administradorapef_configuracao_campo), by name: the custom fields of its configuration.
    /// </summary>
    public class AdministradoraPEF_Configuracao_Campo : BaseDALFactory
    {
        public AdministradoraPEF_Configuracao_Campo(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "administradorapef_configuracao_campo";
        }

        /// <summary>The company's custom fields of the administrator, by name (in any case), with their values as text.</summary>
        public Dictionary<string, string> Campos(int pAdministradora, int pGrupo, int pEmpresa)
        {
            Dictionary<string, string> campos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (DbDataReader lReader = SelectOnde<DbDataReader>(new[] { "nome", "valor" }, "administradorapef = @p0 AND grupo = @p1 AND empresa = @p2 ORDER BY nome",
                                                                   pAdministradora, pGrupo, pEmpresa))
            {
                while (lReader.Read())
                    campos[Cast.ToString(lReader["nome"])] = Cast.ToNullableString(lReader["valor"]);
            }
            return campos;
        }
    }
}
