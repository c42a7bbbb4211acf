using DrateVio.Virtual.Util.Helpers.Lib;
using System.Collections.Generic;
using DrateVio.Virtual.Util.Structs.WebRPT;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.Services.PelvivioPrint
{
    /// <summary>
    /// Print-queue document whose report parameters are the ones stored for its queue entry rather
    /// than built from the document's own fields.
    /// </summary>
    public class DocumentoGenerico : Documento
    {
        /// <summary>
        /// Parameters are copied name for name from the stored rows, so the report receives exactly
        /// what was saved, in the order the lookup returns them; no stored rows yields an empty
        /// list.
        /// </summary>
        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            var parameters = new BLL.Arquivo.FilaImpressao_Parametro().SelectByIDFilaImpressaoDocumento(pObject.idFilaImpresao, pObject.idFilaImpresaoDocumento);

            List<Param> lista = new List<Param>();

            foreach (var item in parameters)
            {
                lista.Add(new Param()
                {
                    Nome = item.Nome,
                    Value = item.Valor
                });
            }

            return lista;
        }

        /// <summary>
        /// Returns the stored rows themselves, not converted to Param, for callers that need the
        /// queue's own type.
        /// </summary>
        public List<Types.Arquivo.FilaImpressao_Parametro> geraParametrosEtiquetas(DocumentoImpressao pObject)
        {
            return new BLL.Arquivo.FilaImpressao_Parametro().SelectByIDFilaImpressaoDocumento(pObject.idFilaImpresao, pObject.idFilaImpresaoDocumento);
        }

        /// <summary>
        /// Documents of this kind never have their PDF stored.
        /// </summary>
        public override bool salvarPDF(PelvivioConnection pConexao) 
        {
            return false;
        }

        /// <summary>
        /// The unit's generic queue entries still to print, queued from pApartirDe on.
        /// </summary>
        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, System.DateTime pApartirDe)
        {
            List<DocumentoImpressao> lista = new List<DocumentoImpressao>();
            foreach (var fila in new BLL.Arquivo.FilaImpressao_Documento(pConexao).SelectNaoImpresso(pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe))
                lista.Add(new DocumentoImpressao(fila));
            return lista;
        }

        /// <summary>
        /// Printer and form from the unit's parameters for the entry's document type, as the
        /// other document kinds do.
        /// </summary>
        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpj, int pTipoDocumento)
        {
            ParametroImpressao parametro = new ParametroImpressao();
            parametro.Convert(new BLL.Unidade_Parametro(pConexao).porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento));
            return parametro;
        }

        /// <summary>
        /// A queue entry has no document table of its own: its queue row is marked printed.
        /// </summary>
        public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
        {
            AtualizaSituacaoDocumento(pObject, (int)SituacaoDocumento.Impresso, null);
        }
    }
}
