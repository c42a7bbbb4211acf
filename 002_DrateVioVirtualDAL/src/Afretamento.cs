using System;
using System.Collections.Generic;
using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for charter contracts (public.afretamento), keyed by grupo, empresa, filial,
    /// unidade, diferenciadornumero and numero: the automatic print listing and its printed mark.
    /// </summary>
    public class Afretamento : BaseDALFactory
    {
        public Afretamento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "afretamento";
        }

        /// <summary>
        /// Lists the uncancelled documents of one unit issued at or after pDtEmissao that still
        /// wait for automatic printing (afretamentoimpressaautomatica = 1).
        /// </summary>
        public IList<Types.Afretamento> porDocumentoImpressao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDtEmissao)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" SELECT ");
            sql.AppendLine(" 	* ");
            sql.AppendLine(" FROM afretamento ");
            sql.AppendLine(" WHERE afretamento.grupo = " + pGrupo);
            sql.AppendLine(" 	AND afretamento.empresa = " + pEmpresa);
            sql.AppendLine(" 	AND afretamento.filial = " + pFilial);
            sql.AppendLine(" 	AND afretamento.unidade = " + pUnidade);
            // The same date literal as the manifest listing: yyyyMMdd HH:mm:ss, compared inclusively.
            sql.AppendLine(" 	AND afretamento.dtemissao >= '" + pDtEmissao.ToString("yyyyMMdd HH:mm:ss") + "'");
            sql.AppendLine(" 	AND afretamento.dtcancelamento IS NULL ");
            sql.AppendLine(" 	AND afretamento.afretamentoimpressaautomatica = 1 ");

            return SelectByQueryString<List<Types.Afretamento>>(sql.ToString());
        }

        /// <summary>
        /// Moves the print flag from 1 to 2, so the document drops out of the list above. Only a
        /// pending, uncancelled document changes; a repeated call updates no row.
        /// </summary>
        public void marcaComoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pNumero)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("UPDATE afretamento ");
            sql.AppendLine("  SET afretamentoimpressaautomatica = 2 ");
            sql.AppendLine(" WHERE afretamento.grupo = " + pGrupo);
            sql.AppendLine(" 	AND afretamento.empresa = " + pEmpresa);
            sql.AppendLine(" 	AND afretamento.filial = " + pFilial);
            sql.AppendLine(" 	AND afretamento.unidade = " + pUnidade);
            sql.AppendLine(" 	AND afretamento.diferenciadornumero = " + pDiferenciadorNumero);
            sql.AppendLine(" 	AND afretamento.numero = " + pNumero);
            sql.AppendLine(" 	AND afretamento.dtcancelamento IS NULL ");
            sql.AppendLine(" 	AND afretamento.afretamentoimpressaautomatica = 1 ");

            ExecuteNonQuery(sql.ToString());
        }
    }
}
