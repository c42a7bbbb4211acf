/*
 * Loads freight-payment contracts (rows of pagamentoeletronicofrete) and everything around them,
 * so that they can be sent to their payment administrator. Two list methods return the sequence
 * numbers that are waiting for transmission or for rectification. CarregarDadosGenericos then
 * builds the full PEF for one sequence in a fixed order: the contract row, the parties and vehicle
 * owners, the manifests, then the composed documents with their invoices, the instalments and the
 * freight items. The ObterSituacao methods translate between the internal SituacaoViagem states
 * and the administrator's situation codes. Every query runs on the PelvivioConection inherited
 * from BaseSQLFactory, and the Carregar helpers call Generico.CloseConnection after reading all
 * their rows.
 */
using System;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Generic;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.DAL.BancoDados;
using System.Data.Common;

namespace DrateVio.Virtual.DAL.PEF
{
    // Inside the namespace so it wins over the DAL class DrateVio.Virtual.DAL.TipoDocumento.
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

    /// <summary>
    /// Classe Comum para busca dos documentos para a geração da PEF
    /// </summary>
    public class ContratoFrete : BaseSQLFactory
    {
        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="pConexao">Objeto do tipo <see cref="PelvivioConnection"/></param>
        public ContratoFrete(PelvivioConnection pConexao)
            : base(pConexao)
        {
        }

        /// <summary>
        /// Busca a lista de PEF's para transmissão
        /// </summary>
        /// <param name="pGrupo">Código do grupo da PEF</param>
        /// <param name="pEmpresa">Código da unidade da PEF</param>
        /// <param name="pCodigoUsuario">Código do usuário</param>
        /// <returns>Lista de PEF's pendentes de transmissão</returns>
        public List<long> CarregarTransmissoesPendentes(int pGrupo, int pEmpresa, int pCodigoUsuario)
        {
            // Builds the filter for pagamentoeletronicofrete. The first condition has no logical
            // operator because it opens the clause; each later condition is joined to it with AND.
            WhereCollection lWhere = new WhereCollection();

            lWhere.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            lWhere.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            lWhere.Add("codigousuario", "int", OperadorRelacional.Igual, pCodigoUsuario, OperadorLogico.AND);

            // Only contracts whose situacaointerno equals exactly 1 are returned as pending
            // transmission.
            lWhere.Add("situacaointerno", "int", OperadorRelacional.Igual, 1, OperadorLogico.AND);


            // Only the sequencia column is fetched, so the other properties of the returned
            // objects are left unfilled and only Sequencia is read from them.
            string[] lColunasRetornar = new string[] { "sequencia" };
            List<long> lLista = new List<long>();
            // A PagamentoEletronicoFrete DAL on the same connection runs the select with the
            // rendered WHERE text and maps each row into a Types.PagamentoEletronicoFrete.
            List<Types.PagamentoEletronicoFrete> lObj = new PagamentoEletronicoFrete(PelvivioConection).Select<List<Types.PagamentoEletronicoFrete>>(lWhere.ToString(), lColunasRetornar);
            // Copies out just the sequence numbers, in the order Select returned them; no ORDER BY
            // is added to the filter.
            foreach (Types.PagamentoEletronicoFrete lPagamento in lObj)
            {
                lLista.Add(lPagamento.Sequencia);
            }

            return lLista;
        }


        /// <summary>
        /// Busca a lista de PEF's para retificacao
        /// </summary>
        /// <param name="pGrupo">Código do grupo da PEF</param>
        /// <param name="pEmpresa">Código da unidade da PEF</param>
        /// <param name="pCodigoUsuario">Código do usuário</param>
        /// <returns>Lista de PEF's pendentes de retificacao</returns>
        public List<long> CarregarRetificacoesPendentes(int pGrupo, int pEmpresa, int pCodigoUsuario)
        {
            WhereCollection lWhere = new WhereCollection();

            // The same grupo, empresa and user filter as CarregarTransmissoesPendentes, but with a
            // different state and date rule.
            lWhere.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            lWhere.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            lWhere.Add("codigousuario", "int", OperadorRelacional.Igual, pCodigoUsuario, OperadorLogico.AND);

            // Accepts either internal state 5 or 2 through an IN list, where transmissions accept
            // only 1.
            lWhere.Add("situacaointerno", "int", OperadorRelacional.In, new int[] {5, 2}, OperadorLogico.AND);
            // Raw SQL comparing two columns of the same row, so only contracts changed after their
            // last transmission qualify. If either date is NULL the comparison is not true in SQL,
            // and the row is left out.
            lWhere.AddLiteral("dtalt > dttransmissao", OperadorLogico.AND);

            string[] lColunasRetornar = new string[] { "sequencia" };
            List<long> lLista = new List<long>();
            List<Types.PagamentoEletronicoFrete> lObj = new PagamentoEletronicoFrete(PelvivioConection).Select<List<Types.PagamentoEletronicoFrete>>(lWhere.ToString(), lColunasRetornar);
            foreach (Types.PagamentoEletronicoFrete lPagamento in lObj)
            {
                lLista.Add(lPagamento.Sequencia);
            }

            return lLista;
        }


