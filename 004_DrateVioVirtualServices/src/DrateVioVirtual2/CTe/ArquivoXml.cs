/*
 * Returns CT-e XML as strings for an access key. Each method opens a BLL ArquivoXml on the
 * inherited connection, disposes it after the call, and exports either the processed CT-e or the
 * processed cancellation event.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util.Cte;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    public class ArquivoXml : BaseBLL
    {
        #region Construtor

        /// <summary>
        /// The connection goes to BaseBLL, and the methods read it back through this.Conexao.
        /// </summary>
        public ArquivoXml(PelvivioConnection pConexao) : base(pConexao)
        {

        }

        #endregion

        #region Methods
        public string ExportXml(string pChaveAcessoDocumento)
        {
            using (BLL.DrateVioVirtual2.CTe.ArquivoXml arqXml = new BLL.DrateVioVirtual2.CTe.ArquivoXml(this.Conexao))
            {
                return arqXml.ExportarCTeProc(pChaveAcessoDocumento);
            }
        }

        public string ExportXmlCancelamento(string pChaveAcessoDocumento)
        {
            using (BLL.DrateVioVirtual2.CTe.ArquivoXml arqXml = new BLL.DrateVioVirtual2.CTe.ArquivoXml(this.Conexao))
            {
                return arqXml.ExportarProcEventoCancCTE(pChaveAcessoDocumento);
            }
        }
        #endregion
    }
}
