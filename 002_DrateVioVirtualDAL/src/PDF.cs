namespace DrateVio.Virtual.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using DrateVio.Virtual.OpenAccess;

    using DA = DrateVio.Virtual.Types.Arquivo;

    /// <summary>
    /// Classe para instanciar o DAL do PDF.
    /// </summary>
    public class PDF : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="pConexao">Conexão a ser utilizada.</param>
        public PDF(PelvivioConnection pConexao)
            : base(pConexao)
        {
            /// Selando o schema e o nome da tabela
            Schema = "arquivo";
            // The table lives in the arquivo schema, not public, unlike the other tables here.
            Tabela = "pdf";
        }

        #endregion
        #region Metodos Públicos
        /// <summary>
        /// Método para selecionar um registro passando cada chave da tabela como parâmetro.
        /// </summary>
        /// <param name="pSequencia">Form field: "Código sequencial de documentos eportal" Db type: BigInt</param>
        /// <param name="pCamposCarregar">Campos que devem ser carregados.</param>
        /// <returns>Tipo PDF com as informações no banco.</returns>
        public DrateVio.Virtual.Types.Arquivo.PDF Select(long pSequencia, params string[] pCamposCarregar)
        {
            // Looks up by sequencia alone, the only key of arquivo.pdf.
            StringBuilder _Comando = new StringBuilder();
            _Comando.AppendLine(ComandoSql.Where.Format("sequencia", "int8", ComandoSql.OperadorRelacional.Igual, pSequencia));
            // A null or empty field list loads every column through the base overload.
            if ((pCamposCarregar != null) && (pCamposCarregar.Length > 0))
                return base.Select<DA.PDF>(_Comando.ToString(), pCamposCarregar);
            else
                return base.Select<DA.PDF>(_Comando.ToString());
        }
        /// <summary>
        /// Método para selecionar um registro passando cada chave da tabela como parâmetro.
        /// </summary>
        /// <param name="pSequencia">Form field: "Código sequencial de documentos eportal" Db type: BigInt</param>
        /// <returns>Tipo PDF com as informações no banco.</returns>
        public DrateVio.Virtual.Types.Arquivo.PDF Select(long pSequencia)
        {
            return Select(pSequencia, null);
        }

        /// <summary>
        /// Método responsável por gerar a sequência do campo Sequencia de PDF.
        /// </summary>
        /// <returns>A chave caso seja possível. 0 # Caso contrário.</returns>
        public long GeraSequencia()
        {
            // Always throws. Sequence values for arquivo.pdf are not produced by this class.
            throw new NotImplementedException("Não foi possivel gerar a sequência da tabela arquivo.pdf: Tabela inexistente");
        }

        /// <summary>
        /// Método para selecionar uma coleção de documentoeportal.
        /// Só deve ser usado como paginação quando for do tipo documento. (Em outra case o comportamento será impredicível)
        /// ATENÇÃO: Processo que besca mais de um documento na tabela pdf.
        /// </summary>
        public List<DA.PDF> SelectDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                            int pDiferenciadorNumero, int pSerie, int pNumeroSequencia)
        {
            // Each filter value is an int written straight into the text, so the condition holds
            // only digits and keywords.
            StringBuilder _where = new StringBuilder();
            _where.AppendFormat(" grupo = {0}", pGrupo);
            _where.AppendFormat(" and empresa = {0}",  pEmpresa);
            _where.AppendFormat(" and filial = {0}",  pFilial);
            _where.AppendFormat(" and unidade = {0}",  pUnidade);
            _where.AppendFormat(" and diferenciadornumero = {0}",  pDiferenciadorNumero);
            _where.AppendFormat(" and serie = {0}",  pSerie);
            _where.AppendFormat(" and numerosequencia = {0}", pNumeroSequencia);

            // Schema and table are written out in full here, so this query does not depend on the
            // Schema and Tabela settings.
            string _queryString = "SELECT * FROM arquivo.pdf WHERE " + _where.ToString();

            // Runs through Generico rather than the base Select, so several rows come back as a
            // list. A document with no PDF yields whatever this helper returns for zero rows.
            return Generico.SelectByQueryString<List<DA.PDF>>(base.PelvivioConection, _queryString);
        }

        /// <summary>
        /// Verifica se existe alguma referencia no PDF para o documento!
        /// </summary>
        public bool Exists(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                    int pDiferenciadorNumero, int pSerie, int pNumeroSequencia)
        {
            // These are the same seven filters as SelectDocumento, built with WhereCollection, so
            // both methods agree on what counts as a match for a document.
            ComandoSql.WhereCollection _where = new ComandoSql.WhereCollection();
            _where.Add("grupo", "int", ComandoSql.OperadorRelacional.Igual, pGrupo);
            _where.Add("empresa", "int", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND);
            _where.Add("filial", "int", ComandoSql.OperadorRelacional.Igual, pFilial, ComandoSql.OperadorLogico.AND);
            _where.Add("unidade", "int", ComandoSql.OperadorRelacional.Igual, pUnidade, ComandoSql.OperadorLogico.AND);
            _where.Add("diferenciadornumero", "int", ComandoSql.OperadorRelacional.Igual, pDiferenciadorNumero, ComandoSql.OperadorLogico.AND);
            _where.Add("serie", "int", ComandoSql.OperadorRelacional.Igual, pSerie, ComandoSql.OperadorLogico.AND);
            _where.Add("numerosequencia", "int", ComandoSql.OperadorRelacional.Igual, pNumeroSequencia, ComandoSql.OperadorLogico.AND);

            // Only checks whether a row exists. No PDF content is loaded.
            return base.Exists(_where.ToString());
        }




        #endregion
    }
}
