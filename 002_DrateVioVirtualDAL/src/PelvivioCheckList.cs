/*
 * Vehicle inspection checklist data access against PostgreSQL: each method builds SQL text with
 * its arguments written inline, runs it through Generico.SelectByQueryString on the connection
 * held by the base class, and maps the rows into CheckListTipos result objects.
 * buscaQuestionarioVeiculo lists the questionnaires linked to a vehicle. adicionarAvaliacaoQuestao
 * and adicionarQuestionarioResposta call fnc_dratevioi_avaliacao_incluir with the same eight
 * arguments, one reading question columns and the other answer columns. enviaRespostaAvaliacao and
 * finalizaAvaliacao pass answers and the closing data to their own database functions. Text
 * arguments go through EscaparTexto, and the coordinates are formatted with the invariant culture;
 * the class keeps no state of its own.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PelvivioMobile;
using Devart.Data.PostgreSql;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using CheckListTipos = DrateVio.Virtual.Types.PelvivioMobile.PelvivioCheckList;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Every public method opens, reads and disposes its own reader, so calls do not depend on each
    /// other through this object.
    /// </summary>
    public class PelvivioCheckList : BaseDALFactory
    {

        /// <summary>
        /// The connection goes to the base class, and every query here runs on it through
        /// PelvivioConection.
        /// </summary>
        public PelvivioCheckList(PelvivioConnection pConexao)
            : base(pConexao)
        { }

        /// <summary>
        /// Prepares a value for the PostgreSQL E'...' literals used below, where a backslash starts
        /// an escape sequence: each backslash is doubled first and then each single quote is
        /// doubled. For example, O'Neil\A becomes O''Neil\\A. A null value stays null, and
        /// AppendFormat writes it as an empty literal E''.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Calls fnc_dratevioi_avaliacao_incluir and returns one item per question.
        /// adicionarQuestionarioResposta calls the same function with the same arguments but
        /// returns the answer options instead.
        /// </summary>
        public CheckListTipos.RetornoAdicionarAvaliacaoQuestao adicionarAvaliacaoQuestao(int grupo, int empresa, string veiculo, string cliente, 
                                                       int vinculo, int usuario, double latitude, double longitude)
        {
            // The query selects the question-level columns from the function's output, one row per
            // question.
            StringBuilder objStringBuilder = new StringBuilder();

            CheckListTipos.RetornoAdicionarAvaliacaoQuestao aRetorno = new CheckListTipos.RetornoAdicionarAvaliacaoQuestao();
            // sucesso stays false if the function returns no rows.
            aRetorno.sucesso = false;

            // DISTINCT ON keeps one row per group, company, inspection code and question sequence.
            // The same function output also carries sequenciaresposta, read by
            // adicionarQuestionarioResposta, so it can hold several rows for one question.
            objStringBuilder.Append("SELECT DISTINCT ON (grupo, empresa, codigoavaliacao, sequenciaquestao) ");
            objStringBuilder.Append("        grupo,  ");
            objStringBuilder.Append("        empresa, ");
            objStringBuilder.Append("        codigo as codigoavaliacao,  ");
            objStringBuilder.Append("        sequencia as sequenciaquestao,  ");
            objStringBuilder.Append("        dtemissao,  ");
            objStringBuilder.Append("        utilizacao,  ");
            objStringBuilder.Append("        tipoitem,  ");
            objStringBuilder.Append("        obrigatorioobservacao,  ");
            objStringBuilder.Append("        obrigatorioimagem,  ");
            objStringBuilder.Append("        respostapadrao as codigorespostapadrao,  ");
            objStringBuilder.Append("        grupoquestionariodescricao,  ");
            objStringBuilder.Append("        questaodescricao,  ");
            objStringBuilder.Append("        veiculo,  ");
            objStringBuilder.Append("        tipoveiculo,  ");
            objStringBuilder.Append("        questaocomplementodescricao, ");
            objStringBuilder.Append("        ultimomarcadorveiculo, ");
            objStringBuilder.Append("        erro, ");
            objStringBuilder.Append("        erromensagem");
            objStringBuilder.Append("        FROM fnc_dratevioi_avaliacao_incluir( ");
            objStringBuilder.AppendFormat(" {0}, ", grupo);
            objStringBuilder.AppendFormat(" {0}, ", empresa);
            // The E prefix makes the backslashes doubled by EscaparTexto read back as single
            // backslashes.
            objStringBuilder.AppendFormat(" E'{0}',  ", EscaparTexto(veiculo));
            objStringBuilder.AppendFormat(" E'{0}',  ", EscaparTexto(cliente));
            objStringBuilder.AppendFormat(" {0},  ", vinculo);
            objStringBuilder.AppendFormat(" {0},  ", usuario);
            // Invariant formatting always writes a dot as the decimal separator, so -23.55 stays
            // -23.55 and is not written as -23,55, which would read as two arguments in the call.
            objStringBuilder.AppendFormat(CultureInfo.InvariantCulture, " {0},  ", latitude);
            objStringBuilder.AppendFormat(CultureInfo.InvariantCulture, " {0})  ", longitude);

            // The using statement covers the while loop that follows, so the reader is disposed
            // once all rows have been read or an exception leaves the loop.
            using (PgSqlDataReader dr = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, objStringBuilder.ToString()))

            while (dr.Read())
            {
                // sucesso is set again on every row, so it reflects the last row read. For
                // example, rows ok, ok, erro end with sucesso false and two items. A row with erro
                // adds no item, and its message is not kept.
                if (Convert.ToBoolean(dr["erro"]))
                {
                    aRetorno.sucesso = false;
                }
                else
                {
                    aRetorno.sucesso = true;

                    // outNum is reused by the TryParse conversion in the initializer below.
                    int outNum;
                    // Convert.ToString turns a NULL column into empty text, but Convert.ToInt32
                    // throws on NULL, so every integer column here except codigorespostapadrao
                    // must be non-null.
                    CheckListTipos.ListaAvaliacaoQuestao qList = new CheckListTipos.ListaAvaliacaoQuestao
                    {
                        codigoAvaliacao = Convert.ToInt32(dr["codigoavaliacao"]),
                        dataEmissao = Convert.ToString(dr["dtemissao"]),
                        descricaoQuestao = Convert.ToString(dr["questaodescricao"]),
                        empresaAvaliacao = Convert.ToInt32(dr["empresa"]),
                        veiculo = Convert.ToString(dr["veiculo"]),
                        grupoAvaliacao = Convert.ToInt32(dr["grupo"]),
                        grupoAvaliacaoDescricao = Convert.ToString(dr["grupoquestionariodescricao"]),
                        mensagemErro = Convert.ToString(dr["erromensagem"]),
                        questaoComplementoDescricao = Convert.ToString(dr["questaocomplementodescricao"]),
                        codigoRespostaPadrao = (int.TryParse(dr["codigorespostapadrao"].ToString(), out outNum)) ? (int?)outNum : null,
                        obrigatorioImagem = Convert.ToInt32(dr["obrigatorioimagem"]),
                        obrigatorioObservacao = Convert.ToInt32(dr["obrigatorioobservacao"]),
                        sequenciaQuestao = Convert.ToInt32(dr["sequenciaquestao"]),
                        tipoResposta = Convert.ToInt32(dr["tipoitem"]),
                        tipoVeiculo = Convert.ToInt32(dr["tipoveiculo"]),
                        ultimoMarcador = Convert.ToInt32(dr["ultimomarcadorveiculo"]),
                        utilizacao = Convert.ToInt32(dr["utilizacao"])
                    };

                    // aRetorno.itens is used without being created here, so the result type must
                    // provide the list.
                    aRetorno.itens.Add(qList);
                }
            }

           

            return aRetorno;
        }


        /// <summary>
        /// Runs the same function call as adicionarAvaliacaoQuestao but reads the answer columns,
        /// with every row kept and no DISTINCT ON. Each item is one answer option of one question.
        /// </summary>
        public CheckListTipos.RetornoAdicionarAvaliacaoResposta adicionarQuestionarioResposta(int grupo, int empresa, string veiculo, string cliente,
                                                      int vinculo, int usuario, double latitude, double longitude)
        {
            StringBuilder objStringBuilder = new StringBuilder();

            CheckListTipos.RetornoAdicionarAvaliacaoResposta aRetorno = new CheckListTipos.RetornoAdicionarAvaliacaoResposta();
            // sucesso stays false if no rows come back.
            aRetorno.sucesso = false;

            objStringBuilder.Append("SELECT ");
            objStringBuilder.Append("        grupo,  ");
            objStringBuilder.Append("        empresa, ");
            objStringBuilder.Append("        codigo as codigoavaliacao,  ");
            objStringBuilder.Append("        sequencia as sequenciaquestao,  ");
            objStringBuilder.Append("        sequenciaresposta as codigoresposta ,  ");
            objStringBuilder.Append("        obrigatorioobservacaoresposta,  ");
            objStringBuilder.Append("        respostapadrao,  ");
            objStringBuilder.Append("        respostadescricao,  ");
            objStringBuilder.Append("        veiculo,  ");
            objStringBuilder.Append("        grupoquestionariodescricao,  ");
            objStringBuilder.Append("        erro, ");
            objStringBuilder.Append("        erromensagem");
            objStringBuilder.Append("        FROM fnc_dratevioi_avaliacao_incluir( ");
            objStringBuilder.AppendFormat(" {0}, ", grupo);
            objStringBuilder.AppendFormat(" {0}, ", empresa);
            objStringBuilder.AppendFormat(" E'{0}',  ", EscaparTexto(veiculo));
            objStringBuilder.AppendFormat(" E'{0}',  ", EscaparTexto(cliente));
            objStringBuilder.AppendFormat(" {0},  ", vinculo);
            objStringBuilder.AppendFormat(" {0},  ", usuario);
            objStringBuilder.AppendFormat(CultureInfo.InvariantCulture, " {0},  ", latitude);
            objStringBuilder.AppendFormat(CultureInfo.InvariantCulture, " {0})  ", longitude);
            // ORDER BY uses the output aliases, so the items are grouped by question with the
            // options in answer order.
            objStringBuilder.Append(" ORDER BY grupo, empresa, codigoavaliacao, sequenciaquestao, codigoresposta ");

            // The reader is disposed when the loop ends, as in adicionarAvaliacaoQuestao.
            using (PgSqlDataReader dr = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, objStringBuilder.ToString()))

            while (dr.Read())
            {
                // Unlike the question method, an error row still adds an item, carrying erro and
                // its message. sucesso again follows the last row read.
                if (Convert.ToBoolean(dr["erro"]))
                {
                    aRetorno.sucesso = false;
                    CheckListTipos.ListaAvaliacaoResposta qList = new CheckListTipos.ListaAvaliacaoResposta
                    {
                        erro = true,
                        erroMensagem = Convert.ToString(dr["erromensagem"]),
                    };
                    aRetorno.itens.Add(qList);
                }
                else
                {
                    aRetorno.sucesso = true;

                    // A NULL value in obrigatorioobservacaoresposta or codigoresposta reads as
                    // DBNull. Its text does not parse, so the property is null rather than
                    // throwing.
                    int outNum;
                    CheckListTipos.ListaAvaliacaoResposta qList = new CheckListTipos.ListaAvaliacaoResposta
                    {
                        descricaoResposta = Convert.ToString(dr["respostadescricao"]),
                        sequenciaQuestao = Convert.ToInt32(dr["sequenciaquestao"]),
                        obrigatorioObservacao = (int.TryParse(dr["obrigatorioobservacaoresposta"].ToString(), out outNum)) ? (int?)outNum : null,
                        codigoAvaliacao = Convert.ToInt32(dr["codigoavaliacao"]),
                        codigoResposta = (int.TryParse(dr["codigoresposta"].ToString(), out outNum)) ? (int?)outNum : null,
                        empresaAvaliacao = Convert.ToInt32(dr["empresa"]),
                        grupoAvaliacao = Convert.ToInt32(dr["grupo"]),
                        veiculo = Convert.ToString(dr["veiculo"]),
                        grupoAvaliacaoDescricao = Convert.ToString(dr["grupoquestionariodescricao"]),
                    };

                    // The default answer is parsed the same way, so a NULL default gives null.
                    int? padrao = (int.TryParse(dr["respostapadrao"].ToString(), out outNum)) ? (int?)outNum : null;
                    
                    qList.padrao = false;
                    // This comparison uses lifted int? equality. With codigoResposta 2 and
                    // respostapadrao 2, padrao is true; with 3 and 2 it is false. When both values
                    // are null, the comparison is also true.
                    if (qList.codigoResposta == padrao)
                    {
                        qList.padrao = true;
                    }
                    aRetorno.itens.Add(qList);
                }
            }
            return aRetorno;
        }

        /****  BUSCA QUESTIONARIOS VINCULADOS A UM VEICULO ESPECIFICO */
        public CheckListTipos.RetornoBuscaQuestionarioVeiculo buscaQuestionarioVeiculo(int grupo, int empresa, string veiculo)
        {
            StringBuilder objStringBuilder = new StringBuilder();

            CheckListTipos.RetornoBuscaQuestionarioVeiculo aRetorno = new CheckListTipos.RetornoBuscaQuestionarioVeiculo();
            // sucesso becomes true only when at least one link row is read.
            aRetorno.sucesso = false;

            objStringBuilder.Append("SELECT ");
            objStringBuilder.Append("    veiculo_questionario.veiculo, ");
            objStringBuilder.Append("    veiculo_questionario.questionario, ");
            objStringBuilder.Append("    veiculo_questionario.cnpjcpfcodigo, ");
            objStringBuilder.Append("    veiculo_questionario.vinculocnpjcpfcodigo, ");
            objStringBuilder.Append("    questionario.nome AS questionariodescricao, ");
            // The name falls back from nomefantasia to razaosocial. Both are NULL when no cadastro
            // row matches, which Convert.ToString turns into an empty nomeCliente.
            objStringBuilder.Append("    COALESCE(cadastro.nomefantasia,cadastro.razaosocial) AS cliente ");
            objStringBuilder.Append("    FROM veiculo_questionario ");
            // The inner join drops any link whose questionnaire is not found for the same group
            // and company.
            objStringBuilder.Append("    JOIN questionario           ");
            objStringBuilder.Append("        ON questionario.grupo = veiculo_questionario.grupo ");
            objStringBuilder.Append("        AND questionario.empresa = veiculo_questionario.empresa ");
            objStringBuilder.Append("        AND questionario.codigo = veiculo_questionario.questionario ");
            // The LEFT JOIN keeps links whose cnpjcpfcodigo matches no cadastro row.
            objStringBuilder.Append("    LEFT JOIN cadastro  ");
            objStringBuilder.Append("        ON cadastro.codigo = veiculo_questionario.cnpjcpfcodigo ");
            objStringBuilder.Append("    WHERE ");
            objStringBuilder.AppendFormat("veiculo_questionario.grupo = {0} ", grupo);
            objStringBuilder.AppendFormat("AND veiculo_questionario.empresa = {0} ", empresa);
            // This is the only text filter, escaped the same way as the function arguments.
            objStringBuilder.AppendFormat("AND veiculo_questionario.veiculo = E'{0}' ", EscaparTexto(veiculo));
            
            // The reader is disposed after the loop below.
            using (PgSqlDataReader dr = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, objStringBuilder.ToString()))

            while (dr.Read())
            {
                CheckListTipos.ListaCheckList qList = new CheckListTipos.ListaCheckList();
                aRetorno.sucesso = true;

                int outNum;
                qList.veiculo = Convert.ToString(dr["veiculo"]);
                qList.codigoQuestionario = Convert.ToInt32(dr["questionario"]);
                qList.cnpjCpfCodigoCliente = Convert.ToString(dr["cnpjcpfcodigo"]);
                // vinculocnpjcpfcodigo may be NULL. TryParse of its empty DBNull text then gives a
                // null vinculo instead of an exception.
                qList.vinculo = (int.TryParse(dr["vinculocnpjcpfcodigo"].ToString(), out outNum)) ? (int?)outNum : null;
                qList.descricaoQuestionario = Convert.ToString(dr["questionariodescricao"]);
                qList.nomeCliente = Convert.ToString(dr["cliente"]);

                aRetorno.itens.Add(qList);
            }
            return aRetorno;
        }

        /**** ENVIA RESPOSTA DA AVALIAÇÃO QUESTÃO */
        public CheckListTipos.RetornoEnviaRespostaAvaliacao enviaRespostaAvaliacao(CheckListTipos.ItemAvaliacaoResponder resposta)
        {
            // Saves one answer and its note through fnc_dratevioi_avaliacao_incluir_resposta.
            // sucesso only means the function returned at least one row; the row's contents are
            // not inspected.
            StringBuilder objStringBuilder = new StringBuilder();

            CheckListTipos.RetornoEnviaRespostaAvaliacao aRetorno = new CheckListTipos.RetornoEnviaRespostaAvaliacao();
            // Stays false when the function returns no rows.
            aRetorno.sucesso = false;

            objStringBuilder.Append("SELECT ");
            objStringBuilder.Append("        * ");
            objStringBuilder.Append("        FROM fnc_dratevioi_avaliacao_incluir_resposta( ");
            // Numeric fields are written as they are; only observacao is quoted and escaped.
            objStringBuilder.AppendFormat(" {0}, ", resposta.grupo);
            objStringBuilder.AppendFormat(" {0}, ", resposta.empresa);
            objStringBuilder.AppendFormat(" {0},  ", resposta.codigo);
            objStringBuilder.AppendFormat(" {0},  ", resposta.sequencia);
            objStringBuilder.AppendFormat(" {0},  ", resposta.usuario);
            // A resposta of 0 is sent as NULL, so an answer with only a note stores no answer
            // option. The ::integer cast gives the NULL the integer type the argument list
            // expects.
            if (resposta.resposta == 0)
            {
                objStringBuilder.AppendFormat(" null::integer,  ");
            }
            else
            {
                objStringBuilder.AppendFormat(" {0},  ", resposta.resposta);
            }
            // observacao is the last argument, so its literal closes the call. A null note is sent
            // as E''.
            objStringBuilder.AppendFormat(" E'{0}')  ", EscaparTexto(resposta.observacao));

            // Rows are only counted as present; no column is read.
            using (PgSqlDataReader dr = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, objStringBuilder.ToString()))

            while (dr.Read())
            {
                aRetorno.sucesso = true;
            }
            return aRetorno;
        }

        /**** FINALIZA AVALIAÇÃO */
        public void finalizaAvaliacao(int grupo, int empresa, int avaliacao, int usuario, string observacao, int odometro)
        {
            // Closes the inspection with a note and odometer reading through
            // fnc_dratevioi_avaliacao_finalizacao. Nothing is returned to the caller.
            StringBuilder objStringBuilder = new StringBuilder();

            // This result object is filled in but never returned.
            CheckListTipos.RetornoEnviaRespostaAvaliacao aRetorno = new CheckListTipos.RetornoEnviaRespostaAvaliacao();
            aRetorno.sucesso = false;

            objStringBuilder.Append("SELECT ");
            objStringBuilder.Append("        * ");
            objStringBuilder.Append("        FROM fnc_dratevioi_avaliacao_finalizacao( ");
            objStringBuilder.AppendFormat(" {0}, ", grupo);
            objStringBuilder.AppendFormat(" {0}, ", empresa);
            objStringBuilder.AppendFormat(" {0},  ", avaliacao);
            objStringBuilder.AppendFormat(" {0},  ", usuario);
            // The note is escaped like every other text argument in this class. A null note
            // becomes E''.
            objStringBuilder.AppendFormat(" E'{0}',  ", EscaparTexto(observacao));
            // The odometer is the last argument and closes the function call.
            objStringBuilder.AppendFormat(" {0})  ", odometro);

            // Each row the function returns is read and discarded, and the reader is disposed when
            // the loop ends.
            using (PgSqlDataReader dr = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, objStringBuilder.ToString()))

            while (dr.Read())
            {}
        }

    }

}
