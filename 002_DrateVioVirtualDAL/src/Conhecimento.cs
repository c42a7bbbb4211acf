using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for freight bills (public.conhecimento), keyed by grupo, empresa, filial, unidade,
    /// diferenciadornumero, serie and numero: the automatic print listing and its printed mark.
    /// </summary>
    public class Conhecimento : BaseDALFactory
    {
        public Conhecimento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "conhecimento";
        }

        /// <summary>
        /// Lists the uncancelled documents of one unit issued at or after pDtEmissao that still
        /// wait for automatic printing (conhecimentoimpressaautomatica = 1).
        /// </summary>
        public IList<Types.Conhecimento> porDocumentoImpressao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDtEmissao)
        {
            return SelectParametrizado<List<Types.Conhecimento>>(
                "SELECT * FROM conhecimento" +
                " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND dtemissao >= @p4" +
                " AND dtcancelamento IS NULL AND conhecimentoimpressaautomatica = 1",
                pGrupo, pEmpresa, pFilial, pUnidade, pDtEmissao);
        }

        /// <summary>
        /// Moves the print flag from 1 to 2, so the document drops out of the list above. Only a
        /// pending, uncancelled document changes; a repeated call updates no row.
        /// </summary>
        public void marcaComoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            ExecuteNonQuery(
                "UPDATE conhecimento SET conhecimentoimpressaautomatica = 2" +
                " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND diferenciadornumero = @p4 AND serie = @p5 AND numero = @p6" +
                " AND dtcancelamento IS NULL AND conhecimentoimpressaautomatica = 1",
                pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        public Types.Conhecimento Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, string[] pCamposCarregar)
        {
            return SelectOnde<Types.Conhecimento>(pCamposCarregar, "grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND diferenciadornumero = @p4 AND serie = @p5 AND numero = @p6",
                                                  pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        public Types.Conhecimento SelectByChaveAcesso(string pChaveAcesso, string[] pCamposCarregar)
        {
            return SelectOnde<Types.Conhecimento>(pCamposCarregar, "chaveacessocte = @p0", pChaveAcesso);
        }
    }
}
