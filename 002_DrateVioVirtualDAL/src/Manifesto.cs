/*
 * Reads and updates manifest records in table manifesto, each keyed by group, company, branch,
 * unit, number differentiator, series and number. Select builds that seven-part key through
 * ComandoSql, and GeraSequencia numbers manifests per group, company, branch and unit. The other
 * queries find a driver's or vehicle's open manifest, the manifest whose composition lists a given
 * document, and manifests waiting for automatic printing; most of them share the filters numero <
 * 1000000 and dtcancelamento IS NULL. porDocumentoImpressao and marcaComoImpresso work as a pair
 * that moves manifestoimpressaautomatica from 1 to 2.
 */
using Devart.Data.PostgreSql;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Collections;

namespace DrateVio.Virtual.DAL
{
    public class Manifesto : BaseDALFactory
    {
        public Manifesto(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Tabela = "manifesto";
        }

        /// <summary>
        /// Every key part is compared as int4 and joined with AND; a null or empty pCamposCarregar
        /// loads the full row.
        /// </summary>
        public Types.Manifesto Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, string[] pCamposCarregar)
        {
            StringBuilder xSql = new StringBuilder();
            xSql.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            xSql.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            xSql.AppendLine(ComandoSql.Where.Format("filial", "int4", ComandoSql.OperadorRelacional.Igual, pFilial, ComandoSql.OperadorLogico.AND));
            xSql.AppendLine(ComandoSql.Where.Format("unidade", "int4", ComandoSql.OperadorRelacional.Igual, pUnidade, ComandoSql.OperadorLogico.AND));
            xSql.AppendLine(ComandoSql.Where.Format("diferenciadornumero", "int4", ComandoSql.OperadorRelacional.Igual, pDiferenciadorNumero, ComandoSql.OperadorLogico.AND));
            xSql.AppendLine(ComandoSql.Where.Format("serie", "int4", ComandoSql.OperadorRelacional.Igual, pSerie, ComandoSql.OperadorLogico.AND));
            xSql.AppendLine(ComandoSql.Where.Format("numero", "int4", ComandoSql.OperadorRelacional.Igual, pNumero, ComandoSql.OperadorLogico.AND));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.Manifesto>(xSql.ToString(), pCamposCarregar);
            else
                return base.Select<Types.Manifesto>(xSql.ToString());
        }

