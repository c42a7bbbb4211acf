/*
 * Records SEFAZ's answer to a lot of NF-e correction letters. It fixes the document type to NFe,
 * fills the lot arguments from group, company, UF and lot number, and hands the answer XML to
 * RetornoBase.RecepcaoEvento.
 */
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.CCe
{
    /// <summary>Records SEFAZ's answer to the sending of NF-e correction letters (events of the NF-e, see RetornoBase).</summary>
    public class Retorno : RetornoBase
    {
        /// <summary>
        /// No configuration is given to the base.
        /// </summary>
        public Retorno(PelvivioConnection pConexao) : base(pConexao, null)
        {
        }

        /// <summary>
        /// The base class reads this to know which document type its answers belong to.
        /// </summary>
        protected override Types.Enums.TipoDocumento Tipo
        {
            get { return Types.Enums.TipoDocumento.NFe; }
        }

        public RetornoDrateVioVirtual2 ProcessarRetEnvCCe(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta, string pVersao)
        {
            ArgumentContainter argumentos = new ArgumentContainter(pGrupo, pEmpresa, Types.Enums.TipoDocumento.NFe);
            argumentos.PreencheLote(pGrupo, pEmpresa, Types.Enums.TipoDocumento.NFe, pUF, pNumeroLote);
            // The lot number must be the one the sent letters were recorded under, or the base
            // cannot match the answer to them.
            return RecepcaoEvento(argumentos, pXmlResposta);
        }
    }
}
