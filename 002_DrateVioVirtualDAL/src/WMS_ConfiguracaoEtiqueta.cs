namespace DrateVio.Virtual.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using DrateVio.Virtual.OpenAccess;

    /// <summary>
    /// Classe para instanciar o DAL do WMS_ConfiguracaoEtiqueta.
    /// </summary>
    public class WMS_ConfiguracaoEtiqueta : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="pConexao">Conexão a ser utilizada.</param>
        public WMS_ConfiguracaoEtiqueta(PelvivioConnection pConexao)
            : base(pConexao)
        {
            /// Selando o schema e o nome da tabela
            Schema = "public";
            // Table used by Select. configuracaoUnidade names the same table directly in its SQL.
            Tabela = "wms_configuracaoetiqueta";
        }

        #endregion
        #region Metodos Públicos
        /// <summary>
        /// Método para selecionar um registro passando cada chave da tabela como parâmetro.
        /// </summary>
        /// <param name="pGrupo">Form field: "Código do grupo" Db type: Int</param>
        /// <param name="pEmpresa">Form field: "Código da empresa" Db type: Int</param>
        /// <param name="pFilial">Form field: "Código da filial" Db type: Int</param>
        /// <param name="pUnidade">Form field: "Código da unidade" Db type: Int</param>
        /// <param name="pCamposCarregar">Campos que devem ser carregados.</param>
        /// <returns>Tipo WMS_ConfiguracaoEtiqueta com as informações no banco.</returns>
        public DrateVio.Virtual.Types.WMS_ConfiguracaoEtiqueta Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, params string[] pCamposCarregar)
        {
            // The four unit keys are joined with AND. This is the full key used to pick one label
            // setting.
            StringBuilder _Comando = new StringBuilder();
            _Comando.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            _Comando.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            _Comando.AppendLine(ComandoSql.Where.Format("filial", "int4", ComandoSql.OperadorRelacional.Igual, pFilial, ComandoSql.OperadorLogico.AND));
            _Comando.AppendLine(ComandoSql.Where.Format("unidade", "int4", ComandoSql.OperadorRelacional.Igual, pUnidade, ComandoSql.OperadorLogico.AND));
            // Loads only the requested columns when any are given, and otherwise loads all of
            // them.
            if ((pCamposCarregar != null) && (pCamposCarregar.Length > 0))
                return base.Select<DrateVio.Virtual.Types.WMS_ConfiguracaoEtiqueta>(_Comando.ToString(), pCamposCarregar);
            else
                return base.Select<DrateVio.Virtual.Types.WMS_ConfiguracaoEtiqueta>(_Comando.ToString());
        }
        /// <summary>
        /// Método para selecionar um registro passando cada chave da tabela como parâmetro.
        /// </summary>
        /// <param name="pGrupo">Form field: "Código do grupo" Db type: Int</param>
        /// <param name="pEmpresa">Form field: "Código da empresa" Db type: Int</param>
        /// <param name="pFilial">Form field: "Código da filial" Db type: Int</param>
        /// <param name="pUnidade">Form field: "Código da unidade" Db type: Int</param>
        /// <returns>Tipo WMS_ConfiguracaoEtiqueta com as informações no banco.</returns>
        public DrateVio.Virtual.Types.WMS_ConfiguracaoEtiqueta Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            return Select(pGrupo, pEmpresa, pFilial, pUnidade, null);
        }

        /// <summary>
        /// Método responsável por gerar a sequência do campo WMS_ConfiguracaoEtiqueta de WMS_ConfiguracaoEtiqueta.
        /// </summary>
        /// <returns>A chave caso seja possível. 0 # Caso contrário.</returns>
        public long GeraSequencia()
        {
            // Always throws. The key is formed entirely by the unit codes, so there is nothing to
            // generate.
            throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"wms_configuracaoetiqueta\": Sem sequencia");
        }

        /// <summary>
        /// Método para trazer as configurações da unidade para impressão!
        /// </summary>
        public IList<DrateVio.Virtual.Types.WMS_ConfiguracaoEtiqueta> configuracaoUnidade(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            // Uses the same unit filter as Select, but returns every matching row as a list.
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT ");
            sql.AppendLine(" 	* ");
            sql.AppendLine(" FROM wms_configuracaoetiqueta  ");
            sql.AppendLine(" WHERE grupo = " + pGrupo);
            sql.AppendLine(" AND empresa = " + pEmpresa);
            sql.AppendLine(" AND filial = " + pFilial);
            sql.AppendLine(" AND unidade =  " + pUnidade);
            // The generic type argument is a List, so several rows can be mapped from one query.
            return base.SelectByQueryString<List<DrateVio.Virtual.Types.WMS_ConfiguracaoEtiqueta>>(sql.ToString());
        }
        #endregion
    }
}
