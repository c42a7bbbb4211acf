/*
 * Returns the processed Carta de Correção Eletrônica event XML for one document as a string. It
 * builds a BLL ArquivoXML on the held connection, lets it export the XML, and strips default
 * namespaces from the text before returning it.
 */
using DrateVio.Virtual.BLL.DrateVioVirtual2.CCe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CCe
{
    public class ArquivoXML : BaseObject
    {
        #region Atributos

        /// <summary>
        /// The connection is handed to every BLL object this class creates. The class never opens
        /// or closes it.
        /// </summary>
        PelvivioConnection conexao;

        #endregion

        #region Construtor

        public ArquivoXML(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Retorna o proc evento da Carta de Correção Eletrônica
        /// </summary>
        public string DistribuicaoEvento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pNumero)
        {
            // The BLL object lives only for one call and is disposed as soon as the export
            // returns.
            using (BLL.DrateVioVirtual2.CCe.ArquivoXML arquivoXML = new BLL.DrateVioVirtual2.CCe.ArquivoXML(this.conexao))
            {
                return Xml.RemoveDefaultNamespaces(arquivoXML.ExportarProcCCeNFe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pNumero));
            }
        }

        #endregion
    }
}