        /// <summary>
        /// The contract to send to its administrator: its own data (pagamentoeletronicofrete), the
        /// hiring branch and its head office (branch 1), the parties (cadastro) and the vehicles'
        /// owners (veiculo), the trip manifests it pays for, and its documents, instalments and
        /// freight items.
        /// </summary>
        public Types.PEF.PEF CarregarDadosGenericos(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // The key set here (grupo, empresa, sequence) is what CarregarComposicao,
            // CarregarParcelas and CarregarFreteItens later read back from pef to build their own
            // queries.
            Types.PEF.PEF pef = new Types.PEF.PEF { Grupo = pGrupo, Empresa = pEmpresa, SequenciaPEF = pSequenciaPEF };
            // The party keys are kept in locals so that the CarregarCadastro lookups can run after
            // the main reader below has been disposed, rather than while it is still open on the
            // connection.
            string contratado, motorista, destinatario, cnpjContratante;
            // The inner join to filial needs the hiring branch to exist, or no row comes back and
            // the method throws. The LEFT JOIN to branch code 1 leaves cnpjmatriz NULL when that
            // branch is missing. @p0..@p2 are filled positionally with grupo, empresa and
            // sequence.
            using (DbDataReader lReader = Generico.SelectByQueryString<DbDataReader>(PelvivioConection,
                "SELECT p.*, f.cnpj AS cnpjfilial, m.cnpj AS cnpjmatriz FROM pagamentoeletronicofrete p" +
                " JOIN filial f ON f.grupo = p.grupo AND f.empresa = p.empresa AND f.codigo = p.filial" +
                " LEFT JOIN filial m ON m.grupo = p.grupo AND m.empresa = p.empresa AND m.codigo = 1" +
                " WHERE p.grupo = @p0 AND p.empresa = @p1 AND p.sequencia = @p2", null, pGrupo, pEmpresa, pSequenciaPEF))
            {
                // A missing contract is an error, not an empty result; the message carries the
                // sequence that was asked for.
                if (!lReader.Read())
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");
                // administradorapef is read as an int and mapped onto the Adiministradora enum.
                pef.Administradora = EnumHelper.EnumValueOf<Adiministradora>(Cast.ToInt32(lReader["administradorapef"]));
                pef.Viagem = Cast.ToInt32(lReader["viagem"]);
                // agregado is stored as a number: 1 gives true, and any other value gives false.
                pef.Agregado = Cast.ToInt32(lReader["agregado"]) == 1;
                pef.EfreteEmissaoGratuita = Cast.ToInt32(lReader["efreteemissaogratuita"]);
                // The hiring branch's CNPJ is kept in a local because it is also the key used to
                // load the Contratante party later.
                cnpjContratante = Cast.ToString(lReader["cnpjfilial"]);
                pef.CnpjFilialContratante = cnpjContratante;
                // Falls back to the hiring branch's CNPJ. For example, with hiring branch 3
                // holding CNPJ X and no branch 1 row, both CnpjFilialContratante and
                // CnpjFilialMatriz become X.
                pef.CnpjFilialMatriz = Cast.ToNullableString(lReader["cnpjmatriz"]) ?? cnpjContratante;
                // The party columns may be NULL. CarregarCadastro turns a null or empty key into a
                // blank Cadastro instead of running a query.
                contratado = Cast.ToNullableString(lReader["cnpjcpfcodigocontratado"]);
                motorista = Cast.ToNullableString(lReader["cnpjcpfcodigomotorista"]);
                destinatario = Cast.ToNullableString(lReader["cnpjcpfcodigodestinatario"]);
                // The plates are stored on pef and read back just below to find each vehicle's
                // owner. Unused trailer slots stay null.
                pef.PlacaVeiculo = Cast.ToNullableString(lReader["placaveiculo"]);
                pef.PlacaCarreta1 = Cast.ToNullableString(lReader["placacarreta1"]);
                pef.PlacaCarreta2 = Cast.ToNullableString(lReader["placacarreta2"]);
                pef.PlacaCarreta3 = Cast.ToNullableString(lReader["placacarreta3"]);
                pef.DtPrevisaoSaida = Cast.ToNullableDateTime(lReader["dtprevisaosaida"]);
                pef.DtPrevisaoChegada = Cast.ToNullableDateTime(lReader["dtprevisaochegada"]);
                pef.EnderecoOrigem.CodigoIbgeCidade = Cast.ToNullableInt32(lReader["codigoibgecidadeorigem"]);
                pef.EnderecoDestino.CodigoIbgeCidade = Cast.ToNullableInt32(lReader["codigoibgecidadedestino"]);
                pef.PesoTotalCarga = Cast.ToDecimal(lReader["pesototalcarga"]);
                pef.ValorTotalFrete = Cast.ToDecimal(lReader["valortotalfrete"]);
                pef.ValorTotalINSS = Cast.ToDecimal(lReader["valortotalinss"]);
                pef.ValorTotalIRRF = Cast.ToDecimal(lReader["valortotalirrf"]);
                pef.ValorTotalSestSenat = Cast.ToDecimal(lReader["valortotalsestsenat"]);
                pef.ValorTotalPedagio = Cast.ToDecimal(lReader["valortotalpedagio"]);
                pef.ValorTotalTarifaSaque = Cast.ToDecimal(lReader["valortotaltarifasaque"]);
                pef.ValorTotalTarifaTransferencia = Cast.ToDecimal(lReader["valortotaltarifatransferencia"]);
                pef.QtdTransacaoTarifaSaque = Cast.ToInt32(lReader["qtdtransacaotarifasaque"]);
                pef.QtdTransacaoTarifaTransferencia = Cast.ToInt32(lReader["qtdtransacaotarifatransferencia"]);
                // numerociot is nullable; it stays null until the administrator has assigned a
                // number.
                pef.NumeroCIOTAdministradoraPef = Cast.ToNullableString(lReader["numerociot"]);
            }

            // Each party lookup runs its own query. A missing key yields an empty Cadastro object,
            // so once this method returns none of these party properties is null.
            pef.Contratante = CarregarCadastro(cnpjContratante);
            pef.Contratado = CarregarCadastro(contratado);
            pef.Motorista = CarregarCadastro(motorista);
            pef.Destinatario = CarregarCadastro(destinatario);
            // Plate to owner key to Cadastro. A missing plate or a vehicle with no owner ends as a
            // blank Cadastro.
            pef.ProprietarioVeiculo = CarregarCadastro(Proprietario(pef.PlacaVeiculo));
            pef.ProprietarioCarreta1 = CarregarCadastro(Proprietario(pef.PlacaCarreta1));
            pef.ProprietarioCarreta2 = CarregarCadastro(Proprietario(pef.PlacaCarreta2));
            pef.ProprietarioCarreta3 = CarregarCadastro(Proprietario(pef.PlacaCarreta3));

            // Composition rows of tipodocumento 23 become DUV entries in pef.Manifestos, keyed by
            // the document columns and kept in sequenciacomposicao order.
            using (DbDataReader lReader = Generico.SelectByQueryString<DbDataReader>(PelvivioConection,
                "SELECT * FROM pagamentoeletronicofrete_composicao WHERE grupo = @p0 AND empresa = @p1 AND sequencia = @p2 AND tipodocumento = 23 ORDER BY sequenciacomposicao",
                null, pGrupo, pEmpresa, pSequenciaPEF))
                while (lReader.Read())
                    pef.Manifestos.Add(new DUV
                    {
                        Grupo = Cast.ToInt32(lReader["grupodocumento"]),
                        Empresa = Cast.ToInt32(lReader["empresadocumento"]),
                        Filial = Cast.ToInt32(lReader["filialdocumento"]),
                        Unidade = Cast.ToInt32(lReader["unidadedocumento"]),
                        DiferenciadorNumero = Cast.ToInt32(lReader["diferenciadornumerodocumento"]),
                        Serie = Cast.ToInt32(lReader["seriedocumento"]),
                        NumeroSequencia = Cast.ToInt32(lReader["numerodocumento"])
                    });

            // These three loaders append to pef.Documentos, pef.Parcelas and pef.FreteItem. Each
            // one reads pef's key, so they must run after the key was set above.
            CarregarComposicao(pef);
            CarregarParcelas(pef);
            CarregarFreteItens(pef);
            return pef;
        }

