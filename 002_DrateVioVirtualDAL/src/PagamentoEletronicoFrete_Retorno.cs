namespace DrateVio.Virtual.DAL
{
    using System;
    using System.Text;
    using DrateVio.Virtual.OpenAccess;

    /// <summary>
    /// Classe para instanciar o DAL do PagamentoEletronicoFrete_Retorno.
    /// </summary>
    public class PagamentoEletronicoFrete_Retorno : BaseDALFactory
    {


        #region Construtores

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="pConexao">Conexão a ser utilizada.</param>
        public PagamentoEletronicoFrete_Retorno(PelvivioConnection pConexao)
            : base(pConexao)
        {
            /// Selando o schema e o nome da tabela
            Schema = "public";
            // Table name used by the inherited base methods. The queries built by hand below name
            // the table in their own SQL text.
            Tabela = "pagamentoeletronicofrete_retorno";
        }

        #endregion
        #region Metodos Públicos
        /// <summary>
        /// Método para selecionar um registro passando cada chave da tabela como parâmetro.
        /// </summary>
        /// <param name="pGrupo">Form field: "Código do grupo" Db type: Int</param>
        /// <param name="pEmpresa">Form field: "Código da empresa" Db type: Int</param>
        /// <param name="pSequencia">Form field: "Sequencia do pagamento eletrônico de frete" Db type: BigInt</param>
        /// <param name="pSequenciaRetorno">Form field: "Sequência do retorno" Db type: Int</param>
        /// <param name="pCamposCarregar">Campos que devem ser carregados.</param>
        /// <returns>Tipo PagamentoEletronicoFrete_Retorno com as informações no banco.</returns>
        public DrateVio.Virtual.Types.PagamentoEletronicoFrete_Retorno Select(int pGrupo, int pEmpresa, long pSequencia, int pSequenciaRetorno, params string[] pCamposCarregar)
        {
            // The four key columns are combined with AND, so at most one return record is matched.
            StringBuilder _Comando = new StringBuilder();
            _Comando.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            _Comando.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            _Comando.AppendLine(ComandoSql.Where.Format("sequencia", "int8", ComandoSql.OperadorRelacional.Igual, pSequencia, ComandoSql.OperadorLogico.AND));
            _Comando.AppendLine(ComandoSql.Where.Format("sequenciaretorno", "int4", ComandoSql.OperadorRelacional.Igual, pSequenciaRetorno, ComandoSql.OperadorLogico.AND));
            // A null or empty field list falls back to the base overload that takes no field list.
            if ((pCamposCarregar != null) && (pCamposCarregar.Length > 0))
                return base.Select<DrateVio.Virtual.Types.PagamentoEletronicoFrete_Retorno>(_Comando.ToString(), pCamposCarregar);
            else
                return base.Select<DrateVio.Virtual.Types.PagamentoEletronicoFrete_Retorno>(_Comando.ToString());
        }
        /// <summary>
        /// Método para selecionar um registro passando cada chave da tabela como parâmetro.
        /// </summary>
        /// <param name="pGrupo">Form field: "Código do grupo" Db type: Int</param>
        /// <param name="pEmpresa">Form field: "Código da empresa" Db type: Int</param>
        /// <param name="pSequencia">Form field: "Sequencia do pagamento eletrônico de frete" Db type: BigInt</param>
        /// <param name="pSequenciaRetorno">Form field: "Sequência do retorno" Db type: Int</param>
        /// <returns>Tipo PagamentoEletronicoFrete_Retorno com as informações no banco.</returns>
        public DrateVio.Virtual.Types.PagamentoEletronicoFrete_Retorno Select(int pGrupo, int pEmpresa, long pSequencia, int pSequenciaRetorno)
        {
            // Passing null makes the params array null, so the other overload uses its
            // no-field-list branch.
            return Select(pGrupo, pEmpresa, pSequencia, pSequenciaRetorno, null);
        }

        /// <summary>
        /// Método responsável por gerar a sequência do campo Sequencia de PagamentoEletronicoFrete_Retorno.
        /// </summary>
        /// <returns>A chave caso seja possível. 0 # Caso contrário.</returns>
        public long GeraSequencia()
        {
            // Only the table name is passed, with every other argument NULL. The result is read as
            // a single scalar and converted to long.
            string _Comando = "SELECT fnc_sequence('pagamentoeletronicofrete_retorno',NULL,NULL,NULL,NULL,NULL,NULL)";
            return Convert.ToInt64(base.ExecuteScalar(_Comando));
        }

        /// <summary>
        /// Método responsável por obter o valor máximo para a coluna sequenciaretorno em uma tabela.
        /// </summary>
        /// <returns>O valor máximo + 1.</returns>
        public int GeraSequencia(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            /// Construindo as partes específicas da selagem
            ComandoSql.WhereCollection _Comando = new ComandoSql.WhereCollection();

            // This scopes the maximum to one freight payment, so sequenciaretorno restarts for
            // each (grupo, empresa, sequencia).
            _Comando.Add("grupo", "int", ComandoSql.OperadorRelacional.Igual, pGrupo);
            _Comando.Add("empresa", "int", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND);
            _Comando.Add("sequencia", "bigint", ComandoSql.OperadorRelacional.Igual, pSequenciaPEF, ComandoSql.OperadorLogico.AND);

            StringBuilder sbSqlMaxSequenciaRetorno = new StringBuilder();

            // COALESCE makes the first return of a payment get 1. For example, with existing
            // returns 1, 2 and 5, the result is 6.
            sbSqlMaxSequenciaRetorno.AppendLine("SELECT COALESCE(MAX(sequenciaretorno),0) + 1");
            sbSqlMaxSequenciaRetorno.AppendLine("FROM PagamentoEletronicoFrete_Retorno");
            sbSqlMaxSequenciaRetorno.AppendLine("WHERE ").AppendLine(_Comando.ToString());

            /// Retornando
            return Convert.ToInt32(base.ExecuteScalar(sbSqlMaxSequenciaRetorno.ToString()));
        }


        #endregion
    }
}
