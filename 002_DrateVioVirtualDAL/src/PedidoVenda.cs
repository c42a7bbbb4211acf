/*
 * Reads sales orders, either one by its six-part key or as a list over an emission-date range with
 * summary columns. The keyed Select hands an AND-joined where clause to the base data-access
 * class, which runs it and maps the row. The list Select writes its own SQL, joining the customer
 * record and any matching invoice composition, runs it through Generico on the shared connection
 * and fills PedidoVenda objects by hand. A caller-supplied where fragment is pasted into the query
 * text as given and can replace the date filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.Types.DbTypes;
using DrateVio.Virtual.OpenAccess;
using Devart.Data.PostgreSql;
using DrateVio.Virtual.DAL.Dominio;
using DrateVio.Virtual.DAL.Variaveis;
using DrateVio.Virtual.Types;
        
namespace DrateVio.Virtual.DAL
{
    public class PedidoVenda: BaseDALFactory
    {
        public PedidoVenda(PelvivioConnection pConexao) : base(pConexao)
        {
            Tabela = "pedidovenda";
        }
        
        
        public DrateVio.Virtual.Types.PedidoVenda Select(System.Int32 pGrupo, System.Int32 pEmpresa, System.Int32 pFilial, System.Int32 pUnidade, System.Int32 pDiferenciadorNumero, System.Int32 pNumero, string[] pCamposCarregar)
        {
            StringBuilder sql = new StringBuilder();
            
            // The key is grupo, empresa, filial, unidade, diferenciadornumero and numero; the
            // first condition has no logical operator and the others are joined with AND.
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("grupo", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual
                                                                                                     ,pGrupo));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("empresa", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual
                                                                                                       ,pEmpresa, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("filial", "int4", 
                                                                           DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,
                                                                                         pFilial, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("unidade", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pUnidade, 
                                                                                            DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("diferenciadornumero", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual
                                                                                                    ,pDiferenciadorNumero, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("numero", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pNumero, 
                                                                                            DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            
            
            // pCamposCarregar is a plain array here rather than params, so the six-argument
            // overload passes null explicitly to load every column.
            if(pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.PedidoVenda>(sql.ToString(),pCamposCarregar);
            
            return base.Select<DrateVio.Virtual.Types.PedidoVenda>(sql.ToString());
        }
        
        public DrateVio.Virtual.Types.PedidoVenda Select(System.Int32 pGrupo, System.Int32 pEmpresa, System.Int32 pFilial, System.Int32 pUnidade, System.Int32 pDiferenciadorNumero, System.Int32 pNumero)
        {
            return Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pNumero, null);
        }
        
        
        public Int64 GeraSequencia()
        {
            string sql = "SELECT Sem sequencia";
            return (Int64)base.ExecuteScalar(sql);
        }

        public List<DrateVio.Virtual.Types.PedidoVenda> Select(DateTime pDataInicial, DateTime pDataFinal, string whereClause)
        {
            List<Types.PedidoVenda> list = new List<Types.PedidoVenda>();
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT pv.numero, ");
            sql.Append("pv.dtemissao, ");
            sql.Append("pv.cnpjcpfcliente, ");
            sql.Append("cad.nomefantasia, ");
            sql.Append("pv.valortotal, ");
            sql.Append("pv.valortotalcomissao, ");
            sql.Append("nfs.numero as numeronfs, ");
            sql.Append("pv.diferenciadornumero ");
            sql.Append("FROM pedidovenda pv ");
            // The LEFT JOIN keeps orders that have no matching composition row, leaving numeronfs
            // NULL for them. The inner JOIN on cadastro drops any order whose cnpjcpfcliente has
            // no cadastro row.
            sql.Append("LEFT JOIN notafiscalsaida_composicao nfs ON nfs.grupo = pv.grupo AND nfs.empresa = pv.empresa AND nfs.filialdocumento = pv.filial AND nfs.unidadedocumento = pv.unidade ");
            sql.Append("AND nfs.diferenciadornumerodocumento = pv.diferenciadornumero AND nfs.numerodocumento = pv.numero AND nfs.tipodocumento = 20 ");
            sql.Append("JOIN cadastro cad ON cad.codigo = pv.cnpjcpfcliente ");

            // Because && binds tighter than ||, this branch is taken when the dates are equal or
            // when a non-empty whereClause mentions dtemissao. Equality compares the full DateTime
            // including time, so two values on the same day with different times take the range
            // path. When the dates differ but whereClause names dtemissao, the caller's text
            // becomes the whole filter and both date parameters are ignored.
            if (!string.IsNullOrEmpty(whereClause) && whereClause.Contains("dtemissao") || pDataInicial==pDataFinal)
            {
                // With equal dates the filter covers one calendar day, and any whereClause is
                // still appended with AND, even one that mentions dtemissao. For example,
                // whereClause pv.valortotal > 0 yields WHERE dtemissao::DATE = '<day>' AND
                // pv.valortotal > 0.
                if (pDataInicial==pDataFinal)
                {
                    sql.AppendFormat("WHERE dtemissao::DATE = '{0}' ", pDataInicial.ToString("yyyy-MM-dd"));
                    if (!String.IsNullOrEmpty(whereClause))
                        sql.AppendFormat("AND {0} ", whereClause);
                }
                else
                    sql.AppendFormat("WHERE {0} ", whereClause);
            }
            else
            {
                // Casting dtemissao to DATE and formatting both bounds without a time makes
                // BETWEEN include every moment of the first and the last day.
                sql.AppendFormat("WHERE dtemissao::DATE BETWEEN '{0}' AND '{1}' ", pDataInicial.ToString("yyyy-MM-dd"), pDataFinal.ToString("yyyy-MM-dd"));
                if (!String.IsNullOrEmpty(whereClause))
                    sql.AppendFormat("AND {0} ", whereClause);
            }

            // Rows come back sorted by order number, whichever branch built the WHERE.
            sql.Append("ORDER BY pv.numero ");

            try
            {
                // The using statement wraps the whole while loop, so the reader is disposed once
                // the last row has been read or when a conversion throws.
                using (PgSqlDataReader leitor = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, sql.ToString()))

                while (leitor.Read())
                {
                    // Only numeronfs is tested for DBNull. Convert.ToString turns a NULL
                    // nomefantasia or cnpjcpfcliente into an empty string, while a NULL in any of
                    // the integer, date or decimal columns makes its conversion throw.
                    Types.PedidoVenda pedidoVenda = new Types.PedidoVenda()
                    {
                        Numero = Convert.ToInt32(leitor["numero"]),
                        DtEmissao = Convert.ToDateTime(leitor["dtemissao"]),
                        CnpjCpfCliente = Convert.ToString(leitor["cnpjcpfcliente"]),
                        NomeFantasia = Convert.ToString(leitor["nomefantasia"]),
                        ValorTotal = Convert.ToDecimal(leitor["valortotal"]),
                        ValorTotalComissao = Convert.ToDecimal(leitor["valortotalcomissao"]),
                        DiferenciadorNumero = Convert.ToInt32(leitor["diferenciadornumero"])
                    };
                    // An order without an invoice leaves NumeroNFS at whatever value the
                    // PedidoVenda constructor gives it.
                    if (Convert.IsDBNull(leitor["numeronfs"]) == false)
                        pedidoVenda.NumeroNFS = Convert.ToInt32(leitor["numeronfs"]);

                    list.Add(pedidoVenda);
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            // A query that matches nothing returns an empty list, never null.
            return list;
            
        }
    }
}
