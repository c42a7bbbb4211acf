/*
 * Gives the rest of the program a business layer over the stored document files
 * (DAL.ArquivoBinario). Each call makes a new DAL object on the instance's Conexao and hands its
 * arguments straight on. Reads go by file id or by a document's full key plus the file kind. The
 * insert builds the stored record itself from the document's key fields and the content bytes. It
 * can first delete the files of that kind already stored for the document.
 */
using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Arquivo
{
    /// <summary>The files stored for documents (their PDFs among them).</summary>
    public class ArquivoBinario : BaseBLL
    {
        public ArquivoBinario()
        {
        }

        /// <summary>
        /// Every DAL call in this class runs on the connection given here, read back through
        /// Conexao.
        /// </summary>
        public ArquivoBinario(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.ArquivoBinario Select(long pId)
        {
            // No check is made here; whatever the DAL returns for the id, found or not, goes back
            // to the caller.
            return new DAL.ArquivoBinario(Conexao).Select(pId);
        }

        /// <summary>The files of one kind (pTipoArquivo) stored for a document, newest first.</summary>
        public IEnumerable<Types.ArquivoBinario> SelectDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int? pDiferenciadorNumero, int? pSerie,
                                                                int pNumeroSequencia, DateTime? pDtEmissao, string pCnpjCpfCodigo, int pTipoDocumento, int pTipoArquivo)
        {
            // The eleven key arguments go to the DAL in the same order as they arrive, so callers
            // must keep that order.
            return new DAL.ArquivoBinario(Conexao).SelectDocumento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie,
                                                                    pNumeroSequencia, pDtEmissao, pCnpjCpfCodigo, pTipoDocumento, pTipoArquivo);
        }

        /// <summary>
        /// Stores a file generated for a queued document (e.g. its PDF, kind 1). With
        /// <paramref name="pSubstituir"/>, the document's earlier files of that kind are removed first.
        /// </summary>
        public void insertPDFDocumentoAuxiliar(long pIdFilaImpressaoDocumento, long? pSequenciaAutomatico, int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                               int? pDiferenciadorNumero, int? pSerie, int pNumeroSequencia, string pCnpjCpfCodigo, DateTime pDtEmissao, string pChaveAcesso,
                                               int pTipoArquivo, byte[] pConteudo, bool pSubstituir)
        {
            // One DAL object serves both the delete and the insert, so both run on the same
            // Conexao one after the other.
            DAL.ArquivoBinario dal = new DAL.ArquivoBinario(Conexao);
            // The delete takes the same document key and file kind that SelectDocumento filters
            // on. It runs before the insert so the new row can never be among the rows it removes.
            // Without pSubstituir the new file is added next to any older ones.
            if (pSubstituir)
                dal.DeleteDocumento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia, pDtEmissao, pCnpjCpfCodigo, pTipoDocumento, pTipoArquivo);

            // NomeArquivo joins the document type and number with an underscore, so type 55 and
            // number 1234 give "55_1234". Extensao is always "pdf", whatever pTipoArquivo is.
            // Tamanho is the byte count of pConteudo, so a null pConteudo throws here before
            // anything is inserted, though the delete above has already run.
            dal.Insert(new Types.ArquivoBinario
            {
                idFilaImpressaoDocumento = pIdFilaImpressaoDocumento,
                SequenciaAutomatico = pSequenciaAutomatico,
                TipoDocumento = pTipoDocumento,
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero,
                Serie = pSerie,
                NumeroSequencia = pNumeroSequencia,
                CnpjCpfCodigoEmissor = pCnpjCpfCodigo,
                DtEmissao = pDtEmissao,
                ChaveAcesso = pChaveAcesso,
                TipoArquivo = pTipoArquivo,
                NomeArquivo = pTipoDocumento + "_" + pNumeroSequencia,
                Extensao = "pdf",
                Tamanho = pConteudo.Length,
                ConteudoArquivo = pConteudo
            });
        }
    }
}
