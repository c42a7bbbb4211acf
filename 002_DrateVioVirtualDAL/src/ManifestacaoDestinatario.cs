using Devart.Data.PostgreSql;
using DrateVio.Virtual.Types;
using System;
using System.Data;
using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for recipient responses to electronic invoices, keyed only by a global int8
    /// sequencia.
    /// </summary>
    public class ManifestacaoDestinatario : BaseDALFactory
    {
        public ManifestacaoDestinatario(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            this.Tabela = "manifestacaodestinatario";
        }

        /// <summary>
        /// A null or empty field list loads all columns.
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
        /// True when a row with this access key and record type already exists, so callers can
        /// avoid storing it twice.
        /// </summary>
        public bool Exists(string pChaveAcesso, string pTiporegistro)
        {
            ComandoSql.WhereCollection xWhere = new ComandoSql.WhereCollection();
            xWhere.Add("chaveacesso", "varchar", ComandoSql.OperadorRelacional.Igual, pChaveAcesso);
            xWhere.Add("tiporegistro", "varchar", ComandoSql.OperadorRelacional.Igual, pTiporegistro, ComandoSql.OperadorLogico.AND);

            return Exists(xWhere.ToString());
        }

        /// <summary>
        /// Checks for record type IR39 with a given event number, so repeated events on one key are
        /// told apart by that number.
        /// </summary>
        public bool CCeExists(string pChaveAcesso, int pSequenciaEvento)
        {
            ComandoSql.WhereCollection xWhere = new ComandoSql.WhereCollection();
            xWhere.Add("chaveacesso", "varchar", ComandoSql.OperadorRelacional.Igual, pChaveAcesso);
            xWhere.Add("tiporegistro", "varchar", ComandoSql.OperadorRelacional.Igual, "IR39", ComandoSql.OperadorLogico.AND);
            // The event number is compared as varchar, so its text form must match the stored
            // value exactly.
            xWhere.Add("sequencialevento", "varchar", ComandoSql.OperadorRelacional.Igual, pSequenciaEvento, ComandoSql.OperadorLogico.AND);

            return Exists(xWhere.ToString());
        }

        /// <summary>
        /// Runs the database check that links this response to a document; the result of the
        /// function is ignored.
        /// </summary>
        public void VerificarVinculoNFEntrada(long pSequenciaMDe)
        {
            string xSql = string.Format("SELECT fnc_manifestacaodestinatario_verificardocumentovinculado({0}, TRUE)", pSequenciaMDe);
            base.ExecuteNonQuery(xSql);
        }
    }
}
