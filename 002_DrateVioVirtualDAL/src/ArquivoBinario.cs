using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for arquivo.arquivobinario, the binary files attached to documents, keyed by id.
    /// </summary>
    public class ArquivoBinario : BaseDALFactory
    {
        public ArquivoBinario(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "arquivo";
            Tabela = "arquivobinario";
        }

        /// <summary>
        /// The files of one kind stored for a document, by the parameters @p0 to @p10 (grupo, empresa,
        /// filial, unidade, diferenciadornumero, serie, numerosequencia, dtemissao, CNPJ, tipodocumento,
        /// tipoarquivo). A null differentiator, series, issue date or CNPJ matches any.
        /// </summary>
        private const string DoDocumento =
            " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3" +
            " AND (@p4::int IS NULL OR diferenciadornumero = @p4) AND (@p5::int IS NULL OR serie = @p5)" +
            " AND numerosequencia = @p6 AND (@p7::date IS NULL OR dtemissao = @p7)" +
            " AND (@p8::varchar IS NULL OR cnpjcpfcodigoemissor = @p8) AND tipodocumento = @p9 AND tipoarquivo = @p10";

        public Types.ArquivoBinario Select(long pId)
        {
            return SelectParametrizado<Types.ArquivoBinario>("SELECT * FROM arquivo.arquivobinario WHERE id = @p0", pId);
        }

        /// <summary>The files of one kind stored for a document, newest first.</summary>
        public List<Types.ArquivoBinario> SelectDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int? pDiferenciadorNumero, int? pSerie,
                                                         int pNumeroSequencia, DateTime? pDtEmissao, string pCnpjCpfCodigo, int pTipoDocumento, int pTipoArquivo)
        {
            return SelectParametrizado<List<Types.ArquivoBinario>>(
                "SELECT * FROM arquivo.arquivobinario" + DoDocumento + " ORDER BY id DESC",
                pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia, pDtEmissao, pCnpjCpfCodigo, pTipoDocumento, pTipoArquivo);
        }

        /// <summary>Deletes the files of one kind stored for a document.</summary>
        public int DeleteDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int? pDiferenciadorNumero, int? pSerie,
                                   int pNumeroSequencia, DateTime? pDtEmissao, string pCnpjCpfCodigo, int pTipoDocumento, int pTipoArquivo)
        {
            return ExecuteNonQuery(
                "DELETE FROM arquivo.arquivobinario" + DoDocumento,
                pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia, pDtEmissao, pCnpjCpfCodigo, pTipoDocumento, pTipoArquivo);
        }
    }
}
