using System;
using System.Collections.Generic;
using System.Text;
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
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" SELECT ");
            sql.AppendLine(" 	* ");
            sql.AppendLine(" FROM notafiscalservico ");
            sql.AppendLine(" WHERE notafiscalservico.grupo = " + pGrupo);
            sql.AppendLine(" 	AND notafiscalservico.empresa = " + pEmpresa);
            sql.AppendLine(" 	AND notafiscalservico.filial = " + pFilial);
            sql.AppendLine(" 	AND notafiscalservico.unidade = " + pUnidade);
            // The same date literal as the manifest listing: yyyyMMdd HH:mm:ss, compared inclusively.
            sql.AppendLine(" 	AND notafiscalservico.dtemissao >= '" + pDtEmissao.ToString("yyyyMMdd HH:mm:ss") + "'");
            sql.AppendLine(" 	AND notafiscalservico.dtcancelamento IS NULL ");
            sql.AppendLine(" 	AND notafiscalservico.notafiscalservicoimpressaautomatica = 1 ");

            return SelectByQueryString<List<Types.NotaFiscalServico>>(sql.ToString());
        }

        /// <summary>
        /// Moves the print flag from 1 to 2, so the document drops out of the list above. Only a
        /// pending, uncancelled document changes; a repeated call updates no row. The CNPJ/CPF code
        /// is bound as the parameter @p0; a null code matches no row.
        /// </summary>
        public void marcaComoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("UPDATE notafiscalservico ");
            sql.AppendLine("  SET notafiscalservicoimpressaautomatica = 2 ");
            sql.AppendLine(" WHERE notafiscalservico.grupo = " + pGrupo);
            sql.AppendLine(" 	AND notafiscalservico.empresa = " + pEmpresa);
            sql.AppendLine(" 	AND notafiscalservico.filial = " + pFilial);
            sql.AppendLine(" 	AND notafiscalservico.unidade = " + pUnidade);
            sql.AppendLine(" 	AND notafiscalservico.cnpjcpfcodigo = @p0 ");
            sql.AppendLine(" 	AND notafiscalservico.diferenciadornumero = " + pDiferenciadorNumero);
            sql.AppendLine(" 	AND notafiscalservico.serie = " + pSerie);
            sql.AppendLine(" 	AND notafiscalservico.numero = " + pNumero);
            sql.AppendLine(" 	AND notafiscalservico.dtcancelamento IS NULL ");
            sql.AppendLine(" 	AND notafiscalservico.notafiscalservicoimpressaautomatica = 1 ");

            ExecuteNonQuery(sql.ToString(), (object)pCnpjCpfCodigo ?? DBNull.Value);
        }
    }
}
