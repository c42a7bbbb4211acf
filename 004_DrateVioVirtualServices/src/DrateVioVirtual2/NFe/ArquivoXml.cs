/*
 * Provides service-level entry points that export the XML of an authorized NF-e and of its
 * cancellation by delegating to the BLL class of the same name. Each call builds a new BLL
 * instance on the inherited connection and disposes it once the string is returned. The access-key
 * calls pass straight through. The call that takes the note's identifiers first selects only the
 * access-key column of the outgoing note, then exports by that key.
 */
using DrateVio.Virtual.BLL.DrateVioVirtual2.NFe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe
{
    /// <summary>
    /// Exporta os XMLs da NF-e autorizada e do seu cancelamento
    /// </summary>
    public class ArquivoXml : BLL.BaseBLL
    {
        public ArquivoXml(PelvivioConnection pConexao) : base(pConexao)
        {

        }

        public string ExportXml(string pChaveAcessoDocumento)
        {
            using (DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.ArquivoXml arquivoXml = new DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.ArquivoXml(Conexao))
                return arquivoXml.ExportarNFeProc(pChaveAcessoDocumento);
        }

        public string ExportXmlCancelamento(string pChaveAcessoDocumento)
        {
            using (DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.ArquivoXml arquivoXml = new DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.ArquivoXml(Conexao))
                return arquivoXml.ExportarProcEventoCancNFe(pChaveAcessoDocumento);
        }

        public string DistribuicaoCancelamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // The note row is loaded only to read its access key, and both disposable objects live
            // only until the export string has been produced.
            using (NotaFiscalSaida nf = new BLL.NotaFiscalSaida(Conexao).AddColumn(Columns.NotaFiscalSaida.ChaveAcesso).Select(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero))
            using (DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.ArquivoXml arquivoXml = new DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.ArquivoXml(Conexao))
                return arquivoXml.ExportarProcEventoCancNFe(nf.ChaveAcessoNFe);
        }
    }
}
