using System;
using System.Collections.Generic;
using System.Text;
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
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" SELECT ");
            sql.AppendLine(" 	* ");
            sql.AppendLine(" FROM conhecimento ");
            sql.AppendLine(" WHERE conhecimento.grupo = " + pGrupo);
            sql.AppendLine(" 	AND conhecimento.empresa = " + pEmpresa);
            sql.AppendLine(" 	AND conhecimento.filial = " + pFilial);
            sql.AppendLine(" 	AND conhecimento.unidade = " + pUnidade);
            // The same date literal as the manifest listing: yyyyMMdd HH:mm:ss, compared inclusively.
            sql.AppendLine(" 	AND conhecimento.dtemissao >= '" + pDtEmissao.ToString("yyyyMMdd HH:mm:ss") + "'");
            sql.AppendLine(" 	AND conhecimento.dtcancelamento IS NULL ");
            sql.AppendLine(" 	AND conhecimento.conhecimentoimpressaautomatica = 1 ");

            return SelectByQueryString<List<Types.Conhecimento>>(sql.ToString());
        }

        /// <summary>
        /// Moves the print flag from 1 to 2, so the document drops out of the list above. Only a
        /// pending, uncancelled document changes; a repeated call updates no row.
        /// </summary>
        public void marcaComoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("UPDATE conhecimento ");
            sql.AppendLine("  SET conhecimentoimpressaautomatica = 2 ");
            sql.AppendLine(" WHERE conhecimento.grupo = " + pGrupo);
            sql.AppendLine(" 	AND conhecimento.empresa = " + pEmpresa);
            sql.AppendLine(" 	AND conhecimento.filial = " + pFilial);
            sql.AppendLine(" 	AND conhecimento.unidade = " + pUnidade);
            sql.AppendLine(" 	AND conhecimento.diferenciadornumero = " + pDiferenciadorNumero);
            sql.AppendLine(" 	AND conhecimento.serie = " + pSerie);
            sql.AppendLine(" 	AND conhecimento.numero = " + pNumero);
            sql.AppendLine(" 	AND conhecimento.dtcancelamento IS NULL ");
            sql.AppendLine(" 	AND conhecimento.conhecimentoimpressaautomatica = 1 ");

            ExecuteNonQuery(sql.ToString());
        }
    }
}
