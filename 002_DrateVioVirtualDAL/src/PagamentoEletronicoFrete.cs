/*
 * Reads and updates electronic freight payments in pagamentoeletronicofrete, keyed by grupo,
 * empresa and sequencia, and the related installment rows in contaapagar, keyed by grupo, empresa,
 * filial, unidade and sequencia. Most methods build SQL text from WhereCollection conditions or
 * string concatenation and run it through the inherited ExecuteScalar, ExecuteNonQuery, Exists or
 * Select helpers. PegarPorParcela links the two tables through contaapagar.sequenciapef. Automatic
 * printing works as a pair: porDocumentoImpressao lists uncancelled rows whose
 * pefimpressaautomatica is 1, and marcaComoImpresso moves one row to 2 so it drops out of that
 * list.
 */
using System;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF.Enums;
using Devart.Data.PostgreSql;
using System.Collections.Generic;
using System.Text;

namespace DrateVio.Virtual.DAL
{
    public class PagamentoEletronicoFrete : BaseDALFactory
    {                
        public PagamentoEletronicoFrete(PelvivioConnection pConexao)
            : base(pConexao)
            
        {               
            this.Schema = "public";
            this.Tabela = "pagamentoeletronicofrete";
        }

        /// <summary>
        /// sequencia is compared as int8 because the payment key is a long, unlike the int4 grupo
        /// and empresa.
        /// </summary>
        public Types.PagamentoEletronicoFrete Select( int pGrupo, int pEmpresa, long pSequencia, string[] pCamposCarregar)
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine(ComandoSql.Where.Format("grupo", "int4", OperadorRelacional.Igual, pGrupo));
            sql.AppendLine(ComandoSql.Where.Format("empresa", "int4", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            sql.AppendLine(ComandoSql.Where.Format("sequencia", "int8", OperadorRelacional.Igual, pSequencia, OperadorLogico.AND));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return Select<Types.PagamentoEletronicoFrete>(sql.ToString(), pCamposCarregar);
            else
                return Select<Types.PagamentoEletronicoFrete>(sql.ToString());
        }

        public Types.PagamentoEletronicoFrete Select( int pGrupo, int pEmpresa, long pSequencia)
        {
            // Passes null as the field list, so the main overload loads without a field list.
            return Select( pGrupo, pEmpresa, pSequencia, null);
        }

        /// <summary>Gera uma nova chave sequencial para esta tabela.</summary>
        /// <remarks>Gera uma nova chave sequencial para esta tabela.</remarks>
        public long GeraSequencia(int pGrupo, int pEmpresa)
        {
            string comando = "SELECT fnc_sequence('pagamentoeletronicofrete', @Grupo, @Empresa,NULL,NULL,NULL,NULL)";
            // The placeholders are replaced with the integers' text rather than bound: grupo 3 and
            // empresa 7 give fnc_sequence('pagamentoeletronicofrete', 3, 7, NULL, NULL, NULL,
            // NULL).
            comando = comando.Replace("@Grupo", pGrupo.ToString());
            comando = comando.Replace("@Empresa", pEmpresa.ToString());
            // The cast unboxes, so fnc_sequence must return a long here or an InvalidCastException
            // is thrown.
            return (long)ExecuteScalar(comando);
        }

        #region SMART
        /// <summary>
        /// True when a payment with this grupo, empresa and sequencia exists, as decided by the
        /// inherited Exists.
        /// </summary>
        public bool Exists(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            WhereCollection wcWhere = new WhereCollection();
            wcWhere.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            wcWhere.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            wcWhere.Add("sequencia", "bigint", OperadorRelacional.Igual, pSequenciaPEF, OperadorLogico.AND);
            return Exists(wcWhere.ToString());
        }

        public void AtualizaSituacao(int pGrupo, int pEmpresa, long pSequenciaPEF, int pSituacaoPEF, string pSituacaoPEFAdministradora, string pNumeroCIOT, string pNumeroProtocolo, string pIdViagemAdministradora)
        {
            StringBuilder x = new StringBuilder();
            WhereCollection wcWhere = new WhereCollection();
            wcWhere.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            wcWhere.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            wcWhere.Add("sequencia", "bigint", OperadorRelacional.Igual, pSequenciaPEF, OperadorLogico.AND);
           
            x.AppendLine("UPDATE pagamentoeletronicofrete SET");
            // situacaointerno and situacaoadministradora are always written. A null administrator
            // status becomes an empty string, and single quotes are doubled, so O'K is stored from
            // the literal 'O''K'.
            x.AppendLine(string.Format(" situacaointerno = {0}", pSituacaoPEF));
            x.AppendLine(string.Format(" ,situacaoadministradora = '{0}'", (pSituacaoPEFAdministradora ?? string.Empty).Replace("'", "''")));
            // CIOT, protocol and trip id are written only when non-empty, so passing null or an
            // empty string leaves the stored value as it was instead of clearing it.
            if (!string.IsNullOrEmpty(pNumeroCIOT))
            {
                x.AppendLine(string.Format(",numerociot = '{0}'", pNumeroCIOT.Replace("'", "''")));
            }
            if (!string.IsNullOrEmpty(pNumeroProtocolo))
            {
                x.AppendLine(string.Format(",numeroprotocolo = '{0}'", pNumeroProtocolo.Replace("'", "''")));
            }
            if (!string.IsNullOrEmpty(pIdViagemAdministradora))
            {
                x.AppendLine(string.Format(",idviagemadministradora = '{0}'", pIdViagemAdministradora.Replace("'", "''")));
            }      
    
            // AppendLine puts WHERE on its own line, and the key conditions follow it on the same
            // line.
            x.AppendLine("WHERE ").Append(wcWhere.ToString());

            this.ExecuteNonQuery(x.ToString());
        }

        /// <summary>
        /// Marks the payment cancelled with the current local time; dtcancelamento is what
        /// porDocumentoImpressao and marcaComoImpresso use to skip cancelled payments.
        /// </summary>
        /// <summary>Records that the contract as it stands was sent to its administrator (dttransmissao now).</summary>
        public void RegistraTransmissao(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // @p0, @p1 and @p2 bind grupo, empresa and sequencia in that order. now() takes the
            // database server's clock, whereas Cancelar writes the application's local
            // DateTime.Now.
            ExecuteNonQuery("UPDATE pagamentoeletronicofrete SET dttransmissao = now() WHERE grupo = @p0 AND empresa = @p1 AND sequencia = @p2", pGrupo, pEmpresa, pSequenciaPEF);
        }

        /// <summary>
        /// Sets the internal status to SituacaoViagem.Cancelada's string value, stores the
        /// administrator status and reason, and stamps dtcancelamento, all in one UPDATE on the
        /// payment key.
        /// </summary>
        public void Cancelar(int pGrupo, int pEmpresa, long pSequenciaPEF, string pSituacaoAdministradora, string pMotivoCancelamento)
        {
            StringBuilder x = new StringBuilder();
            WhereCollection wcWhere = new WhereCollection();
            wcWhere.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            wcWhere.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            wcWhere.Add("sequencia", "bigint", OperadorRelacional.Igual, pSequenciaPEF, OperadorLogico.AND);

            x.AppendLine("UPDATE pagamentoeletronicofrete SET");
            // Each SqlFormat call renders one column assignment; the " ," prefixes join them into
            // the SET list, and only the first has no prefix.
            x.AppendLine(SituacaoViagem.Cancelada.StringValueOf(true).SqlFormat("situacaointerno", OperadorRelacional.Igual));
            x.AppendLine(" ," + pSituacaoAdministradora.SqlFormat("situacaoadministradora", OperadorRelacional.Igual));
            x.AppendLine(" ," + pMotivoCancelamento.SqlFormat("motivocancelamento", OperadorRelacional.Igual));
            x.AppendLine(" ," + DateTime.Now.SqlFormat("dtcancelamento", OperadorRelacional.Igual));

            x.AppendLine("WHERE ").Append(wcWhere.ToString());

            this.ExecuteNonQuery(x.ToString());
        }

        /// <summary>
        /// Writes the payment status onto the installment row in contaapagar, not onto
        /// pagamentoeletronicofrete.
        /// </summary>
        public void AtualizaSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pSequencia, int pSituacaoInterna, string pSituacaoAdministradora, string pDataPagamentoParcela)
        {
            StringBuilder stringBuilder = new StringBuilder(1024);

            stringBuilder.AppendLine("UPDATE contaapagar");
            stringBuilder.AppendLine("  SET situacaopefinterno = " + pSituacaoInterna.ToString());
            stringBuilder.AppendLine(",situacaopefadministradora  = " + pSituacaoAdministradora.ToSqlValue());
            if (!string.IsNullOrEmpty(pDataPagamentoParcela))
            {
                // Appends to observacao instead of replacing it: with observacao 'abc' and date
                // text 'd' the result is 'abc/Data Quitação Administradora: d'. COALESCE stops a
                // NULL observacao from making the whole concatenation NULL.
                stringBuilder.AppendLine(",observacao = TRIM(COALESCE(observacao,''))||'/Data Quitação Administradora: '||'" + pDataPagamentoParcela.Replace("'", "''") + "'");
            }
            stringBuilder.AppendLine("WHERE ");

            WhereCollection wcWhere = new WhereCollection();
            wcWhere.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            wcWhere.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            wcWhere.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
            wcWhere.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);
            wcWhere.Add("sequencia", "int", OperadorRelacional.Igual, pSequencia, OperadorLogico.AND);

