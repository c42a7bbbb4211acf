/*
 * Checks for and reads the stored XML of a lot, where a lot is matched on five columns together:
 * grupo, empresa, uf, tipodocumento and numerolote.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the XML sent for the lots and SEFAZ's answers (public.xmldocumentoeletronicolote), keyed as the lot.</summary>
    public class XmlDocumentoEletronicoLote : BaseDALFactory
    {
        public XmlDocumentoEletronicoLote(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "xmldocumentoeletronicolote";
        }

        /// <summary>
        /// Exists and Select use the same five-column filter, so a change to the key must be made
        /// in both.
        /// </summary>
        public bool Exists(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            return ExisteOnde("grupo = @p0 AND empresa = @p1 AND uf = @p2 AND tipodocumento = @p3 AND numerolote = @p4", pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
        }

        public Types.XmlDocumentoEletronicoLote Select(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, string[] pCamposCarregar)
        {
            // The arguments bind by position, pGrupo to @p0 through pNumeroLote to @p4, so
            // swapping two of them filters a column on the wrong value.
            return SelectOnde<Types.XmlDocumentoEletronicoLote>(pCamposCarregar, "grupo = @p0 AND empresa = @p1 AND uf = @p2 AND tipodocumento = @p3 AND numerolote = @p4", pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
        }
    }
}
