namespace DrateVio.Virtual.DAL
{
    using System;
    using System.Text;
    using DrateVio.Virtual.OpenAccess;

    /// <summary>
    /// Classe para instanciar o DAL do Unidade_Parametro.
    /// </summary>
    public class Unidade_Parametro : BaseDALFactory
    {
        /// <summary>
        /// Método responsável pela busca apenas para impressão de documentos
        /// </summary>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pFilial">Filial</param>
        /// <param name="pUnidade">Unidade</param>
        /// <param name="pTipoDocumento">Tipo Documento de Eventos</param>
        public DrateVio.Virtual.Types.Unidade_Parametro porDocumentoImpressao(int? pGrupo, int? pEmpresa, int? pFilial, int? pUnidade,
                                                                                    int pTipoDocumento)
        {
            // The key values are appended as text. A null int? adds nothing after the "=" sign.
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" SELECT ");
            sql.AppendLine(" 	* ");
            sql.AppendLine(" FROM ");
            sql.AppendLine(" 	unidade_parametro ");
            sql.AppendLine(" WHERE ");
            sql.AppendLine(" 	grupo                 = " + pGrupo);
            sql.AppendLine(" 	AND empresa           = " + pEmpresa);
            sql.AppendLine(" 	AND filial            = " + pFilial);
            sql.AppendLine(" 	AND unidade           = " + pUnidade);
            sql.AppendLine(" 	AND tipodocumento     = " + pTipoDocumento);

            // SelectByQueryString maps the result to a single Unidade_Parametro, unlike Select,
            // which builds its filter with ComandoSql.
            return base.SelectByQueryString<DrateVio.Virtual.Types.Unidade_Parametro>(sql.ToString());
        }
        #region Construtores

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="pConexao">Conexão a ser utilizada.</param>
        public Unidade_Parametro(PelvivioConnection pConexao)
            : base(pConexao)
        {
            /// Selando o schema e o nome da tabela
            Schema = "public";
            // The table name keeps its mixed case here. The hand-written query above uses the
            // lowercase form.
            Tabela = "Unidade_Parametro";
        }

        #endregion
        #region Metodos Públicos
        /// <summary>
        /// Método para selecionar um registro passando cada chave da tabela como parâmetro.
        /// </summary>
        /// <param name="pGrupo">Form field: "Código do grupo" Db type: Int</param>
        /// <param name="pEmpresa">Form field: "Códgigo da empresa" Db type: Int</param>
        /// <param name="pFilial">Form field: "Codigo da filial" Db type: Int</param>
        /// <param name="pUnidade">Form field: "Código da unidade" Db type: Int</param>
        /// <param name="pTipoDocumento">Form field: "Código tipo de documento" Db type: Int</param>
        /// <param name="pCamposCarregar">Campos que devem ser carregados.</param>
        /// <returns>Tipo Unidade_Parametro com as informações no banco.</returns>
        public DrateVio.Virtual.Types.Unidade_Parametro Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTipoDocumento, string[] pCamposCarregar)
        {
            // The five key columns are joined with AND, so one parameter row is matched per
            // document type of a unit.
            StringBuilder _Comando = new StringBuilder();
            _Comando.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            _Comando.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            _Comando.AppendLine(ComandoSql.Where.Format("filial", "int4", ComandoSql.OperadorRelacional.Igual, pFilial, ComandoSql.OperadorLogico.AND));
            _Comando.AppendLine(ComandoSql.Where.Format("unidade", "int4", ComandoSql.OperadorRelacional.Igual, pUnidade, ComandoSql.OperadorLogico.AND));
            _Comando.AppendLine(ComandoSql.Where.Format("tipodocumento", "int4", ComandoSql.OperadorRelacional.Igual, pTipoDocumento, ComandoSql.OperadorLogico.AND));
            // A null or empty field list makes the base overload load all columns.
            if ((pCamposCarregar != null) && (pCamposCarregar.Length > 0))
                return base.Select<DrateVio.Virtual.Types.Unidade_Parametro>(_Comando.ToString(), pCamposCarregar);
            else
                return base.Select<DrateVio.Virtual.Types.Unidade_Parametro>(_Comando.ToString());
        }
        /// <summary>
        /// Método para selecionar um registro passando cada chave da tabela como parâmetro.
        /// </summary>
        /// <param name="pGrupo">Form field: "Código do grupo" Db type: Int</param>
        /// <param name="pEmpresa">Form field: "Códgigo da empresa" Db type: Int</param>
        /// <param name="pFilial">Form field: "Codigo da filial" Db type: Int</param>
        /// <param name="pUnidade">Form field: "Código da unidade" Db type: Int</param>
        /// <param name="pTipoDocumento">Form field: "Código tipo de documento" Db type: Int</param>
        /// <returns>Tipo Unidade_Parametro com as informações no banco.</returns>
        public DrateVio.Virtual.Types.Unidade_Parametro Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTipoDocumento)
        {
            // Passes null explicitly, because this overload's array parameter is not declared
            // params.
            return Select(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento, null);
        }

        /// <summary>
        /// Método responsável por gerar a sequência do campo Unidade_Parametro de Unidade_Parametro.
        /// </summary>
        /// <returns>A chave caso seja possível. 0 # Caso contrário.</returns>
        public long GeraSequencia()
        {
            // Always throws. This table has no generated sequence, since its key is made up of the
            // caller's codes.
            throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"Unidade_Parametro\": Sem sequencia");
        }
        #endregion
    }
}
