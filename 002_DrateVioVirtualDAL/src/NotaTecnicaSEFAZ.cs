/*
 * Looks up notatecnicasefaz rows by nome and tipodocumento, and answers whether a named technical
 * note has passed its release date for a given emission environment. The three ImplementarNT*
 * wrappers cast a NotaTecnica member to the tipodocumento integer and delegate to ImplementarNT,
 * which builds its WHERE text and asks the inherited Exists.
 */
using System;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using Devart.Data.PostgreSql;
using System.Text;

namespace DrateVio.Virtual.DAL
{
    public class NotaTecnicaSEFAZ : BaseDALFactory
    {                
        public NotaTecnicaSEFAZ(PelvivioConnection pConexao)
            : base(pConexao)

        {               
            this.Schema = "public";
            this.Tabela = "notatecnicasefaz";
        }

        /// <summary>
        /// The nome condition comes first without an operator, and tipodocumento is joined to it
        /// with AND.
        /// </summary>
        public Types.NotaTecnicaSEFAZ Select( string pNome, int pTipoDocumento, params string[] pCamposCarregar)
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine(ComandoSql.Where.Format("nome", "varchar", OperadorRelacional.Igual, pNome));
            sql.AppendLine(ComandoSql.Where.Format("tipodocumento", "int4", OperadorRelacional.Igual, pTipoDocumento, OperadorLogico.AND));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return Select<Types.NotaTecnicaSEFAZ>(sql.ToString(), pCamposCarregar);
            else
                return Select<Types.NotaTecnicaSEFAZ>(sql.ToString());
        }

        public Types.NotaTecnicaSEFAZ Select( string pNome, int pTipoDocumento)
        {
            // Passing null makes the params array null, which the main overload treats the same as
            // an empty list and loads without a field list.
            return Select( pNome, pTipoDocumento, null);
        }

        public long GeraSequencia()
        {
            throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"notatecnicasefaz\": Sem sequencia");
        }

        #region SMART
        public bool ImplementarNTCTe(string pNomeNT, int pAmbientenEmissao)
        {
            return ImplementarNT((int)NotaTecnica.CTe, pNomeNT, pAmbientenEmissao);
        }

        public bool ImplementarNTNFe(string pNomeNT, int pAmbientenEmissao)
        {
            return ImplementarNT((int)NotaTecnica.NFe, pNomeNT, pAmbientenEmissao);
        }

        public bool ImplementarNTMDFe(string pNomeNT, int pAmbientenEmissao)
        {
            return ImplementarNT((int)NotaTecnica.MDFe, pNomeNT, pAmbientenEmissao);
        }

        public bool ImplementarNT(int pTipoDocumento, string pNomeNT, int pAmbientenEmissao)
        {
            WhereCollection wcWhere = new WhereCollection();
            wcWhere.Add("tipodocumento", "int", OperadorRelacional.Igual, pTipoDocumento);
            wcWhere.Add("nome", "varchar", OperadorRelacional.Igual, pNomeNT, OperadorLogico.AND);
            wcWhere.Add("nome", "varchar", OperadorRelacional.Igual, pNomeNT, OperadorLogico.AND);
            // When pAmbientenEmissao is 1 the CASE compares against dtliberacaohomologacao; any
            // other value, such as 2, uses dtliberacaoproducao. A NULL release date makes the
            // comparison NULL, so that row does not count.
            string x = "CURRENT_TIMESTAMP > (CASE WHEN " + pAmbientenEmissao + "=1 THEN dtliberacaohomologacao ELSE dtliberacaoproducao END)";
            wcWhere.AddLiteral(x, OperadorLogico.AND);
            // Returns true only when a matching row's chosen release date is already earlier than
            // the database's CURRENT_TIMESTAMP.
            return this.Exists(wcWhere.ToString());
        }
        #endregion
    }
}