        /// <summary>The owner (CNPJ/CPF) of the vehicle with the plate; null without a plate or an owner.</summary>
        private string Proprietario(string pPlaca)
        {
            // Skips the query for a null or empty plate, such as an unused trailer slot.
            if (string.IsNullOrEmpty(pPlaca))
                return null;
            // Looks up the owner by plate, passing the plate as parameter @p0.
            object proprietario = PelvivioConection.ExecuteScalar("SELECT proprietario FROM veiculo WHERE placa = @p0", pPlaca);
            // Both no result (null) and a NULL column (DBNull) map to null. Any other value is
            // cast to string, which needs the column to hold text.
            return proprietario == null || proprietario == DBNull.Value ? null : (string)proprietario;
        }

        /// <summary>
        /// Busca os documentos compostos na PEF
        /// </summary>
        /// <param name="pef">PEF</param>
        private void CarregarComposicao(Types.PEF.PEF pef)
        {
            //Montar os argumentos
            ArgumentBuilder lArgs = new ArgumentBuilder();
            // The arguments are appended in the order grupo, empresa, sequence, with their SQL
            // type names. ArgumentBuilder renders them into the text of the function call below.
            lArgs.Append("int", pef.Grupo);
            lArgs.Append("int", pef.Empresa);
            lArgs.Append("bigint", pef.SequenciaPEF);

            //Montar a string do comando SQL
            string sql = string.Format("SELECT * FROM fnc_pef_select_documentos({0});", lArgs.ToString());

            //Executar a query (Usar o Generico para name.space um DAL novo)
            DbDataReader lReader = Generico.SelectByQueryString<DbDataReader>(PelvivioConection, sql);
            // Each row of fnc_pef_select_documentos becomes one Documento bound to pef.
            while (lReader.Read())
            {
                //Criar um novo documento na PEF
                Types.PEF.Documento documento = new Types.PEF.Documento(pef);
                documento.GrupoDocumento = Cast.ToInt32(lReader["grupo"]);
                documento.EmpresaDocumento = Cast.ToInt32(lReader["empresa"]);
                documento.FilialDocumento = Cast.ToInt32(lReader["filial"]);
                documento.UnidadeDocumento = Cast.ToInt32(lReader["unidade"]);
                documento.DiferenciadorNumeroDocumento = Cast.ToInt32(lReader["diferenciadornumero"]);
                documento.CnpjCpfCodigoEmissorDocumento = Cast.ToString(lReader["cnpjcpfcodigoemissor"]);
                documento.DtEmissaoDocumento = Cast.ToDateTime(lReader["dtemissao"]);
                documento.SerieDocumento = Cast.ToInt32(lReader["serie"]);
                documento.SerieSigla = Cast.ToString(lReader["seriesigla"]);
                documento.NumeroSequenciaDocumento = Cast.ToInt32(lReader["numero"]);
                // The numeric tipodocumento becomes the TipoDocumento enum. CarregarNotasFiscais
                // uses it both as a filter value and to decide whether to match on the series.
                documento.TipoDocumento = EnumHelper.EnumValueOf<TipoDocumento>(Cast.ToInt32(lReader["tipodocumento"]));
                documento.Peso = Cast.ToDecimal(lReader["peso"]);
                documento.Quantidade = Cast.ToDecimal(lReader["quantidade"]);
                documento.ValorMercadoria = Cast.ToDecimal(lReader["valormercadoria"]);
                documento.EspecieMercadoria = Cast.ToString(lReader["especiemercadoria"]);
                documento.NaturezaMercadoria = Cast.ToString(lReader["codigoomanaturezamercadoria"]);

                // The party keys are read first because the sender and receiver can be replaced
                // below before any Cadastro is loaded.
                string remetente = Cast.ToString(lReader["remetente"]);
                string destinatario = Cast.ToString(lReader["destinatario"]);
                string consignatario = Cast.ToString(lReader["consignatario"]);

                // When a sender key is present, its registration type is 3 and an expedidor is
                // filled, the expedidor is loaded in its place. Example: remetente A, type 3,
                // expedidor B loads B; with a NULL expedidor, A is kept.
                if (remetente != null && Cast.ToInt32(lReader["tipocadastroremetente"]) == 3 && !Convert.IsDBNull(lReader["expedidor"]))
                {
                    remetente = Cast.ToNullableString(lReader["expedidor"]);
                }

                // The same substitution for the receiver: with type 3 and a non-NULL recebedor,
                // the recebedor is loaded instead of the destinatario.
                if (destinatario != null && Cast.ToInt32(lReader["tipocadastrodestinatario"]) == 3 && !Convert.IsDBNull(lReader["recebedor"]))
                {
                    destinatario = Cast.ToNullableString(lReader["recebedor"]);
                }

                documento.Remetente = CarregarCadastro(remetente);
                documento.Destinatario = CarregarCadastro(destinatario);
                documento.Consignatario = CarregarCadastro(consignatario);

                // Runs one further query per document, plus the three Cadastro lookups above,
                // while this reader is still iterating.
                documento.NotasFiscais = CarregarNotasFiscais(pef, documento);

                // Documents are added in the row order of the database function.
                pef.Documentos.Add(documento);
            }
            // Called once after all rows are read, as in the other Carregar helpers.
            Generico.CloseConnection();
        }




