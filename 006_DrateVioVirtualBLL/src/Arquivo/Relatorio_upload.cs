using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Arquivo
{
    /// <summary>The uploaded files of the reports.</summary>
    public class Relatorio_upload : BaseBLL
    {
        public Relatorio_upload()
        {
        }

        public Relatorio_upload(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The file of the report with that id.</summary>
        public Types.Arquivo.Relatorio_upload SelectByID(long pIdRelatorio)
        {
            return new DAL.Arquivo.Relatorio_upload(Conexao).SelectByID(pIdRelatorio);
        }

        /// <summary>The file described by that name, of that access type (1 private, 2 public).</summary>
        public Types.Arquivo.Relatorio_upload SelectByDescription(int pTipoAcesso, string pNomeArquivo)
        {
            return new DAL.Arquivo.Relatorio_upload(Conexao).SelectByDescription(pTipoAcesso, pNomeArquivo);
        }
    }
}
