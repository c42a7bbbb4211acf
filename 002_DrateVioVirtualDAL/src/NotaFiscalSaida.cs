using System;
using System.Collections.Generic;
using System.Text;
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
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" SELECT ");
            sql.AppendLine(" 	* ");
            sql.AppendLine(" FROM notafiscalsaida ");
            sql.AppendLine(" WHERE notafiscalsaida.grupo = " + pGrupo);
            sql.AppendLine(" 	AND notafiscalsaida.empresa = " + pEmpresa);
            sql.AppendLine(" 	AND notafiscalsaida.filial = " + pFilial);
            sql.AppendLine(" 	AND notafiscalsaida.unidade = " + pUnidade);
            // The same date literal as the manifest listing: yyyyMMdd HH:mm:ss, compared inclusively.
            sql.AppendLine(" 	AND notafiscalsaida.dtemissao >= '" + pDtEmissao.ToString("yyyyMMdd HH:mm:ss") + "'");
            sql.AppendLine(" 	AND notafiscalsaida.dtcancelamento IS NULL ");
            sql.AppendLine(" 	AND notafiscalsaida.notafiscalsaidaimpressaautomatica = 1 ");

            return SelectByQueryString<List<Types.NotaFiscalSaida>>(sql.ToString());
        }

        /// <summary>
        /// Moves the print flag from 1 to 2, so the document drops out of the list above. Only a
        /// pending, uncancelled document changes; a repeated call updates no row. The CNPJ/CPF code
        /// is bound as the parameter @p0; a null code matches no row.
        /// </summary>
        public void marcaComoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("UPDATE notafiscalsaida ");
            sql.AppendLine("  SET notafiscalsaidaimpressaautomatica = 2 ");
            sql.AppendLine(" WHERE notafiscalsaida.grupo = " + pGrupo);
            sql.AppendLine(" 	AND notafiscalsaida.empresa = " + pEmpresa);
            sql.AppendLine(" 	AND notafiscalsaida.filial = " + pFilial);
            sql.AppendLine(" 	AND notafiscalsaida.unidade = " + pUnidade);
            sql.AppendLine(" 	AND notafiscalsaida.cnpjcpfcodigoemissor = @p0 ");
            sql.AppendLine(" 	AND notafiscalsaida.diferenciadornumero = " + pDiferenciadorNumero);
            sql.AppendLine(" 	AND notafiscalsaida.serie = " + pSerie);
            sql.AppendLine(" 	AND notafiscalsaida.numero = " + pNumero);
            sql.AppendLine(" 	AND notafiscalsaida.dtcancelamento IS NULL ");
            sql.AppendLine(" 	AND notafiscalsaida.notafiscalsaidaimpressaautomatica = 1 ");

            ExecuteNonQuery(sql.ToString(), (object)pCnpjCpfCodigo ?? DBNull.Value);
        }
    }
}