        /// <summary>
        /// Busca as notas fiscais da PEF
        /// </summary>
        /// <param name="pef">PEF</param>
        /// <param name="documento">Documento da PEF</param>
        private List<Types.PEF.NotaFiscal> CarregarNotasFiscais(Types.PEF.PEF pef, Types.PEF.Documento documento)
        {
            // Stays null unless a row is read, so a document without invoices gets NotasFiscais ==
            // null rather than an empty list.
            List<Types.PEF.NotaFiscal> lLista = null;

            //Montar os argumentos
            ArgumentBuilder lArgs = new ArgumentBuilder();
            lArgs.Append("int", pef.Grupo);
            lArgs.Append("int", pef.Empresa);
            lArgs.Append("bigint", pef.SequenciaPEF);

            //Montar a string do comando SQL
            string sql = string.Format("SELECT * FROM fnc_pef_select_notasfiscais({0})", lArgs.ToString());

            //Incluindo filtro
            sql += string.Format(" WHERE tipodocumentoorigem = {0} ", (int)documento.TipoDocumento);
            // The origin key columns are matched one by one against the document's own key. The
            // values are ints formatted straight into the SQL text.
            sql += string.Format(" AND grupoorigem = {0} ", documento.GrupoDocumento);
            sql += string.Format(" AND empresaorigem = {0} ", documento.EmpresaDocumento);
            sql += string.Format(" AND filialorigem = {0} ", documento.FilialDocumento);
            sql += string.Format(" AND unidadeorigem = {0} ", documento.UnidadeDocumento);
            sql += string.Format(" AND diferenciadornumeroorigem = {0} ", documento.DiferenciadorNumeroDocumento);
            // The series is compared only for types other than CTENormalCte. For a CTENormalCte,
            // origin rows with any series match as long as the other key columns agree.
            if (documento.TipoDocumento != TipoDocumento.CTENormalCte)
            {
                sql += string.Format(" AND serieorigem = {0} ", documento.SerieDocumento);
            }
            // Numero is the last key column and is always compared.
            sql += string.Format(" AND numeroorigem = {0} ", documento.NumeroSequenciaDocumento);


            //Executar a query (Usar o Generico para name.space um DAL novo)
            DbDataReader lReader = Generico.SelectByQueryString<DbDataReader>(PelvivioConection, sql);
            while (lReader.Read())
            {
                //Carrega a nota fiscal
                Types.PEF.NotaFiscal notaFiscal = new Types.PEF.NotaFiscal();
                // The series of the invoice is read as text, unlike the integer document series.
                notaFiscal.NumeroNotaFiscal = Cast.ToInt32(lReader["numeronotafiscal"]);
                notaFiscal.SerieNotaFiscal = Cast.ToString(lReader["serienotafiscal"]);

                // A NULL emission date is kept as null instead of being converted.
                if (!Convert.IsDBNull(lReader["dtemissaonotafiscal"]))
                {
                    notaFiscal.DtEmissaoNotaFiscal = Cast.ToDateTime(lReader["dtemissaonotafiscal"]);
                }
                else
                {
                    notaFiscal.DtEmissaoNotaFiscal = null;
                }

                notaFiscal.ValorTotal = Cast.ToDecimal(lReader["valortotal"]);
                // Unit value and total are read separately; nothing here derives one from the
                // other.
                notaFiscal.ValorMercadoriaPorUnidade = Cast.ToDecimal(lReader["valormercadoriaporunidade"]);

                // The nature and species codes follow the same rule as the date: NULL in the
                // database becomes null on the object.
                if (!Convert.IsDBNull(lReader["codigoomanaturezamercadoria"]))
                {
                    notaFiscal.CodigoOmaNaturezaMercadoria = Cast.ToString(lReader["codigoomanaturezamercadoria"]);
                } else
                {
                    notaFiscal.CodigoOmaNaturezaMercadoria = null;
                }

                if (!Convert.IsDBNull(lReader["especiemercadoria"]))
                {
                    notaFiscal.EspecieMercadoria = Cast.ToString(lReader["especiemercadoria"]);
                }
                else
                {
                    notaFiscal.EspecieMercadoria = null;
                }

                // These columns are read without a DBNull check and go straight through Cast.
                notaFiscal.UnidadeMedidaMercadoria = Cast.ToInt32(lReader["unidademedidamercadoria"]);
                notaFiscal.TipoCalculo = Cast.ToInt32(lReader["tipocalculo"]);
                notaFiscal.ValorFreteUnidadeMercadoria = Cast.ToDecimal(lReader["valorfreteunidademercadoria"]);
                notaFiscal.QuantidadeMercadoriaEmbarque = Cast.ToDecimal(lReader["quantidademercadoriaembarque"]);

                // The composition key records which composed document of the contract the invoice
                // belongs to.
                notaFiscal.TipoDocumentoComposicao = Cast.ToInt32(lReader["tipodocumentocomposicao"]);
                notaFiscal.GrupoComposicao = Cast.ToInt32(lReader["grupocomposicao"]);
                notaFiscal.EmpresaComposicao = Cast.ToInt32(lReader["empresacomposicao"]);
                notaFiscal.FilialComposicao = Cast.ToInt32(lReader["filialcomposicao"]);
                notaFiscal.UnidadeComposicao = Cast.ToInt32(lReader["unidadecomposicao"]);
                notaFiscal.DiferenciadorNumeroComposicao = Cast.ToInt32(lReader["diferenciadornumerocomposicao"]);
                notaFiscal.SerieComposicao = Cast.ToInt32(lReader["seriecomposicao"]);
                notaFiscal.NumeroComposicao = Cast.ToInt32(lReader["numerocomposicao"]);

                // The list is created on the first row, so it exists only when at least one
                // invoice was found.
                if (lLista == null) lLista = new List<Types.PEF.NotaFiscal>();
                lLista.Add(notaFiscal);
            }
            Generico.CloseConnection();

            return lLista;
        }


