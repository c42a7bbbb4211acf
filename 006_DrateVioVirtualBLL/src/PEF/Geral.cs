/*
 * Both lookups are static and build a DAL.PEF.Geral on the caller's connection, keyed by group,
 * company and PEF sequence, so no instance is needed; the constructor only hands its connection to
 * BaseBLL.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL.PEF
{
    /// <summary>Which administrator and which integration a freight contract goes through.</summary>
    public partial class Geral : BaseBLL
    {
        public Geral(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public static Adiministradora ObterAdministradora(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // The DAL's result goes through EnumHelper.EnumValueOf to become an Adiministradora
            // value, whereas ObterTipoIntegracao below returns the DAL's TipoIntegracao as it is.
            return EnumHelper.EnumValueOf<Adiministradora>(new DAL.PEF.Geral(pConexao).ObterCodigoAdministrora(pGrupo, pEmpresa, pSequenciaPEF));
        }

        public static TipoIntegracao ObterTipoIntegracao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return new DAL.PEF.Geral(pConexao).ObterTipoIntegracao(pGrupo, pEmpresa, pSequenciaPEF);
        }
    }
}
