using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the companies' settings (public.empresa_configuracao), keyed by grupo and empresa.</summary>
    public class Empresa_Configuracao : BaseDALFactory
    {
        public Empresa_Configuracao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "empresa_configuracao";
        }

        public Types.Empresa_Configuracao Select(int pGrupo, int pEmpresa, string[] pCamposCarregar)
        {
            return SelectOnde<Types.Empresa_Configuracao>(pCamposCarregar, "grupo = @p0 AND empresa = @p1", pGrupo, pEmpresa);
        }

        /// <summary>
        /// The company's dynamic parameters (the hstore parametrosdinamicos: name, value), by name; empty
        /// when the company has none.
        /// </summary>
        public Dictionary<string, object> ParametrosDinamicos(int pGrupo, int pEmpresa)
        {
            var parametros = new Dictionary<string, object>();
            using (var leitor = SelectParametrizado<System.Data.Common.DbDataReader>(
                "SELECT (each(parametrosdinamicos)).* FROM public.empresa_configuracao WHERE grupo = @p0 AND empresa = @p1", pGrupo, pEmpresa))
            {
                while (leitor.Read())
                    parametros[BancoDados.Cast.ToString(leitor["key"])] = leitor["value"];
            }
            return parametros;
        }
    }
}