        /// <summary>
        /// Busca as Parcelas da PEF
        /// </summary>
        /// <param name="pef">PEF</param>
        private void CarregarParcelas(Types.PEF.PEF pef)
        {
            //Montar os argumentos
            ArgumentBuilder lArgs = new ArgumentBuilder();
            // Same argument order as the other fnc_pef functions: grupo, empresa, sequence.
            lArgs.Append("int", pef.Grupo);
            lArgs.Append("int", pef.Empresa);
            lArgs.Append("bigint", pef.SequenciaPEF);

            //Montar a string do comando SQL
            string sql = string.Format("SELECT * FROM fnc_pef_select_parcelas({0})", lArgs.ToString());

            //Executar a query (Usar o Generico para name.space um DAL novo)
            DbDataReader lReader = Generico.SelectByQueryString<DbDataReader>(PelvivioConection, sql);
            while (lReader.Read())
            {
                // The parcel is bound to pef, and its payment details are reached through the
                // InformacoesPagto property below.
                Types.PEF.Parcela lParcela = new Types.PEF.Parcela(pef);
                lParcela.Grupo = Cast.ToInt32(lReader["grupo"]);
                lParcela.Empresa = Cast.ToInt32(lReader["empresa"]);
                lParcela.Filial = Cast.ToInt32(lReader["filial"]);
                lParcela.Unidade = Cast.ToInt32(lReader["unidade"]);
                lParcela.SequenciaContaAPagar = Cast.ToInt32(lReader["sequenciacontaapagar"]);
                lParcela.DtVencimento = Cast.ToDateTime(lReader["dtvencimento"]);
                lParcela.Valor = Cast.ToDecimal(lReader["valor"]);
                // idparcelapef is read as a 64-bit value, the administrator-side id of the
                // instalment.
                lParcela.IDParcelaPEF = Cast.ToInt64(lReader["idparcelapef"]);
                lParcela.TipoCalculo = EnumHelper.EnumValueOf<TipoCalculo>(Cast.ToInt32(lReader["tipocalculo"]));
                lParcela.SituacaoAdministradora = Cast.ToString(lReader["situacaopefadministradora"]);
                lParcela.SituacaoPefInterno = Cast.ToInt32(lReader["situacaopefinterno"]);
                lParcela.ValeAbastecimento = Cast.ToInt32(lReader["valeabastecimento"]);

                // Fills the InformacoesPagto object that the parcel already holds, instead of
                // creating a new one, and links it back to both the PEF and the parcel.
                InformacoesPagtoParcela informacoes = lParcela.InformacoesPagto;
                informacoes.PefPai = pef;
                informacoes.ParcelaPai = lParcela;
                informacoes.TipoParcela = EnumHelper.EnumValueOf<TipoParcela>(Cast.ToInt32(lReader["tipoparcela"]));
                informacoes.FormaPagamento = EnumHelper.EnumValueOf<FormaPagamento>(Cast.ToInt32(lReader["formapagamento"]));
                // Bank fields are read only for ContaCorrente, and the card number only for
                // CartaoFidelidade. For any other payment form these properties keep whatever
                // InformacoesPagto started with.
                if (informacoes.FormaPagamento == FormaPagamento.ContaCorrente)
                {
                    informacoes.Banco = Cast.ToInt32(lReader["banco"]);
                    informacoes.Agencia = Cast.ToString(lReader["agencia"]);
                    informacoes.DigitoAgencia = Cast.ToString(lReader["digitoagencia"]);
                    informacoes.Conta = Cast.ToString(lReader["conta"]);
                    informacoes.DigitoConta = Cast.ToString(lReader["digitoconta"]);
                    informacoes.TipoConta = EnumHelper.EnumValueOf<TipoContaDepositoFrete>(Cast.ToInt32(lReader["tipoconta"]));
                    // Agency and account are also kept without their check digits, next to the
                    // split digit fields.
                    informacoes.AgenciaSemDigito = Cast.ToString(lReader["agenciasemdigito"]);
                    informacoes.ContaSemDigito = Cast.ToString(lReader["contasemdigito"]);
                }
                else if (informacoes.FormaPagamento == FormaPagamento.CartaoFidelidade)
                {
                    informacoes.NumeroCartao = Cast.ToString(lReader["numerocartao"]);
                }

                // The comparison is on strings, so only exactly "4" is skipped; a value like "04"
                // would be kept. Skipped parcels are still fully read but never reach
                // pef.Parcelas.
                if (lParcela.SituacaoAdministradora != "4") // nao estah cancelada
                {
                    pef.Parcelas.Add(lParcela);
                }
            }
            Generico.CloseConnection();
        }

