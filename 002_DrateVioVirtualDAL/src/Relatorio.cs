namespace DrateVio.Virtual.DAL
{
    using System;
    using System.Globalization;
    using System.Text;
    using DrateVio.Virtual.OpenAccess;

    /// <summary>
    /// Classe para instanciar o DAL do Relatorio.
    /// </summary>
    public class Relatorio : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="pConexao">Conexão a ser utilizada.</param>
        public Relatorio(PelvivioConnection pConexao)
            : base(pConexao)
        {
            //Selando o schema e o nome da tabela 
            Schema = "public";
            // The hand-written SQL below refers to relatorio without a schema, so it relies on the
            // connection's search path reaching public.
            Tabela = "relatorio";
        }

        #endregion
        #region Metodos Públicos
        /// <summary>
        /// Método para selecionar um registro passando cada chave da tabela como parâmetro.
        /// </summary>
        /// <param name="pSequencia">Form field: "Código da sequência" Db type: BigInt</param>
        /// <param name="pCamposCarregar">Campos que devem ser carregados.</param>
        /// <returns>Tipo Relatorio com as informações no banco.</returns>
        public DrateVio.Virtual.Types.Relatorio Select(long pSequencia, params string[] pCamposCarregar)
        {
            StringBuilder _Comando = new StringBuilder();
            // Looks up by sequencia, the single key of relatorio.
            _Comando.AppendLine(ComandoSql.Where.Format("sequencia", "int8", ComandoSql.OperadorRelacional.Igual, pSequencia));
            if ((pCamposCarregar != null) && (pCamposCarregar.Length > 0))
                return base.Select<DrateVio.Virtual.Types.Relatorio>(_Comando.ToString(), pCamposCarregar);
            else
                return base.Select<DrateVio.Virtual.Types.Relatorio>(_Comando.ToString());
        }
        /// <summary>
        /// Método para selecionar um registro passando cada chave da tabela como parâmetro.
        /// </summary>
        /// <param name="pSequencia">Form field: "Código da sequência" Db type: BigInt</param>
        /// <returns>Tipo Relatorio com as informações no banco.</returns>
        public DrateVio.Virtual.Types.Relatorio Select(long pSequencia)
        {
            return Select(pSequencia, null);
        }

        /// <summary>
        /// Método responsável por gerar a sequência do campo Sequencia de Relatorio.
        /// </summary>
        /// <returns>A chave caso seja possível. 0 # Caso contrário.</returns>
        public long GeraSequencia()
        {
            // Returns the highest sequencia plus one, or 1 on an empty table. For example, rows 3
            // and 7 give 8.
            string _Comando = "SELECT COALESCE(MAX(sequencia),0)+1 from relatorio";
            return Convert.ToInt64(base.ExecuteScalar(_Comando));
        }

        /// <summary>
        /// Métdo para selecionar um relatório por uma de descrição de pasta e nome do relatório. 
        /// </summary>
        /// <param name="pPasta">Nome da pasta do arquivo</param>
        /// <param name="pNome">Nome do arquivo em si</param>
        /// <returns>Relatório</returns>
        public DrateVio.Virtual.Types.Relatorio SelectByDescription(string pPasta, string pNome)
        {
            /// Pesquisando!
            return base.Select<DrateVio.Virtual.Types.Relatorio>(
                    string.Format(@"replace(upper(nomepasta), chr(92), '') = replace(upper(E'{0}'), chr(92), '') AND replace(upper(nome), chr(92), '') = replace(upper(E'{1}'), chr(92), '')", EscapaTextoE(pPasta.Replace(@"\\", @"\")), EscapaTextoE(pNome.Replace(@"\\", @"\"))));
        }

        /// <summary>
        /// Inserir no banco manualmente.
        /// </summary>
        public void InsertQuery(Types.Relatorio relatorio)
        {
            // Collapses doubled backslashes first, so a folder passed as a\\b is stored as a\b.
            string _nomePasta = relatorio.NomePasta.Replace(@"\\", @"\");

            StringBuilder sbInsert = new StringBuilder();

            // The column list and the values below must stay in the same order. Each AppendFormat
            // fills the column at the same position.
            sbInsert.Append("INSERT INTO relatorio         ");
            sbInsert.Append("(								");
            sbInsert.Append("	sequencia,					");
            sbInsert.Append("	privadopublico,				");
            sbInsert.Append("	nomepasta,					");
            sbInsert.Append("	nome,						");
            sbInsert.Append("	arquivo,					");
            sbInsert.Append("	dtcriacaoarquivo,			");
            sbInsert.Append("	dtmodificacaoarquivo,		");
            sbInsert.Append("	dtinc,						");
            sbInsert.Append("	dtalt,						");
            sbInsert.Append("	versao						");
            sbInsert.Append(")								");
            sbInsert.Append("VALUES						");
            sbInsert.Append("(								");
            // Sequencia and PrivadoPublico are written without quotes, so they must format as
            // plain SQL literals.
            sbInsert.AppendFormat("{0},", relatorio.Sequencia);
            sbInsert.AppendFormat("{0},", relatorio.PrivadoPublico);
            // nomepasta uses an E'...' literal, and EscapaTextoE doubles its backslashes so each
            // one is kept as a single backslash.
            sbInsert.AppendFormat("E'{0}',", EscapaTextoE(_nomePasta));
            sbInsert.AppendFormat("'{0}',", EscapaTexto(relatorio.Nome));
            sbInsert.AppendFormat("'{0}',", EscapaTexto(relatorio.Arquivo));
            // The date values are quoted as ISO text formatted with the invariant culture. The server
            // must be able to parse that text as a date.
            sbInsert.AppendFormat(CultureInfo.InvariantCulture, "'{0:yyyy-MM-dd HH:mm:ss.FFFFFFF}',", relatorio.DtcriAcaoArquivo);
            sbInsert.AppendFormat(CultureInfo.InvariantCulture, "'{0:yyyy-MM-dd HH:mm:ss.FFFFFFF}',", relatorio.DtmodificAcaoArquivo);
            sbInsert.AppendFormat(CultureInfo.InvariantCulture, "'{0:yyyy-MM-dd HH:mm:ss.FFFFFFF}',", relatorio.DtInc);
            sbInsert.AppendFormat(CultureInfo.InvariantCulture, "'{0:yyyy-MM-dd HH:mm:ss.FFFFFFF}',", relatorio.DtAlt);
            sbInsert.AppendFormat("'{0}')", EscapaTexto(relatorio.Versao));

            base.ExecuteNonQuery(sbInsert.ToString());
        }
        #endregion

        /// <summary>
        /// Escapa um valor para uso dentro de um literal SQL entre aspas simples.
        /// </summary>
        private static string EscapaTexto(object pValor)
        {
            // Convert.ToString turns null into an empty string. Doubling the quotes keeps the
            // value inside the literal, for example O'Brien becomes O''Brien.
            return Convert.ToString(pValor).Replace("'", "''");
        }

        /// <summary>
        /// Escapa um valor para uso dentro de um literal SQL do tipo E'...'.
        /// </summary>
        private static string EscapaTextoE(string pValor)
        {
            // Doubles backslashes and then quotes for use inside E'...'. For example, a\b'c
            // becomes a\\b''c.
            return pValor.Replace(@"\", @"\\").Replace("'", "''");
        }
    }
}