            stringBuilder.AppendLine(wcWhere.ToString());

            this.ExecuteNonQuery(stringBuilder.ToString());
        }

        /// <summary>
        /// Finds the payment linked to an installment by reading contaapagar.sequenciapef, then
        /// loading that payment.
        /// </summary>
        public Types.PagamentoEletronicoFrete PegarPorParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pSequencia)
        {
            WhereCollection wcWhere = new WhereCollection();
            wcWhere.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            wcWhere.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            wcWhere.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
            wcWhere.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);
            wcWhere.Add("sequencia", "bigint", OperadorRelacional.Igual, pSequencia, OperadorLogico.AND);

            var sql = new StringBuilder();
            sql.AppendLine("SELECT ");
            sql.AppendLine("   sequenciapef");
            sql.AppendLine("FROM contaapagar");
            sql.AppendLine("WHERE ").Append(wcWhere.ToString());

            // If the scalar is null, Convert.ToInt64 returns 0, and the following Select looks up
            // sequencia 0.
            var sequenciaPef = Convert.ToInt64(this.ExecuteScalar(sql.ToString()));

            // The payment is loaded with the installment's grupo and empresa together with the
            // sequence that was read.
            return Select(pGrupo, pEmpresa, sequenciaPef);
        }

        /// <summary>
        /// Lists the payments of one unit that are waiting for automatic printing and were emitted
        /// at or after pDtEmissao.
        /// </summary>
        public IList<Types.PagamentoEletronicoFrete> porDocumentoImpressao(int? pGrupo, int? pEmpresa, int? pFilial, int? pUnidade, DateTime pDtEmissao)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(" SELECT ");
            stringBuilder.AppendLine(" \t* ");
            stringBuilder.AppendLine(" FROM pagamentoeletronicofrete  ");
            stringBuilder.AppendLine(" WHERE pagamentoeletronicofrete.grupo = " + pGrupo);
            stringBuilder.AppendLine(" \tAND pagamentoeletronicofrete.empresa = " + pEmpresa);
            stringBuilder.AppendLine(" \tAND pagamentoeletronicofrete.filial = " + pFilial);
            stringBuilder.AppendLine(" \tAND pagamentoeletronicofrete.unidade = " + pUnidade);
            // The timestamp goes into the SQL as a quoted text literal in yyyyMMdd HH:mm:ss form,
            // which the database must parse.
            stringBuilder.AppendLine(" \tAND pagamentoeletronicofrete.dtemissao >= '" + pDtEmissao.ToString("yyyyMMdd HH:mm:ss") + "'");
            // COALESCE treats a NULL situacaoadministradora as '4', so rows with no administrator
            // status are excluded along with rows whose status is '4'.
            stringBuilder.AppendLine(" \tAND COALESCE(situacaoadministradora, '4') <> '4' ");
            stringBuilder.AppendLine(" \tAND pagamentoeletronicofrete.dtcancelamento IS NULL ");
            stringBuilder.AppendLine(" \tAND pagamentoeletronicofrete.pefimpressaautomatica = 1 ");

            return this.SelectByQueryString<List<Types.PagamentoEletronicoFrete>>(stringBuilder.ToString());
        }
        /// <summary>
        /// pNumero is matched against sequencia. Because the update requires pefimpressaautomatica
        /// = 1, a second call, or a call on a cancelled payment, changes no rows.
        /// </summary>
        public void marcaComoImpresso(int pGrupo, int pEmpresa, int pNumero)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("UPDATE pagamentoeletronicofrete ");
            stringBuilder.AppendLine("  SET pefimpressaautomatica = 2 ");
            stringBuilder.AppendLine(" WHERE pagamentoeletronicofrete.grupo = " + pGrupo);
            stringBuilder.AppendLine(" \tAND pagamentoeletronicofrete.empresa = " + pEmpresa);
            stringBuilder.AppendLine(" \tAND pagamentoeletronicofrete.sequencia = " + pNumero);
            stringBuilder.AppendLine(" \tAND pagamentoeletronicofrete.dtcancelamento IS NULL ");
            stringBuilder.AppendLine(" \tAND pagamentoeletronicofrete.pefimpressaautomatica = 1 ");

            this.ExecuteNonQuery(stringBuilder.ToString());
        }
        #endregion
    }
}