        /// <summary>
        /// Busca os itens de frete da PEF
        /// </summary>
        /// <param name="pef">PEF</param>
        private void CarregarFreteItens(Types.PEF.PEF pef)
        {
            //Montar os argumentos
            ArgumentBuilder lArgs = new ArgumentBuilder();
            // Same argument order as the other fnc_pef functions: grupo, empresa, sequence.
            lArgs.Append("int", pef.Grupo);
            lArgs.Append("int", pef.Empresa);
            lArgs.Append("bigint", pef.SequenciaPEF);

            //Montar a string do comando SQL
            string sql = string.Format("SELECT * FROM fnc_pef_select_frete_itens({0})", lArgs.ToString());

            //Executar a query (Usar o Generico para name.space um DAL novo)
            DbDataReader lReader = Generico.SelectByQueryString<DbDataReader>(PelvivioConection, sql);
            while (lReader.Read())
            {
                //Carrega o item de frete
                Types.PEF.FreteItem freteItem = new Types.PEF.FreteItem();
                freteItem.Grupo = Cast.ToInt32(lReader["grupo"]);
                freteItem.Empresa = Cast.ToInt32(lReader["empresa"]);
                // sequenciapef is read as Int64 to match the long SequenciaPEF of the contract.
                freteItem.SequenciaPEF = Cast.ToInt64(lReader["sequenciapef"]);
                freteItem.SequenciaValor = Cast.ToInt32(lReader["sequenciavalor"]);
                // tipoitemfrete is text, while tipo just below is numeric; both are copied as they
                // come.
                freteItem.TipoItemFrete = Cast.ToString(lReader["tipoitemfrete"]);

                freteItem.Tipo = Cast.ToInt32(lReader["tipo"]);
                freteItem.Valor = Cast.ToDecimal(lReader["valor"]);
                freteItem.Situacao = Cast.ToInt32(lReader["situacao"]);
                freteItem.Reduzido = Cast.ToInt32(lReader["reduzido"]);
                freteItem.Historico = Cast.ToInt32(lReader["historico"]);
                freteItem.CentroCusto = Cast.ToInt32(lReader["centrocusto"]);

                // Items are appended in the row order of the function.
                pef.FreteItem.Add(freteItem);
            }

            Generico.CloseConnection();
        }


        /// <summary>
        /// Busca o cadastro do CPF/CNPJ
        /// </summary>
        /// <param name="pCNPJ">CNPJ (somente numeros)</param>
        /// <returns></returns>
        private Types.Cadastro CarregarCadastro(string pCNPJ)
        {
            // Absent parties, plates without an owner and NULL columns all end here, and get a
            // blank Cadastro without a query.
            if (string.IsNullOrEmpty(pCNPJ))
            {
                return new Types.Cadastro();
            }

            // The Cadastro DAL is disposed after a single lookup; each call creates its own.
            using (Cadastro l_cadastro = new Cadastro(PelvivioConection))
            {
                // Fetches the registration for the CNPJ/CPF key, which is then given its IBGE city
                // code.
                Types.Cadastro l_cadastroRetorno = l_cadastro.SelectFavorecidoPEF(pCNPJ);
                // The IBGE city code is derived from the registration's country, UF and city and
                // stored as the custom field "CidadeCodigoIBGE" rather than as a typed property.
                l_cadastroRetorno.SetCustomField("CidadeCodigoIBGE", PegarCodigoIBGE(l_cadastroRetorno));
                return l_cadastroRetorno;
            }
        }


