using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.NFe
{
    /// <summary>The stored XML of the NF-e for distribution.</summary>
    public class ArquivoXml : BaseBLL
    {
        public ArquivoXml(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The authorised NF-e with its protocol (nfeProc); null when it has none.</summary>
        public string ExportarNFeProc(string pChaveAcesso)
        {
            Types.RetornoExportarXml xml = new NotaFiscalSaida(Conexao).ExportarXmlEmissao(pChaveAcesso).FirstOrDefault();
            return xml == null ? null : xml.ConteudoXml;
        }

        /// <summary>The NF-e's cancellation event with SEFAZ's answer (procEventoNFe); null when it has none.</summary>
        public string ExportarProcEventoCancNFe(string pChaveAcesso)
        {
            Types.RetornoExportarXml xml = new NotaFiscalSaida(Conexao).ExportarXmlCancelamento(pChaveAcesso).FirstOrDefault();
            return xml == null ? null : xml.ConteudoXml;
        }
    }
}
