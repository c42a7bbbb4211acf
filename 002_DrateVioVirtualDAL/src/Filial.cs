/*
 * Loads one branch by group, company and code through the base class's SelectOnde, filling the
 * fields the caller lists.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the branches (public.filial), keyed by grupo, empresa and codigo.</summary>
    public class Filial : BaseDALFactory
    {
        public Filial(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "filial";
        }

        public Types.Filial Select(int pGrupo, int pEmpresa, int pCodigo, string[] pCamposCarregar)
        {
            return SelectOnde<Types.Filial>(pCamposCarregar, "grupo = @p0 AND empresa = @p1 AND codigo = @p2", pGrupo, pEmpresa, pCodigo);
        }
    }
}