        /// <summary>
        /// Calcular o valor do pedágio
        /// </summary>
        /// <param name="pGrupo">Grupo do manifesto</param>
        /// <param name="pEmpresa">Empresa do manifesto</param>
        /// <param name="pFilial">Filial do manifesto</param>
        /// <param name="pUnidade">Unidade do manifesto</param>
        /// <param name="pDiferenciadorNumero">Diferenciador Número</param>
        /// <param name="pSerie">Serie</param>
        /// <param name="pNumero">Número</param>
        /// <returns>Valor do Pedágio</returns>
        private decimal PegarValorPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Adds up afretamento_calculo.valor for tipocalculo 50 over the charter that the
            // manifest points to, through filialafretamento, unidadeafretamento,
            // diferenciadornumeroafretamento and numeroafretamento.
            StringBuilder sqlPedagio = new StringBuilder();
            sqlPedagio.AppendLine("SELECT ");
            // COALESCE turns the NULL of an empty SUM into 0, so a manifest with no matching
            // charter or calculation row yields 0.
            sqlPedagio.AppendLine("   COALESCE(SUM(afretamento_calculo.valor),0) AS valortotal");
            sqlPedagio.AppendLine("FROM manifesto");
            sqlPedagio.AppendLine("JOIN afretamento");
            sqlPedagio.AppendLine("   ON afretamento.grupo = manifesto.grupo");
            sqlPedagio.AppendLine("   AND afretamento.empresa = manifesto.empresa");
            sqlPedagio.AppendLine("   AND afretamento.filial = manifesto.filialafretamento");
            sqlPedagio.AppendLine("   AND afretamento.unidade = manifesto.unidadeafretamento");
            sqlPedagio.AppendLine("   AND afretamento.diferenciadornumero = manifesto.diferenciadornumeroafretamento");
            sqlPedagio.AppendLine("   AND afretamento.numero = manifesto.numeroafretamento");
            sqlPedagio.AppendLine("JOIN afretamento_calculo ");
            sqlPedagio.AppendLine("   ON  afretamento_calculo.grupo = Afretamento.grupo");
            sqlPedagio.AppendLine("   AND afretamento_calculo.empresa = Afretamento.empresa");
            sqlPedagio.AppendLine("   AND afretamento_calculo.filial = Afretamento.filial");
            sqlPedagio.AppendLine("   AND afretamento_calculo.unidade = Afretamento.unidade");
            sqlPedagio.AppendLine("   AND afretamento_calculo.diferenciadornumero = Afretamento.diferenciadornumero");
            sqlPedagio.AppendLine("   AND afretamento_calculo.numero = Afretamento.numero");
            sqlPedagio.AppendLine(" WHERE ");
            // The fixed tipocalculo condition opens the WHERE clause; each Where.Format line after
            // it is rendered with a leading AND.
            sqlPedagio.AppendLine(" afretamento_calculo.tipocalculo = 50 ");

