/*
 * Reads and numbers the stored NFSe files in notafiscalservico_arquivonfse, where each file is
 * keyed by grupo, empresa, filial, unidade, diferenciadornumero, serie and numero plus a
 * sequenciaarquivo. Every method builds its WHERE text from those key columns, joined with AND,
 * and passes it to the inherited BaseDALFactory helpers Select<T>, Exists and ExecuteScalar.
 * GeraSequencia returns the next sequenciaarquivo for a note. SelectForUpdate, Exists and
 * PegarXmlEnvio also filter on operacao. Generated SQL names the table through Tabela, except
 * PegarXmlEnvio, which writes the table name literally.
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
    public class NotaFiscalServico_ArquivoNFSe : BaseDALFactory
    {                
        public NotaFiscalServico_ArquivoNFSe(PelvivioConnection pConexao)
            : base(pConexao)

        {               
            // Schema and Tabela are set here because GeraSequencia and SelectForUpdate splice
            // this.Tabela into their SQL, so changing the value changes which table those queries
            // read.
            this.Schema = "public";
            this.Tabela = "notafiscalservico_arquivonfse";
        }

        /// <summary>
        /// Loads one file row by its full eight-column key, optionally limited to the named fields.
        /// </summary>
        public Types.NotaFiscalServico_ArquivoNFSe Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pSequenciaArquivo, string[] pCamposCarregar)
        {
            StringBuilder sql = new StringBuilder();

            // Only the first condition has no logical operator and each later one adds AND, so the
            // eight appended lines form one conjunction over the whole key.
            sql.AppendLine(ComandoSql.Where.Format("grupo", "int4", OperadorRelacional.Igual, pGrupo));
            sql.AppendLine(ComandoSql.Where.Format("empresa", "int4", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            sql.AppendLine(ComandoSql.Where.Format("filial", "int4", OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            sql.AppendLine(ComandoSql.Where.Format("unidade", "int4", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            sql.AppendLine(ComandoSql.Where.Format("diferenciadornumero", "int4", OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND));
            sql.AppendLine(ComandoSql.Where.Format("serie", "int4", OperadorRelacional.Igual, pSerie, OperadorLogico.AND));
            sql.AppendLine(ComandoSql.Where.Format("numero", "int4", OperadorRelacional.Igual, pNumero, OperadorLogico.AND));
            sql.AppendLine(ComandoSql.Where.Format("sequenciaarquivo", "int4", OperadorRelacional.Igual, pSequenciaArquivo, OperadorLogico.AND));

            // A null or empty field list goes to the one-argument Select<T>; only a list with
            // entries is passed on.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return Select<Types.NotaFiscalServico_ArquivoNFSe>(sql.ToString(), pCamposCarregar);
            else
                return Select<Types.NotaFiscalServico_ArquivoNFSe>(sql.ToString());
        }

        public Types.NotaFiscalServico_ArquivoNFSe Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pSequenciaArquivo)
        {
            // Passes null as the field list, which the main overload treats as "load without a
            // field list".
            return Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pSequenciaArquivo, null);
        }

        /// <summary>
        /// Returns the number the next file of a note should use, computed from the existing rows
        /// that share the seven note columns.
        /// </summary>
        public int GeraSequencia(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            WhereCollection wcWhere = new WhereCollection();
            wcWhere.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            wcWhere.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            wcWhere.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
            wcWhere.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);
            wcWhere.Add("diferenciadornumero", "int", OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND);
            wcWhere.Add("serie", "int", OperadorRelacional.Igual, pSerie, OperadorLogico.AND);
            wcWhere.Add("numero", "int", OperadorRelacional.Igual, pNumero, OperadorLogico.AND);
            // COALESCE turns the MAX over no rows (NULL) into 0, so a note with no files gets 1.
            // With files numbered 1 and 3 it returns 4, because gaps are not reused.
            string comando = "SELECT COALESCE(MAX(sequenciaarquivo),0)+1 FROM " + this.Tabela + " WHERE " + wcWhere.ToString(); ;
            return Convert.ToInt32(ExecuteScalar(comando));
        }

        public Types.NotaFiscalServico_ArquivoNFSe SelectForUpdate(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pOperacao)
        {
            WhereCollection wcWhere = new WhereCollection();
            wcWhere.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            wcWhere.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            wcWhere.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
            wcWhere.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);
            wcWhere.Add("diferenciadornumero", "int", OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND);
            wcWhere.Add("serie", "int", OperadorRelacional.Igual, pSerie, OperadorLogico.AND);
            wcWhere.Add("numero", "int", OperadorRelacional.Igual, pNumero, OperadorLogico.AND);
            wcWhere.Add("operacao", "int", OperadorRelacional.Igual, pOperacao, OperadorLogico.AND);

            // LIMIT 1 with no ORDER BY returns the sequence of any one matching row when several
            // rows share the same operacao.
            string comando = "SELECT sequenciaarquivo FROM " + this.Tabela + " WHERE " + wcWhere.ToString() + " LIMIT 1";
            // Convert.ToInt32 maps a null result to 0, and HasRow then stays false; any stored
            // sequence above 0 marks the row as present.
            int sequenciaArquivo = Convert.ToInt32(ExecuteScalar(comando));
            bool existe = false;
            existe = (sequenciaArquivo > 0) ? true : false;

            // The returned object is built from the arguments plus the sequence that was found,
            // not loaded from the table, so its other columns are not filled and operacao is not
            // set on it.
            var nota = new Types.NotaFiscalServico_ArquivoNFSe();
            nota.HasRow = existe;
            nota.Grupo = pGrupo;
            nota.Empresa = pEmpresa;
            nota.Filial = pFilial;
            nota.Unidade = pUnidade;
            nota.DiferenciadorNumero = pDiferenciadorNumero;
            nota.Serie = pSerie;
            nota.Numero = pNumero;
            nota.SequenciaArquivo = sequenciaArquivo;

            return nota;
        }    

        public bool Exists(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pOperacao)
        {
            WhereCollection wcWhere = new WhereCollection();
            wcWhere.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            wcWhere.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            wcWhere.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
            wcWhere.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);
            wcWhere.Add("diferenciadornumero", "int", OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND);
            wcWhere.Add("serie", "int", OperadorRelacional.Igual, pSerie, OperadorLogico.AND);
            wcWhere.Add("numero", "int", OperadorRelacional.Igual, pNumero, OperadorLogico.AND);
            wcWhere.Add("operacao", "int", OperadorRelacional.Igual, pOperacao, OperadorLogico.AND);

            // Hands the AND-joined condition text to the inherited Exists, which decides the
            // result.
            return this.Exists(wcWhere.ToString());

        }

        /// <summary>
        /// Returns the arquivoenvio column of the note's file whose operacao is 1.
        /// </summary>
        public string PegarXmlEnvio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            var sql = new StringBuilder();
            sql.AppendLine("SELECT ");
            sql.AppendLine("  arquivoenvio");
            sql.AppendLine("FROM notafiscalservico_arquivonfse ");
            sql.AppendLine("WHERE ");

            var wc = new WhereCollection();
            wc.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            wc.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            wc.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
            wc.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);
            wc.Add("diferenciadornumero", "int", OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND);
            wc.Add("serie", "int", OperadorRelacional.Igual, pSerie, OperadorLogico.AND);
            wc.Add("numero", "int", OperadorRelacional.Igual, pNumero, OperadorLogico.AND);
            // The operacao value is fixed at 1 here rather than taken from a parameter.
            wc.Add("operacao", "int", OperadorRelacional.Igual, 1, OperadorLogico.AND);               
            sql.Append(wc.ToString());

            // Cast.ToString converts the scalar arquivoenvio value into the string this method
            // returns.
            return Cast.ToString(this.ExecuteScalar(sql.ToString()));

        }
    }

}
