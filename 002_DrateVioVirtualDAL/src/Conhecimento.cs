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

        /// <summary>
        /// The bills the unit (0: every filial or unidade) issued in the period (whole days), in the order
        /// of issue: with a client, those whose sender, recipient or payer (or any of them) it is; with an
        /// invoice sequence, those of that invoice (sequenciafatura); cancelled ones (situation 7 or a
        /// cancellation date) only when asked for; only CT-e (emissaoeletronica 1) when asked for.
        /// </summary>
        public IList<Types.Conhecimento> BuscaDocumentosEmitidosPeriodo(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDataInicial, DateTime pDataFinal,
                                                                        string pCnpjCliente, Types.Enums.FiltroCnpj pFiltroCliente, long pSequenciaFatura,
                                                                        bool pListarCancelados, bool pSomenteEletronicos)
        {
            string cliente;
            switch (pFiltroCliente)
            {
                case Types.Enums.FiltroCnpj.Remetente: cliente = "remetente = @p6"; break;
                case Types.Enums.FiltroCnpj.Destinatario: cliente = "destinatario = @p6"; break;
                case Types.Enums.FiltroCnpj.Tomador: cliente = "cnpjcpfcodigotomadorservico = @p6"; break;
                default: cliente = "@p6 IN (remetente, destinatario, cnpjcpfcodigotomadorservico)"; break;
            }
            return SelectParametrizado<List<Types.Conhecimento>>(
                "SELECT * FROM conhecimento" +
                " WHERE grupo = @p0 AND empresa = @p1 AND @p2 IN (0, filial) AND @p3 IN (0, unidade) AND dtemissao::date BETWEEN @p4::date AND @p5::date" +
                " AND (coalesce(@p6, '') = '' OR " + cliente + ") AND @p7 IN (0, sequenciafatura)" +
                " AND (@p8 OR (dtcancelamento IS NULL AND coalesce(situacaocte, 0) <> 7)) AND (NOT @p9 OR emissaoeletronica = 1)" +
                " ORDER BY dtemissao, filial, unidade, serie, numero",
                pGrupo, pEmpresa, pFilial, pUnidade, pDataInicial, pDataFinal, pCnpjCliente, pSequenciaFatura, pListarCancelados, pSomenteEletronicos);
        }

        /// <summary>
        /// The bill as the BelreRen export sends it (null when there is none): the issuing branch's CNPJ,
        /// the truck and trailer of the last manifest that carried it and its invoices.
        /// </summary>
        public Types.BelreRen.ConhecimentoBelreRen SelectBelreRen(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            object[] chave = { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero };
            var conhecimento = SelectParametrizado<Types.BelreRen.ConhecimentoBelreRen>(
                "SELECT c.numero, c.serie, c.dtemissao, c.emissaoeletronica, c.chaveacessocte, c.situacaocte, f.cnpj AS cnpjtransportador, c.remetente," +
                "       c.destinatario, c.valortotalprestacao, c.valoricms, c.peso, c.quantidade, c.valormercadoria, m.veiculo AS placaveiculo, m.carreta1 AS placacarreta" +
                "  FROM conhecimento c" +
                "  LEFT JOIN filial f ON f.grupo = c.grupo AND f.empresa = c.empresa AND f.codigo = c.filial" +
                "  LEFT JOIN LATERAL (SELECT m.veiculo, m.carreta1 FROM manifesto_composicao mc" +
                "                       JOIN manifesto m ON m.grupo = mc.grupo AND m.empresa = mc.empresa AND m.filial = mc.filial AND m.unidade = mc.unidade" +
                "                        AND m.diferenciadornumero = mc.diferenciadornumero AND m.serie = mc.serie AND m.numero = mc.numero" +
                "                      WHERE mc.grupo = c.grupo AND mc.empresa = c.empresa AND mc.tipodocumento = 6 AND mc.filialdocumento = c.filial" +
                "                        AND mc.unidadedocumento = c.unidade AND mc.diferenciadornumerodocumento = c.diferenciadornumero" +
                "                        AND mc.seriedocumento = c.serie AND mc.numerodocumento = c.numero AND m.dtcancelamento IS NULL" +
                "                      ORDER BY m.dtemissao DESC LIMIT 1) m ON TRUE" +
                " WHERE c.grupo = @p0 AND c.empresa = @p1 AND c.filial = @p2 AND c.unidade = @p3 AND c.diferenciadornumero = @p4 AND c.serie = @p5 AND c.numero = @p6",
                chave);
            if (conhecimento != null)
                conhecimento.NotasFiscais.AddRange(SelectParametrizado<List<Types.BelreRen.NotaFiscalBelreRen>>(
                    "SELECT * FROM conhecimento_notafiscal WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3" +
                    " AND diferenciadornumero = @p4 AND serie = @p5 AND numero = @p6 ORDER BY sequencia", chave));
            return conhecimento;
        }
    }
}
