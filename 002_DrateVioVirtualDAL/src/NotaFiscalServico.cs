using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for service invoices (public.notafiscalservico), keyed by grupo, empresa, filial,
    /// unidade, cnpjcpfcodigo, diferenciadornumero, serie and numero: the automatic print listing and
    /// its printed mark.
    /// </summary>
    public class NotaFiscalServico : BaseDALFactory
    {
        public NotaFiscalServico(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "notafiscalservico";
        }

        /// <summary>
        /// Lists the uncancelled documents of one unit issued at or after pDtEmissao that still
        /// wait for automatic printing (notafiscalservicoimpressaautomatica = 1).
        /// </summary>
        public IList<Types.NotaFiscalServico> porDocumentoImpressao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDtEmissao)
        {
            return SelectParametrizado<List<Types.NotaFiscalServico>>(
                "SELECT * FROM notafiscalservico" +
                " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND dtemissao >= @p4" +
                " AND dtcancelamento IS NULL AND notafiscalservicoimpressaautomatica = 1",
                pGrupo, pEmpresa, pFilial, pUnidade, pDtEmissao);
        }

        /// <summary>
        /// Moves the print flag from 1 to 2, so the document drops out of the list above. Only a
        /// pending, uncancelled document changes; a repeated call updates no row. A null CNPJ/CPF code
        /// matches no row.
        /// </summary>
        public void marcaComoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            ExecuteNonQuery(
                "UPDATE notafiscalservico SET notafiscalservicoimpressaautomatica = 2" +
                " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND cnpjcpfcodigo = @p4 AND diferenciadornumero = @p5 AND serie = @p6 AND numero = @p7" +
                " AND dtcancelamento IS NULL AND notafiscalservicoimpressaautomatica = 1",
                pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigo, pDiferenciadorNumero, pSerie, pNumero);
        }
    }
}
