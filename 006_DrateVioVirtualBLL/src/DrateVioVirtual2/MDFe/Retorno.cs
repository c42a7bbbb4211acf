/*
 * Ties RetornoBase to the MDF-e and offers the call forms the MDF-e services use. Each method maps
 * its arguments onto a base method: lot reception, receipt query, situation query, and event
 * reception through a filled ArgumentContainter. The receipt query also reports, through an out
 * argument, whether the lot should be queried again.
 */
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.MDFe
{
    /// <summary>
    /// Records SEFAZ's answers about the MDF-e (see RetornoBase), in the forms the MDF-e services
    /// call (the layout version is that of the answer).
    /// </summary>
    public class Retorno : RetornoBase
    {
        /// <summary>
        /// No configuration is given to the base.
        /// </summary>
        public Retorno(PelvivioConnection pConexao) : base(pConexao, null)
        {
        }

        protected override Types.Enums.TipoDocumento Tipo
        {
            get { return Types.Enums.TipoDocumento.MDFe; }
        }

        public RetornoDrateVioVirtual2 Recepcao(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta, string pVersao)
        {
            // Passes the same lot to the base class's Recepcao.
            return Recepcao(pGrupo, pEmpresa, pUF, pNumeroLote, pXmlResposta);
        }

        /// <summary>As ConsultaRecibo; <paramref name="pLote"/> is the lot to query again (0 when none).</summary>
        public RetornoDrateVioVirtual2 ConsultaRecibo(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta, string pVersao, out long pLote)
        {
            RetornoDrateVioVirtual2 retorno = ConsultaRecibo(pGrupo, pEmpresa, pUF, pNumeroLote, pXmlResposta);
            // pLote is the queried lot number only when the answer carries an original receipt
            // number above zero, and 0 otherwise. For example, lot 57 with receipt 123 gives 57,
            // and with receipt 0 gives 0.
            pLote = retorno.NumeroReciboEntregaOriginal > 0 ? pNumeroLote : 0;
            return retorno;
        }

        public RetornoDrateVioVirtual2Simples ConsultaSituacao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int? pDiferenciadorNumero, int pSerie, int pNumero,
                                                             XmlDocument pXmlResposta, string pVersao)
        {
            // The two arguments after the unit go to the base as null, and the rest of the
            // document key is passed on unchanged.
            return ConsultaSituacao(pGrupo, pEmpresa, pFilial, pUnidade, null, null, pDiferenciadorNumero, pSerie, pNumero, pXmlResposta);
        }

        public RetornoDrateVioVirtual2 RecepcaoEvento(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta, string pVersao)
        {
            // The arguments are filled for MDFe with the lot's group, company, UF and number
            // before the base matches the event answer to them.
            ArgumentContainter argumentos = new ArgumentContainter(pGrupo, pEmpresa, Types.Enums.TipoDocumento.MDFe);
            argumentos.PreencheLote(pGrupo, pEmpresa, Types.Enums.TipoDocumento.MDFe, pUF, pNumeroLote);
            return RecepcaoEvento(argumentos, pXmlResposta);
        }
    }
}
