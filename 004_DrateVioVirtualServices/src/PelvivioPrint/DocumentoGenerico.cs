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
    }
}
