/*
 * Specialises RetornoBase for NF-e by answering NFe from Tipo, and everything else is inherited
 * unchanged.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.NFe
{
    /// <summary>Records SEFAZ's answers about the NF-e (see RetornoBase).</summary>
    public class Retorno : RetornoBase
    {
        public Retorno(PelvivioConnection pConexao, IConfiguracao pConfiguracao) : base(pConexao, pConfiguracao)
        {
        }

        protected override Types.Enums.TipoDocumento Tipo
        {
            get { return Types.Enums.TipoDocumento.NFe; }
        }
    }
}
