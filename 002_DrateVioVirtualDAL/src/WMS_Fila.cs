namespace DrateVio.Virtual.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using DrateVio.Virtual.OpenAccess;

    /// <summary>
    /// Classe para instanciar o DAL do WMS_Fila.
    /// </summary>
    public class WMS_Fila : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="pConexao">Conexão a ser utilizada.</param>
        public WMS_Fila(PelvivioConnection pConexao)
            : base(pConexao)
        {
            /// Selando o schema e o nome da tabela
            Schema = "public";
            // Table shared by the queue query and the update below, which also name wms_fila
            // directly.
            Tabela = "wms_fila";
        }

        #endregion
        #region Metodos Públicos
        /// <summary>
        /// Método para selecionar um registro passando cada chave da tabela como parâmetro.
        /// </summary>
        /// <param name="pGrupo">Form field: "Código do grupo" Db type: Int</param>
        /// <param name="pEmpresa">Form field: "Código da empresa" Db type: Int</param>
        /// <param name="pFilial">Form field: "Código da filial do grupo de trabalho" Db type: Int</param>
        /// <param name="pUnidade">Form field: "Código da unidade de separação" Db type: Int</param>
        /// <param name="pDiferenciadorNumero">Form field: "Número do diferenciador de separação" Db type: Int</param>
        /// <param name="pNumero">Form field: "Número de separação" Db type: Int</param>
        /// <param name="pCamposCarregar">Campos que devem ser carregados.</param>
        /// <returns>Tipo WMS_Fila com as informações no banco.</returns>
        public DrateVio.Virtual.Types.WMS_Fila Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pNumero, params string[] pCamposCarregar)
        {
            // The six key columns are joined with AND, so one queued picking is matched.
            StringBuilder _Comando = new StringBuilder();
            _Comando.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            _Comando.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            _Comando.AppendLine(ComandoSql.Where.Format("filial", "int4", ComandoSql.OperadorRelacional.Igual, pFilial, ComandoSql.OperadorLogico.AND));
            _Comando.AppendLine(ComandoSql.Where.Format("unidade", "int4", ComandoSql.OperadorRelacional.Igual, pUnidade, ComandoSql.OperadorLogico.AND));
            _Comando.AppendLine(ComandoSql.Where.Format("diferenciadornumero", "int4", ComandoSql.OperadorRelacional.Igual, pDiferenciadorNumero, ComandoSql.OperadorLogico.AND));
            _Comando.AppendLine(ComandoSql.Where.Format("numero", "int4", ComandoSql.OperadorRelacional.Igual, pNumero, ComandoSql.OperadorLogico.AND));
            if ((pCamposCarregar != null) && (pCamposCarregar.Length > 0))
                return base.Select<DrateVio.Virtual.Types.WMS_Fila>(_Comando.ToString(), pCamposCarregar);
            else
                return base.Select<DrateVio.Virtual.Types.WMS_Fila>(_Comando.ToString());
        }
        /// <summary>
        /// Método para selecionar um registro passando cada chave da tabela como parâmetro.
        /// </summary>
        /// <param name="pGrupo">Form field: "Código do grupo" Db type: Int</param>
        /// <param name="pEmpresa">Form field: "Código da empresa" Db type: Int</param>
        /// <param name="pFilial">Form field: "Código da filial do grupo de trabalho" Db type: Int</param>
        /// <param name="pUnidade">Form field: "Código da unidade de separação" Db type: Int</param>
        /// <param name="pDiferenciadorNumero">Form field: "Número do diferenciador de separação" Db type: Int</param>
        /// <param name="pNumero">Form field: "Número de separação" Db type: Int</param>
        /// <returns>Tipo WMS_Fila com as informações no banco.</returns>
        public DrateVio.Virtual.Types.WMS_Fila Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pNumero)
        {
            return Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pNumero, null);
        }

        /// <summary>
        /// Método responsável por gerar a sequência do campo Sequencia de WMS_Fila.
        /// </summary>
        /// <returns>A chave caso seja possível. 0 # Caso contrário.</returns>
        public long GeraSequencia(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            // The four unit codes are written into the call in place of the @ placeholders. None
            // of the placeholder names is a prefix of another, so the replacements do not
            // interfere.
            string _Comando = "SELECT fnc_sequence('wms_fila', @Grupo, @Empresa, @Filial, @Unidade,NULL,NULL)";

            _Comando = _Comando.Replace("@Grupo", pGrupo.ToString());
            _Comando = _Comando.Replace("@Empresa", pEmpresa.ToString());
            _Comando = _Comando.Replace("@Filial", pFilial.ToString());
            _Comando = _Comando.Replace("@Unidade", pUnidade.ToString());

            // The scalar returned by fnc_sequence is converted to long.
            return Convert.ToInt64(base.ExecuteScalar(_Comando));
        }


        /// <summary>
        /// Método para retorna informações não impressas!
        /// </summary>
        public IList<DrateVio.Virtual.Types.WMS_Fila> listaNaoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDtEmissao)
        {
            // DISTINCT ON returns one row per picking, executor and validation combination.
            // Without ORDER BY, the row kept from each group is not fixed.
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT ");
            sql.AppendLine(" 	distinct on (grupo, empresa, filial, unidade, diferenciadornumerosip, numeroseparacaosip, validado, usuarioexecutor ) ");
            sql.AppendLine(" 	* ");
            sql.AppendLine(" FROM wms_fila  ");

            sql.AppendLine(" WHERE grupo = " + pGrupo);
            sql.AppendLine(" AND empresa = " + pEmpresa);
            sql.AppendLine(" AND filial = " + pFilial);
            sql.AppendLine(" AND unidade =  " + pUnidade);
            // The date is formatted as yyyyMMdd, so the comparison starts at midnight of that day
            // and any time of day in pDtEmissao is dropped.
            sql.AppendLine(" AND dtinc >= '" + pDtEmissao.ToString("yyyyMMdd") + "'");
            // A value of 1 marks pickings still waiting for automatic printing. marcaComoImpresso
            // moves them to 2.
            sql.AppendLine(" AND separacaovolumeimpressaautomatica = 1 ");

            return base.SelectByQueryString<List<DrateVio.Virtual.Types.WMS_Fila>>(sql.ToString());

        }

        /// <summary>
        /// Marca Como impresso
        /// </summary>
        public void marcaComoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                      int pDiferenciadorNumero, int pNumero, int? pValidado,
                                      int? pUsuarioEmissor)
        {
            // The WHERE clause matches the DISTINCT ON columns in listaNaoImpresso, so every
            // duplicate row of a listed picking is updated together.
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("update wms_fila ");
            sql.AppendLine("  set separacaovolumeimpressaautomatica = 2 ");
            sql.AppendLine(" WHERE grupo = " + pGrupo);
            sql.AppendLine(" 	AND empresa = " + pEmpresa);
            sql.AppendLine(" 	AND filial = " + pFilial);
            sql.AppendLine(" 	AND unidade =  " + pUnidade);
            sql.AppendLine(" 	AND diferenciadornumerosip =  " + pDiferenciadorNumero);
            sql.AppendLine(" 	AND numeroseparacaosip = " + pNumero);
            // A null validado or user code is matched with IS NULL.
            sql.AppendLine(" 	AND validado " + (pValidado.HasValue ? "= " + pValidado : "IS NULL"));
            sql.AppendLine(" 	AND usuarioexecutor " + (pUsuarioEmissor.HasValue ? "= " + pUsuarioEmissor : "IS NULL"));
            // Only rows still at 1 change, so repeating the call for the same picking updates no
            // further rows.
            sql.AppendLine(" 	AND separacaovolumeimpressaautomatica = 1 ");

            base.ExecuteNonQuery(sql.ToString());
        }

        #endregion
    }
}