        /// <summary>
        /// Forwards with a null column list, so all columns are requested.
        /// </summary>
        public Types.Manifesto Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, null);
        }

        /// <summary>
        /// The four scope values are written into the call as integer text, and the scalar is cast
        /// straight to long, so the function's result must arrive as a long.
        /// </summary>
        public long GeraSequencia(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            string xSql = "SELECT fnc_sequence('manifesto', @Grupo, @Empresa, @Filial, @Unidade,NULL,NULL)";
            xSql = xSql.Replace("@Grupo", pGrupo.ToString());
            xSql = xSql.Replace("@Empresa", pEmpresa.ToString());
            xSql = xSql.Replace("@Filial", pFilial.ToString());
            xSql = xSql.Replace("@Unidade", pUnidade.ToString());
            return (long)ExecuteScalar(xSql);
        }

        /// <summary>
        /// Single quotes in the driver value are doubled before it is placed in the text, and
        /// string.Format turns a null driver into an empty string, giving Motorista = ''. Only
        /// manifests without arrival, not cancelled, with semaforo 1 and numbered below 1000000
        /// qualify, highest number first.
        /// </summary>
        public Types.Manifesto UltimoManifestoMotorista(int pGrupo, string pMotorista)
        {
            string xMotorista = pMotorista == null ? null : pMotorista.Replace("'", "''");
            StringBuilder xSql = new StringBuilder();
            xSql.Append("SELECT * FROM Manifesto ");
            xSql.AppendFormat("WHERE Grupo = {0} AND Motorista = '{1}' AND dtchegada IS NULL AND numero < 1000000 AND dtcancelamento IS NULL AND semaforo = 1 ORDER BY numero DESC", pGrupo, xMotorista);

            return SelectByQueryString<Types.Manifesto>(xSql.ToString());
        }

        /// <summary>
        /// Unlike UltimoManifestoMotorista, a manifest counts as open here when either its arrival
        /// or its departure date is missing.
        /// </summary>
        public Types.Manifesto ManifestoViagemEmAberto(int pGrupo, string pVeiculo)
        {
            ComandoSql.WhereCollection xWhere = new ComandoSql.WhereCollection();
            xWhere.Add("grupo", "int", ComandoSql.OperadorRelacional.Igual, pGrupo);
            xWhere.Add("veiculo", "varchar", ComandoSql.OperadorRelacional.Igual, pVeiculo, ComandoSql.OperadorLogico.AND);
            xWhere.AddLiteral("(dtchegada IS NULL OR dtSaida IS NULL)", ComandoSql.OperadorLogico .AND);
            xWhere.AddLiteral("numero < 1000000 AND dtcancelamento IS NULL AND semaforo = 1", ComandoSql.OperadorLogico.AND);

            // LIMIT 1 with numero DESC keeps at most the highest-numbered open manifest, and only
            // the seven key columns are selected.
            string xSql = string.Format("SELECT grupo, empresa, filial, unidade, numero, serie, diferenciadornumero FROM manifesto WHERE {0} ORDER BY numero DESC LIMIT 1", xWhere.ToString());

            // The same seven names are passed as the fields to load, matching the column list of
            // the query.
            string[] xCamposCarregar = new string[]{"grupo",
                                                    "empresa",
                                                    "filial",
                                                    "unidade",
                                                    "numero",
                                                    "serie",
                                                    "diferenciadornumero"};

            return SelectByQueryString<Types.Manifesto>(xSql.ToString(), xCamposCarregar);
        }

        /// <summary>
        /// Finds a manifest through its composition rows: the join matches all seven key columns,
        /// and the filter applies the document-side columns (filialdocumento, seriedocumento and
        /// the rest) together with the manifest's group and company. The values are appended as
        /// integer text, and SELECT * returns the columns of both tables.
        /// </summary>
        public Types.Manifesto ManifestoComposicao(int pGrupo, int pEmpresa,int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero) 
        {
            StringBuilder _sqlcommand = new StringBuilder();
            _sqlcommand.Append(" SELECT ");
            _sqlcommand.Append(" * ");
            _sqlcommand.Append(" FROM manifesto ");
            _sqlcommand.Append(" INNER JOIN manifesto_composicao ");
            _sqlcommand.Append(" ON manifesto_composicao.grupo = manifesto.grupo ");
            _sqlcommand.Append(" AND manifesto_composicao.empresa = manifesto.empresa ");
            _sqlcommand.Append(" AND manifesto_composicao.filial = manifesto.filial ");
            _sqlcommand.Append(" AND manifesto_composicao.unidade = manifesto.unidade ");
            _sqlcommand.Append(" AND manifesto_composicao.diferenciadornumero = manifesto.diferenciadornumero");
            _sqlcommand.Append(" AND manifesto_composicao.serie = manifesto.serie");
            _sqlcommand.Append(" AND manifesto_composicao.numero = manifesto.numero");
            _sqlcommand.Append(" WHERE manifesto_composicao.grupo 								= " + pGrupo);
            _sqlcommand.Append(" AND manifesto_composicao.empresa 								= " + pEmpresa);
            _sqlcommand.Append(" AND manifesto_composicao.filialdocumento					    = " + pFilial);
            _sqlcommand.Append(" AND manifesto_composicao.unidadedocumento						= " + pUnidade);
            _sqlcommand.Append(" AND manifesto_composicao.diferenciadornumerodocumento		    = " + pDiferenciadorNumero);
            _sqlcommand.Append(" AND manifesto_composicao.seriedocumento						    = " + pSerie);
            _sqlcommand.Append(" AND manifesto_composicao.numerodocumento						    = " + pNumero);
            
            return SelectByQueryString<Types.Manifesto>(_sqlcommand.ToString());
        }

        /// <summary>
        /// Lists the unit's manifests issued at or after pDtEmissao that are flagged 1 for
        /// automatic printing, not cancelled and numbered below 1000000.
        /// </summary>
        public IList<Types.Manifesto> porDocumentoImpressao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDtEmissao)
        {
            StringBuilder _sqlcommand = new StringBuilder();
            _sqlcommand.AppendLine(" SELECT ");
            _sqlcommand.AppendLine(" 	* ");
            _sqlcommand.AppendLine(" FROM manifesto ");
            _sqlcommand.AppendLine(" WHERE manifesto.grupo		= " + pGrupo);
            _sqlcommand.AppendLine(" AND manifesto.empresa		= " + pEmpresa);
            _sqlcommand.AppendLine(" AND manifesto.filial		= " + pFilial);
            _sqlcommand.AppendLine(" AND manifesto.unidade		= " + pUnidade);
            // The timestamp is written as a quoted yyyyMMdd HH:mm:ss literal for the server to
            // parse, and >= keeps a manifest issued exactly at pDtEmissao.
            _sqlcommand.AppendLine(" AND manifesto.dtemissao	>= '" + pDtEmissao.ToString("yyyyMMdd HH:mm:ss") + "'");
            _sqlcommand.AppendLine(" AND manifesto.numero		< 1000000 ");
            _sqlcommand.AppendLine(" AND manifesto.manifestoimpressaautomatica	= 1 ");
            _sqlcommand.AppendLine(" AND manifesto.dtcancelamento IS NULL ");

            return SelectByQueryString<List<Types.Manifesto>>(_sqlcommand.ToString());
        }

        /// <summary>
        /// Sets the flag to 2 only where it is still 1 and the manifest is not cancelled, so a
        /// second call, or a call for a cancelled manifest, changes no row.
        /// </summary>
        public void marcaComoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("update manifesto ");
            sql.AppendLine("  set manifestoimpressaautomatica = 2 ");
            sql.AppendLine(" WHERE manifesto.grupo		= " + pGrupo);
            sql.AppendLine(" 	AND manifesto.empresa		= " + pEmpresa);
            sql.AppendLine(" 	AND manifesto.filial		= " + pFilial);
            sql.AppendLine(" 	AND manifesto.unidade		= " + pUnidade);
            sql.AppendLine(" 	AND manifesto.diferenciadornumero	= " + pDiferenciadorNumero);
            sql.AppendLine(" 	AND manifesto.serie			= " + pSerie);
            sql.AppendLine(" 	AND manifesto.numero		= " + pNumero);
            sql.AppendLine(" 	AND manifesto.dtcancelamento IS NULL " );
            sql.AppendLine(" 	AND manifesto.manifestoimpressaautomatica	= 1 ");

            base.ExecuteNonQuery(sql.ToString());
        }


    }
}
