/*
 * Stores and queries recipient-manifestation records for NF-e in manifestacaodestinatario:
 * summaries that SEFAZ lists for a branch, downloaded XML and event rows told apart by
 * tiporegistro. MaximoNSU, SalvarResumo, ChavesMarcadas and SalvarXml share the scope of group,
 * company and branch, and they tie rows together by access key. Each new row takes its sequencia
 * from GeraSequencia, which fnc_sequence numbers with no group or branch scope. The newer methods
 * pass values as numbered @p parameters, while Select, Exists and CCeExists build their filters
 * through ComandoSql.
 */
using Devart.Data.PostgreSql;
using DrateVio.Virtual.Types;
using System;
using System.Data;
using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    public class ManifestacaoDestinatario : BaseDALFactory
    {
        public ManifestacaoDestinatario(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            this.Tabela = "manifestacaodestinatario";
        }

        /// <summary>
        /// Filters on sequencia alone, since that number is drawn without scope; a null or empty
        /// column list loads the full row.
        /// </summary>
        public Types.ManifestacaoDestinatario Select(long pSequencia, params string[] pCamposCarregar)
        {
            StringBuilder xSql = new StringBuilder();
            xSql.AppendLine(ComandoSql.Where.Format("sequencia", "int8", ComandoSql.OperadorRelacional.Igual, pSequencia));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.ManifestacaoDestinatario>(xSql.ToString(), pCamposCarregar);
            else
                return base.Select<Types.ManifestacaoDestinatario>(xSql.ToString());
        }

        public Types.ManifestacaoDestinatario Select(long pSequencia)
        {
            return Select(pSequencia, null);
        }

        public long GeraSequencia()
        {
            string xSql = "SELECT fnc_sequence('manifestacaodestinatario',NULL,NULL,NULL,NULL,NULL,NULL)";
            return Convert.ToInt64(ExecuteScalar(xSql));
        }

        /// <summary>
        /// Matches on the access key and the record type together, so a row with the same key but
        /// another type does not count.
        /// </summary>
        public bool Exists(string pChaveAcesso, string pTiporegistro)
        {
            ComandoSql.WhereCollection xWhere = new ComandoSql.WhereCollection();
            xWhere.Add("chaveacesso", "varchar", ComandoSql.OperadorRelacional.Igual, pChaveAcesso);
            xWhere.Add("tiporegistro", "varchar", ComandoSql.OperadorRelacional.Igual, pTiporegistro, ComandoSql.OperadorLogico.AND);

            return Exists(xWhere.ToString());
        }

        /// <summary>
        /// Fixes the record type to IR39 and adds the event sequence, so separate events for the
        /// same key are told apart.
        /// </summary>
        public bool CCeExists(string pChaveAcesso, int pSequenciaEvento)
        {
            ComandoSql.WhereCollection xWhere = new ComandoSql.WhereCollection();
            xWhere.Add("chaveacesso", "varchar", ComandoSql.OperadorRelacional.Igual, pChaveAcesso);
            xWhere.Add("tiporegistro", "varchar", ComandoSql.OperadorRelacional.Igual, "IR39", ComandoSql.OperadorLogico.AND);
            xWhere.Add("sequencialevento", "varchar", ComandoSql.OperadorRelacional.Igual, pSequenciaEvento, ComandoSql.OperadorLogico.AND);

            return Exists(xWhere.ToString());
        }

        /// <summary>
        /// Runs the database function for the given manifestation sequence with TRUE as its second
        /// argument; any value it returns is discarded.
        /// </summary>
        public void VerificarVinculoNFEntrada(long pSequenciaMDe)
        {
            string xSql = string.Format("SELECT fnc_manifestacaodestinatario_verificardocumentovinculado({0}, TRUE)", pSequenciaMDe);
            base.ExecuteNonQuery(xSql);
        }

        /// <summary>The highest NSU recorded for the branch (0 when none).</summary>
        public long MaximoNSU(int pGrupo, int pEmpresa, int pFilial)
        {
            // Convert.ToInt64 takes whatever numeric type the aggregate comes back as.
            return System.Convert.ToInt64(ExecuteScalar("SELECT COALESCE(max(nsu), 0) FROM manifestacaodestinatario WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2",
                                                        pGrupo, pEmpresa, pFilial));
        }

        /// <summary>Records the summary of an NF-e issued to the branch that SEFAZ listed (once per key and branch).</summary>
        public void SalvarResumo(int pGrupo, int pEmpresa, int pFilial, long pNSU, string pChaveAcesso, string pCnpjEmitente, string pNomeEmitente, System.DateTime? pDtEmissao, decimal? pValor)
        {
            // The duplicate check covers only rows of this branch typed resNFe, so a row of
            // another type with the same key does not stop the insert.
            if (ExisteOnde("grupo = @p0 AND empresa = @p1 AND filial = @p2 AND chaveacesso = @p3 AND tiporegistro = 'resNFe'", pGrupo, pEmpresa, pFilial, pChaveAcesso))
                return;
            // GeraSequencia runs as a separate query before the insert, and the type is always
            // stored as the literal resNFe.
            ExecuteNonQuery("INSERT INTO manifestacaodestinatario (sequencia, grupo, empresa, filial, nsu, chaveacesso, tiporegistro, cnpjemitente, nomeemitente, dtemissao, valornfe)" +
                            " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 'resNFe', @p6, @p7, @p8, @p9)",
                            GeraSequencia(), pGrupo, pEmpresa, pFilial, pNSU, pChaveAcesso, pCnpjEmitente, pNomeEmitente, pDtEmissao, pValor);
        }

        /// <summary>Keeps the downloaded XML of the NF-e with the key on the branch's rows (its summary, or a record of its own).</summary>
        public void SalvarXml(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso, string pXml)
        {
            // The arguments follow the @p numbering, not the order of the text: key is @p0 and XML
            // @p1. Every row of the branch with this key receives the XML, whatever its type, and
            // only when none matched is a new procNFe row inserted.
            if (ExecuteNonQuery("UPDATE manifestacaodestinatario SET xmlnfe = @p1 WHERE chaveacesso = @p0 AND grupo = @p2 AND empresa = @p3 AND filial = @p4",
                                pChaveAcesso, pXml, pGrupo, pEmpresa, pFilial) == 0)
                ExecuteNonQuery("INSERT INTO manifestacaodestinatario (sequencia, grupo, empresa, filial, chaveacesso, tiporegistro, xmlnfe) VALUES (@p0, @p1, @p2, @p3, @p4, 'procNFe', @p5)",
                                GeraSequencia(), pGrupo, pEmpresa, pFilial, pChaveAcesso, pXml);
        }

        /// <summary>The keys of the branch's NF-e that the user marked for download and that were not downloaded.</summary>
        public System.Collections.Generic.List<string> ChavesMarcadas(int pGrupo, int pEmpresa, int pFilial, int pUsuario)
        {
            // Rows come back in sequencia order; a user with no pending keys gets an empty list.
            System.Collections.Generic.List<string> chaves = new System.Collections.Generic.List<string>();
            // The using block disposes the reader even if reading fails; GetString(0) throws on a
            // NULL key.
            using (System.Data.Common.DbDataReader leitor = Generico.SelectByQueryString<System.Data.Common.DbDataReader>(PelvivioConection,
                "SELECT chaveacesso FROM manifestacaodestinatario WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND usuariodownload = @p3 AND xmlnfe IS NULL ORDER BY sequencia",
                null, pGrupo, pEmpresa, pFilial, pUsuario))
                while (leitor.Read())
                    chaves.Add(leitor.GetString(0));
            return chaves;
        }
    }
}
