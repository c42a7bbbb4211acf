/*
 * Gives the program a business layer over the documents listed in electronic document lots. It
 * lists a lot's documents, updates one, and forces a rejection by access key. Two static lookups
 * find a document's latest lot entry, either by access key or by the document's key. Generico then
 * turns that entry into a DocumentoEletronicoGenerico, taking the issuing user from the lot row
 * itself. The static methods take their own connection because they run without an instance.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The documents of the lots of electronic documents (public.documentoeletronicolote_documento).</summary>
    public class DocumentoEletronicoLote_Documento : BaseBLL<DocumentoEletronicoLote_Documento, Types.DocumentoEletronicoLote_Documento, Columns.DocumentoEletronicoLote_Documento>
    {
        public DocumentoEletronicoLote_Documento()
        {
        }

        public DocumentoEletronicoLote_Documento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// Each access builds a new DAL on Conexao.
        /// </summary>
        private DAL.DocumentoEletronicoLote_Documento Dal
        {
            get { return new DAL.DocumentoEletronicoLote_Documento(Conexao); }
        }

        /// <summary>The documents of the lot, in their order in it.</summary>
        public List<Types.DocumentoEletronicoLote_Documento> SelectDocumentos(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            // The column list comes from Colunas() of the typed base class.
            return Dal.SelectDocumentos(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, Colunas());
        }

        public int Update(Types.DocumentoEletronicoLote_Documento pDocumento)
        {
            return Dal.Update(pDocumento);
        }

        public void RejeicaoForcada(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, string pChaveAcesso, string pMotivo)
        {
            // The lot is named by group, company, UF, document type and lot number, and the
            // document by its access key. The reason is passed on as given.
            Dal.RejeicaoForcada(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, pChaveAcesso, pMotivo);
        }

        /// <summary>The document with the access key, as its latest lot lists it (HasRow false when none does).</summary>
        public static Types.DocumentoEletronicoGenerico DocumentoGenericoByChaveAcesso(PelvivioConnection pConexao, string pChaveAcesso)
        {
            // The DAL lookup by key gives the lot entry, and Generico adds the lot's user.
            return Generico(pConexao, new DAL.DocumentoEletronicoLote_Documento(pConexao).SelectPorChaveAcesso(pChaveAcesso));
        }

        /// <summary>The document with the key, as its latest lot lists it (HasRow false when none does).</summary>
        public static Types.DocumentoEletronicoGenerico DocumentoGenericoByDoc(PelvivioConnection pConexao, int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                                                         string pCnpjCpfCodigoEmissor, int? pDiferenciadorNumero, int? pSerie, int pNumero)
        {
            // Same path as the access-key lookup, but the DAL finds the entry by type, company,
            // branch, unit, issuer, diferenciador, series and number.
            return Generico(pConexao, new DAL.DocumentoEletronicoLote_Documento(pConexao).SelectPorDocumento(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero));
        }

        /// <summary>The document as its lot lists it; the user who issued it is the lot's.</summary>
        private static Types.DocumentoEletronicoGenerico Generico(PelvivioConnection pConexao, Types.DocumentoEletronicoLote_Documento pDocumento)
        {
            // The lot row is read only when the document was found, and only its usuario column.
            // Otherwise a new empty lot object is used, so lote.Usuario below can be read without
            // a second check.
            Types.DocumentoEletronicoLote lote = pDocumento.HasRow
                ? new DAL.DocumentoEletronicoLote(pConexao).Select(pDocumento.Grupo, pDocumento.Empresa, pDocumento.Uf, pDocumento.TipoDocumento, pDocumento.NumeroLote, new[] { "usuario" })
                : new Types.DocumentoEletronicoLote();
            // The document fields come from the *Documento columns of the lot entry. Group and
            // company come from the entry itself. The int type is cast to the enum without a range
            // check. A missing Serie gives 0, a missing DtEmissao gives DateTime.MinValue, and a
            // missing or unfound lot user gives 0. HasRow is copied, so callers must check it
            // before trusting the rest.
            return new Types.DocumentoEletronicoGenerico
            {
                HasRow = pDocumento.HasRow,
                TipoDocumento = (Types.Enums.TipoDocumento)pDocumento.TipoDocumento,
                Grupo = pDocumento.Grupo,
                Empresa = pDocumento.Empresa,
                Filial = pDocumento.FilialDocumento,
                Unidade = pDocumento.UnidadeDocumento,
                CnpjCpfCodigoEmissor = pDocumento.CnpjCpfCodigoEmissorDocumento,
                DiferenciadorNumero = pDocumento.DiferenciadorNumeroDocumento,
                Serie = pDocumento.SerieDocumento.GetValueOrDefault(),
                NumeroSequencia = pDocumento.NumeroSequenciaDocumento,
                DtEmissao = pDocumento.DtEmissaoDocumento.GetValueOrDefault(),
                UsuarioEmissor = lote.Usuario.GetValueOrDefault(),
                ChaveAcesso = pDocumento.ChaveAcesso
            };
        }
    }
}
