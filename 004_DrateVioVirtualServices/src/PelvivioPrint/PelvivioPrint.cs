/*
 * Wraps a single Documento chosen by a numeric type code and forwards print requests to it.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Services.PelvivioPrint
{
    public class PelvivioPrint : System.IDisposable
    {
        private Documento doc;
        /// <summary>
        /// Only the eight codes listed create a document. Any other code leaves doc null, and
        /// printDocumento then throws NullReferenceException.
        /// </summary>
        public PelvivioPrint(int pTipoDocumento)
        {
            switch (pTipoDocumento)
            {
                case 6:
                    doc = new Conhecimento();
                    break;
                case 23:
                    doc = new Manifesto();
                    break;
                case 24:
                    doc = new Afretamento();
                    break;
                case 142:
                    doc = new ManifestoEletronico();
                    break;
                case 133:
                    doc = new PagamentoEletronicoFrete();
                    break;
                case 10:
                    doc = new NotaFiscalServico();
                    break;
                case 12:
                    doc = new NotaFiscalSaida();
                    break;
                case 119:
                    doc = new WmsFila();
                    break;
            }
        }
        public Retorno printDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, System.DateTime pApartirDe, int pTotal)
        {
            // Passes every argument on unchanged and returns whatever the chosen document returns.
            return this.doc.printDocumento(pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe, pTotal);
        }

        /// <summary>
        /// Releases nothing, and exists so that callers can use the class in a using block.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