            sqlPedagio.AppendLine(Where.Format("manifesto.grupo", "int", OperadorRelacional.Igual, pGrupo, OperadorLogico.AND));
            sqlPedagio.AppendLine(Where.Format("manifesto.empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            sqlPedagio.AppendLine(Where.Format("manifesto.filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            sqlPedagio.AppendLine(Where.Format("manifesto.unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            sqlPedagio.AppendLine(Where.Format("manifesto.diferenciadornumero", "int", OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND));
            sqlPedagio.AppendLine(Where.Format("manifesto.serie", "int", OperadorRelacional.Igual, pSerie, OperadorLogico.AND));
            sqlPedagio.AppendLine(Where.Format("manifesto.numero", "int", OperadorRelacional.Igual, pNumero, OperadorLogico.AND));

            // Uses the base class's ExecuteScalar, not PelvivioConection.ExecuteScalar as
            // Proprietario does.
            return Cast.ToDecimal(ExecuteScalar(sqlPedagio.ToString()));
        }

        /// <summary>
        /// Calcular o valor do frete
        /// </summary>
        /// <param name="pGrupo">Grupo do manifesto</param>
        /// <param name="pEmpresa">Empresa do manifesto</param>
        /// <param name="pFilial">Filial do manifesto</param>
        /// <param name="pUnidade">Unidade do manifesto</param>
        /// <param name="pDiferenciadorNumero">Diferenciador Número</param>
        /// <param name="pSerie">Serie</param>
        /// <param name="pNumero">Número</param>
        /// <returns>Valor do Frete</returns>
        private decimal PegarValorFrete(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            StringBuilder sqlPedagio = new StringBuilder();
            sqlPedagio.AppendLine("SELECT ");
            // Unlike the toll query, this SUM has no COALESCE, so it returns NULL when nothing
            // matches, and the result then depends on how Cast.ToDecimal treats NULL.
            sqlPedagio.AppendLine("   SUM(afretamento_calculo.valor) AS valortotal");
            sqlPedagio.AppendLine("FROM manifesto");
            sqlPedagio.AppendLine("JOIN afretamento");
            sqlPedagio.AppendLine("   ON afretamento.grupo = manifesto.grupo");
            sqlPedagio.AppendLine("   AND afretamento.empresa = manifesto.empresa");
            sqlPedagio.AppendLine("   AND afretamento.filial = manifesto.filialafretamento");
            sqlPedagio.AppendLine("   AND afretamento.unidade = manifesto.unidadeafretamento");
            sqlPedagio.AppendLine("   AND afretamento.diferenciadornumero = manifesto.diferenciadornumeroafretamento");
            sqlPedagio.AppendLine("   AND afretamento.numero = manifesto.numeroafretamento");
            sqlPedagio.AppendLine("JOIN afretamento_calculo ");
            sqlPedagio.AppendLine("   ON  afretamento_calculo.grupo = Afretamento.grupo");
            sqlPedagio.AppendLine("   AND afretamento_calculo.empresa = Afretamento.empresa");
            sqlPedagio.AppendLine("   AND afretamento_calculo.filial = Afretamento.filial");
            sqlPedagio.AppendLine("   AND afretamento_calculo.unidade = Afretamento.unidade");
            sqlPedagio.AppendLine("   AND afretamento_calculo.diferenciadornumero = Afretamento.diferenciadornumero");
            sqlPedagio.AppendLine("   AND afretamento_calculo.numero = Afretamento.numero");
            sqlPedagio.AppendLine(" WHERE ");
            // Sums two calculation types, 5 and 51, together; the join and manifest filters are
            // the same as in PegarValorPedagio.
            sqlPedagio.AppendLine(" afretamento_calculo.tipocalculo IN (5,51) ");

            sqlPedagio.AppendLine(Where.Format("manifesto.grupo", "int", OperadorRelacional.Igual, pGrupo, OperadorLogico.AND));
            sqlPedagio.AppendLine(Where.Format("manifesto.empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            sqlPedagio.AppendLine(Where.Format("manifesto.filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            sqlPedagio.AppendLine(Where.Format("manifesto.unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            sqlPedagio.AppendLine(Where.Format("manifesto.diferenciadornumero", "int", OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND));
            sqlPedagio.AppendLine(Where.Format("manifesto.serie", "int", OperadorRelacional.Igual, pSerie, OperadorLogico.AND));
            sqlPedagio.AppendLine(Where.Format("manifesto.numero", "int", OperadorRelacional.Igual, pNumero, OperadorLogico.AND));

            // Reads the single summed value with the base ExecuteScalar, as PegarValorPedagio
            // does.
            return Cast.ToDecimal(ExecuteScalar(sqlPedagio.ToString()));
        }


        /// <summary>
        /// Pega o codigo IBGE
        /// </summary>
        /// <param name="pCadastro">Cadastro</param>
        /// <returns>Codigo IBGE</returns>
        private int PegarCodigoIBGE(Types.Cadastro pCadastro)
        {
            // Delegates with the registration's Pais, Uf and Cidade fields.
            return PegarCodigoIBGE(pCadastro.Pais, pCadastro.Uf, pCadastro.Cidade);
        }

        /// <summary>
        /// Pega o codigo IBGE
        /// </summary>
        /// <param name="pPais">Pais</param>
        /// <param name="pUF">UF</param>
        /// <param name="pCidade">Cidade</param>
        /// <returns></returns>
        private int PegarCodigoIBGE(string pPais, string pUF, string pCidade)
        {
            // A new Cidade DAL is created and disposed for each lookup, so every party loaded by
            // CarregarCadastro costs one of these.
            using (Cidade lCidade = new Cidade(PelvivioConection))
            {
                return lCidade.PegaCodigoIBGE(pPais, pUF, pCidade);
            }
        }

        /// <summary>
        /// Pega a situacao na administradora a partir da situacao interna
        /// </summary>
        /// <param name="pAdministradora">Administradora</param>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pSituacaoInterna">Situacao Interna</param>
        /// <returns></returns>
        public string ObterSituacaoAdministradora(Adiministradora pAdministradora, int pGrupo, int pEmpresa, SituacaoViagem pSituacaoInterna)
        {
            // The administrator's version is looked up for grupo and empresa first, because the
            // situation mapping depends on it.
            string versao = Geral.ObterVersao(PelvivioConection, pAdministradora, pGrupo, pEmpresa);
            using (AdministradoraPEF_Situacao lSituacao = new AdministradoraPEF_Situacao(PelvivioConection))
            {
                // The internal state is passed as its int value, together with a fixed final
                // argument of 1.
                return lSituacao.ObterSituacaoAdministradora(pAdministradora, versao, (int)pSituacaoInterna, 1);
            }
        }

        /// <summary>
        /// Pega a situacao interna a partir da situacao na administradora
        /// </summary>
        /// <param name="pAdministradora">Administradora</param>
        /// <param name="pVersao">Versao</param>
        /// <param name="pSituacaoAdministradora">Situacao Administradora</param>
        /// <returns></returns>
        public SituacaoViagem ObterSituacaoInterno(Adiministradora pAdministradora, string pVersao, string pSituacaoAdministradora)
        {
            string lSituacaoInterna;
            using (AdministradoraPEF_Situacao lSituacoes = new AdministradoraPEF_Situacao(PelvivioConection))
            {
                // This is the reverse of ObterSituacaoAdministradora, with the version supplied by
                // the caller.
                lSituacaoInterna = lSituacoes.ObterSituacaoInterna(pAdministradora, pVersao, pSituacaoAdministradora, 1);
            }
            // An unmapped administrator code is an error. The message names the code, the
            // administrator's enum description and the version.
            if (string.IsNullOrEmpty(lSituacaoInterna))
            {
                throw new Exception(string.Format("Situação de Viagem \"{0}\" não cadastrada para a administradora de PEF {1} versão {2}",
                                                    pSituacaoAdministradora, EnumHelper.DescriptionOf(pAdministradora), pVersao));
            }
            // Enum.Parse accepts either a member name or a numeric string. A numeric string is
            // accepted even if no member has that value, while an unknown name throws.
            return (SituacaoViagem)Enum.Parse(typeof(SituacaoViagem), lSituacaoInterna);
        }

        /// <summary>
        /// Pega a situacao interno da PEF
        /// </summary>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pSequenciaPEF">Sequencia da PEF</param>
        /// <returns></returns>
        public SituacaoViagem ObterSituacaoInterno(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // The numeric key values are formatted straight into the SQL text rather than passed
            // as parameters.
            string lSQL = String.Format("SELECT pef.situacaointerno FROM pagamentoeletronicofrete pef "
                                            + "WHERE pef.grupo = {0} AND pef.empresa = {1} AND pef.sequencia = {2}", pGrupo, pEmpresa, pSequenciaPEF);
            // The scalar state is converted to int and then mapped onto SituacaoViagem through
            // EnumHelper.
            return EnumHelper.EnumValueOf<SituacaoViagem>(Cast.ToInt32(ExecuteScalar(lSQL)));
        }
    }
}
