/*
 * Reads manifests and risk-management records from the database, maps them into the DUV,
 * DUVResumido, Configuracao and SMP integration objects a risk-manager integration needs, and
 * writes send results back. Most methods build SQL text in a StringBuilder and run it through the
 * BaseSQLFactory helpers on the connection given to the constructor; the class declares no fields
 * of its own. CarregarDocumentosMarcados fills each DUV through CarregaCadastro,
 * CarregarDadosLogin (which calls PegaUrlGerenciadoraRisco) and CarregaComposicaoDUV.
 * CarregaDocViagem200 assembles its SMP payload from BuscaPontosViagem200 and BuscaVeiculo.
 * CarregarDocumentoCancelamento reuses ObterConfiguracao for its credentials.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.SolriRa.Enums;
using DrateVio.Virtual.OpenAccess;
using DUV = DrateVio.Virtual.Types.SolriRa.DUV;
using TipoDado = DrateVio.Virtual.Types.Enums.BancoDados.TipoDado;
using Ambiente = DrateVio.Virtual.Types.Enums.Ambiente;

namespace DrateVio.Virtual.DAL.SolriRa
{
    // Aliases inside the namespace: the DAL classes DrateVio.Virtual.DAL.TipoDocumento and
    // DrateVio.Virtual.DAL.Veiculo would otherwise hide these types, since names of enclosing
    // namespaces are found before the using directives at the top of the file.
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;
    using Veiculo = DrateVio.Virtual.Types.SolriRa.Veiculo;

    /// <summary>
    /// Classe responsavel pelas consultas relacionadas ao SolriRa
    /// </summary>
    public partial class SolriRa : BaseSQLFactory
    {
        /// <summary>
        /// Hands the connection to BaseSQLFactory. Every query and update in the class runs on it,
        /// and CarregaCadastro passes it on, as PelvivioConection, to the Cadastro data-access
        /// object it creates.
        /// </summary>
        public SolriRa(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// Carrega os documentos marcados para a filial informada por parametro que possuem gerenciadora de risco informada
        /// </summary>
        public List<DUVResumido> CarregaDocumentosMarcadosPK(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                                                    int pCodigoUsuario)
        {
            // The list starts empty and only grows inside the read loop, so when no manifest
            // matches, the caller gets an empty list, not null.
            List<DUVResumido> lista = new List<DUVResumido>();

            StringBuilder comandoSql = new StringBuilder();

            // The seven manifest key columns are aliased with a "manifesto" suffix, and the
            // mapping loop reads them back by those aliases. Renaming an alias here means renaming
            // the matching dr[...] key below. The risk manager code and modeloapisul keep their
            // column names.
            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine("  manifesto.grupo                        AS grupomanifesto, ");
            comandoSql.AppendLine("  manifesto.empresa                      AS empresamanifesto, ");
            comandoSql.AppendLine("  manifesto.filial                       AS filialmanifesto, ");
            comandoSql.AppendLine("  manifesto.unidade                      AS unidademanifesto, ");
            comandoSql.AppendLine("  manifesto.diferenciadornumero          AS diferenciadornumeromanifesto, ");
            comandoSql.AppendLine("  manifesto.serie                        AS seriemanifesto, ");
            comandoSql.AppendLine("  manifesto.numero                       AS numeromanifesto, ");
            comandoSql.AppendLine("  manifesto.cnpjcpfcodigogerenciadorarisco,   ");
            comandoSql.AppendLine("  cadastro_vinculo_parametro.modeloapisul ");
            comandoSql.AppendLine("FROM manifesto ");
            // A LEFT JOIN keeps manifests that have no vinculo 23 parameter row for their risk
            // manager. For those rows modeloapisul and enviaredespachogerenciamentoderisco come
            // back NULL, and both the EXISTS subquery and the VersaoLayout choice below must
            // handle that.
            comandoSql.AppendLine("LEFT JOIN cadastro_vinculo_parametro ");
            comandoSql.AppendLine("ON manifesto.grupo = cadastro_vinculo_parametro.grupo ");
            comandoSql.AppendLine("AND manifesto.empresa = cadastro_vinculo_parametro.empresa ");
            comandoSql.AppendLine("AND manifesto.cnpjcpfcodigogerenciadorarisco = cadastro_vinculo_parametro.cnpjcpfcodigo ");
            comandoSql.AppendLine("AND cadastro_vinculo_parametro.vinculo = 23 ");
            // These three fixed filters drop cancelled manifests, numbers of 1000000 and above,
            // and manifests without a risk manager code. The last filter also keeps the
            // Substring(0, 8) call in the loop from seeing a null code.
            comandoSql.AppendLine("WHERE manifesto.dtcancelamento IS NULL ");
            comandoSql.AppendLine("AND manifesto.numero <1000000 ");
            comandoSql.AppendLine("AND manifesto.cnpjcpfcodigogerenciadorarisco IS NOT NULL ");
            // Only manifests whose usuariogerenciamentorisco equals pCodigoUsuario are returned.
            // ConfirmarEnvioArquivo and RetornoInsereSMP200 set that column back to null, so a
            // manifest leaves this list once its send is recorded. The remaining four key filters
            // narrow the result to one unidade.
            comandoSql.AppendLine(Where.Format("manifesto.usuariogerenciamentorisco", TipoDado.Numerico,
                OperadorRelacional.Igual, pCodigoUsuario, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.grupo", TipoDado.Numerico, OperadorRelacional.Igual, pGrupo, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.empresa", TipoDado.Numerico, OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.filial", TipoDado.Numerico, OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.unidade", TipoDado.Numerico, OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            // The manifest must have at least one composition row of type 6 or 27. It may also
            // qualify through type 11, but only when the risk manager's
            // enviaredespachogerenciamentoderisco is 1. With the flag at 0 or NULL, the CASE
            // yields 0 and the list becomes (6,27,0). With the flag at 1, it becomes (6,27,11).
            comandoSql.AppendLine("AND EXISTS(");
            comandoSql.AppendLine("  SELECT 1 FROM manifesto_composicao ");
            comandoSql.AppendLine("  WHERE manifesto_composicao.grupo = manifesto.grupo");
            comandoSql.AppendLine("  AND manifesto_composicao.empresa = manifesto.empresa");
            comandoSql.AppendLine("  AND manifesto_composicao.filial = manifesto.filial");
            comandoSql.AppendLine("  AND manifesto_composicao.unidade = manifesto.unidade");
            comandoSql.AppendLine("  AND manifesto_composicao.diferenciadornumero = manifesto.diferenciadornumero");
            comandoSql.AppendLine("  AND manifesto_composicao.serie = manifesto.serie");
            comandoSql.AppendLine("  AND manifesto_composicao.numero = manifesto.numero");
            comandoSql.AppendLine("  AND manifesto_composicao.tipodocumento IN (6,27,");
            comandoSql.AppendLine("     (CASE WHEN COALESCE(cadastro_vinculo_parametro.enviaredespachogerenciamentoderisco,0) = 1 THEN 11 ELSE 0 END) ");
            comandoSql.AppendLine("))");
            // No direction is given, so manifests come back in ascending dtemissao order, and the
            // returned list keeps that order.
            comandoSql.AppendLine("ORDER BY manifesto.dtemissao");

            DbDataReader dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            while (dr.Read())
            {
                // One DUVResumido is built per manifest row and carries only the key, the risk
                // manager and, for Apisul, the layout version.
                DUVResumido duv = new DUVResumido();

                // Preenche PK
                if (OpenAccess.EnumHelper.TryParseEnum(typeof(GerenciadoraRisco), BancoDados.Cast.ToString(dr["cnpjcpfcodigogerenciadorarisco"]).Substring(0, 8)) != null)
                {
                    // This branch runs when the first eight characters of
                    // cnpjcpfcodigogerenciadorarisco match a GerenciadoraRisco value through
                    // EnumHelper.TryParseEnum. EnumValueOf then maps the same prefix to the enum
                    // member. A code shorter than eight characters makes Substring throw
                    // ArgumentOutOfRangeException before either helper runs.
                    duv.GerenciadoraRisco = (GerenciadoraRisco)OpenAccess.EnumHelper.EnumValueOf(dr["cnpjcpfcodigogerenciadorarisco"].ToString().Substring(0, 8), typeof(GerenciadoraRisco));
                    // Only the Apisul risk manager gets a layout. A modeloapisul of 1 selects
                    // VersaoLayout.Apisul, and any other number selects Apisul_3_0. If the LEFT
                    // JOIN found no parameter row, modeloapisul is DBNull and Convert.ToInt32
                    // throws InvalidCastException. Other risk managers keep the default
                    // VersaoLayout.
                    if (duv.GerenciadoraRisco == GerenciadoraRisco.Apisul)
                        duv.VersaoLayout = Convert.ToInt32(dr["modeloapisul"]) == 1 ? VersaoLayout.Apisul : VersaoLayout.Apisul_3_0;
                }
                else
                {
                    // An unrecognised risk manager aborts the whole load, not just this row. Rows
                    // already mapped are lost with the local list, and the caller receives a
                    // NullReferenceException whose message carries the full code.
                    throw new NullReferenceException(string.Format(
                        "Gerenciadora de Risco com CNPJ {0} não está homologada no sistema DrateVio",
                        BancoDados.Cast.ToString(dr["cnpjcpfcodigogerenciadorarisco"])));
                }

                // The key values are converted with Convert.ToInt32 and stored in the order grupo,
                // empresa, filial, unidade, diferenciadornumero, serie, numero. The other methods
                // in this class take their key parameters in the same order.
                duv.Grupo = Convert.ToInt32(dr["grupomanifesto"]);
                duv.Empresa = Convert.ToInt32(dr["empresamanifesto"]);
                duv.Filial = Convert.ToInt32(dr["filialmanifesto"]);
                duv.Unidade = Convert.ToInt32(dr["unidademanifesto"]);
                duv.DiferenciadorNumero = Convert.ToInt32(dr["diferenciadornumeromanifesto"]);
                duv.Serie = Convert.ToInt32(dr["seriemanifesto"]);
                duv.NumeroSequencia = Convert.ToInt32(dr["numeromanifesto"]);
                // TipoDocumento is always DUV, whichever composition types made the manifest
                // qualify.
                duv.TipoDocumento = TipoDocumento.DUV;

                lista.Add(duv);
            }

            return lista;
        }

        /// <summary>
        /// Carrega os documentos  que possuem gerenciadora de risco informada
        /// </summary>
        public List<DUVResumido> CarregaDocumentoPK(int pGrupo, int pEmpresa, int pFilial, int pUnidade,int pDiferenciadornumero,
                                         int pSerie, int pNumero)
        {
            // This method runs the same query and row mapping as CarregaDocumentosMarcadosPK but
            // filters on the full seven-part key instead of the marking user. It returns zero rows
            // or one row unless the key repeats. A cancelled manifest, one numbered 1000000 or
            // above, one without a risk manager, or one without a qualifying composition row gives
            // an empty list.
            List<DUVResumido> lista = new List<DUVResumido>();

            StringBuilder comandoSql = new StringBuilder();

            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine("  manifesto.grupo                        AS grupomanifesto, ");
            comandoSql.AppendLine("  manifesto.empresa                      AS empresamanifesto, ");
            comandoSql.AppendLine("  manifesto.filial                       AS filialmanifesto, ");
            comandoSql.AppendLine("  manifesto.unidade                      AS unidademanifesto, ");
            comandoSql.AppendLine("  manifesto.diferenciadornumero          AS diferenciadornumeromanifesto, ");
            comandoSql.AppendLine("  manifesto.serie                        AS seriemanifesto, ");
            comandoSql.AppendLine("  manifesto.numero                       AS numeromanifesto, ");
            comandoSql.AppendLine("  manifesto.cnpjcpfcodigogerenciadorarisco,   ");
            comandoSql.AppendLine("  cadastro_vinculo_parametro.modeloapisul ");
            comandoSql.AppendLine("FROM manifesto ");
            comandoSql.AppendLine("LEFT JOIN cadastro_vinculo_parametro ");
            comandoSql.AppendLine("ON manifesto.grupo = cadastro_vinculo_parametro.grupo ");
            comandoSql.AppendLine("AND manifesto.empresa = cadastro_vinculo_parametro.empresa ");
            comandoSql.AppendLine("AND manifesto.cnpjcpfcodigogerenciadorarisco = cadastro_vinculo_parametro.cnpjcpfcodigo ");
            comandoSql.AppendLine("AND cadastro_vinculo_parametro.vinculo = 23 ");
            comandoSql.AppendLine("WHERE manifesto.dtcancelamento IS NULL ");
            comandoSql.AppendLine("AND manifesto.numero < 1000000 ");
            comandoSql.AppendLine("AND manifesto.cnpjcpfcodigogerenciadorarisco IS NOT NULL ");
            // There is no usuariogerenciamentorisco filter here, so a manifest is still found
            // after ConfirmarEnvioArquivo has cleared its user.
            comandoSql.AppendLine(Where.Format("manifesto.grupo", TipoDado.Numerico, OperadorRelacional.Igual, pGrupo, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.empresa", TipoDado.Numerico, OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.filial", TipoDado.Numerico, OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.unidade", TipoDado.Numerico, OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.diferenciadornumero", TipoDado.Numerico, OperadorRelacional.Igual, pDiferenciadornumero, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.serie", TipoDado.Numerico, OperadorRelacional.Igual, pSerie, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.numero", TipoDado.Numerico, OperadorRelacional.Igual, pNumero, OperadorLogico.AND));
            // This is the same composition test as in CarregaDocumentosMarcadosPK: type 6 or 27
            // always qualifies, and type 11 qualifies only when
            // enviaredespachogerenciamentoderisco is 1 for the risk manager.
            comandoSql.AppendLine("AND EXISTS(");
            comandoSql.AppendLine("  SELECT 1 FROM manifesto_composicao ");
            comandoSql.AppendLine("  WHERE manifesto_composicao.grupo = manifesto.grupo");
            comandoSql.AppendLine("  AND manifesto_composicao.empresa = manifesto.empresa");
            comandoSql.AppendLine("  AND manifesto_composicao.filial = manifesto.filial");
            comandoSql.AppendLine("  AND manifesto_composicao.unidade = manifesto.unidade");
            comandoSql.AppendLine("  AND manifesto_composicao.diferenciadornumero = manifesto.diferenciadornumero");
            comandoSql.AppendLine("  AND manifesto_composicao.serie = manifesto.serie");
            comandoSql.AppendLine("  AND manifesto_composicao.numero = manifesto.numero");
            comandoSql.AppendLine("  AND manifesto_composicao.tipodocumento IN (6,27,");
            comandoSql.AppendLine("     (CASE WHEN COALESCE(cadastro_vinculo_parametro.enviaredespachogerenciamentoderisco,0) = 1 THEN 11 ELSE 0 END) ");
            comandoSql.AppendLine("))");
            comandoSql.AppendLine("ORDER BY manifesto.dtemissao");

            DbDataReader dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            while (dr.Read())
            {
                DUVResumido duv = new DUVResumido();
                
                // Preenche PK
                if (OpenAccess.EnumHelper.TryParseEnum(typeof(GerenciadoraRisco), BancoDados.Cast.ToString(dr["cnpjcpfcodigogerenciadorarisco"]).Substring(0, 8)) != null)
                {
                    // The mapping is the same as in CarregaDocumentosMarcadosPK. Only the first
                    // eight characters of the code select the risk manager, and a short code makes
                    // Substring throw.
                    duv.GerenciadoraRisco = (GerenciadoraRisco)OpenAccess.EnumHelper.EnumValueOf(dr["cnpjcpfcodigogerenciadorarisco"].ToString().Substring(0, 8), typeof(GerenciadoraRisco));
                    // VersaoLayout is set for Apisul only: modeloapisul 1 gives Apisul, any other
                    // value gives Apisul_3_0, and DBNull throws InvalidCastException.
                    if (duv.GerenciadoraRisco == GerenciadoraRisco.Apisul)
                        duv.VersaoLayout = Convert.ToInt32(dr["modeloapisul"]) == 1 ? VersaoLayout.Apisul : VersaoLayout.Apisul_3_0;
                }
                else
                {
                    // An unmatched risk manager code throws here and discards every row read so
                    // far.
                    throw new NullReferenceException(string.Format("Gerenciadora de Risco com CNPJ {0} não está homologada no sistema DrateVio", BancoDados.Cast.ToString(dr["cnpjcpfcodigogerenciadorarisco"])));
                }
                
                duv.Grupo = Convert.ToInt32(dr["grupomanifesto"]);
                duv.Empresa = Convert.ToInt32(dr["empresamanifesto"]);
                duv.Filial = Convert.ToInt32(dr["filialmanifesto"]);
                duv.Unidade = Convert.ToInt32(dr["unidademanifesto"]);
                duv.DiferenciadorNumero = Convert.ToInt32(dr["diferenciadornumeromanifesto"]);
                duv.Serie = Convert.ToInt32(dr["seriemanifesto"]);
                duv.NumeroSequencia = Convert.ToInt32(dr["numeromanifesto"]);
                duv.TipoDocumento = TipoDocumento.DUV;

                lista.Add(duv);
            }

            return lista;
        }

        /// <summary>
        /// Retorna dados basicos do Gerenciamento de risco relacionados a um manifesto
        /// </summary>        
        public DUVResumido CarregarGerenciamentoRisco(long pSequenciaGR)
        {
            // A single DUVResumido is filled from the gerenciamentorisco row with this sequence.
            // Unlike the manifest queries, its key and document type come from the
            // *documentoorigem columns of the risk-management record.
            DUVResumido gr = new DUVResumido();

            StringBuilder comandoSql = new StringBuilder();

            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine("  gerenciamentorisco.tipodocumentoorigem                      AS tipodocumento, ");
            comandoSql.AppendLine("  gerenciamentorisco.grupodocumentoorigem                     AS grupodocumento, ");
            comandoSql.AppendLine("  gerenciamentorisco.empresadocumentoorigem                   AS empresadocumento, ");
            comandoSql.AppendLine("  gerenciamentorisco.filialdocumentoorigem                    AS filialdocumento, ");
            comandoSql.AppendLine("  gerenciamentorisco.unidadedocumentoorigem                   AS unidadedocumento, ");
            comandoSql.AppendLine("  gerenciamentorisco.diferenciadornumerodocumentoorigem       AS diferenciadornumerodocumento, ");
            comandoSql.AppendLine("  gerenciamentorisco.seriedocumentoorigem                     AS seriedocumento, ");
            comandoSql.AppendLine("  gerenciamentorisco.numerosequenciadocumentoorigem           AS numerodocumento, ");
            comandoSql.AppendLine("  gerenciamentorisco.cnpjcpfcodigogerenciadorarisco           AS cnpjcpfcodigogerenciadorarisco, ");
            comandoSql.AppendLine("  gerenciamentorisco.modelogerenciamentorisco                 AS modelogerenciamentorisco, ");
            comandoSql.AppendLine("  gerenciamentorisco.situacao, ");
            comandoSql.AppendLine("  gerenciamentorisco.tipoemissao ");
            comandoSql.AppendLine("FROM gerenciamentorisco ");
            comandoSql.AppendLine("WHERE");
            // WhereCollection writes the only condition after WHERE, matching sequencia against
            // the long pSequenciaGR with the type name "bigint".
            WhereCollection w = new WhereCollection();
            w.Add("sequencia", "bigint", OperadorRelacional.Igual, pSequenciaGR);
            comandoSql.AppendLine(w.ToString());

            DbDataReader dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            // HasRows is tested before reading, so an unknown sequence raises
            // NullReferenceException with the sequence number instead of returning an empty
            // object.
            if (!dr.HasRows)
                throw new NullReferenceException(string.Format("Gerenciamento de risco sequencia {0} não foi encontrado.", pSequenciaGR.ToString()));

            // If several rows shared the sequence, each pass would overwrite the same object, and
            // the last row read would be returned.
            while (dr.Read())
            {
                // A tipoemissao of 2, which the message calls manual emission, stops the load
                // before the risk manager is examined. Any other value continues.
                gr.tipoemissao = Convert.ToInt32(dr["tipoemissao"]);
                if (gr.tipoemissao == 2)
                    throw new NullReferenceException(string.Format("Gerenciamento de Risco tipo emissão manual, não pode ser enviado para administradora."));

                if (OpenAccess.EnumHelper.TryParseEnum(typeof(GerenciadoraRisco), BancoDados.Cast.ToString(dr["cnpjcpfcodigogerenciadorarisco"]).Substring(0, 8)) != null)
                {
                    // Here VersaoLayout is not derived from modeloapisul. EnumHelper.EnumValueOf
                    // parses the record's own modelogerenciamentorisco text instead, and only when
                    // the risk manager is Apisul.
                    gr.GerenciadoraRisco = (GerenciadoraRisco)OpenAccess.EnumHelper.EnumValueOf(dr["cnpjcpfcodigogerenciadorarisco"].ToString().Substring(0, 8), typeof(GerenciadoraRisco));
                    if (gr.GerenciadoraRisco == GerenciadoraRisco.Apisul)
                        gr.VersaoLayout = (VersaoLayout)OpenAccess.EnumHelper.EnumValueOf(Convert.ToString(dr["modelogerenciamentorisco"]), typeof(VersaoLayout));
                }
                else
                {
                    throw new NullReferenceException(string.Format("Gerenciadora de Risco com CNPJ {0} não está homologada.", BancoDados.Cast.ToString(dr["cnpjcpfcodigogerenciadorarisco"])));
                }

                // SequenciaGR comes from the parameter, not the row. situacao and tipodocumento
                // are mapped to SituacaoEnvioGR and TipoDocumento by EnumValueOf on their text, so
                // stored numbers must match enum members.
                gr.SequenciaGR = pSequenciaGR;
                gr.SituacaoEnvioGR = (SituacaoEnvioGR)OpenAccess.EnumHelper.EnumValueOf(dr["situacao"].ToString(), typeof(SituacaoEnvioGR));
                gr.TipoDocumento = (TipoDocumento)OpenAccess.EnumHelper.EnumValueOf(Convert.ToString(dr["tipodocumento"]), typeof(TipoDocumento));
                gr.Grupo = Convert.ToInt32(dr["grupodocumento"]);
                gr.Empresa = Convert.ToInt32(dr["empresadocumento"]);
                gr.Filial = Convert.ToInt32(dr["filialdocumento"]);
                gr.Unidade = Convert.ToInt32(dr["unidadedocumento"]);
                gr.DiferenciadorNumero = Convert.ToInt32(dr["diferenciadornumerodocumento"]);
                gr.Serie = Convert.ToInt32(dr["seriedocumento"]);
                gr.NumeroSequencia = Convert.ToInt32(dr["numerodocumento"]);
            }

            return gr;
        }

        /// <summary>
        /// Carrega os documentos marcados para a filial informada por parametro que possuem gerenciadora de risco informada
        /// </summary>
        public List<DUV> CarregarDocumentosMarcados(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario)
        {
            // This method loads the full DUV for each manifest marked for pCodigoUsuario in the
            // given unidade. It applies the same cancellation, number and risk-manager filters as
            // CarregaDocumentosMarcadosPK, but without the EXISTS on composition rows. A marked
            // manifest with no composition of type 6 or 27 is therefore still returned, with an
            // empty Composicao.
            StringBuilder comandoSql = new StringBuilder();

            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine("  manifesto.grupo                        AS grupomanifesto, ");
            comandoSql.AppendLine("  manifesto.empresa                      AS empresamanifesto, ");
            comandoSql.AppendLine("  manifesto.filial                       AS filialmanifesto, ");
            comandoSql.AppendLine("  manifesto.unidade                      AS unidademanifesto, ");
            comandoSql.AppendLine("  manifesto.diferenciadornumero          AS diferenciadornumeromanifesto, ");
            comandoSql.AppendLine("  manifesto.serie                        AS seriemanifesto, ");
            comandoSql.AppendLine("  manifesto.numero                       AS numeromanifesto, ");
            comandoSql.AppendLine("  manifesto.numerogerenciamentorisco,");
            comandoSql.AppendLine("  manifesto.cnpjcpfcodigogerenciadorarisco,");
            comandoSql.AppendLine("  empresa_configuracao.codigoclienteapisul,");
            comandoSql.AppendLine("  unidade_configuracao.codigotransportadoraapisul,");
            comandoSql.AppendLine("  empresa_configuracao.utilizaservicomonitoramentoapisul,");
            comandoSql.AppendLine("  empresa_configuracao.utilizaservicotransponderapisul,");
            comandoSql.AppendLine("  empresa_configuracao.utilizaservicotelemonitoramentoapisul,");
            comandoSql.AppendLine("  empresa_configuracao.quantidademinutostelemonitoramentoapisul,");
            // fnc_integracao_valor_para is called with the tractor's cnpjcpfcodigorastreador, and
            // the 'codigo' key of its result is selected. The loop reads it with ToNullableInt32
            // into CodigoFabricanteRastreador.
            comandoSql.AppendLine("  fnc_integracao_valor_para(2,'cadastro','APISUL',cavalo.cnpjcpfcodigorastreador,'',NULL,'') ->'codigo' AS codigofabricanterastreador,");
            comandoSql.AppendLine("  empresa_configuracao.tiporotaapisul,");
            comandoSql.AppendLine("  empresa_configuracao.utilizainboundapisul,");
            // nomeusuariosolicitante comes from the usuario row joined on the pCodigoUsuario
            // constant, not on a manifest column, so every returned DUV carries the same requester
            // name.
            comandoSql.AppendLine("  usuario.nomecompleto                    AS nomeusuariosolicitante,");
            // The carrier CNPJ is the company's Apisul contract CNPJ, else its head office's, else the branch's.
            comandoSql.AppendLine("  COALESCE(empresa_configuracao.cnpjcontratoapisul, matriz.cnpj, filial.cnpj) AS cnpjtransportadora,");
            comandoSql.AppendLine("  manifesto.numero                        AS ds_manifesto,");
            comandoSql.AppendLine("  manifesto.observacao                    AS observacaomanifesto,");
            comandoSql.AppendLine("  manifesto.veiculo,");
            comandoSql.AppendLine("  manifesto.carreta1,");
            comandoSql.AppendLine("  manifesto.carreta2,");
            comandoSql.AppendLine("  cavalo.tipofrota                        AS tipofrotaveiculo,");
            comandoSql.AppendLine("  cavalo.numeroantena                     AS numerorastreador,");
            comandoSql.AppendLine("  manifesto.cidadeorigem,");
            comandoSql.AppendLine("  manifesto.uforigem,");
            comandoSql.AppendLine("  manifesto.paisorigem,");
            comandoSql.AppendLine("  filial.apelido                          AS filialapelido,");
            comandoSql.AppendLine("  filial.cnpj                             AS filialcnpj,");
            comandoSql.AppendLine("  unidade.descricao                       AS unidadedescricao,");
            comandoSql.AppendLine("  unidade.endereco                        AS unidadeendereco,");
            comandoSql.AppendLine("  unidade.numero                          AS unidadenumeroendereco,");
            comandoSql.AppendLine("  unidade.bairro                          AS unidadebairro,");
            comandoSql.AppendLine("  unidade.latitude                        AS unidadadelatitude,");
            comandoSql.AppendLine("  unidade.longitude                       AS unidadadelongitude,");
            comandoSql.AppendLine("  unidade.cep                             AS unidadecep,");
            comandoSql.AppendLine("  manifesto.cidadedestino,");
            comandoSql.AppendLine("  manifesto.ufdestino,");
            comandoSql.AppendLine("  manifesto.paisdestino,");
            comandoSql.AppendLine("  unidadedestino.endereco                 AS unidadedestinoendereco,");
            comandoSql.AppendLine("  unidadedestino.numero                   AS unidadedestinonumero,");
            comandoSql.AppendLine("  unidadedestino.bairro                   AS unidadedestinobairro,");
            comandoSql.AppendLine("  filialdestino.codigo                    AS filialdestino,");
            comandoSql.AppendLine("  filialdestino.Apelido                   AS filialdestinoapelido,");
            comandoSql.AppendLine("  filialdestino.cnpj                      AS filialdestinocnpj,");
            comandoSql.AppendLine("  manifesto.dtsaida,");
            comandoSql.AppendLine("  manifesto.dtprevisaochegada,");
            comandoSql.AppendLine("  manifesto.motorista                     AS cpfmotorista,");
            // The integration environment comes from the unidade_parametro row for tipodocumento
            // 23. When the LEFT JOIN finds none, the value is DBNull, Convert.ToString turns it
            // into an empty string, and Enum.Parse in the loop throws ArgumentException.
            comandoSql.AppendLine("  unidade_parametro.ambienteintegracaogerenciadorarisco");
            comandoSql.AppendLine("FROM manifesto ");
            comandoSql.AppendLine("LEFT JOIN unidade_parametro");
            comandoSql.AppendLine("  ON unidade_parametro.grupo = manifesto.grupo ");
            comandoSql.AppendLine("  AND unidade_parametro.empresa = manifesto.empresa ");
            comandoSql.AppendLine("  AND unidade_parametro.filial = manifesto.filial ");
            comandoSql.AppendLine("  AND unidade_parametro.unidade = manifesto.unidade ");
            comandoSql.AppendLine("  AND unidade_parametro.tipodocumento = 23 ");
            comandoSql.AppendLine("LEFT JOIN empresa_configuracao");
            comandoSql.AppendLine("  ON empresa_configuracao.grupo = manifesto.grupo ");
            comandoSql.AppendLine("  AND empresa_configuracao.empresa = manifesto.empresa ");
            comandoSql.AppendLine("LEFT JOIN usuario ON  ");
            // The pCodigoUsuario number is concatenated straight into the join condition. If
            // usuario.codigo is unique, each manifest row gains at most one user's columns. A
            // missing user leaves the name DBNull, which Convert.ToString reads as an empty
            // string.
            comandoSql.AppendLine("  usuario.codigo = " + pCodigoUsuario);
            comandoSql.AppendLine("LEFT JOIN unidade_configuracao");
            comandoSql.AppendLine("  ON unidade_configuracao.grupo = manifesto.grupo ");
            comandoSql.AppendLine("  AND unidade_configuracao.empresa = manifesto.empresa ");
            comandoSql.AppendLine("  AND unidade_configuracao.filial = manifesto.filial ");
            comandoSql.AppendLine("  AND unidade_configuracao.unidade = manifesto.unidade ");
            // cavalo is the veiculo row matching manifesto.veiculo, and it supplies
            // tipofrotaveiculo, numerorastreador and the tracker code. A plate with no veiculo row
            // leaves tipofrotaveiculo NULL, and the Enum.Parse for TipoFrotaVeiculo then throws.
            comandoSql.AppendLine("LEFT JOIN veiculo cavalo ON cavalo.placa = manifesto.veiculo ");
            comandoSql.AppendLine("LEFT JOIN veiculo carreta ON carreta.placa = manifesto.carreta1 ");
            comandoSql.AppendLine("LEFT JOIN veiculo bitrem ON bitrem.placa = manifesto.carreta2 ");
            comandoSql.AppendLine("LEFT JOIN filial");
            comandoSql.AppendLine("  ON manifesto.grupo = filial.grupo");
            comandoSql.AppendLine("  AND manifesto.empresa = filial.empresa");
            comandoSql.AppendLine("  AND manifesto.filial= filial.codigo");
            // matriz is the company's filial flagged matriz = 1. It serves as the second fallback
            // in the cnpjtransportadora COALESCE, after cnpjcontratoapisul and before the
            // manifest's own branch CNPJ. More than one flagged filial would repeat each manifest
            // row once per match.
            comandoSql.AppendLine("LEFT JOIN filial matriz on");
            comandoSql.AppendLine("  matriz.grupo = manifesto.grupo");
            comandoSql.AppendLine("  AND matriz.empresa = manifesto.empresa");
            comandoSql.AppendLine("  AND matriz.matriz = 1");
            comandoSql.AppendLine("LEFT JOIN cadastro motorista ON");
            comandoSql.AppendLine("  motorista.codigo = manifesto.motorista");
            comandoSql.AppendLine("LEFT JOIN unidade on");
            comandoSql.AppendLine("  manifesto.grupo = unidade.grupo");
            comandoSql.AppendLine("  AND manifesto.empresa = unidade.empresa");
            comandoSql.AppendLine("  AND manifesto.filial = unidade.filial");
            comandoSql.AppendLine("  AND manifesto.unidade = unidade.codigo");
            // unidadedestino and filialdestino use the manifest's filialdestino and unidadedestino
            // columns, so the destination address and CNPJ describe the destination branch, not
            // the issuing one.
            comandoSql.AppendLine("LEFT JOIN unidade unidadedestino on");
            comandoSql.AppendLine("  manifesto.grupo = unidadedestino.grupo");
            comandoSql.AppendLine("  AND manifesto.empresa = unidadedestino.empresa");
            comandoSql.AppendLine("  AND manifesto.filialdestino = unidadedestino.filial");
            comandoSql.AppendLine("  AND manifesto.unidadedestino = unidadedestino.codigo");
            comandoSql.AppendLine("LEFT JOIN filial filialdestino ON");
            comandoSql.AppendLine("  manifesto.grupo = filialdestino.grupo");
            comandoSql.AppendLine("  AND manifesto.empresa = filialdestino.empresa");
            comandoSql.AppendLine("  AND manifesto.filialdestino = filialdestino.codigo");
            comandoSql.AppendLine("LEFT JOIN empresa on");
            comandoSql.AppendLine("  manifesto.grupo = empresa.grupo");
            comandoSql.AppendLine("  AND manifesto.empresa = empresa.codigo");
            // The WHERE repeats the fixed filters and the marking-user filter of
            // CarregaDocumentosMarcadosPK, so the same manifests are marked here except for the
            // composition test.
            comandoSql.AppendLine("WHERE manifesto.dtcancelamento IS NULL ");
            comandoSql.AppendLine("  AND manifesto.numero <1000000 ");
            comandoSql.AppendLine("  AND manifesto.cnpjcpfcodigogerenciadorarisco IS NOT NULL ");
            comandoSql.AppendLine(Where.Format("manifesto.usuariogerenciamentorisco", TipoDado.Numerico, OperadorRelacional.Igual, pCodigoUsuario, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.grupo", TipoDado.Numerico, OperadorRelacional.Igual, pGrupo, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.empresa", TipoDado.Numerico, OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.filial", TipoDado.Numerico, OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.unidade", TipoDado.Numerico, OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            comandoSql.AppendLine("ORDER BY manifesto.dtemissao");
            
            DbDataReader dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            List<DUV> listaduv = new List<DUV>();

            while (dr.Read())
            {
                DUV duv = new DUV();

                // Enum.Parse accepts the stored value either as a member name or as its numeric
                // text. An empty string, produced from DBNull, throws ArgumentException. The
                // environment must be set before CarregarDadosLogin is called below, because that
                // call uses it to choose the URL.
                duv.AmbienteIntegracaoGerenciadoraRisco = (Ambiente)Enum.Parse(typeof(Ambiente), Convert.ToString(dr["ambienteintegracaogerenciadorarisco"]));
                duv.TipoDocumento = TipoDocumento.DUV;

                if (OpenAccess.EnumHelper.TryParseEnum(typeof(GerenciadoraRisco), BancoDados.Cast.ToString(dr["cnpjcpfcodigogerenciadorarisco"]).Substring(0, 8)) != null)
                {
                    // Unlike the other loaders, this one does not set VersaoLayout. An unmatched
                    // code still throws NullReferenceException and drops every DUV read so far.
                    duv.GerenciadoraRisco = (GerenciadoraRisco)OpenAccess.EnumHelper.EnumValueOf(dr["cnpjcpfcodigogerenciadorarisco"].ToString().Substring(0, 8), typeof(GerenciadoraRisco));
                }
                else
                {
                    throw new NullReferenceException(string.Format("Gerenciadora de Risco com CNPJ {0} não está homologada no sistema DrateVio", BancoDados.Cast.ToString(dr["cnpjcpfcodigogerenciadorarisco"])));
                }

                duv.Grupo = Convert.ToInt32(dr["grupomanifesto"]);
                duv.Empresa = Convert.ToInt32(dr["empresamanifesto"]);
                duv.Filial = Convert.ToInt32(dr["filialmanifesto"]);
                duv.Unidade = Convert.ToInt32(dr["unidademanifesto"]);
                duv.DiferenciadorNumero = Convert.ToInt32(dr["diferenciadornumeromanifesto"]);
                duv.Serie = Convert.ToInt32(dr["seriemanifesto"]);
                duv.NumeroSequencia = Convert.ToInt32(dr["numeromanifesto"]);
                // NumeroGerenciadoraRisco and the Apisul client code may be absent, so they go
                // through ToNullableInt32 and stay null for DBNull.
                duv.NumeroGerenciadoraRisco = BancoDados.Cast.ToNullableInt32(dr["numerogerenciamentorisco"]);
                duv.Apisul.CodigoCliente = BancoDados.Cast.ToNullableInt32(dr["codigoclienteapisul"]);
                duv.NomeUsuarioSolicitante = Convert.ToString(dr["nomeusuariosolicitante"]);
                duv.CnpjTransportadora = Convert.ToString(dr["cnpjtransportadora"]);
                // These three flags use plain Convert.ToInt32. When the company has no
                // empresa_configuracao row, the LEFT JOIN yields DBNull and the conversion throws
                // InvalidCastException. The minutes value goes through BancoDados.Cast.ToInt32
                // instead.
                duv.Apisul.UtilizaServicoMonitoramento = Convert.ToInt32(dr["utilizaservicomonitoramentoapisul"]);
                duv.Apisul.UtilizaServicoTransponder = Convert.ToInt32(dr["utilizaservicotransponderapisul"]);
                duv.Apisul.UtilizaServicoTeleMonitoramento = Convert.ToInt32(dr["utilizaservicotelemonitoramentoapisul"]);
                duv.Apisul.QuantidadeMinutosTeleMonitoramento = BancoDados.Cast.ToInt32(dr["quantidademinutostelemonitoramentoapisul"]);
                duv.Observacao = Convert.ToString(dr["observacaomanifesto"]);
                duv.PlacaVeiculo = Convert.ToString(dr["veiculo"]);
                duv.PlacaCarreta1 = BancoDados.Cast.ToNullableString(dr["carreta1"]);
                duv.PlacaCarreta2 = BancoDados.Cast.ToNullableString(dr["carreta2"]);
                // TipoFrotaVeiculo is parsed from the text of cavalo.tipofrota. A numeric value
                // maps to the enum member with that number, and an empty value throws
                // ArgumentException.
                duv.TipoFrotaVeiculo = (Types.Enums.TipoFrota)Enum.Parse(typeof(Types.Enums.TipoFrota), Convert.ToString(dr["tipofrotaveiculo"]));
                duv.Apisul.CodigoFabricanteRastreador = BancoDados.Cast.ToNullableInt32(dr["codigofabricanterastreador"]);                
                duv.NumeroRastreador = BancoDados.Cast.ToNullableInt32(dr["numerorastreador"]);
                duv.UfOrigem = Convert.ToString(dr["uforigem"]);
                duv.UfDestino = Convert.ToString(dr["ufdestino"]);
                duv.CidadeOrigem = Convert.ToString(dr["cidadeorigem"]);
                duv.CidadeDestino = Convert.ToString(dr["cidadedestino"]);
                // PaisOrigem is the constant "BRA". PaisDestino further below is read from
                // manifesto.paisdestino.
                duv.PaisOrigem = "BRA";
                duv.FilialApelido = Convert.ToString(dr["filialapelido"]);
                duv.FilialCnpj = Convert.ToString(dr["filialcnpj"]);
                duv.UnidadeDescricao = Convert.ToString(dr["unidadedescricao"]);
                duv.UnidadeEndereco = Convert.ToString(dr["unidadeendereco"]);
                // Convert.ToInt32 on unidade.numero throws InvalidCastException when the unit has
                // no number, so the issuing unit must carry a street number for the DUV to load.
                duv.UnidadeNumeroEndereco = Convert.ToInt32(dr["unidadenumeroendereco"]);
                // The second argument 0d is the fallback value, so a unit without coordinates
                // reports latitude and longitude as 0.
                duv.UnidadeLatitude = BancoDados.Cast.ToDouble(dr["unidadadelatitude"], 0d);
                duv.UnidadeLongitude = BancoDados.Cast.ToDouble(dr["unidadadelongitude"], 0d);
                duv.UnidadeBairro = Convert.ToString(dr["unidadebairro"]);
                // UnidadeCEP is only assigned when the unit has a CEP; otherwise the DUV keeps its
                // default value for that property.
                if (!Convert.IsDBNull(dr["unidadecep"]))
                    duv.UnidadeCEP = Convert.ToString(dr["unidadecep"]);
                duv.CidadeDestino = Convert.ToString(dr["cidadedestino"]);
                duv.UfDestino = Convert.ToString(dr["ufdestino"]);
                duv.PaisDestino = Convert.ToString(dr["paisdestino"]);
                // FilialDestino is converted with Convert.ToInt32, so a manifest whose destination
                // branch has no filial row makes the whole load throw InvalidCastException.
                duv.FilialDestino = Convert.ToInt32(dr["filialdestino"]);
                duv.FilialDestinoApelido = Convert.ToString(dr["filialdestinoapelido"]);
                duv.FilialDestinoCnpj = Convert.ToString(dr["filialdestinocnpj"]);
                // TipoRota is parsed from the text of empresa_configuracao.tiporotaapisul.
                // DBNull.ToString() gives an empty string, and Enum.Parse then throws
                // ArgumentException.
                duv.Apisul.TipoRota = (TipoRotaApisul)Enum.Parse(typeof(TipoRotaApisul), dr["tiporotaapisul"].ToString());
                duv.DtSaida = BancoDados.Cast.ToNullableDateTime(dr["dtsaida"]);
                duv.DtPrevisaoChegada = BancoDados.Cast.ToNullableDateTime(dr["dtprevisaochegada"]);
                // UtilizaInbound defaults to true. A NULL column gives true, 1 gives true, and 0
                // or any other number gives false.
                duv.Apisul.UtilizaInbound = Convert.IsDBNull(dr["utilizainboundapisul"]) || Convert.ToInt32(dr["utilizainboundapisul"]).Equals(1);
                // The driver's register is loaded by CarregaCadastro with the raw column value, so
                // a manifest without a driver gets an empty Types.Cadastro rather than null.
                duv.Motorista = CarregaCadastro(dr["cpfmotorista"]);
                // The login is resolved separately for each manifest. It needs GerenciadoraRisco
                // and AmbienteIntegracaoGerenciadoraRisco, which is why both are assigned at the
                // top of the loop. The key is passed in the usual order, with NumeroSequencia
                // widened to long. A manifest for which no URL can be found throws and aborts the
                // whole list.
                duv.Apisul.LoginWS = CarregarDadosLogin(duv.GerenciadoraRisco, duv.AmbienteIntegracaoGerenciadoraRisco,
                                                        duv.Grupo, duv.Empresa, duv.Filial, duv.Unidade, duv.DiferenciadorNumero, duv.Serie, duv.NumeroSequencia);
                // The composition query reads the key from this DUV, so it has to run after the
                // key fields are set. Each returned item keeps a reference back to this same DUV.
                duv.Composicao.AddRange(CarregaComposicaoDUV(duv));

                listaduv.Add(duv);
            }

            
            return listaduv;
        }

        /// <summary>
        /// Carrega informações basicas de um cadastro
        /// </summary>        
        private Types.Cadastro CarregaCadastro(object pCnpjCpfCodigo)
        {
            // A DBNull code short-circuits to an empty Types.Cadastro without querying. Any other
            // value, including an empty string, is looked up.
            if (Convert.IsDBNull(pCnpjCpfCodigo))
                return new Types.Cadastro();

            // Cadastro here is the data-access class built on the same connection, while
            // Types.Cadastro is the returned model. Only the ten listed columns are selected. The
            // code is compared as varchar and is the single condition, so no logical operator is
            // passed.
            Cadastro dalCadastro = new Cadastro(this.PelvivioConection);
            string[] colunas = { "tipo", "codigo", "fone", "razaosocial", "nomefantasia", "pais", "fonesemddd", "dddfone", "celularsemddd", "dddcelular" };
            var where = Where.Format("codigo", "varchar", OperadorRelacional.Igual, pCnpjCpfCodigo);
            return dalCadastro.Select<Types.Cadastro>(where, colunas);
        }

        /// <summary>
        /// Carrega a composicao do documento DUV
        /// </summary>
        private List<DUVComposicao> CarregaComposicaoDUV(DUV pDUV)
        {
            StringBuilder comandoSql = new StringBuilder();

            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine("    manifesto_composicao.filialdocumento                AS filialcomposicao,");
            comandoSql.AppendLine("    manifesto_composicao.unidadedocumento               AS unidadecomposicao,");
            comandoSql.AppendLine("    manifesto_composicao.diferenciadornumerodocumento   AS diferenciadorcomposicao,");
            comandoSql.AppendLine("    manifesto_composicao.seriedocumento                 AS seriecomposicao,");
            comandoSql.AppendLine("    manifesto_composicao.numerodocumento                AS numerocomposicao,");
            comandoSql.AppendLine("    manifesto_composicao.tipodocumento                  AS tipodocumentocomposicao,");
            // The project code is taken from conhecimento for type 6 rows and from coleta for type
            // 27 rows. Any other type would give NULL, but the WHERE admits only these two.
            comandoSql.AppendLine("    CASE manifesto_composicao.tipodocumento");
            comandoSql.AppendLine("        WHEN 6 THEN conhecimento.codigoprojetoapisul ");
            comandoSql.AppendLine("        WHEN 27 THEN coleta.codigoprojetoapisul ");
            comandoSql.AppendLine("    END                                                 AS codigoprojetoapisul,");
            // The goods name is the 'descricao' mapped by fnc_integracao_valor_para for the
            // conhecimento's naturezamercadoria, falling back to the raw naturezamercadoria when
            // no mapping comes back. Type 27 rows see NULL conhecimento columns, because the
            // conhecimento join requires type 6.
            comandoSql.AppendLine("    COALESCE(fnc_integracao_valor_para(1,'naturezamercadoria','APISUL',conhecimento.naturezamercadoria,'',NULL,'')->'descricao', conhecimento.naturezamercadoria)  AS nomemercadoriaapisul,");
            // Each CASE below chooses between the conhecimento column (type 6) and the coleta
            // column (type 27) under one alias, so the C# mapping reads the same names whatever
            // the document type.
            comandoSql.AppendLine("    CASE WHEN manifesto_composicao.tipodocumento = 6 THEN conhecimento.valortotalmercadoria WHEN manifesto_composicao.tipodocumento = 27 THEN coleta.valortotalmercadoria   END AS valortotalmercadoria,");
            comandoSql.AppendLine("    CASE WHEN manifesto_composicao.tipodocumento = 6 THEN conhecimento.remetente        WHEN manifesto_composicao.tipodocumento = 27 THEN coleta.remetente                  END AS cnpjremetente,");
            comandoSql.AppendLine("    CASE WHEN manifesto_composicao.tipodocumento = 6 THEN conhecimento.cidadecoleta     WHEN manifesto_composicao.tipodocumento = 27 THEN coleta.origem                     END AS cidadeorigem,");
            comandoSql.AppendLine("    CASE WHEN manifesto_composicao.tipodocumento = 6 THEN conhecimento.ufcoleta         WHEN manifesto_composicao.tipodocumento = 27 THEN coleta.uforigem                   END AS uforigem,");
            comandoSql.AppendLine("    CASE WHEN manifesto_composicao.tipodocumento = 6 THEN conhecimento.paiscoleta       WHEN manifesto_composicao.tipodocumento = 27 THEN coleta.paisorigem                 END AS paisorigem,");
            comandoSql.AppendLine("    filial.apelido      AS filialapelido,");
            comandoSql.AppendLine("    filial.cnpj         AS filialcnpj,");
            comandoSql.AppendLine("    CASE WHEN manifesto_composicao.tipodocumento = 6 THEN conhecimento.cidadeentrega    WHEN manifesto_composicao.tipodocumento = 27 THEN coleta.destino                    END AS cidadedestino,");
            comandoSql.AppendLine("    CASE WHEN manifesto_composicao.tipodocumento = 6 THEN conhecimento.ufentrega        WHEN manifesto_composicao.tipodocumento = 27 THEN coleta.ufdestino                  END AS ufdestino,");
            comandoSql.AppendLine("    CASE WHEN manifesto_composicao.tipodocumento = 6 THEN conhecimento.paisentrega      WHEN manifesto_composicao.tipodocumento = 27 THEN coleta.paisdestino                END AS paisdestino,");
            comandoSql.AppendLine("    CASE WHEN manifesto_composicao.tipodocumento = 6 THEN conhecimento.filialdestino    WHEN manifesto_composicao.tipodocumento = 27 THEN coleta.filialdestino              END AS filialdestino,");
            comandoSql.AppendLine("    CASE WHEN manifesto_composicao.tipodocumento = 6 THEN fildescon.cnpj                WHEN manifesto_composicao.tipodocumento = 27 THEN fildescol.cnpj                    END AS filialdestinocnpj");
            comandoSql.AppendLine("FROM manifesto_composicao");
            comandoSql.AppendLine("LEFT JOIN conhecimento ON");
            comandoSql.AppendLine("    manifesto_composicao.grupo = conhecimento.grupo");
            comandoSql.AppendLine("    AND manifesto_composicao.empresa = conhecimento.empresa");
            comandoSql.AppendLine("    AND manifesto_composicao.filialdocumento = conhecimento.filial");
            comandoSql.AppendLine("    AND manifesto_composicao.unidadedocumento = conhecimento.unidade");
            comandoSql.AppendLine("    AND manifesto_composicao.diferenciadornumerodocumento = conhecimento.diferenciadornumero ");
            comandoSql.AppendLine("    AND manifesto_composicao.seriedocumento = conhecimento.serie");
            comandoSql.AppendLine("    AND manifesto_composicao.numerodocumento = conhecimento.numero");
            comandoSql.AppendLine("    AND manifesto_composicao.tipodocumento = 6");
            comandoSql.AppendLine("LEFT JOIN projetoapisul apiscon ON ");
            comandoSql.AppendLine("    conhecimento.codigoprojetoapisul = apiscon.codigo");
            comandoSql.AppendLine("    LEFT JOIN coleta ON ");
            comandoSql.AppendLine("    manifesto_composicao.grupo = coleta.grupo");
            comandoSql.AppendLine("    AND manifesto_composicao.empresa = coleta.empresa");
            comandoSql.AppendLine("    AND manifesto_composicao.filialdocumento = coleta.filial");
            comandoSql.AppendLine("    AND manifesto_composicao.unidadedocumento = coleta.unidade ");
            comandoSql.AppendLine("    AND manifesto_composicao.diferenciadornumerodocumento = coleta.diferenciadornumero");
            comandoSql.AppendLine("    AND manifesto_composicao.seriedocumento = coleta.serie");
            comandoSql.AppendLine("    AND manifesto_composicao.numerodocumento = coleta.numero");
            comandoSql.AppendLine("LEFT JOIN projetoapisul apiscol ON ");
            comandoSql.AppendLine("    coleta.codigoprojetoapisul = apiscol.codigo ");
            comandoSql.AppendLine("    LEFT JOIN tipodocumento ON ");
            comandoSql.AppendLine("    manifesto_composicao.tipodocumento = tipodocumento.codigo");
            comandoSql.AppendLine("LEFT JOIN cadastro cadcoleta on");
            comandoSql.AppendLine("    coleta.remetente = cadcoleta.codigo");
            comandoSql.AppendLine("LEFT JOIN cadastro cadconhecimento on");
            comandoSql.AppendLine("    conhecimento.remetente = cadconhecimento.codigo");
            // fildescon and fildescol are the destination branches of the conhecimento and the
            // coleta. Their CNPJ feeds filialdestinocnpj through the CASE above.
            comandoSql.AppendLine("LEFT JOIN filial fildescon ON ");
            comandoSql.AppendLine("    conhecimento.grupo = fildescon.grupo ");
            comandoSql.AppendLine("    AND conhecimento.empresa = fildescon.empresa");
            comandoSql.AppendLine("    AND conhecimento.filialdestino = fildescon.codigo");
            comandoSql.AppendLine("LEFT JOIN filial fildescol ON");
            comandoSql.AppendLine("    coleta.grupo = fildescol.grupo");
            comandoSql.AppendLine("    AND coleta.empresa = fildescol.empresa ");
            comandoSql.AppendLine("    AND coleta.filialdestino = fildescol.codigo");
            comandoSql.AppendLine("LEFT JOIN coleta_endereco coletaendereco on");
            comandoSql.AppendLine("    coleta.grupo = coletaendereco.grupo");
            comandoSql.AppendLine("    AND coleta.empresa = coletaendereco.empresa");
            comandoSql.AppendLine("    AND coleta.filial = coletaendereco.filial");
            comandoSql.AppendLine("    AND coleta.unidade = coletaendereco.unidade");
            comandoSql.AppendLine("    AND coleta.diferenciadornumero = coletaendereco.diferenciadornumero");
            comandoSql.AppendLine("    AND coleta.serie = coletaendereco.serie");
            comandoSql.AppendLine("    AND coleta.numero = coletaendereco.numero");
            comandoSql.AppendLine("    AND coletaendereco.tipo = 1");
            // This filial is the branch of the composed document (filialdocumento), not the
            // manifest's own branch, and supplies filialapelido and filialcnpj for each item.
            comandoSql.AppendLine("LEFT JOIN filial ON ");
            comandoSql.AppendLine("    manifesto_composicao.grupo = filial.grupo");
            comandoSql.AppendLine("    AND manifesto_composicao.empresa = filial.empresa");
            comandoSql.AppendLine("    AND manifesto_composicao.filialdocumento = filial.codigo");
            comandoSql.AppendLine("WHERE ");
            // The first condition after WHERE is passed without a logical operator and the rest
            // with AND. The key comes from pDUV. The final IN (6, 27) means type 11 composition
            // rows, which the EXISTS test in CarregaDocumentosMarcadosPK can accept, are never
            // loaded as items.
            comandoSql.AppendLine(Where.Format("manifesto_composicao.grupo", TipoDado.Numerico, OperadorRelacional.Igual, pDUV.Grupo));
            comandoSql.AppendLine(Where.Format("manifesto_composicao.empresa", TipoDado.Numerico, OperadorRelacional.Igual, pDUV.Empresa, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto_composicao.filial", TipoDado.Numerico, OperadorRelacional.Igual, pDUV.Filial, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto_composicao.unidade", TipoDado.Numerico, OperadorRelacional.Igual, pDUV.Unidade, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto_composicao.diferenciadornumero", TipoDado.Numerico, OperadorRelacional.Igual, pDUV.DiferenciadorNumero, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto_composicao.serie", TipoDado.Numerico, OperadorRelacional.Igual, pDUV.Serie, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto_composicao.numero", TipoDado.Numerico, OperadorRelacional.Igual, pDUV.NumeroSequencia, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto_composicao.tipodocumento", TipoDado.Numerico, OperadorRelacional.In, new int[] { 6, 27 }, OperadorLogico.AND));

            DbDataReader dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            List<DUVComposicao> listaComposicao = new List<DUVComposicao>();

            while (dr.Read())
            {
                DUVComposicao newItem = new DUVComposicao();

                // Grupo and empresa are copied from the manifest rather than read, which matches
                // because the WHERE only admits rows with the manifest's grupo and empresa.
                newItem.GrupoDocumento = pDUV.Grupo;
                newItem.EmpresaDocumento = pDUV.Empresa;
                newItem.FilialDocumento = Convert.ToInt32(dr["filialcomposicao"]);
                newItem.UnidadeDocumento = Convert.ToInt32(dr["unidadecomposicao"]);
                newItem.DiferenciadorNumeroDocumento = Convert.ToInt32(dr["diferenciadorcomposicao"]);
                newItem.SerieDocumento = Convert.ToInt32(dr["seriecomposicao"]);
                newItem.NumeroSequenciaDocumento = Convert.ToInt32(dr["numerocomposicao"]);
                // The numeric tipodocumento text is mapped to TipoDocumento by EnumValueOf. The
                // member it produces also names the address table queried below.
                newItem.TipoDocumento =  (TipoDocumento)OpenAccess.EnumHelper.EnumValueOf(Convert.ToString(dr["tipodocumentocomposicao"]), typeof(TipoDocumento)); 
                newItem.CodigoProjetoApisul = BancoDados.Cast.ToInt32(dr["codigoprojetoapisul"]);
                newItem.NomeMercadoriaApisul = BancoDados.Cast.ToString(dr["nomemercadoriaapisul"]);
                // Convert.ToDecimal throws InvalidCastException when the referenced conhecimento
                // or coleta row is missing and the value comes back DBNull.
                newItem.ValorMercadoria = Convert.ToDecimal(dr["valortotalmercadoria"]);
                // Each item costs one extra query for the sender's register. A NULL sender gives
                // an empty Types.Cadastro.
                newItem.Remetente = CarregaCadastro(dr["cnpjremetente"]);
                newItem.FilialApelido = Convert.ToString(dr["filialapelido"]);
                newItem.FilialCnpj = Convert.ToString(dr["filialcnpj"]);
                newItem.EnderecoOrigem.Pais = BancoDados.Cast.ToString(dr["paisorigem"]);
                newItem.EnderecoOrigem.UF = BancoDados.Cast.ToString(dr["uforigem"]);
                newItem.EnderecoOrigem.Cidade = BancoDados.Cast.ToString(dr["cidadeorigem"]);
                newItem.FilialDestino = BancoDados.Cast.ToInt32(dr["filialdestino"]);
                newItem.FilialDestinoCnpj = BancoDados.Cast.ToString(dr["filialdestinocnpj"]);
                newItem.EnderecoDestino.Pais = BancoDados.Cast.ToString(dr["paisdestino"]);
                newItem.EnderecoDestino.UF = BancoDados.Cast.ToString(dr["ufdestino"]);
                newItem.EnderecoDestino.Cidade = BancoDados.Cast.ToString(dr["cidadedestino"]);

                // For each item a second query reads its destination address. The table name is
                // the enum member name followed by "_endereco", so a member named Conhecimento
                // would query Conhecimento_endereco. Renaming a TipoDocumento member changes the
                // table this query reads.
                StringBuilder comandosql2 = new StringBuilder();
                comandosql2.AppendLine("SELECT ");
                comandosql2.AppendLine("   numero,");
                comandosql2.AppendLine("   endereco,");
                comandosql2.AppendLine("   complemento,");
                comandosql2.AppendLine("   cep,");
                comandosql2.AppendLine("   razaosocial");
                comandosql2.AppendLine("FROM ");
                comandosql2.AppendLine(newItem.TipoDocumento.ToString() + "_endereco");
                comandosql2.AppendLine("WHERE ");
                comandosql2.AppendLine(Where.Format("grupo", TipoDado.Numerico, OperadorRelacional.Igual, newItem.GrupoDocumento));
                comandosql2.AppendLine(Where.Format("empresa", TipoDado.Numerico, OperadorRelacional.Igual, newItem.EmpresaDocumento, OperadorLogico.AND));
                comandosql2.AppendLine(Where.Format("filial", TipoDado.Numerico, OperadorRelacional.Igual, newItem.FilialDocumento, OperadorLogico.AND));
                comandosql2.AppendLine(Where.Format("unidade", TipoDado.Numerico, OperadorRelacional.Igual, newItem.UnidadeDocumento, OperadorLogico.AND));
                comandosql2.AppendLine(Where.Format("diferenciadornumero", TipoDado.Numerico, OperadorRelacional.Igual, newItem.DiferenciadorNumeroDocumento, OperadorLogico.AND));
                comandosql2.AppendLine(Where.Format("serie", TipoDado.Numerico, OperadorRelacional.Igual, newItem.SerieDocumento, OperadorLogico.AND));
                comandosql2.AppendLine(Where.Format("numero", TipoDado.Numerico, OperadorRelacional.Igual, newItem.NumeroSequenciaDocumento, OperadorLogico.AND));
                // Only address rows of tipo 2 or 3 are considered. ORDER BY tipo DESC with LIMIT 1
                // prefers tipo 3 and falls back to tipo 2. When both exist, the tipo 3 address is
                // used.
                comandosql2.AppendLine(Where.Format("tipo", TipoDado.Numerico, OperadorRelacional.In, new int[] { 2, 3 }, OperadorLogico.AND));
                comandosql2.AppendLine("ORDER BY tipo DESC");
                comandosql2.AppendLine("LIMIT 1;");

                DbDataReader dr2 = SelectByQueryString<DbDataReader>(comandosql2.ToString());
                // Without an address row, EnderecoDestino keeps only the country, state and city
                // set from the composition query.
                if (dr2.Read())
                {
                    newItem.EnderecoDestino.Endereco = Convert.ToString(dr2["endereco"]);
                    // Convert.ToInt32 throws InvalidCastException when the address row has no
                    // number.
                    newItem.EnderecoDestino.Numero = Convert.ToInt32(dr2["numero"]);
                    newItem.EnderecoDestino.Complemento = Convert.ToString(dr2["complemento"]);
                    newItem.EnderecoDestino.CEP = Convert.ToString(dr2["cep"]);
                    newItem.EnderecoDestino.Nome = Convert.ToString(dr2["razaosocial"]);         
                }
                // The per-item reader is closed before the outer loop reads its next row.
                dr2.Close();
                newItem.DUV = pDUV;
                listaComposicao.Add(newItem);
            }

            return listaComposicao;
        }

        /// <summary>
        /// carrega as propriedades de login no webservice
        /// </summary>        
        private LoginWS CarregarDadosLogin(GerenciadoraRisco pGerenciadoraRisco, Ambiente pAmbienteIntegracao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, long pNumeroSequencia)
        {
            // The web-service credentials are resolved from the first composition row of the
            // manifest. The freight payer's parameters, read through the conhecimento, take
            // priority, and the company's and the risk manager's parameters serve as fallback. The
            // URL comes from PegaUrlGerenciadoraRisco. The method always returns a LoginWS with a
            // non-empty URL, or it throws.
            StringBuilder comandoSql = new StringBuilder();

            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine("   cadcli.codigoclienteopentech                AS codigoclientepagadorfrete, ");
            comandoSql.AppendLine("   cadras.usuariogerenciadorarisco             AS usuariopagadorfrete, ");
            comandoSql.AppendLine("   cadras.senhagerenciadorarisco               AS senhapagadorfrete, ");
            comandoSql.AppendLine("   empresa_configuracao.codigoclienteapisul    AS codigoclienteempresa, ");
            comandoSql.AppendLine("   cadger.usuariogerenciadorarisco             AS usuarioempresa, ");
            comandoSql.AppendLine("   cadger.senhagerenciadorarisco               AS senhaempresa, ");
            comandoSql.AppendLine("   cadger.modeloapisul                         AS modeloapisul");
            comandoSql.AppendLine("FROM manifesto");
            comandoSql.AppendLine("LEFT JOIN manifesto_composicao");
            comandoSql.AppendLine("   ON manifesto.grupo = manifesto_composicao.grupo");
            comandoSql.AppendLine("   AND manifesto.empresa = manifesto_composicao.empresa");
            comandoSql.AppendLine("   AND manifesto.filial = manifesto_composicao.filial");
            comandoSql.AppendLine("   AND manifesto.unidade = manifesto_composicao.unidade");
            comandoSql.AppendLine("   AND manifesto.diferenciadornumero = manifesto_composicao.diferenciadornumero");
            comandoSql.AppendLine("   AND manifesto.serie = manifesto_composicao.serie");
            comandoSql.AppendLine("   AND manifesto.numero = manifesto_composicao.numero");
            comandoSql.AppendLine("LEFT JOIN conhecimento");
            comandoSql.AppendLine("   ON manifesto_composicao.grupo = conhecimento.grupo");
            comandoSql.AppendLine("   AND manifesto_composicao.empresa = conhecimento.empresa");
            comandoSql.AppendLine("   AND manifesto_composicao.filialdocumento = conhecimento.filial");
            comandoSql.AppendLine("   AND manifesto_composicao.unidadedocumento = conhecimento.unidade");
            comandoSql.AppendLine("   AND manifesto_composicao.diferenciadornumerodocumento = conhecimento.diferenciadornumero");
            comandoSql.AppendLine("   AND manifesto_composicao.seriedocumento = conhecimento.serie");
            comandoSql.AppendLine("   AND manifesto_composicao.numerodocumento = conhecimento.numero");
            // cadras is the freight payer's vinculo 23 parameter row and cadcli its vinculo 1 row.
            // cadger is the manifest risk manager's vinculo 23 row. For coleta rows the
            // conhecimento join finds nothing, so cadras and cadcli are NULL and the fallback
            // values from cadger and empresa_configuracao apply.
            comandoSql.AppendLine("LEFT JOIN cadastro_vinculo_parametro cadras");
            comandoSql.AppendLine("   ON cadras.grupo = conhecimento.grupo");
            comandoSql.AppendLine("   AND cadras.empresa = conhecimento.empresa");
            comandoSql.AppendLine("   AND cadras.cnpjcpfcodigo = conhecimento.cnpjcpfcodigopagadorfrete");
            comandoSql.AppendLine("   AND cadras.vinculo = 23");
            comandoSql.AppendLine("LEFT JOIN cadastro_vinculo_parametro cadcli");
            comandoSql.AppendLine("   ON cadcli.grupo = conhecimento.grupo");
            comandoSql.AppendLine("   AND cadcli.empresa = conhecimento.empresa");
            comandoSql.AppendLine("   AND cadcli.cnpjcpfcodigo = conhecimento.cnpjcpfcodigopagadorfrete");
            comandoSql.AppendLine("   AND cadcli.vinculo = 1");
            comandoSql.AppendLine("LEFT JOIN cadastro_vinculo_parametro cadger");
            comandoSql.AppendLine("   ON cadger.grupo =  manifesto.grupo");
            comandoSql.AppendLine("   AND cadger.empresa = manifesto.empresa");
            comandoSql.AppendLine("   AND cadger.cnpjcpfcodigo = manifesto.cnpjcpfcodigogerenciadorarisco");
            comandoSql.AppendLine("   AND cadger.vinculo = 23");
            // This is an inner join. A company without an empresa_configuracao row yields no row
            // at all, so no URL is resolved and the method throws at the end.
            comandoSql.AppendLine("JOIN empresa_configuracao");
            comandoSql.AppendLine("   ON manifesto_composicao.grupo = empresa_configuracao.grupo");
            comandoSql.AppendLine("   AND manifesto_composicao.empresa = empresa_configuracao.empresa");
            comandoSql.AppendLine("WHERE ");
            comandoSql.AppendLine(Where.Format("manifesto_composicao.grupo", TipoDado.Numerico, OperadorRelacional.Igual, pGrupo));
            comandoSql.AppendLine(Where.Format("manifesto_composicao.empresa", TipoDado.Numerico, OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto_composicao.filial", TipoDado.Numerico, OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto_composicao.unidade", TipoDado.Numerico, OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto_composicao.diferenciadornumero", TipoDado.Numerico, OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto_composicao.serie", TipoDado.Numerico, OperadorRelacional.Igual, pSerie, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto_composicao.numero", TipoDado.Numerico, OperadorRelacional.Igual, pNumeroSequencia, OperadorLogico.AND));
            // Composition types 6, 27 and 11 are accepted. ORDER BY sequencia LIMIT 1 takes the
            // row with the lowest sequencia, so when several documents have different payers, only
            // that first document's payer credentials are used.
            comandoSql.AppendLine(Where.Format("manifesto_composicao.tipodocumento", TipoDado.Numerico, OperadorRelacional.In, new int[] { 6, 27, 11 }, OperadorLogico.AND));
            comandoSql.AppendLine("ORDER BY sequencia LIMIT 1");


            DbDataReader dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            LoginWS loginws = new LoginWS();

            // With no row, loginws keeps its defaults, its URL stays empty, and the check after
            // this block throws.
            if (dr.Read())
            {
                // The payer's codigoclienteopentech is used only when present and above zero;
                // otherwise the company's codigoclienteapisul applies. For example, a payer value
                // of 0 falls back to the company code.
                if (!Convert.IsDBNull(dr["codigoclientepagadorfrete"]) && Convert.ToInt32(dr["codigoclientepagadorfrete"]) > 0)
                    loginws.CodigoCliente = Convert.ToInt32(dr["codigoclientepagadorfrete"]);
                else
                    loginws.CodigoCliente = BancoDados.Cast.ToInt32(dr["codigoclienteempresa"]);

                // A payer with its own risk-manager user supplies user and password, and no Token
                // is set in that branch. Otherwise the manifest risk manager's user and password
                // are used.
                if (!Convert.IsDBNull(dr["usuariopagadorfrete"]))
                {
                    loginws.Usuario = Convert.ToString(dr["usuariopagadorfrete"]);
                    loginws.Senha = Convert.ToString(dr["senhapagadorfrete"]);
                }
                else
                {
                    loginws.Usuario = Convert.ToString(dr["usuarioempresa"]);
                    loginws.Senha = Convert.ToString(dr["senhaempresa"]);
                    // The company user doubles as a numeric token. For example, "12345" gives
                    // Token 12345. Text that does not parse, a NULL, or a value beyond Int32 range
                    // throws inside the try. The bare catch rethrows as NullReferenceException
                    // only for Apisul; any other risk manager keeps the default Token.
                    try
                    {
                        loginws.Token = Convert.ToInt32(dr["usuarioempresa"]);
                    }
                    catch
                    {
                        if(pGerenciadoraRisco == GerenciadoraRisco.Apisul )
                            throw new NullReferenceException(string.Format("Código do token inválido: {0}", Convert.ToString(dr["usuarioempresa"])));
                    }
                }

                // The layout version used for the URL lookup is "1.2" for GRBrasil and "2.0" for
                // every other risk manager, Apisul included. It has to match
                // cadastro_vinculo_parametro_parametrodocumentoeletronico.versaolayout exactly.
                string versao = "2.0";
                if (GerenciadoraRisco.Apisul == pGerenciadoraRisco)
                    versao = "2.0";
                else if (pGerenciadoraRisco == GerenciadoraRisco.GRBrasil)
                    versao = "1.2";

                loginws.URL = PegaUrlGerenciadoraRisco(pGerenciadoraRisco, pAmbienteIntegracao, pGrupo, pEmpresa, versao);
            }

            // This check also covers the case where no row was read, so the caller never receives
            // a LoginWS without a URL.
            if(string.IsNullOrEmpty(loginws.URL))
                throw new NullReferenceException("Não foi possível definir a URL de comunicação com o webservice.");

            return loginws;
        }

        /// <summary>
        /// Verifica se tem algum veiculo e com qual placa passado por parametro, e preenche alguns campos
        /// </summary>
        public Veiculo CarregaVeiculo(string pPlacaVeiculo)
        {
            // This method looks up one vehicle by plate. HasRow tells the caller whether the plate
            // exists, because a missing plate returns a Veiculo with defaults instead of null.
            Veiculo vei = new Veiculo();

            StringBuilder comandoSql = new StringBuilder();

            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine("   placa,");
            comandoSql.AppendLine("   anofabricacao,");
            comandoSql.AppendLine("   anomodelo,");
            comandoSql.AppendLine("   emblemado,");
            comandoSql.AppendLine("   capacidadecarga,");
            comandoSql.AppendLine("   codigocontarastreadora,");
            comandoSql.AppendLine("   tipofrota,");
            comandoSql.AppendLine("   fixotransportadora,");
            comandoSql.AppendLine("   tipoveiculo,");
            comandoSql.AppendLine("   cidadeemplacamento,");
            comandoSql.AppendLine("   ufemplacamento,");
            comandoSql.AppendLine("   paisemplacamento,");
            comandoSql.AppendLine("   numerochassi,");
            comandoSql.AppendLine("   codigorenavam");
            comandoSql.AppendLine("FROM veiculo");
            comandoSql.AppendFormat("WHERE placa = {0}", pPlacaVeiculo.ToSqlValue());

            DbDataReader dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            if (dr.Read())
            {
                // PlacaVeiculo is copied from the parameter rather than the column, so the
                // caller's spelling of the plate is kept.
                vei.HasRow = true;
                vei.PlacaVeiculo = pPlacaVeiculo;
                vei.AnoFabricacao = BancoDados.Cast.ToInt32(dr["anofabricacao"]);
                vei.AnoModelo = BancoDados.Cast.ToInt32(dr["anomodelo"]);
                // Emblemado is true only when the column converts to 1; any other value, including
                // 0, gives false.
                vei.Emblemado = (BancoDados.Cast.ToInt32(dr["Emblemado"]).Equals(1));
                vei.CapacidadeCarga = BancoDados.Cast.ToInt32(dr["capacidadecarga"]);
                vei.CodigoRastreador = BancoDados.Cast.ToInt32(dr["codigocontarastreadora"]);

                // tipofrota is parsed only when present, so a NULL leaves TipoFrota at its default
                // instead of making Enum.Parse throw.
                if(!Convert.IsDBNull(dr["tipofrota"]))
                    vei.TipoFrota = (Types.Enums.TipoFrota)Enum.Parse(typeof(Types.Enums.TipoFrota), dr["tipofrota"].ToString());

                vei.Chassi = BancoDados.Cast.ToNullableString(dr["numerochassi"]);
                vei.Renavan = BancoDados.Cast.ToNullableString(dr["codigorenavam"]);
                vei.CidadeEmplacamento = BancoDados.Cast.ToNullableString(dr["cidadeemplacamento"]);
                vei.UfEmplacamento = BancoDados.Cast.ToNullableString(dr["ufemplacamento"]);
                vei.PaisEmplacamento = BancoDados.Cast.ToNullableString(dr["paisemplacamento"]);
            }
            else
            {
                // With no matching row, every field except HasRow keeps its default.
                vei.HasRow = false;
            }

            return vei;
        }

        /// <summary>
        /// Dependendo do ambiente e gerenciadora de risco faz pesquisa para retornar o endereço web service correto
        /// </summary>        
        public string PegaUrlGerenciadoraRisco(GerenciadoraRisco pGerenciadora, Ambiente pAmbienteIntegracao, int pGrupo, int pEmpresa, string pVersao)
        {
            // The URL stays an empty string unless a matching parameter row exists.
            // CarregarDadosLogin treats that empty string as failure.
            string url = string.Empty;

            StringBuilder comandoSql = new StringBuilder();

            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine("  urlwebservicedocumentoeletronicoproducao    AS producao,");
            comandoSql.AppendLine("  urlwebservicedocumentoeletronicohomologacao AS homologacao");
            comandoSql.AppendLine("FROM cadastro_vinculo_parametro_parametrodocumentoeletronico");
            comandoSql.AppendLine("WHERE grupo =" + pGrupo );
            comandoSql.AppendLine("AND empresa = " + pEmpresa);
            // The risk manager is matched on the first eight characters of cnpjcpfcodigo against
            // EnumHelper.StringValueOf(pGerenciadora, true). This is the same eight-character
            // prefix the loaders use to recognise the risk manager, and the numeric key is
            // concatenated as text.
            comandoSql.AppendLine("AND SUBSTR(cnpjcpfcodigo,1,8) = " + OpenAccess.EnumHelper.StringValueOf(pGerenciadora, true).ToSqlValue());
            // Besides the fixed vinculo, tipodocumento and servicodocumentoeletronico values, the
            // row must match pVersao, so each layout version needs its own parameter row.
            comandoSql.AppendLine("AND vinculo = 23");
            comandoSql.AppendLine("AND tipodocumento = 23");
            comandoSql.AppendLine("AND servicodocumentoeletronico = 39");
            comandoSql.AppendLine("AND versaolayout = " + pVersao.ToSqlValue());

            DbDataReader dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            // Only the first row is used. The production URL is taken when the environment is
            // Ambiente.Producao, and the homologacao URL for any other environment.
            if (dr.Read())
            {
                if (pAmbienteIntegracao == Ambiente.Producao)
                    url = BancoDados.Cast.ToString(dr["producao"]);
                else
                    url = BancoDados.Cast.ToString(dr["homologacao"]);
            }

            return url;
        }

        /// <summary>
        /// Retorna o numero da NF de um documento de carga
        /// </summary>        
        public string PegaDocumentoCargaApisul(TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Only TipoDocumento.Conhecimento is supported. Any other type returns null without
            // querying.
            if (pTipoDocumento != TipoDocumento.Conhecimento)
                return null;

            StringBuilder comandoSql = new StringBuilder();
            // The key values are concatenated straight into the SQL. With LIMIT 1 and no ORDER BY,
            // a conhecimento with several notes returns one of them, chosen by the database.
            comandoSql.AppendLine("SELECT conhecimento_notafiscal.numeronotafiscal as numeronotafiscal");
            comandoSql.AppendLine("FROM conhecimento_notafiscal");
            comandoSql.AppendLine("WHERE conhecimento_notafiscal.grupo =" + pGrupo);
            comandoSql.AppendLine("AND conhecimento_notafiscal.empresa = " + pEmpresa);
            comandoSql.AppendLine("AND conhecimento_notafiscal.filial = " + pFilial);
            comandoSql.AppendLine("AND conhecimento_notafiscal.unidade =" + pUnidade);
            comandoSql.AppendLine("AND conhecimento_notafiscal.diferenciadornumero = " + pDiferenciadorNumero);
            comandoSql.AppendLine("AND conhecimento_notafiscal.serie =" + pSerie);
            comandoSql.AppendLine("AND conhecimento_notafiscal.numero =" + pNumero);
            comandoSql.AppendLine("LIMIT 1");

            // Convert.ToString turns a null or DBNull scalar into an empty string, so a
            // conhecimento without notes yields "" rather than null.
            return Convert.ToString(ExecuteScalar(comandoSql.ToString()));
        }

        /// <summary>
        /// Carrega informações de configuração de integração para um manifesto
        /// </summary>        
        public Configuracao ObterConfiguracao(TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Only DUV documents are accepted. Any other type throws a plain Exception whose text
            // uses the type's description.
            if (pTipoDocumento != TipoDocumento.DUV)
                throw new Exception(String.Format("[DAL.SolriRa.SolriRa.ObterConfiguracao] Tipo de documento {0} não homologado para este procedimento", pTipoDocumento.DescriptionOf()));

            StringBuilder comandoSql = new StringBuilder();

            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine("  manifesto.cnpjcpfcodigogerenciadorarisco,");
            comandoSql.AppendLine("  unidade_parametro.ambienteintegracaogerenciadorarisco,");
            comandoSql.AppendLine("  cadas.modeloapisul,");
            comandoSql.AppendLine("  cadas.usuariogerenciadorarisco");
            comandoSql.AppendLine("FROM manifesto");
            comandoSql.AppendLine("LEFT JOIN unidade_parametro");
            comandoSql.AppendLine("  ON unidade_parametro.grupo = manifesto.grupo ");
            comandoSql.AppendLine("  AND unidade_parametro.empresa = manifesto.empresa ");
            comandoSql.AppendLine("  AND unidade_parametro.filial = manifesto.filial ");
            comandoSql.AppendLine("  AND unidade_parametro.unidade = manifesto.unidade ");
            comandoSql.AppendLine("  AND unidade_parametro.tipodocumento = 23 ");
            // cadas is the risk manager's vinculo 23 parameter row. It supplies modeloapisul for
            // the layout and usuariogerenciadorarisco for the user check below.
            comandoSql.AppendLine("LEFT JOIN cadastro_vinculo_parametro cadas ");
            comandoSql.AppendLine("  ON cadas.grupo     = manifesto.grupo ");
            comandoSql.AppendLine("  AND cadas.empresa = manifesto.empresa ");
            comandoSql.AppendLine("  AND cadas.cnpjcpfcodigo = manifesto.cnpjcpfcodigogerenciadorarisco ");
            comandoSql.AppendLine("  AND cadas.vinculo = 23 ");
            WhereCollection w = new WhereCollection();
            comandoSql.AppendLine("WHERE ");
            comandoSql.AppendLine(Where.Format("manifesto.grupo", TipoDado.Numerico, OperadorRelacional.Igual, pGrupo));
            comandoSql.AppendLine(Where.Format("manifesto.empresa", TipoDado.Numerico, OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.filial", TipoDado.Numerico, OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.unidade", TipoDado.Numerico, OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.diferenciadornumero", TipoDado.Numerico, OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.serie", TipoDado.Numerico, OperadorRelacional.Igual, pSerie, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.numero", TipoDado.Numerico, OperadorRelacional.Igual, pNumero, OperadorLogico.AND));

            DbDataReader dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            Configuracao config = new Configuracao();

            // With no matching manifest, a Configuracao with defaults is returned, and no login
            // lookup happens.
            if (dr.Read())
            {
                // A missing unidade_parametro row gives an empty string, and Enum.Parse throws
                // ArgumentException.
                config.AmbienteIntegracao = (Ambiente)Enum.Parse(typeof(Ambiente), Convert.ToString(dr["ambienteintegracaogerenciadorarisco"]));

                if (OpenAccess.EnumHelper.TryParseEnum(typeof(GerenciadoraRisco), BancoDados.Cast.ToString(dr["cnpjcpfcodigogerenciadorarisco"]).Substring(0, 8)) != null)
                {
                    config.GerenciadoraRisco = (GerenciadoraRisco)OpenAccess.EnumHelper.EnumValueOf(dr["cnpjcpfcodigogerenciadorarisco"].ToString().Substring(0, 8), typeof(GerenciadoraRisco));
                    // Unlike the manifest loaders, this method sets VersaoLayout for every
                    // recognised risk manager, not just Apisul. modeloapisul 1 gives Apisul,
                    // anything else gives Apisul_3_0, and DBNull throws InvalidCastException.
                    config.VersaoLayout = Convert.ToInt32(dr["modeloapisul"]) == 1 ? VersaoLayout.Apisul : VersaoLayout.Apisul_3_0;
                }
                else
                {
                    throw new NullReferenceException(string.Format("Gerenciadora de Risco com CNPJ {0} não está homologada no sistema DrateVio", BancoDados.Cast.ToString(dr["cnpjcpfcodigogerenciadorarisco"])));
                }

                // A missing risk-manager user is fatal only for the Apisul risk manager with
                // layout Apisul_3_0; any other combination continues to the login lookup.
                if (Convert.IsDBNull(dr["usuariogerenciadorarisco"]) && config.VersaoLayout == VersaoLayout.Apisul_3_0 && config.GerenciadoraRisco == GerenciadoraRisco.Apisul) 
                        throw new NullReferenceException("Usuario/Token não está cadastrado no sistema DrateVio");

                // The credentials and URL come from CarregarDadosLogin, so this method throws
                // whenever that one cannot resolve a URL.
                config.LoginWS = CarregarDadosLogin(config.GerenciadoraRisco, config.AmbienteIntegracao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            }

            return config;
        }

        /// <summary>
        /// This overload builds the same Configuracao from a gerenciamentorisco record instead of a
        /// manifest. Credentials and both URLs come from gerenciadorarisco_configuracao, joined by
        /// idgerenciadorarisco, so neither CarregarDadosLogin nor PegaUrlGerenciadoraRisco is
        /// called.
        /// </summary>
        public Configuracao ObterConfiguracao(long pSequenciaGR)
        {
            StringBuilder comandoSql = new StringBuilder();

            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine("  gerenciamentorisco.tipodocumentoorigem, ");
            comandoSql.AppendLine("  gerenciamentorisco.cnpjcpfcodigogerenciadorarisco, ");
            comandoSql.AppendLine("  gerenciamentorisco.ambienteintegracaogerenciadorarisco, ");
            comandoSql.AppendLine("  gerenciamentorisco.modelogerenciamentorisco, ");
            comandoSql.AppendLine("  gerenciamentorisco.grupodocumentoorigem, ");
            comandoSql.AppendLine("  gerenciamentorisco.empresadocumentoorigem, ");
            comandoSql.AppendLine("  gerenciamentorisco.filialdocumentoorigem, ");
            comandoSql.AppendLine("  gerenciamentorisco.unidadedocumentoorigem, ");
            comandoSql.AppendLine("  gerenciamentorisco.diferenciadornumerodocumentoorigem, ");
            comandoSql.AppendLine("  gerenciamentorisco.seriedocumentoorigem, ");
            comandoSql.AppendLine("  gerenciamentorisco.numerosequenciadocumentoorigem, ");
            comandoSql.AppendLine("  gerenciamentorisco.codigoclienteapisul, ");
            comandoSql.AppendLine("  gerenciadorarisco_configuracao.usuariogerenciadorarisco, ");
            comandoSql.AppendLine("  gerenciadorarisco_configuracao.senhagerenciadorarisco, ");
            comandoSql.AppendLine("  gerenciadorarisco_configuracao.urlwebservicedocumentoeletronicoproducao,");
            comandoSql.AppendLine("  gerenciadorarisco_configuracao.urlwebservicedocumentoeletronicohomologacao ");
            comandoSql.AppendLine("FROM gerenciamentorisco ");
            comandoSql.AppendLine("LEFT JOIN gerenciadorarisco_configuracao ");
            comandoSql.AppendLine("   ON gerenciadorarisco_configuracao.idgerenciadorarisco = gerenciamentorisco.idgerenciadorarisco ");
            WhereCollection w = new WhereCollection();
            comandoSql.AppendLine("WHERE ");
            // The sequence is matched as the only condition after WHERE, with TipoDado.Texto as
            // its data type.
            comandoSql.AppendLine(Where.Format("gerenciamentorisco.sequencia", TipoDado.Texto, OperadorRelacional.Igual, pSequenciaGR));

            DbDataReader dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            Configuracao config = new Configuracao();

            // With no row, nothing is filled, and the URL check at the end throws a
            // NullReferenceException, so an unknown sequence never returns an empty result.
            if (dr.Read())
            {
                // Only records whose tipodocumentoorigem is 23 are accepted; any other value
                // throws with that number in the message.
                if (Convert.ToInt32(dr["tipodocumentoorigem"]) != 23)
                    throw new Exception(String.Format("[DAL.SolriRa.SolriRa.ObterConfiguracao] Tipo de documento {0} não homologado para este procedimento", Convert.ToInt32(dr["tipodocumentoorigem"])));

                config.AmbienteIntegracao = (Ambiente)Enum.Parse(typeof(Ambiente), Convert.ToString(dr["ambienteintegracaogerenciadorarisco"]));

                if (OpenAccess.EnumHelper.TryParseEnum(typeof(GerenciadoraRisco), BancoDados.Cast.ToString(dr["cnpjcpfcodigogerenciadorarisco"]).Substring(0, 8)) != null)
                {
                    config.GerenciadoraRisco = (GerenciadoraRisco)OpenAccess.EnumHelper.EnumValueOf(dr["cnpjcpfcodigogerenciadorarisco"].ToString().Substring(0, 8), typeof(GerenciadoraRisco));
                    // As in CarregarGerenciamentoRisco, the layout is parsed from
                    // modelogerenciamentorisco, and only for the Apisul risk manager.
                    if (config.GerenciadoraRisco == GerenciadoraRisco.Apisul)
                        config.VersaoLayout = (VersaoLayout)OpenAccess.EnumHelper.EnumValueOf(Convert.ToString(dr["modelogerenciamentorisco"]), typeof(VersaoLayout));
                }
                else
                {
                    throw new NullReferenceException(string.Format("Gerenciadora de Risco com CNPJ {0} não está homologada no sistema DrateVio", BancoDados.Cast.ToString(dr["cnpjcpfcodigogerenciadorarisco"])));
                }

                // A missing user is fatal only for Apisul with layout Apisul_3_0.
                if (Convert.IsDBNull(dr["usuariogerenciadorarisco"]) && config.VersaoLayout == VersaoLayout.Apisul_3_0 && config.GerenciadoraRisco == GerenciadoraRisco.Apisul)
                    throw new NullReferenceException("Usuario/Token não está cadastrado no sistema DrateVio");

                // A NULL client code becomes 0 rather than staying unset.
                if (!Convert.IsDBNull(dr["codigoclienteapisul"]))
                    config.LoginWS.CodigoCliente = Convert.ToInt32(dr["codigoclienteapisul"]);
                else
                    config.LoginWS.CodigoCliente = 0;
                config.LoginWS.Usuario = Convert.ToString(dr["usuariogerenciadorarisco"]);
                config.LoginWS.Senha = Convert.ToString(dr["senhagerenciadorarisco"]);
                // As in CarregarDadosLogin, the user is also parsed as a numeric token. Any
                // conversion failure is rethrown only for Apisul and ignored otherwise.
                try
                {
                    config.LoginWS.Token = Convert.ToInt32(dr["usuariogerenciadorarisco"]);
                }
                catch
                {
                    if (config.GerenciadoraRisco == GerenciadoraRisco.Apisul)
                        throw new NullReferenceException(string.Format("Código do token inválido: {0}", Convert.ToString(dr["usuariogerenciadorarisco"])));
                }

                // Ambiente.Producao selects the production URL, and every other environment
                // selects the homologacao URL. A NULL column leaves the URL for the check below to
                // reject.
                if (config.AmbienteIntegracao == Ambiente.Producao)
                    config.LoginWS.URL = BancoDados.Cast.ToString(dr["urlwebservicedocumentoeletronicoproducao"]);
                else
                    config.LoginWS.URL = BancoDados.Cast.ToString(dr["urlwebservicedocumentoeletronicohomologacao"]);
        }

            if (string.IsNullOrEmpty(config.LoginWS.URL))
                throw new NullReferenceException("Não foi possível definir a URL de comunicação com o webservice.");

            return config;
        }

        /// <summary>
        /// Carrega Os todos os dados do DUV para realizar o envio do cancelamento do mesmo
        /// </summary>        
        public DUV CarregarDocumentoCancelamento(TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Only DUV documents are accepted. Any other type throws a plain Exception.
            if (pTipoDocumento != TipoDocumento.DUV)
                throw new Exception(String.Format("[DAL.SolriRa.SolriRa.ObterConfiguracao] Tipo de documento {0} não homologado para este procedimento", pTipoDocumento.DescriptionOf()));

            DUV duv = new DUV();

            StringBuilder comandoSql = new StringBuilder();
            // Only dtemissao is read. The query mainly confirms that the manifest exists before
            // the configuration is loaded.
            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine("  manifesto.dtemissao");
            comandoSql.AppendLine("FROM manifesto");
            WhereCollection w = new WhereCollection();
            comandoSql.AppendLine("WHERE ");
            comandoSql.AppendLine(Where.Format("manifesto.grupo", TipoDado.Numerico, OperadorRelacional.Igual, pGrupo));
            comandoSql.AppendLine(Where.Format("manifesto.empresa", TipoDado.Numerico, OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.filial", TipoDado.Numerico, OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.unidade", TipoDado.Numerico, OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.diferenciadornumero", TipoDado.Numerico, OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.serie", TipoDado.Numerico, OperadorRelacional.Igual, pSerie, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.numero", TipoDado.Numerico, OperadorRelacional.Igual, pNumero, OperadorLogico.AND));

            DbDataReader dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            if (dr.Read())
            {
                // The key fields are copied from the parameters, not read from the row.
                duv.Grupo = pGrupo;
                duv.Empresa = pEmpresa;
                duv.Filial = pFilial;
                duv.Unidade = pUnidade;
                duv.DiferenciadorNumero = pDiferenciadorNumero;
                duv.Serie =  pSerie;
                duv.NumeroSequencia = pNumero;
                duv.DtEmissao = Convert.ToDateTime(dr["dtemissao"]);
                // ObterConfiguracao runs the manifest lookup again and resolves login, risk
                // manager and environment, and its exceptions propagate unchanged. Its
                // VersaoLayout is not copied to the DUV.
                var config = ObterConfiguracao(pTipoDocumento, pGrupo, pEmpresa, pFilial,pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                duv.Apisul.LoginWS = config.LoginWS;
                duv.GerenciadoraRisco = config.GerenciadoraRisco;
                duv.AmbienteIntegracaoGerenciadoraRisco = config.AmbienteIntegracao;
            }
            else
            {
                // A missing manifest throws a plain Exception naming the document description and
                // number.
                throw new Exception(string.Format("{0} de número {1} não foi Encontrado.", pTipoDocumento.DescriptionOf(), pNumero));
            }

            return duv;
        }

        /// <summary>
        /// Marca com data de envio do layout o documento DUV
        /// </summary>        
        public void ConfirmarEnvioArquivo(TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero,string pNumeroGerenciadoRisco)
        {
            // This update clears usuariogerenciamentorisco, which removes the manifest from the
            // marked lists for its user, and stores the number returned by the risk manager
            // through ToSqlValue. The seven key conditions are written by WhereCollection with the
            // "int" type name.
            StringBuilder comandoSql = new StringBuilder();
            comandoSql.AppendLine("UPDATE manifesto SET ");
            comandoSql.AppendLine("  usuariogerenciamentorisco = null,");
            comandoSql.AppendLine("  numerogerenciamentorisco = " + pNumeroGerenciadoRisco.ToSqlValue());
            comandoSql.AppendLine("WHERE");

            WhereCollection w = new WhereCollection();
            w.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            w.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            w.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
            w.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);
            w.Add("diferenciadornumero", "int", OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND);
            w.Add("serie", "int", OperadorRelacional.Igual, pSerie, OperadorLogico.AND);
            w.Add("numero", "int", OperadorRelacional.Igual, pNumero, OperadorLogico.AND);

            comandoSql.AppendLine((w.ToString()));

            ExecuteNonQuery(comandoSql.ToString());
        }

        /// <summary>
        /// This method records a send or cancel result on the gerenciamentorisco row with the given
        /// sequence. A cancellation writes the cancel time and an optional reason. Any other
        /// situation writes send and response times, the response message, and each optional field
        /// that was supplied.
        /// </summary>
        public void GravarRetornoGerenciadoraRisco(long pSequenciaGR, string pNumeroGerenciadoRisco, int anoSMP, SituacaoEnvioGR pSituacaoEnvioGR, string pMensagem, string pCodigoProcedimentoEmbarque = "", string pNumeroControleInterno = "")
        {
            StringBuilder comandoSql = new StringBuilder();
            comandoSql.AppendLine(" UPDATE gerenciamentorisco SET ");
            // situacao is stored as the integer value of SituacaoEnvioGR.
            comandoSql.AppendFormat("    situacao = {0} ", ((int)pSituacaoEnvioGR).ToString());
            // The message is written between single quotes in the SQL text, so single quotes are
            // replaced by double quotes first; for example, it's becomes it"s. A null pMensagem
            // makes Replace throw NullReferenceException.
            var mensagem = pMensagem.Replace("'", "\"");
            if (pSituacaoEnvioGR == SituacaoEnvioGR.Cancelado)
            {
                // The cancel time is computed in the database by FNC_DEFINE_HORARIOLOCAL from the
                // document's grupo, empresa and filial, then cast to TIMESTAMP.
                comandoSql.AppendLine("  , dtcancelamento = FNC_DEFINE_HORARIOLOCAL(gerenciamentorisco.grupodocumentoorigem, gerenciamentorisco.empresadocumentoorigem, gerenciamentorisco.filialdocumentoorigem, 1, null, 1, 1, 1)::TIMESTAMP ");
                // An empty or null message leaves motivocancelamento unchanged.
                if (!String.IsNullOrEmpty(mensagem))
                    comandoSql.AppendFormat("  , motivocancelamento = '{0}' ", mensagem);
            }
            else
            {
                // dtenvio and dtresposta receive the same computed local time.
                // descricaorespostaenvio is always written, even when the message is empty.
                comandoSql.AppendLine("  , dtenvio = FNC_DEFINE_HORARIOLOCAL(gerenciamentorisco.grupodocumentoorigem, gerenciamentorisco.empresadocumentoorigem, gerenciamentorisco.filialdocumentoorigem, 1, null, 1, 1, 1)::TIMESTAMP ");
                comandoSql.AppendLine("  , dtresposta = FNC_DEFINE_HORARIOLOCAL(gerenciamentorisco.grupodocumentoorigem, gerenciamentorisco.empresadocumentoorigem, gerenciamentorisco.filialdocumentoorigem, 1, null, 1, 1, 1)::TIMESTAMP ");
                comandoSql.AppendFormat("  , descricaorespostaenvio = '{0}' ", mensagem);
                // Each optional value is written only when supplied. An empty number, procedure
                // code or internal control number, or an anoSMP of 0, leaves that column
                // unchanged.
                if (!string.IsNullOrEmpty(pNumeroGerenciadoRisco))
                    comandoSql.AppendLine("  , numerogerenciamentorisco = " + pNumeroGerenciadoRisco.ToSqlValue());
                if (anoSMP != 0)
                    comandoSql.AppendLine("  , anogerenciamentorisco = " + anoSMP.ToSqlValue());
                if (!string.IsNullOrEmpty(pCodigoProcedimentoEmbarque))
                    comandoSql.AppendLine("  , codigoprocedimentoembarque = " + pCodigoProcedimentoEmbarque.ToSqlValue());
                if (!string.IsNullOrEmpty(pNumeroControleInterno))
                    comandoSql.AppendLine("  , numerocontroleinterno = " + pNumeroControleInterno.ToSqlValue());

            }
            comandoSql.AppendLine("WHERE");
            WhereCollection w = new WhereCollection();
            // The record is matched by sequence alone, typed "bigint" as in
            // CarregarGerenciamentoRisco.
            w.Add("sequencia", "bigint", OperadorRelacional.Igual, pSequenciaGR);
            comandoSql.AppendLine((w.ToString()));

            ExecuteNonQuery(comandoSql.ToString());
        }

        /// <summary>
        /// Carrega os dados para criar o objeto SMPModeloIntegracao utilizando as tabelas do Dratevio
        /// </summary>        
        public DUV CarregaDocViagem200(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadornumero,
                                                    int pSerie, int pNumero)
        {

            // This method builds the DUV and its SMPModeloIntegracao payload for one manifest from
            // a single query. The trip points come from BuscaPontosViagem200 and the vehicles from
            // BuscaVeiculo.
            var comandoSql = new StringBuilder();
            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine("	manifesto.grupo                        AS grupomanifesto, ");
            comandoSql.AppendLine("	manifesto.empresa                      AS empresamanifesto, ");
            comandoSql.AppendLine("	manifesto.filial                       AS filialmanifesto, ");
            comandoSql.AppendLine("	manifesto.unidade                      AS unidademanifesto, ");
            comandoSql.AppendLine("	manifesto.diferenciadornumero          AS diferenciadornumeromanifesto, ");
            comandoSql.AppendLine("	manifesto.serie                        AS seriemanifesto, ");
            comandoSql.AppendLine("	manifesto.numero                       AS numeromanifesto, ");
            // A manifest without a risk-management number reports the text '0'.
            comandoSql.AppendLine("	COALESCE(manifesto.numerogerenciamentorisco, '0') AS numerogerenciamentorisco,");
            // The trip start is manifesto.dtsaida when the risk manager's
            // datainicioviagemgerenciadorarisco is 1. Otherwise, and also when no configuration
            // row exists, it is manifesto.dtprevisaosaida.
            comandoSql.AppendLine("	CASE WHEN gerenciadorarisco_configuracao.datainicioviagemgerenciadorarisco = 1 THEN");
            comandoSql.AppendLine("		manifesto.dtsaida	 ");
            comandoSql.AppendLine("	ELSE");
            comandoSql.AppendLine("		manifesto.dtprevisaosaida");
            comandoSql.AppendLine("	END AS DataInicioViagem,");
            comandoSql.AppendLine("	fnc_apisul_tipooperacao (manifesto.grupo, manifesto.empresa, manifesto.filial, manifesto.unidade, empresa_configuracao.codigoclienteapisul, manifesto.tipo) AS IdTipoOperacao,");
            // Both CNPJ columns share one expression: the company's Apisul contract CNPJ, else the
            // unit's default carrier, else the text '0'.
            comandoSql.AppendLine("	COALESCE(empresa_configuracao.cnpjcontratoapisul, unidade_parametro.cnpjcpfcodigotransportadorapadrao, '0') AS CNPJEmbarcador,");
            comandoSql.AppendLine("	COALESCE(empresa_configuracao.cnpjcontratoapisul, unidade_parametro.cnpjcpfcodigotransportadorapadrao, '0') AS CNPJTransportadora,");
            // A null manifesto.observacao counts as '' so the concatenation cannot become NULL.
            // For example, 'Fragil' with the flag at 1 and a type 11 composition gives 'Fragil
            // Redespacho'. With no text and no suffix, NULLIF returns NULL.
            comandoSql.AppendLine("	NULLIF(TRIM(COALESCE(manifesto.observacao,'')||");
            comandoSql.AppendLine("	(CASE WHEN COALESCE(gerenciadorarisco_configuracao.enviaredespachogerenciamentoderisco,0) = 1 THEN");
            comandoSql.AppendLine("       CASE WHEN COALESCE((SELECT COUNT(*) FROM manifesto_composicao ");
            comandoSql.AppendLine("                           WHERE manifesto.grupo = manifesto_composicao.grupo");
            comandoSql.AppendLine("                           AND manifesto.empresa = manifesto_composicao.empresa");
            comandoSql.AppendLine("                           AND manifesto.filial = manifesto_composicao.filial");
            comandoSql.AppendLine("                           AND manifesto.unidade = manifesto_composicao.unidade");
            comandoSql.AppendLine("                           AND manifesto.diferenciadornumero = manifesto_composicao.diferenciadornumero");
            comandoSql.AppendLine("                           AND manifesto.serie = manifesto_composicao.serie");
            comandoSql.AppendLine("                           AND manifesto.numero = manifesto_composicao.numero");
            // This checks manifesto_composicao.tipodocumento, so " Redespacho" is appended when
            // the manifest has a type 11 composition document. NULLIF turns an empty, trimmed
            // result into NULL.
            comandoSql.AppendLine("                           AND manifesto_composicao.tipodocumento = 11),0) > 0 THEN");
            comandoSql.AppendLine("            ' Redespacho'");
            comandoSql.AppendLine("       ELSE '' END");
            comandoSql.AppendLine("	ELSE '' END)),'') AS observacaomanifesto,");
            // The control identifier is built by fnc_formatastring from the template
            // '{0}{1}{2}{3}{4}{5}{6}' and the seven key columns, in key order.
            comandoSql.AppendLine("	fnc_formatastring('{0}{1}{2}{3}{4}{5}{6}', ");
            comandoSql.AppendLine("	manifesto.grupo, manifesto.empresa, manifesto.filial, manifesto.unidade, manifesto.diferenciadornumero, manifesto.serie, manifesto.numero) AS controleapisul,");
            // The requester name here is the company name, while CarregarDocumentosMarcados uses
            // the marking user's full name.
            comandoSql.AppendLine("	empresa.nome                 AS nomeusuariosolicitante,");
            // NomeRota is the trajeto_gerenciadorarisco code for the manifest's trajeto and the
            // same risk manager, and it is NULL when either join finds nothing.
            comandoSql.AppendLine("	trajeto_gerenciadorarisco.codigo AS NomeRota,");
            comandoSql.AppendLine("  manifesto.veiculo, ");
            comandoSql.AppendLine("  manifesto.carreta1, ");
            comandoSql.AppendLine("  manifesto.carreta2, ");
            comandoSql.AppendLine("  manifesto.carreta3, ");
            comandoSql.AppendLine("	manifesto.motorista				AS motoristacpf,");
            comandoSql.AppendLine("	motorista.nomefantasia			AS motoristanome,");
            comandoSql.AppendLine("	motorista.tipo					AS motoristatipodocumento,");
            // The driver type is 3 when funcionario is 1, 2 when funcionario is 2 or 3, and 3
            // otherwise, including when no vinculo 3 row exists for the driver.
            comandoSql.AppendLine("	CASE ");
            comandoSql.AppendLine("	    WHEN cadastro_vinculo.funcionario = 1 THEN ");
            comandoSql.AppendLine("\t        3 ");
            comandoSql.AppendLine("	    WHEN cadastro_vinculo.funcionario IN (2,3) THEN ");
            comandoSql.AppendLine("\t        2 ");
            comandoSql.AppendLine("\t    ELSE 3 ");
            comandoSql.AppendLine("	END AS motoristatipo");
            comandoSql.AppendLine("FROM manifesto ");
            // These are inner joins, so a manifest without its empresa, filial or unidade row
            // returns nothing and yields an empty DUV.
            comandoSql.AppendLine("JOIN empresa ON manifesto.grupo = empresa.grupo");
            comandoSql.AppendLine("	AND manifesto.empresa = empresa.codigo");
            comandoSql.AppendLine("JOIN filial ON manifesto.grupo = filial.grupo");
            comandoSql.AppendLine("	AND manifesto.empresa = filial.empresa");
            comandoSql.AppendLine("	AND manifesto.filial= filial.codigo");
            comandoSql.AppendLine("JOIN unidade ON manifesto.grupo = unidade.grupo");
            comandoSql.AppendLine("	AND manifesto.empresa = unidade.empresa");
            comandoSql.AppendLine("	AND manifesto.filial = unidade.filial");
            comandoSql.AppendLine("	AND manifesto.unidade = unidade.codigo");
            comandoSql.AppendLine("LEFT JOIN cadastro_vinculo_parametro ");
            comandoSql.AppendLine(" ON cadastro_vinculo_parametro.grupo = manifesto.grupo ");
            comandoSql.AppendLine("	AND cadastro_vinculo_parametro.empresa = manifesto.empresa ");
            comandoSql.AppendLine("	AND cadastro_vinculo_parametro.cnpjcpfcodigo = manifesto.cnpjcpfcodigogerenciadorarisco ");
            comandoSql.AppendLine("\tAND cadastro_vinculo_parametro.vinculo = 23");
            // The risk-manager configuration is reached through the manifest risk manager's
            // vinculo 23 parameter row by idgerenciadorarisco. Without that row, every
            // configuration-driven choice above takes its fallback.
            comandoSql.AppendLine("LEFT JOIN gerenciadorarisco_configuracao ");
            comandoSql.AppendLine(" ON gerenciadorarisco_configuracao.grupo = cadastro_vinculo_parametro.grupo  ");
            comandoSql.AppendLine(" AND gerenciadorarisco_configuracao.empresa = cadastro_vinculo_parametro.empresa ");
            comandoSql.AppendLine(" AND gerenciadorarisco_configuracao.idgerenciadorarisco = cadastro_vinculo_parametro.idgerenciadorarisco ");
            comandoSql.AppendLine("LEFT JOIN unidade_parametro ");
            comandoSql.AppendLine(" ON unidade_parametro.grupo = manifesto.grupo ");
            comandoSql.AppendLine("	AND unidade_parametro.empresa = manifesto.empresa");
            comandoSql.AppendLine("	AND unidade_parametro.filial = manifesto.filial");
            comandoSql.AppendLine("	AND unidade_parametro.unidade = manifesto.unidade");
            comandoSql.AppendLine("\tAND unidade_parametro.tipodocumento = 23");
            comandoSql.AppendLine("LEFT JOIN empresa_configuracao ON empresa_configuracao.grupo = manifesto.grupo ");
            comandoSql.AppendLine("	AND empresa_configuracao.empresa = manifesto.empresa ");
            comandoSql.AppendLine("LEFT JOIN unidade_configuracao ON unidade_configuracao.grupo = manifesto.grupo ");
            comandoSql.AppendLine("	AND unidade_configuracao.empresa = manifesto.empresa ");
            comandoSql.AppendLine("	AND unidade_configuracao.filial = manifesto.filial ");
            comandoSql.AppendLine("	AND unidade_configuracao.unidade = manifesto.unidade ");
            comandoSql.AppendLine("LEFT JOIN filial matriz ON matriz.grupo = manifesto.grupo");
            comandoSql.AppendLine("	AND matriz.empresa = manifesto.empresa");
            comandoSql.AppendLine("	AND matriz.matriz = 1");
            comandoSql.AppendLine("LEFT JOIN usuario ON usuario.codigo = manifesto.usuarioemissor");
            comandoSql.AppendLine("LEFT JOIN cadastro motorista ON motorista.codigo = manifesto.motorista");
            comandoSql.AppendLine("LEFT JOIN cadastro_vinculo ON cadastro_vinculo.grupo = manifesto.grupo ");
            comandoSql.AppendLine("	AND cadastro_vinculo.empresa = manifesto.empresa ");
            comandoSql.AppendLine("	AND cadastro_vinculo.cnpjcpfcodigo = motorista.codigo ");
            comandoSql.AppendLine("	AND cadastro_vinculo.vinculo = 3");
            comandoSql.AppendLine("LEFT JOIN trajeto ");
            comandoSql.AppendLine(" ON  trajeto.grupo = manifesto.grupo ");
            comandoSql.AppendLine(" AND trajeto.empresa = manifesto.empresa ");
            comandoSql.AppendLine(" AND trajeto.codigo = manifesto.trajeto ");
            comandoSql.AppendLine("LEFT JOIN trajeto_gerenciadorarisco ");
            comandoSql.AppendLine(" ON trajeto_gerenciadorarisco.grupo = trajeto.grupo  ");
            comandoSql.AppendLine(" AND trajeto_gerenciadorarisco.empresa = trajeto.empresa ");
            comandoSql.AppendLine(" AND trajeto_gerenciadorarisco.trajeto = trajeto.codigo ");
            comandoSql.AppendLine(" AND trajeto_gerenciadorarisco.idgerenciadorarisco = cadastro_vinculo_parametro.idgerenciadorarisco ");
            // The same fixed filters as the other manifest queries apply here, so a cancelled
            // manifest also comes back as an empty DUV.
            comandoSql.AppendLine("WHERE manifesto.dtcancelamento IS NULL ");
            comandoSql.AppendLine("	AND manifesto.numero < 1000000 ");
            comandoSql.AppendLine("	AND manifesto.cnpjcpfcodigogerenciadorarisco IS NOT NULL");
            comandoSql.AppendLine(Where.Format("manifesto.grupo", TipoDado.Numerico, OperadorRelacional.Igual, pGrupo, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.empresa", TipoDado.Numerico, OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.filial", TipoDado.Numerico, OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.unidade", TipoDado.Numerico, OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.diferenciadornumero", TipoDado.Numerico, OperadorRelacional.Igual, pDiferenciadornumero, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.serie", TipoDado.Numerico, OperadorRelacional.Igual, pSerie, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.numero", TipoDado.Numerico, OperadorRelacional.Igual, pNumero, OperadorLogico.AND));
            comandoSql.AppendLine("ORDER BY manifesto.dtemissao");

            var dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            // If no row matches, the returned DUV has only its defaults, and no SMP is assigned
            // here.
            var duv = new DUV();

            if (dr.HasRows)
            {
                // The full key is filtered, so one row is expected. With more rows, each pass
                // overwrites the same DUV and SMP, and the last one wins.
                while (dr.Read())
                {
                    // Preenche PK
                    duv.Grupo = BancoDados.Cast.ToInt32(dr["grupomanifesto"]);
                    duv.Empresa = BancoDados.Cast.ToInt32(dr["empresamanifesto"]);
                    duv.Filial = BancoDados.Cast.ToInt32(dr["filialmanifesto"]);
                    duv.Unidade = BancoDados.Cast.ToInt32(dr["unidademanifesto"]);
                    duv.DiferenciadorNumero = BancoDados.Cast.ToInt32(dr["diferenciadornumeromanifesto"]);
                    duv.Serie = BancoDados.Cast.ToInt32(dr["seriemanifesto"]);
                    duv.NumeroSequencia = BancoDados.Cast.ToInt32(dr["numeromanifesto"]); 
                    
                    SMPModeloIntegracao smp = new SMPModeloIntegracao();

                    smp.IdTipoOperacao = BancoDados.Cast.ToInt32(dr["IdTipoOperacao"]);
                    // Both CNPJ properties read the CNPJTransportadora column, which holds the
                    // same expression as CNPJEmbarcador.
                    smp.CNPJEmbarcador = BancoDados.Cast.ToString(dr["CNPJTransportadora"]);
                    smp.CNPJTransportadora = BancoDados.Cast.ToString(dr["CNPJTransportadora"]);
                    smp.DataInicioViagem = BancoDados.Cast.ToDateTime(dr["DataInicioViagem"]);
                    smp.DocumentoControle = BancoDados.Cast.ToString(dr["controleapisul"]);
                    smp.Manifesto = BancoDados.Cast.ToString(dr["numeromanifesto"]);
                    smp.NomeSolicitante = BancoDados.Cast.ToString(dr["nomeusuariosolicitante"]);
                    smp.NomeRota = BancoDados.Cast.ToString(dr["NomeRota"]);
                    if (!Convert.IsDBNull(dr["observacaomanifesto"])) smp.Observacao = BancoDados.Cast.ToString(dr["observacaomanifesto"]);
                    // The points are loaded with the parameter key, not the row values, in a
                    // separate query.
                    smp.Pontos = BuscaPontosViagem200(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadornumero, pSerie, pNumero);
                    
                    var Motorista = new MotoristaModeloIntegracao();
                    var ListaMotorista = new List<MotoristaModeloIntegracao>();
                    // The driver identifiers are converted with Convert.ToInt16. A manifest whose
                    // driver has no cadastro row yields DBNull for motoristatipodocumento and
                    // throws InvalidCastException. motoristatipo always has a value from its CASE.
                    Motorista.IdTipoDocumento = Convert.ToInt16(dr["motoristatipodocumento"]);
                    Motorista.IdTipoMotorista = Convert.ToInt16(dr["motoristatipo"]);
                    Motorista.Nome = BancoDados.Cast.ToString(dr["motoristanome"]);
                    Motorista.NumeroDocumento = BancoDados.Cast.ToString(dr["motoristacpf"]);
                    ListaMotorista.Add(Motorista);
                    smp.Motoristas = ListaMotorista;
                    var Veiculo = new VeiculoModeloIntegracao();
                    var ListaVeiculo = new List<VeiculoModeloIntegracao>();
                    // Classification codes follow the trailers present. With a carreta1, the
                    // tractor gets 1 and carreta1 gets 2. Without one, the tractor gets 0, which
                    // BuscaVeiculo turns into 5 or 1. carreta2 gets 3 and carreta3 gets 4. For
                    // example, veiculo, carreta1 and carreta2 give 1, 2 and 3.
                    if (BancoDados.Cast.ToNullableString(dr["carreta1"]) != null)
                    {
                         Veiculo = BuscaVeiculo(BancoDados.Cast.ToString(dr["veiculo"]), BancoDados.Cast.ToString(dr["CNPJTransportadora"]), 1);
                         ListaVeiculo.Add(Veiculo);
                         Veiculo = BuscaVeiculo(BancoDados.Cast.ToString(dr["carreta1"]), BancoDados.Cast.ToString(dr["CNPJTransportadora"]), 2);
                         ListaVeiculo.Add(Veiculo);
                    }
                    else
                    {
                        Veiculo = BuscaVeiculo(BancoDados.Cast.ToString(dr["veiculo"]),BancoDados.Cast.ToString(dr["CNPJTransportadora"]), 0);
                        ListaVeiculo.Add(Veiculo);                       
                    }
                    if (BancoDados.Cast.ToNullableString(dr["carreta2"]) != null)
                    {
                        Veiculo = BuscaVeiculo(BancoDados.Cast.ToString(dr["carreta2"]), BancoDados.Cast.ToString(dr["CNPJTransportadora"]), 3);
                        ListaVeiculo.Add(Veiculo); 
                    }
                    if (BancoDados.Cast.ToNullableString(dr["carreta3"]) != null)
                    {
                        Veiculo = BuscaVeiculo(BancoDados.Cast.ToString(dr["carreta3"]), BancoDados.Cast.ToString(dr["CNPJTransportadora"]), 4);
                        ListaVeiculo.Add(Veiculo); 
                    }
                    smp.Veiculos = ListaVeiculo;
                    duv.SMP = smp;
                }
            }
            dr.Close();
            return duv;
        }
        /// <summary>
        /// This method builds one VeiculoModeloIntegracao for a plate. emitenteCNPJ is stamped on
        /// the vehicle and its tracker, and tipoClassificacao is either kept or, when 0, derived
        /// from the vehicle type.
        /// </summary>
        public VeiculoModeloIntegracao BuscaVeiculo(string placa, string emitenteCNPJ, short tipoClassificacao)
        {
            var comandoSql= new StringBuilder();
            
            comandoSql.AppendLine ("SELECT ");
            // TipoVeiculo is the 'CODIGO' key of the integration mapping for the vehicle's
            // tipoveiculo.
            comandoSql.AppendLine ("fnc_integracao_valor_para(2,'tipoveiculo','APISUL',veiculo.tipoveiculo,'','{CODIGO}','') ->'CODIGO' AS TipoVeiculo, ");
            // tipofrota 1 maps to 1, and 2 or 3 map to 2. Any other value, or NULL, gives NULL,
            // which the loop reads through BancoDados.Cast.ToInt32.
            comandoSql.AppendLine ("CASE veiculo.tipofrota ");
            comandoSql.AppendLine ("\tWHEN 1 THEN 1 ");
            comandoSql.AppendLine ("\tWHEN 2 THEN 2 ");
            comandoSql.AppendLine ("\tWHEN 3 THEN 2 ");
            comandoSql.AppendLine ("END AS IdPerfil, ");
            comandoSql.AppendLine ("CASE veiculo.tipofrota ");
            comandoSql.AppendLine ("\tWHEN 1 THEN 1 ");
            comandoSql.AppendLine ("\tWHEN 2 THEN 2 ");
            comandoSql.AppendLine ("\tWHEN 3 THEN 2 ");
            comandoSql.AppendLine ("END AS IdTipoFaturamento, ");
            // Autonomo is false only for tipofrota 1; every other value, including NULL, falls
            // into ELSE TRUE.
            comandoSql.AppendLine ("CASE veiculo.tipofrota ");
            comandoSql.AppendLine ("\tWHEN 1 THEN FALSE ");
            comandoSql.AppendLine ("	ELSE TRUE ");
            comandoSql.AppendLine ("END AS Autonomo, ");
            comandoSql.AppendLine ("CASE veiculo.tipofrota ");
            comandoSql.AppendLine ("\tWHEN 1 THEN FALSE ");
            comandoSql.AppendLine ("	ELSE TRUE ");
            comandoSql.AppendLine ("END AS IdPerfil, ");
            comandoSql.AppendLine ("null AS Marca,");
            comandoSql.AppendLine ("null AS Modelo, ");
            comandoSql.AppendLine ("1 AS IdCor, ");
            // The CASE checks gasoline first, then diesel, then alcohol, so a vehicle flagged for
            // both gasoline and diesel reports 1. No flag gives NULL.
            comandoSql.AppendLine ("CASE ");
            comandoSql.AppendLine ("\tWHEN veiculo.combustivelgasolina = 1 THEN 1 ");
            comandoSql.AppendLine ("\tWHEN veiculo.combustiveldiesel = 1 THEN 2 ");
            comandoSql.AppendLine ("  WHEN veiculo.combustivelalcool = 1 THEN 3 ");
            comandoSql.AppendLine ("  ELSE NULL");
            comandoSql.AppendLine ("END IdTipoCombustivel, ");
            comandoSql.AppendLine ("veiculo.placa AS Placa, ");
            // The RENAVAM is left-padded with zeros to eleven characters; for example, '123456789'
            // becomes '00123456789'.
            comandoSql.AppendLine ("LPAD(veiculo.codigorenavam, 11,'0') AS Renavam, ");
            comandoSql.AppendLine ("veiculo.numerochassi AS Chassi, ");
            comandoSql.AppendLine ("veiculo.observacao AS Observacao,");
            comandoSql.AppendLine ("veiculo.anofabricacao AS AnoFabricacao, ");
            comandoSql.AppendLine ("veiculo.anomodelo AS AnoModelo, ");
            // Emblemado is TRUE only when the column is 1.
            comandoSql.AppendLine ("CASE veiculo.emblemado ");
            comandoSql.AppendLine ("\tWHEN 1 THEN TRUE ");
            comandoSql.AppendLine ("	ELSE FALSE ");
            comandoSql.AppendLine ("END AS Emblemado, ");
            comandoSql.AppendLine ("veiculo.tipofrota AS Frota, ");
            // IdFabricante and the fallback communication type are keys of the integration mapping
            // for the vehicle's tracker, cast to INT.
            comandoSql.AppendLine ("(fnc_integracao_valor_para(2,'cadastro','APISUL',veiculo.cnpjcpfcodigorastreador,'',NULL,'') ->'FABRICANTE')::INT AS IdFabricante, ");
            comandoSql.AppendLine ("veiculo.numeroantena AS Numero, ");
            comandoSql.AppendLine ("NULL AS EquipamentoMovel, ");
            // The communication type prefers the code stored for the vehicle's tracking technology
            // under idgerenciadorarisco 1, and falls back to the mapping's 'TIPOCOMUNICACAO' key.
            comandoSql.AppendLine ("COALESCE(tecnologiarastreadora_gerenciadora.codigogerenciadorarisco,(fnc_integracao_valor_para(2,'cadastro','APISUL',veiculo.cnpjcpfcodigorastreador,'',NULL,'') ->'TIPOCOMUNICACAO')::INT) AS IdTipoComunicacao, ");
            comandoSql.AppendLine ("tipoveiculo.padrao AS tipoveiculopadrao, ");
            comandoSql.AppendLine ("veiculo.cnpjcpfcodigorastreador as rastreadora ");
            comandoSql.AppendLine ("FROM veiculo ");
            // These inner joins require brand, model and vehicle type. A vehicle missing any of
            // them returns no row, and the method then returns an empty VeiculoModeloIntegracao
            // without EmitenteCNPJ or classification.
            comandoSql.AppendLine ("INNER JOIN marcaveiculo ");
            comandoSql.AppendLine ("ON marcaveiculo.codigo = veiculo.marcaveiculo ");
            comandoSql.AppendLine ("INNER JOIN marcaveiculo_modelo ");
            comandoSql.AppendLine ("ON  marcaveiculo_modelo.marcaveiculo = veiculo.marcaveiculo  ");
            comandoSql.AppendLine ("AND marcaveiculo_modelo.codigo = veiculo.modeloveiculo  ");
            comandoSql.AppendLine ("INNER JOIN tipoveiculo  ");
            comandoSql.AppendLine ("ON tipoveiculo.codigo = veiculo.tipoveiculo  ");
            comandoSql.AppendLine ("LEFT JOIN tecnologiarastreadora ");
            comandoSql.AppendLine ("ON tecnologiarastreadora.id = veiculo.tecnologiarastreadora ");
            comandoSql.AppendLine ("AND tecnologiarastreadora.cnpjcpfcodigorastreador = veiculo.cnpjcpfcodigorastreador ");
            comandoSql.AppendLine ("LEFT JOIN tecnologiarastreadora_gerenciadora ");
            comandoSql.AppendLine ("ON tecnologiarastreadora_gerenciadora.idgerenciadorarisco = 1 ");
            comandoSql.AppendLine ("AND tecnologiarastreadora_gerenciadora.idtecnologiarastreamento = tecnologiarastreadora.id ");
            comandoSql.AppendFormat ("WHERE veiculo.placa =  {0}", placa.ToSqlValue());
           
            var dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            var Veiculo = new VeiculoModeloIntegracao();
           

            if (dr.HasRows)
            {
               
                
                while (dr.Read())
                {
                    Veiculo.EmitenteCNPJ = emitenteCNPJ;
                    // This test is equivalent to tipoClassificacao == 0. In that case a
                    // tipoveiculo.padrao of 2 gives classification 5 and any other value gives 1.
                    // A nonzero argument is kept as given.
                    if (tipoClassificacao.ToString() == "0")
                    {
                        if (BancoDados.Cast.ToInt32(dr["tipoveiculopadrao"]) == 2)
                        {
                            Veiculo.IdTipoClassificacao = 5;  
                        }
                        else
                        {
                            Veiculo.IdTipoClassificacao = 1;  
                        }
                    }
                    else
                    {
                         Veiculo.IdTipoClassificacao = tipoClassificacao;
                    }
                    Veiculo.TipoVeiculo = BancoDados.Cast.ToString(dr["TipoVeiculo"]);
                    Veiculo.IdPerfil = BancoDados.Cast.ToInt32(dr["IdPerfil"]);
                    Veiculo.IdTipoFaturamento =BancoDados.Cast.ToInt32(dr["IdTipoFaturamento"]);
                    // bool.Parse accepts "True" or "False" in any letter case and throws
                    // FormatException for other text, so the column text must be one of those two.
                    Veiculo.Autonomo = bool.Parse(BancoDados.Cast.ToString(dr["Autonomo"]));
                    Veiculo.Marca = BancoDados.Cast.ToString(dr["Marca"]);
                    Veiculo.Modelo = BancoDados.Cast.ToString(dr["Modelo"]);
                    Veiculo.IdCor = BancoDados.Cast.ToInt32(dr["IdCor"]);
                    // The fuel type is only assigned when the CASE produced a positive value;
                    // otherwise the property keeps its default.
                    if (BancoDados.Cast.ToInt32(dr["IdTipoCombustivel"]) > 0)
                    {
                        Veiculo.IdTipoCombustivel = BancoDados.Cast.ToInt32(dr["IdTipoCombustivel"]);
                    }
                    Veiculo.Placa = BancoDados.Cast.ToString(dr["Placa"]);
                    Veiculo.Renavam = BancoDados.Cast.ToString(dr["Renavam"]);
                    Veiculo.Chassi = BancoDados.Cast.ToString(dr["Chassi"]);
                    Veiculo.ANTT = null;
                    Veiculo.Observacao = BancoDados.Cast.ToString(dr["Observacao"]);
                    Veiculo.AnoFabricacao = BancoDados.Cast.ToInt32(dr["AnoFabricacao"]);
                    Veiculo.AnoModelo = BancoDados.Cast.ToInt32(dr["AnoModelo"]);
                    Veiculo.Emblemado = bool.Parse(BancoDados.Cast.ToString(dr["Emblemado"]));
                    Veiculo.Frota = BancoDados.Cast.ToString(dr["Frota"]);

                    // A tracker is attached only when the vehicle has a rastreadora code, and the
                    // list then holds exactly that one tracker.
                    if (BancoDados.Cast.ToNullableString(dr["rastreadora"]) != null)
                    {
                        var rastreador = new RastreadorModeloIntegracao();
                        rastreador.IdFabricante = BancoDados.Cast.ToInt32(dr["IdFabricante"]);
                        rastreador.EmitenteCNPJ = emitenteCNPJ;
                        rastreador.Numero = BancoDados.Cast.ToString(dr["Numero"]);
                        if (BancoDados.Cast.ToNullableString(dr["EquipamentoMovel"]) != null)
                        {
                            rastreador.EquipamentoMovel = bool.Parse(BancoDados.Cast.ToString(dr["EquipamentoMovel"]));
                        }
                        // In an unchecked context, the cast keeps only the low byte, so 257 would
                        // become 1.
                        rastreador.IdTipoComunicacao = (byte)BancoDados.Cast.ToInt32(dr["IdTipoComunicacao"]);
                        Veiculo.Rastreadores = new List<RastreadorModeloIntegracao>();
                        Veiculo.Rastreadores.Add(rastreador);
                    }
                    // The method returns with the first row's data, so later rows for the same
                    // plate are never read.
                    return Veiculo;
                }
            }
            dr.Close();
            return Veiculo;
        }

        /// <summary>
        /// The rows from fnc_Manifesto_pontos are folded into trip points. A row starts a new point
        /// when Identificador changes. Cargo values are summed once per distinct numerodocumento,
        /// and each numeropedido becomes a document holding its nota fiscal rows.
        /// </summary>
        public List<SMPPontoModeloIntegracao> BuscaPontosViagem200(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadornumero, int pSerie, int pNumero)
        {
            // These locals carry state between rows: the current point, its current order document
            // and its cargo entry, plus the last Identificador, numeropedido and numerodocumento
            // seen.
            SMPPontoModeloIntegracao obj = null;
            SMPPontoDocumentoSMPModeloIntegracao objdoc = null;
            SMPPontoCargaModeloIntegracao objcarga = null;
            var PontoAtual = "";
            var documentoAtual = "";
            var documentoSmpAnterior = (int?)0;
            var comandoSql = new StringBuilder();
            comandoSql.AppendLine(" SELECT Identificador, CNPJ, Endereco, Cidade, CodigoIBGECidade, Estado, Pais, CEP, Telefone, latitude, ");
            comandoSql.AppendLine(" longitude, TempoPermanencia, JanelaInicial, JanelaFinal, PrevisaoChegada, Raio, Apelido, ");
            comandoSql.AppendLine(" Projeto, TipoCarga, CNPJRemetente, IdTipoPontoSMP, nTipoPonto, ValorCarga, Tipodocumento, ");
            comandoSql.AppendLine(" numeropedido, numeronotafiscal, valormercadoria, numerodocumento FROM");
            // The seven key integers are formatted straight into the function call text.
            comandoSql.AppendFormat(" fnc_Manifesto_pontos({0},{1},{2},{3},{4},{5},{6})", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadornumero, pSerie, pNumero);
            // Points are grouped by comparing Identificador with the previous row, so one point's
            // rows must arrive consecutively under this ordering. A point whose rows are split
            // gets two entries in the list.
            comandoSql.AppendLine(" ORDER BY  nTipoPonto, CEP, Numeropedido, numerodocumento, numeronotafiscal");

            var dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            var ListaPontos = new List<SMPPontoModeloIntegracao>();

            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    
                    // A new point resets objdoc and objcarga. It also records this row's
                    // numerodocumento, so the summing block below does not add the same row's
                    // value a second time.
                    if (PontoAtual != BancoDados.Cast.ToString(dr["Identificador"]))
                    {
                        obj = new SMPPontoModeloIntegracao();
                        objdoc = null;
                        objcarga = null;
                        
                        PontoAtual = BancoDados.Cast.ToString(dr["Identificador"]);
                        documentoSmpAnterior = BancoDados.Cast.ToNullableInt32(dr["numerodocumento"]);
                        obj.CEP = BancoDados.Cast.ToString(dr["CEP"]);
                        obj.Cidade = BancoDados.Cast.ToString(dr["Cidade"]);
                        obj.Estado = BancoDados.Cast.ToString(dr["Estado"]);
                        obj.Pais = BancoDados.Cast.ToString(dr["Pais"]);
                        obj.CNPJ = BancoDados.Cast.ToString(dr["CNPJ"]);
                        obj.JanelaInicial = BancoDados.Cast.ToNullableDateTime(dr["JanelaInicial"]);
                        obj.JanelaFinal = BancoDados.Cast.ToNullableDateTime(dr["JanelaFinal"]);
                        // Convert.ToInt16 throws InvalidCastException when TempoPermanencia is
                        // NULL, so every point needs a stay time.
                        obj.TempoPermanencia = Convert.ToInt16(dr["TempoPermanencia"]);
                        // A missing IBGE city code becomes 0.
                        if (!Convert.IsDBNull(dr["CodigoIBGECidade"]))
                        {
                            obj.CodigoIBGECidade = Convert.ToInt32(dr["CodigoIBGECidade"]);
                        }
                        else { obj.CodigoIBGECidade=0; }
                        obj.Endereco = BancoDados.Cast.ToString(dr["Endereco"]);
                        obj.Identificador = BancoDados.Cast.ToString(dr["Identificador"]);
                        // IdTipoPontoSMP is only set when the column has a value.
                        if (BancoDados.Cast.ToNullableString(dr["IdTipoPontoSMP"]) != null)
                        { obj.IdTipoPontoSMP = Convert.ToByte(dr["IdTipoPontoSMP"]);}
                        obj.PrevisaoChegada = BancoDados.Cast.ToDateTime(dr["PrevisaoChegada"]);
                        obj.Telefone = BancoDados.Cast.ToString(dr["Telefone"]);
                        obj.Raio = BancoDados.Cast.ToNullableInt32(dr["Raio"]);
                        obj.Apelido = BancoDados.Cast.ToNullableString(dr["Apelido"]);
                        // A cargo entry is created for every point whose nTipoPonto is not 1,
                        // including a NULL nTipoPonto, because a null int? compares unequal to 1.
                        if (BancoDados.Cast.ToNullableInt32(dr["nTipoPonto"]) != 1)
                        {

                            objcarga = new SMPPontoCargaModeloIntegracao();
                            var ListaCarga = new List<SMPPontoCargaModeloIntegracao>();
                            objcarga.CNPJRemetente = BancoDados.Cast.ToString(dr["CNPJRemetente"]);
                            objcarga.TipoCarga = BancoDados.Cast.ToString(dr["TipoCarga"]);
                            
                            // A zero or null ValorCarga becomes null; a later document of the
                            // same point adds its value starting from zero. For example, 0 then
                            // 150 gives 150, while 100 then 150 gives 250.
                            if (BancoDados.Cast.ToDecimal(dr["ValorCarga"]) == 0)
                            {
                                objcarga.ValorCarga = null;
                            }
                            else
                            {
                                objcarga.ValorCarga = BancoDados.Cast.ToDecimal(dr["ValorCarga"]);

                            }
                            objcarga.Projeto = BancoDados.Cast.ToString(dr["Projeto"]);
                            ListaCarga.Add(objcarga);
                            obj.Cargas = ListaCarga;
                        }
                        // Each point carries exactly one coordinate, taken from its first row.
                        var coordenada = new Coordenada();
                        var ListaCoordenada = new List<Coordenada>();
                        coordenada.Latitude = BancoDados.Cast.ToDouble(dr["latitude"]);
                        coordenada.Longitude = BancoDados.Cast.ToDouble(dr["longitude"]);
                        ListaCoordenada.Add(coordenada);
                        obj.Coordenadas = ListaCoordenada;
                        ListaPontos.Add(obj);
                        
                    }
                    if (PontoAtual == BancoDados.Cast.ToString(dr["Identificador"]))
                    {
                        // The cargo value grows only when numerodocumento changes within a point.
                        // Rows for document 10 worth 100, document 10 again, and document 11 worth
                        // 50 give 150. The second row adds nothing because the document number is
                        // unchanged.
                        if (objcarga != null && documentoSmpAnterior != BancoDados.Cast.ToNullableInt32(dr["numerodocumento"]))
                        {
                            documentoSmpAnterior = BancoDados.Cast.ToNullableInt32(dr["numerodocumento"]);
                            // objcarga is only created for points whose nTipoPonto is not 1 and is
                            // cleared when a new point starts, so type 1 points add nothing here.
                            objcarga.ValorCarga = (objcarga.ValorCarga ?? 0) + BancoDados.Cast.ToDecimal(dr["ValorCarga"]);
                        }
                    }
                    // Rows without a numeropedido add no documents. The first row with one creates
                    // the point's Documentos list.
                    if (!string.IsNullOrEmpty(BancoDados.Cast.ToString(dr["numeropedido"])))
                    {
                        if (obj.Documentos == null)
                        {
                            obj.Documentos = new List<SMPPontoDocumentoSMPModeloIntegracao>();
                        }

                        // A new order document starts when numeropedido changes. objdoc is also
                        // cleared at every new point, so the same order number appearing in two
                        // points still gets a document in each.
                        if (documentoAtual != BancoDados.Cast.ToString(dr["numeropedido"]))
                        {
                            objdoc = null;
                        }
                            if(objdoc== null)
                            {
                                documentoAtual = BancoDados.Cast.ToString(dr["numeropedido"]);
                                objdoc = new SMPPontoDocumentoSMPModeloIntegracao();
                                objdoc.Documento = BancoDados.Cast.ToString(dr["numeropedido"]);
                                if (BancoDados.Cast.ToNullableString(dr["Tipodocumento"]) != null)
                                { objdoc.IdTipoDocumentoSMP = Convert.ToByte(dr["Tipodocumento"]);}
                                // The order document's value is the ValorCarga of its first row
                                // and is not summed afterwards.
                                objdoc.Valor = BancoDados.Cast.ToDecimal(dr["ValorCarga"]);
                                obj.Documentos.Add(objdoc);
                            }
                        // Each row's nota fiscal becomes a child document with IdTipoDocumentoSMP
                        // 2 and the row's valormercadoria. It is added under the current order
                        // only when its number is not empty.
                        var objnf = new SMPPontoDocumentoSMPModeloIntegracao();
                        objnf.Documento = BancoDados.Cast.ToString(dr["numeronotafiscal"]);
                        objnf.IdTipoDocumentoSMP = (byte)2;
                        objnf.Valor = BancoDados.Cast.ToDecimal(dr["valormercadoria"]);

                        if (!string.IsNullOrEmpty(objnf.Documento))
                        {
                            if (objdoc.ListDocumentoSMP == null)
                            {
                                objdoc.ListDocumentoSMP = new List<SMPPontoDocumentoSMPModeloIntegracao>();
                            }
                            objdoc.ListDocumentoSMP.Add(objnf);
                        }
                    }
                }
            }
            dr.Close(); 
            return ListaPontos;
        }

        /// <summary>
        /// Grava o numero e ano do SMPModeloIntegracao que foi inserido no sistema, 
        /// esse numero e ano representa o numero a quel o documentoe foi inserido
        /// </summary>
        public void RetornoInsereSMP200(int numeroSMP, int anoSMP, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // This update stores the SMP number and year returned for the manifest and clears
            // usuariogerenciamentorisco, which takes the manifest out of the marked lists, as
            // ConfirmarEnvioArquivo does.
            StringBuilder comandoSql = new StringBuilder();
            comandoSql.AppendLine("UPDATE manifesto SET ");
            comandoSql.AppendLine("  usuariogerenciamentorisco = null ");
            comandoSql.AppendLine("  , numerogerenciamentorisco = " + numeroSMP.ToSqlValue());
            comandoSql.AppendLine("  , anogerenciamentorisco = " + anoSMP.ToSqlValue());
            comandoSql.AppendLine("WHERE");

            WhereCollection w = new WhereCollection();
            w.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            w.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            w.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
            w.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);
            w.Add("diferenciadornumero", "int", OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND);
            w.Add("serie", "int", OperadorRelacional.Igual, pSerie, OperadorLogico.AND);
            w.Add("numero", "int", OperadorRelacional.Igual, pNumero, OperadorLogico.AND);


            comandoSql.AppendLine((w.ToString()));

            ExecuteNonQuery(comandoSql.ToString());
        }

        public CancelaSMPModeloIntegracao CarregaDocCancelamento200(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {

            // The number and year of the manifest's risk-management request are read for a
            // cancellation. If no row matches or the number is NULL, an empty
            // CancelaSMPModeloIntegracao is returned.
            var item = new CancelaSMPModeloIntegracao();
            var comandoSql = new StringBuilder();

            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine(" numerogerenciamentorisco,");
            comandoSql.AppendLine(" anogerenciamentorisco");
            comandoSql.AppendLine("FROM manifesto");
            WhereCollection w = new WhereCollection();
            comandoSql.AppendLine("WHERE ");
            comandoSql.AppendLine(Where.Format("manifesto.grupo", TipoDado.Numerico, OperadorRelacional.Igual, pGrupo));
            comandoSql.AppendLine(Where.Format("manifesto.empresa", TipoDado.Numerico, OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.filial", TipoDado.Numerico, OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.unidade", TipoDado.Numerico, OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.diferenciadornumero", TipoDado.Numerico, OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.serie", TipoDado.Numerico, OperadorRelacional.Igual, pSerie, OperadorLogico.AND));
            comandoSql.AppendLine(Where.Format("manifesto.numero", TipoDado.Numerico, OperadorRelacional.Igual, pNumero, OperadorLogico.AND));

            var dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            if (dr.Read() && !Convert.IsDBNull(dr["numerogerenciamentorisco"]))
            {
                // Convert.ToInt32 throws FormatException for non-numeric text, and
                // InvalidCastException when the year is NULL while the number is present.
                item.NumeroSMP= Convert.ToInt32(dr["numerogerenciamentorisco"]);
                item.AnoSMP= Convert.ToInt32(dr["anogerenciamentorisco"]);
            }
            dr.Close();

            return item;
        }

        public CancelaSMPModeloIntegracao CarregaDocCancelamento200(long pSequenciaGR)
        {

            // This overload reads the same two values from the gerenciamentorisco record with the
            // given sequence, matched as text. A missing record or a NULL number gives an empty
            // item.
            var item = new CancelaSMPModeloIntegracao();
            var comandoSql = new StringBuilder();

            comandoSql.AppendLine("SELECT ");
            comandoSql.AppendLine(" numerogerenciamentorisco,");
            comandoSql.AppendLine(" anogerenciamentorisco");
            comandoSql.AppendLine("FROM gerenciamentorisco ");
            WhereCollection w = new WhereCollection();
            comandoSql.AppendLine("WHERE ");
            comandoSql.AppendLine(Where.Format("gerenciamentorisco.sequencia", TipoDado.Texto, OperadorRelacional.Igual, pSequenciaGR));

            var dr = SelectByQueryString<DbDataReader>(comandoSql.ToString());

            if (dr.Read() && !Convert.IsDBNull(dr["numerogerenciamentorisco"]))
            {
                item.NumeroSMP = Convert.ToInt32(dr["numerogerenciamentorisco"]);
                item.AnoSMP = Convert.ToInt32(dr["anogerenciamentorisco"]);
            }
            dr.Close();

            return item;
        }
    }
}
