/*
 * Runs the PostgreSQL queries behind a mobile driver-journey feature. It checks that a vehicle
 * plate exists, validates a user login and loads that user's mobile feature flags, records journey
 * events and occurrences through database functions, and reads per-company button labels and
 * occurrence lists. Every method follows the same pattern: it builds SQL text in a StringBuilder,
 * doubles single quotes in string arguments through EscaparAspas, runs the text with
 * Generico.SelectByQueryString on PelvivioConection, reads the PgSqlDataReader, closes it and
 * returns a filled result object. VerificarLogin returns the grupo, empresa, filial and unidade
 * values that the later methods take as parameters.
 */
using Devart.Data.PostgreSql;
using System;
using System.Linq;
using System.Text;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.Util;


namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Holds no state of its own. Every method opens and closes its own readers on the connection
    /// passed to the constructor, so the methods can be called independently.
    /// </summary>
    public class Jornada : BaseDALFactory
    {
        /// <summary>
        /// Hands the connection to the base class. The queries below run on PelvivioConection,
        /// which this class does not declare.
        /// </summary>
        public Jornada(OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        { }

        /// <summary>
        /// Keeps a value inside a single-quoted SQL literal by doubling each apostrophe. For
        /// example, O'NEIL becomes O''NEIL. A null input becomes an empty string, so the query
        /// compares against ''.
        /// </summary>
        private static string EscaparAspas(string pValor)
        {
            return (pValor ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Only reports whether at least one veiculo row has the given placa. No vehicle data is
        /// read.
        /// </summary>
        public PelvivioJornada.RetornoRetornarVeiculo BuscarVeiculo(string pPlaca)
        {
            PelvivioJornada.RetornoRetornarVeiculo lRetorno = new PelvivioJornada.RetornoRetornarVeiculo();
            StringBuilder lSql = new StringBuilder();

            // Starts from the not-found state so that an empty result needs no extra branch. The
            // message embeds the plate as it was passed in, not the escaped form.
            lRetorno.encontrado = false;
            lRetorno.mensagem = "Veículo " + pPlaca + " não existe";

            // SELECT TRUE returns one constant per matching row, so only the existence of a row
            // matters.
            lSql.Append("SELECT TRUE ");
            lSql.Append("FROM veiculo ");
            lSql.AppendFormat("WHERE placa = '{0}' ", EscaparAspas(pPlaca));
            PgSqlDataReader lDbReader = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, lSql.ToString());
            
            // Duplicate plates just set the same two values again. Any row at all switches the
            // result to found.
            while (lDbReader.Read())
            {
                lRetorno.encontrado = true;
                lRetorno.mensagem = "Veículo existe";
            }
            lDbReader.Close();

            // sucesso is set once the reader has been read and closed, whether or not the plate
            // was found. Callers must check encontrado to know whether the vehicle exists.
            lRetorno.sucesso = true;
            return lRetorno;
        }

        /// <summary>
        /// Checks login in two stages. The first query decides whether the user exists. The second
        /// adds the password check and loads the user's identity and mobile configuration.
        /// </summary>
        public PelvivioJornada.RetornoVerificarLogin VerificarLogin(string pUsuario, string pSenha)
        {
            PelvivioJornada.RetornoVerificarLogin lRetorno = new PelvivioJornada.RetornoVerificarLogin();
            StringBuilder lSql = new StringBuilder();

            lRetorno.encontrado = false;

            // Matches the login name case-insensitively, or the external code exactly. The grupo
            // and empresa read here are later copied from this reader, not from the password
            // query.
            lSql.AppendFormat("SELECT TRUE, grupo, empresa ");
            lSql.AppendFormat(" FROM usuario ");
            lSql.AppendFormat("WHERE (upper(loginusuario) = UPPER('{0}') ", EscaparAspas(pUsuario));
            lSql.AppendFormat("OR cnpjcpfcodigoausuarioexterno = '{0}' ) ", EscaparAspas(pUsuario));

            
            PgSqlDataReader lDbReader = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, lSql.ToString());


            // An empty first result means the user is unknown. That leads to the message at the
            // bottom, not to a password check.
            if (lDbReader.HasRows)
            {
                // Each user row found by the first query triggers its own password query. If
                // several users match, every iteration overwrites lRetorno, so the last processed
                // row decides the outcome.
                while (lDbReader.Read())
                {
                    lSql= new StringBuilder();
                    lSql.Append("SELECT nomecompleto as razaosocial,  grupo, empresa, codigo, filial, unidade, cnpjcpfcodigoausuarioexterno ");
                    lSql.Append("FROM usuario ");
                    lSql.AppendFormat("WHERE (upper(loginusuario) = UPPER('{0}') ", EscaparAspas(pUsuario));
                    lSql.AppendFormat("OR cnpjcpfcodigoausuarioexterno = '{0}' ) ", EscaparAspas(pUsuario));
                    // Both sides are uppercased, so the password comparison is case-insensitive.
                    // Rows without an external code are excluded, so such users get "Senha
                    // incorreta" even with the right password.
                    lSql.AppendFormat("AND upper(senha)= upper('{0}') ", EscaparAspas(pSenha));
                    lSql.AppendFormat("AND cnpjcpfcodigoausuarioexterno IS NOT NULL ");
                    PgSqlDataReader lDbReaderSenha = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, lSql.ToString());
                    if (lDbReaderSenha.HasRows)
                    {
                        while (lDbReaderSenha.Read())
                        {
                            lRetorno.encontrado = true;
                            // grupo and empresa come from the outer reader's current row. The
                            // remaining identity fields come from the password query's row.
                            lRetorno.grupo = Convert.ToInt32(lDbReader["grupo"]);
                            lRetorno.empresa = Convert.ToInt32(lDbReader["empresa"]);
                            lRetorno.mensagem= "CPF e Senha corretos";
                            lRetorno.sucesso = true;
                            lRetorno.codigo = Convert.ToInt32(lDbReaderSenha["codigo"]);
                            lRetorno.filial = Convert.ToInt32(lDbReaderSenha["filial"]);
                            lRetorno.unidade = Convert.ToInt32(lDbReaderSenha["unidade"]);
                            lRetorno.nome = Convert.ToString(lDbReaderSenha["razaosocial"]);
                            lRetorno.cnpjcpfcodigo = Convert.ToString(lDbReaderSenha["cnpjcpfcodigoausuarioexterno"]);
                            // The password reader is closed and its variable reused for the
                            // configuration query. After the inner loop exhausts the configuration
                            // rows, the enclosing while's next Read returns false, so only the
                            // first password row is processed.
                            lSql = new StringBuilder();
                            lSql.Append("SELECT avamobileutilizadistribuicao,avamobileutilizajornada,avamobileutilizachecklist,avamobileutilizachat,avamobileutilizaagendamento ");
                            lSql.Append(" FROM usuario_configuracao ");
                            lSql.AppendFormat("WHERE usuario =  {0}", lRetorno.codigo);
                            lDbReaderSenha.Close();
                            lDbReaderSenha = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, lSql.ToString());

                            // If the user has no usuario_configuracao row, the five avamobile
                            // flags keep whatever values a new result object holds. A NULL in any
                            // flag column makes Convert.ToInt32 throw on DBNull.
                            if (lDbReaderSenha.HasRows)
                            {
                                while (lDbReaderSenha.Read())
                                {
                                    lRetorno.avamobileutilizaagendamento = Convert.ToInt32(lDbReaderSenha["avamobileutilizaagendamento"]);
                                    lRetorno.avamobileutilizadistribuicao = Convert.ToInt32(lDbReaderSenha["avamobileutilizadistribuicao"]);
                                    lRetorno.avamobileutilizajornada = Convert.ToInt32(lDbReaderSenha["avamobileutilizajornada"]);
                                    lRetorno.avamobileutilizachecklist = Convert.ToInt32(lDbReaderSenha["avamobileutilizachecklist"]);
                                    lRetorno.avamobileutilizachat = Convert.ToInt32(lDbReaderSenha["avamobileutilizachat"]);
                                }
                            }

                        }
                    }
                    else
                    {
                       
                        // Clears any identity data that an earlier outer-loop iteration may have
                        // filled in, so a failed password check never returns a partial login.
                        lRetorno.encontrado = false;
                        lRetorno.grupo = null;
                        lRetorno.empresa = null;
                        lRetorno.mensagem = "Senha incorreta";
                        lRetorno.sucesso = false;
                        lRetorno.nome = null;
                        lRetorno.codigo = null;
                        lRetorno.filial = null;
                        lRetorno.unidade = null;
                    }
                    // Closes whichever reader the variable now points to: either the configuration
                    // reader or the unmatched password reader.
                    lDbReaderSenha.Close();

                    
                }
            }
            else
            {
                // Nothing was assigned to codigo, filial or unidade on this path, so they are not
                // cleared here.
                lRetorno.encontrado = false;
                lRetorno.grupo = null;
                lRetorno.empresa = null;
                lRetorno.mensagem = "Usuário incorreto ou não configurado para acesso ao PelvivioMobile";
                lRetorno.sucesso = false;
                lRetorno.nome = null;
            }
            lDbReader.Close();
            // The service version is attached on every path, success or failure. The "versao" app
            // setting must exist, because ToString on a missing key throws NullReferenceException.
            lRetorno.versaows = System.Configuration.ConfigurationManager.AppSettings["versao"].ToString();
            return lRetorno;
        }

        /// <summary>
        /// Records a journey event for a driver. It first resolves grupo and empresa from the
        /// driver's cadastro link, then calls fnc_jornadamotorista_incluir. pFusoHorario does not
        /// enter the SQL.
        /// </summary>
        public PelvivioJornada.RetornoSincronizar Sincronizar(string pCpf, string pDtinicio, int pTipoJornada, int pFusoHorario, string pVeiculo, decimal pLatitude, decimal pLongitude)
        {
            
            PelvivioJornada.RetornoSincronizar lRetorno = new  PelvivioJornada.RetornoSincronizar();
            StringBuilder lSql = new StringBuilder();
            lRetorno.sucesso = false;
            // If the CPF has no cadastro_vinculo_parametro row, these stay 0. The insert function
            // is still called, with grupo 0 and empresa 0.
            int grupo = 0;
            int empresa = 0;


            lSql = new StringBuilder();
            lSql.Append("SELECT razaosocial,  grupo, empresa ");
            lSql.Append("FROM cadastro_vinculo_parametro ");
            lSql.Append("JOIN cadastro on cadastro_vinculo_parametro.cnpjcpfcodigo = cadastro.codigo ");
            // The join only confirms that a cadastro row exists. razaosocial is selected but never
            // read.
            lSql.AppendFormat("WHERE cnpjcpfcodigo = '{0}' ", EscaparAspas(pCpf));



            PgSqlDataReader  lDbReader = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, lSql.ToString());

            if (lDbReader.HasRows)
            {
                // With several linked rows, the last row read supplies grupo and empresa.
                while (lDbReader.Read())
                {
                    grupo = Convert.ToInt32(lDbReader["grupo"]);
                    empresa = Convert.ToInt32(lDbReader["empresa"]);

                }
            }
            lDbReader.Close();


            lSql = new StringBuilder();
            // Arguments are positional, so their order must match the database function's
            // parameter list. The carreta slot is always passed as SQL null.
            lSql.Append("SELECT * FROM ");
            lSql.Append("fnc_jornadamotorista_incluir( ");
            lSql.AppendFormat("{0},", grupo);
            lSql.AppendFormat("{0},", empresa);
            lSql.AppendFormat("'{0}',", EscaparAspas(pVeiculo));
            lSql.Append("null, ");//carreta
            lSql.AppendFormat("{0},", pTipoJornada);//tipodejornada
            // The start date goes in as a quoted text literal, so PostgreSQL has to parse it into
            // the function's parameter type.
            lSql.AppendFormat("'{0}', ", EscaparAspas(pDtinicio));//pDtTransmissao
            lSql.AppendFormat("'{0}', ", EscaparAspas(pCpf));//pMotorista
            // Invariant culture guarantees a dot as the decimal separator. For example, -23.5505
            // stays one argument. A comma culture would produce -23,5505, which SQL reads as two
            // arguments and the call would no longer fit the function.
            lSql.AppendFormat("{0}, ", pLatitude.ToString(System.Globalization.CultureInfo.InvariantCulture));//Latitude //pLatitude
            lSql.AppendFormat("{0})",pLongitude.ToString(System.Globalization.CultureInfo.InvariantCulture));//Longitude //pLongitude
            
            PgSqlDataReader lDbReader2 = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, lSql.ToString());
            
            // Success means the function returned at least one row. The row contents are not
            // inspected.
            while (lDbReader2.Read())
            {
                lRetorno.sucesso = true;
                
            }
            lDbReader2.Close();

            // The message mirrors sucesso, so callers get a fixed text in both cases.
            lRetorno.mensagem = lRetorno.sucesso ? "Registro Sincronizado" : "Registro não sincronizado.";

            return lRetorno;
        }


        /// <summary>
        /// Loads the nine event-button labels and nine vehicle-required flags configured for one
        /// grupo/empresa pair in empresa_configuracao.
        /// </summary>
        public PelvivioJornada.RetornoVerificarNomenclaturaBotoes VerificarNomenclaturaBotoes(int pGrupo, int pEmpresa)
        {
            PelvivioJornada.RetornoVerificarNomenclaturaBotoes lRetorno = new PelvivioJornada.RetornoVerificarNomenclaturaBotoes();
            StringBuilder lSql = new StringBuilder();
            lRetorno.sucesso = false;

            lSql = new StringBuilder();
            lSql.Append("SELECT ");
            lSql.Append("descricaotipojornadainiciodedirecao, ");
            lSql.Append("descricaotipojornadaparadaparadescanso, ");
            lSql.Append("descricaotipojornadaparadaparaintervalo, ");
            lSql.Append("descricaotipojornadaparadaparaespera, ");
            lSql.Append("descricaotipojornadareiniciodeviagem, ");
            lSql.Append("descricaotipojornadafimdejornada, ");
            lSql.Append("descricaotipojornadainiciodejornada, ");
            lSql.Append("descricaotipojornadafimdedirecao, ");
            lSql.Append("descricaotipojornadaparadaparaabastecimento,  ");

            lSql.Append("obrigatorioveiculojornadainiciodedirecao,  ");
            lSql.Append("obrigatorioveiculojornadaparadaparadescanso,  ");
            lSql.Append("obrigatorioveiculojornadaparadaparaintervalo,  ");
            lSql.Append("obrigatorioveiculojornadaparadaparaespera,  ");
            lSql.Append("obrigatorioveiculojornadareiniciodeviagem,  ");
            lSql.Append("obrigatorioveiculojornadafimdejornada,  ");
            lSql.Append("obrigatorioveiculojornadainiciodejornada,  ");
            lSql.Append("obrigatorioveiculojornadafimdedirecao,  ");
            lSql.Append("obrigatorioveiculojornadaparadaparaabastecimento ");

            lSql.Append("FROM ");
            lSql.Append("empresa_configuracao ");
            lSql.Append("WHERE ");
            // grupo and empresa are int parameters formatted directly, so no quoting or escaping
            // is needed.
            lSql.AppendFormat("grupo = {0}  ", pGrupo);
            lSql.AppendFormat("AND empresa = {0} ", pEmpresa);



            PgSqlDataReader lDbReader = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, lSql.ToString());

            
            

            // sucesso becomes true only if a configuration row exists. If several rows match, the
            // last one read supplies every field.
            if (lDbReader.HasRows)
            {
                while (lDbReader.Read())
                {

                    lRetorno.sucesso = true;
                    // Convert.ToString turns a NULL label (DBNull) into an empty string. The
                    // Convert.ToInt32 flags below, by contrast, throw on NULL.
                    lRetorno.descricaoFimDeDirecao = Convert.ToString(lDbReader["descricaotipojornadafimdedirecao"]);
                    lRetorno.descricaoFimdeJornada = Convert.ToString(lDbReader["descricaotipojornadafimdejornada"]);
                    lRetorno.descricaoInicioDeDirecao = Convert.ToString(lDbReader["descricaotipojornadainiciodedirecao"]);
                    lRetorno.descricaoInicioDeJornada = Convert.ToString(lDbReader["descricaotipojornadainiciodejornada"]);
                    lRetorno.descricaoParadaAbastecimento = Convert.ToString(lDbReader["descricaotipojornadaparadaparaabastecimento"]);
                    lRetorno.descricaoParadaParaDescanso = Convert.ToString(lDbReader["descricaotipojornadaparadaparadescanso"]);
                    lRetorno.descricaoParadaParaEspera = Convert.ToString(lDbReader["descricaotipojornadaparadaparaespera"]);
                    lRetorno.descricaoParadaparaIntervalo = Convert.ToString(lDbReader["descricaotipojornadaparadaparaintervalo"]);
                    lRetorno.descricaoReinicioDeViagem = Convert.ToString(lDbReader["descricaotipojornadareiniciodeviagem"]);




                    lRetorno.obrigatorioveiculojornadainiciodedirecao = Convert.ToInt32(lDbReader["obrigatorioveiculojornadainiciodedirecao"]);
                    lRetorno.obrigatorioveiculojornadaparadaparadescanso = Convert.ToInt32(lDbReader["obrigatorioveiculojornadaparadaparadescanso"]);
                    lRetorno.obrigatorioveiculojornadaparadaparaintervalo = Convert.ToInt32(lDbReader["obrigatorioveiculojornadaparadaparaintervalo"]);
                    lRetorno.obrigatorioveiculojornadaparadaparaespera = Convert.ToInt32(lDbReader["obrigatorioveiculojornadaparadaparaespera"]);
                    lRetorno.obrigatorioveiculojornadareiniciodeviagem = Convert.ToInt32(lDbReader["obrigatorioveiculojornadareiniciodeviagem"]);
                    lRetorno.obrigatorioveiculojornadafimdejornada = Convert.ToInt32(lDbReader["obrigatorioveiculojornadafimdejornada"]);
                    lRetorno.obrigatorioveiculojornadainiciodejornada = Convert.ToInt32(lDbReader["obrigatorioveiculojornadainiciodejornada"]);
                    lRetorno.obrigatorioveiculojornadafimdedirecao = Convert.ToInt32(lDbReader["obrigatorioveiculojornadafimdedirecao"]);
                    lRetorno.obrigatorioveiculojornadafimdedirecao = Convert.ToInt32(lDbReader["obrigatorioveiculojornadafimdedirecao"]);
                    lRetorno.obrigatorioveiculojornadaparadaparaabastecimento = Convert.ToInt32(lDbReader["obrigatorioveiculojornadaparadaparaabastecimento"]);
                }
            }
            lDbReader.Close();
            
            return lRetorno;
        }

        /// <summary>
        /// Lists the active occurrence types for a grupo/empresa that are marked to be offered
        /// among journey events.
        /// </summary>
        public DrateVio.Virtual.Types.PelvivioMobile.PelvivioJornada.RetornoBuscaOcorrenciaJornada buscaOcorrenciaJornada(int grupo, int empresa)
        {
            DrateVio.Virtual.Types.PelvivioMobile.PelvivioJornada.RetornoBuscaOcorrenciaJornada lRetorno = new DrateVio.Virtual.Types.PelvivioMobile.PelvivioJornada.RetornoBuscaOcorrenciaJornada();

            StringBuilder lSql = new StringBuilder();
            lRetorno.sucesso = false;

            // COALESCE turns a NULL image maximum into 0. The other integer columns are not
            // coalesced, so a NULL in any of them makes Convert.ToInt32 throw.
            lSql.AppendFormat("SELECT  grupo, empresa, codigo, descricao, realizareentrega, ocorrenciapadraoentregamobile, COALESCE(avamobilemaximoimagem, 0) AS avamobilemaximoimagem , avamobileobrigatorioimagem,  ");
            lSql.AppendFormat(" avamobileenviaimagem, avamobiledescricaoocorrenciaeventojornada ");
            lSql.AppendFormat("FROM ocorrencia ");
            lSql.AppendFormat("WHERE  grupo = {0} ", grupo);
            lSql.AppendFormat("AND empresa = {0} ", empresa);
            // Both filters compare against 1, so rows flagged with any other value are left out.
            lSql.AppendFormat("AND  avamobileadicionarocorrenciaeventosjornada = 1 ");
            lSql.AppendFormat("AND ativoinativo = 1 ");

            

             PgSqlDataReader lDbReader = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, lSql.ToString());

            // Each row becomes one ListaOcorrencia appended to lRetorno.Ocorrencia in reader
            // order. With no rows, sucesso stays false.
            while (lDbReader.Read())
            {
                lRetorno.sucesso = true;

                DrateVio.Virtual.Types.PelvivioMobile.PelvivioJornada.ListaOcorrencia lRetornoOcor = new DrateVio.Virtual.Types.PelvivioMobile.PelvivioJornada.ListaOcorrencia();

                lRetornoOcor.codigo = Convert.ToInt32(lDbReader["codigo"]);
                lRetornoOcor.descricao = Convert.ToString(lDbReader["descricao"]);
                lRetornoOcor.empresa = Convert.ToInt32(lDbReader["empresa"]);
                lRetornoOcor.grupo = Convert.ToInt32(lDbReader["grupo"]);
                lRetornoOcor.realizareentrega = Convert.ToInt32(lDbReader["realizareentrega"]);
                lRetornoOcor.ocorrenciapadraoentregamobile = Convert.ToInt32(lDbReader["ocorrenciapadraoentregamobile"]);
                lRetornoOcor.avamobileenviaimagem = Convert.ToInt32(lDbReader["avamobileenviaimagem"]);
                lRetornoOcor.avamobilemaximoimagem = Convert.ToInt32(lDbReader["avamobilemaximoimagem"]);
                lRetornoOcor.avamobileobrigatorioimagem = Convert.ToInt32(lDbReader["avamobileobrigatorioimagem"]);
                lRetornoOcor.avamobiledescricaoocorrenciaeventojornada = Convert.ToString(lDbReader["avamobiledescricaoocorrenciaeventojornada"]);

                lRetorno.Ocorrencia.Add(lRetornoOcor);
            }
            lDbReader.Close();

            return lRetorno;
        }
        /// <summary>
        /// Records one occurrence for a driver and vehicle by calling
        /// fnc_avamobile_jornada_insere_ocorrencia. Unlike Sincronizar, the caller supplies grupo,
        /// empresa, filial and unidade directly.
        /// </summary>
        public PelvivioJornada.RetornoSincronizar sincronizaOcorrencia(int grupo,
                                                                    int empresa,
                                                                    int filial,
                                                                    int unidade,
                                                                    string veiculo, 
                                                                    string motorista, 
                                                                    string dataOcorrencia,
                                                                    int ocorrencia, 
                                                                    decimal latitude, 
                                                                    decimal longitude)
        {

            PelvivioJornada.RetornoSincronizar lRetorno = new PelvivioJornada.RetornoSincronizar();
            StringBuilder lSql = new StringBuilder();
            

            lSql = new StringBuilder();
            // Arguments are positional and must match the function's parameter order. Text values
            // are quoted and escaped; numbers are written bare.
            lSql.Append("SELECT * FROM ");
            lSql.Append("fnc_avamobile_jornada_insere_ocorrencia( ");
            lSql.AppendFormat("{0},", grupo);
            lSql.AppendFormat("{0},", empresa);
            lSql.AppendFormat("{0},", filial);
            lSql.AppendFormat("{0},", unidade);
            lSql.AppendFormat("'{0}',", EscaparAspas(veiculo));
            lSql.AppendFormat("'{0}', ", EscaparAspas(motorista));
            lSql.AppendFormat("'{0}', ", EscaparAspas(dataOcorrencia));
            lSql.AppendFormat("{0},", ocorrencia);
            // Coordinates use invariant culture so the decimal separator is a dot. A comma would
            // split one coordinate into two SQL arguments.
            lSql.AppendFormat("{0}, ", latitude.ToString(System.Globalization.CultureInfo.InvariantCulture));//Latitude //pLatitude
            lSql.AppendFormat("{0})", longitude.ToString(System.Globalization.CultureInfo.InvariantCulture));//Longitude //pLongitude

            PgSqlDataReader lDbReader2 = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, lSql.ToString());

            // sucesso is only ever set to true here, once per returned row. It is never assigned
            // false in this method.
            while (lDbReader2.Read())
            {
                lRetorno.sucesso = true;

            }
            lDbReader2.Close();

            // As in Sincronizar, the message reflects whether the function returned any row.
            lRetorno.mensagem = lRetorno.sucesso ? "Registro Sincronizado" : "Registro não sincronizado.";

            return lRetorno;
        }
    }
}
