using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for outgoing invoices (public.notafiscalsaida), keyed by grupo, empresa, filial,
    /// unidade, cnpjcpfcodigoemissor, diferenciadornumero, serie and numero: the automatic print
    /// listing and its printed mark.
    /// </summary>
    public class NotaFiscalSaida : BaseDALFactory
    {
        public NotaFiscalSaida(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "notafiscalsaida";
        }

        /// <summary>
        /// Lists the uncancelled documents of one unit issued at or after pDtEmissao that still
        /// wait for automatic printing (notafiscalsaidaimpressaautomatica = 1).
        /// </summary>
        public IList<Types.NotaFiscalSaida> porDocumentoImpressao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDtEmissao)
        {
            return SelectParametrizado<List<Types.NotaFiscalSaida>>(
                "SELECT * FROM notafiscalsaida" +
                " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND dtemissao >= @p4" +
                " AND dtcancelamento IS NULL AND notafiscalsaidaimpressaautomatica = 1",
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
                "UPDATE notafiscalsaida SET notafiscalsaidaimpressaautomatica = 2" +
                " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND cnpjcpfcodigoemissor = @p4 AND diferenciadornumero = @p5 AND serie = @p6 AND numero = @p7" +
                " AND dtcancelamento IS NULL AND notafiscalsaidaimpressaautomatica = 1",
                pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigo, pDiferenciadorNumero, pSerie, pNumero);
        }

        public Types.NotaFiscalSaida Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, int pNumero, string[] pCamposCarregar)
        {
            return SelectOnde<Types.NotaFiscalSaida>(pCamposCarregar,
                "grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND cnpjcpfcodigoemissor = @p4 AND diferenciadornumero = @p5 AND serie = @p6 AND numero = @p7",
                pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero);
        }

        public Types.NotaFiscalSaida SelectByChaveAcesso(string pChaveAcesso, string[] pCamposCarregar)
        {
            return SelectOnde<Types.NotaFiscalSaida>(pCamposCarregar, "chaveacessonfe = @p0", pChaveAcesso);
        }
    }
}
