using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Arquivo
{
    /// <summary>The documents of the print queues.</summary>
    public class FilaImpressao_Documento : BaseBLL
    {
        public FilaImpressao_Documento()
        {
        }

        public FilaImpressao_Documento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The documents still to print for the print service of that name.</summary>
        public List<Types.Arquivo.FilaImpressao_Documento> SelectDocumentoImpressao(string pNomeServico)
        {
            return new DAL.Arquivo.FilaImpressao_Documento(Conexao).SelectDocumentoImpressao(pNomeServico);
        }

        /// <summary>Records the outcome of printing the document (SituacaoDocumento: 1 printed, 2 error).</summary>
        public void MarcaDocumentoComoImpresso(Types.Arquivo.FilaImpressao_Documento pDocumento, int pSituacao)
        {
            new DAL.Arquivo.FilaImpressao_Documento(Conexao).MarcaDocumentoComoImpresso(pDocumento, pSituacao);
        }

        /// <summary>The generic entries of a unit still to print, queued from pApartirDe on.</summary>
        public List<Types.Arquivo.FilaImpressao_Documento> SelectNaoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, System.DateTime pApartirDe)
        {
            return new DAL.Arquivo.FilaImpressao_Documento(Conexao).SelectNaoImpresso(pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe);
        }

        public void GravaLogImpressao(Types.Arquivo.FilaImpressao_Documento pDocumento, string pMensagem)
        {
            new DAL.Arquivo.FilaImpressao_Documento(Conexao).GravaLogImpressao(pDocumento, pMensagem);
        }
    }
}
