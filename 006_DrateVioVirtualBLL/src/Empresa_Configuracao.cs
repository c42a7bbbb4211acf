using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The companies' settings (public.empresa_configuracao).</summary>
    public class Empresa_Configuracao : BaseBLL<Empresa_Configuracao, Types.Empresa_Configuracao, Columns.Empresa_Configuracao>
    {
        public Empresa_Configuracao()
        {
        }

        public Empresa_Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.Empresa_Configuracao Select(int pGrupo, int pEmpresa)
        {
            return new DAL.Empresa_Configuracao(Conexao).Select(pGrupo, pEmpresa, Colunas());
        }

        /// <summary>The company's dynamic parameters (name and value; e.g. usuariotskp, senhatskp, ambienteintegracaotskp).</summary>
        public static System.Collections.Generic.Dictionary<string, object> ParametrosDinamicos(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            return new DAL.Empresa_Configuracao(pConexao).ParametrosDinamicos(pGrupo, pEmpresa);
        }

        /// <summary>The key the company's calls to the system's own web services carry.</summary>
        public string GetChaveWebService(int pGrupo, int pEmpresa)
        {
            return AddColumn(Columns.Empresa_Configuracao.ChaveWebService).Select(pGrupo, pEmpresa).ChaveWebService;
        }
    }
}
