using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.CTe
{
    /// <summary>The stored XML of the CT-e for distribution.</summary>
    public class ArquivoXml : BaseBLL
    {
        public ArquivoXml(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The authorised CT-e with its protocol (cteProc); null when it has none.</summary>
        public string ExportarCTeProc(string pChaveAcesso)
        {
            Types.RetornoExportarXml xml = new Conhecimento(Conexao).ExportarXmlEmissao(pChaveAcesso).FirstOrDefault();
            return xml == null ? null : xml.ConteudoXml;
        }

        /// <summary>The CT-e's cancellation event with SEFAZ's answer (procEventoCTe); null when it has none.</summary>
        public string ExportarProcEventoCancCTE(string pChaveAcesso)
        {
            Types.RetornoExportarXml xml = new Conhecimento(Conexao).ExportarXmlCancelamento(pChaveAcesso).FirstOrDefault();
            return xml == null ? null : xml.ConteudoXml;
        }
    }
}
