/*
 * Reads a trip manifest (the DUV) for risk-manager integrations. CarregarDocumento maps one joined
 * row onto a DUV and closes the reader. It then loads the driver through CarregaCadastro and the
 * carried documents through CarregarComposicao, each with its own query.
 * CarregarNumeroGerenciadoraRisco gives the number and year used for a trip's cancellation.
 * Columns are read through BancoDados.Cast, so NULLs from the many LEFT JOINs become defaults or
 * nulls rather than errors.
 */
using System;
using System.Data.Common;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;
using DUV = DrateVio.Virtual.Types.SolriRa.DUV;

namespace DrateVio.Virtual.DAL.SolriRa
{
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

    /// <summary>
    /// The trip document by its key, as the risk manager's trip and cancellation files are built
    /// from it (whether it was marked by a user or not).
    /// </summary>
    public partial class SolriRa
    {
        /// <summary>
        /// The manifest with what its trip file sends: the company's Apisul options, the route (the
        /// unit it leaves from, the branch it goes to), the truck with its trailers, tracker and
        /// fleet, the driver, the dates, the user who asked for it (the one who marked it, else its
        /// issuer) and the documents it carries. Null when the key names no manifest.
        /// </summary>
        public DUV CarregarDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Every join is a LEFT join, so a manifest with no configuration, vehicle, user or
            // branch row still yields one row, with NULLs in those columns. The head-office join
            // can match several branches with matriz = 1. For that reason the query orders by
            // matriz.codigo and keeps one row. cnpjtransportadora takes the contract CNPJ from
            // empresa_configuracao, else that head office's CNPJ, else the manifest branch's. The
            // tracker code is the 'codigo' entry of what fnc_integracao_valor_para returns for the
            // truck's tracker.
            const string sql =
                "SELECT manifesto.cnpjcpfcodigogerenciadorarisco, manifesto.numerogerenciamentorisco, manifesto.dtemissao, manifesto.observacao," +
                " manifesto.veiculo, manifesto.carreta1, manifesto.carreta2, manifesto.motorista, manifesto.dtsaida, manifesto.dtprevisaochegada," +
                " manifesto.cidadeorigem, manifesto.uforigem, manifesto.paisorigem, manifesto.cidadedestino, manifesto.ufdestino, manifesto.paisdestino," +
                " COALESCE(marcou.nomecompleto, emissor.nomecompleto) AS nomeusuariosolicitante," +
                " COALESCE(empresa_configuracao.cnpjcontratoapisul, matriz.cnpj, filial.cnpj) AS cnpjtransportadora," +
                " empresa_configuracao.codigoclienteapisul, unidade_configuracao.codigotransportadoraapisul," +
                " empresa_configuracao.utilizaservicomonitoramentoapisul, empresa_configuracao.utilizaservicotransponderapisul," +
                " empresa_configuracao.utilizaservicotelemonitoramentoapisul, empresa_configuracao.quantidademinutostelemonitoramentoapisul," +
                " empresa_configuracao.tiporotaapisul, empresa_configuracao.utilizainboundapisul," +
                " fnc_integracao_valor_para(2,'cadastro','APISUL',cavalo.cnpjcpfcodigorastreador,'',NULL,'') -> 'codigo' AS codigofabricanterastreador," +
                " cavalo.tipofrota, cavalo.numeroantena," +
                " filial.apelido AS filialapelido, filial.cnpj AS filialcnpj, unidade.descricao AS unidadedescricao, unidade.endereco AS unidadeendereco," +
                " unidade.numero AS unidadenumero, unidade.bairro AS unidadebairro, unidade.cep AS unidadecep, unidade.latitude, unidade.longitude," +
                " filialdestino.codigo AS filialdestino, filialdestino.apelido AS filialdestinoapelido, filialdestino.cnpj AS filialdestinocnpj" +
                " FROM manifesto" +
                " LEFT JOIN empresa_configuracao ON empresa_configuracao.grupo = manifesto.grupo AND empresa_configuracao.empresa = manifesto.empresa" +
                " LEFT JOIN unidade_configuracao ON unidade_configuracao.grupo = manifesto.grupo AND unidade_configuracao.empresa = manifesto.empresa" +
                "  AND unidade_configuracao.filial = manifesto.filial AND unidade_configuracao.unidade = manifesto.unidade" +
                " LEFT JOIN usuario marcou ON marcou.codigo = manifesto.usuariogerenciamentorisco" +
                " LEFT JOIN usuario emissor ON emissor.codigo = manifesto.usuarioemissor" +
                " LEFT JOIN veiculo cavalo ON cavalo.placa = manifesto.veiculo" +
                " LEFT JOIN filial ON filial.grupo = manifesto.grupo AND filial.empresa = manifesto.empresa AND filial.codigo = manifesto.filial" +
                " LEFT JOIN filial matriz ON matriz.grupo = manifesto.grupo AND matriz.empresa = manifesto.empresa AND matriz.matriz = 1" +
                " LEFT JOIN unidade ON unidade.grupo = manifesto.grupo AND unidade.empresa = manifesto.empresa AND unidade.filial = manifesto.filial AND unidade.codigo = manifesto.unidade" +
                " LEFT JOIN filial filialdestino ON filialdestino.grupo = manifesto.grupo AND filialdestino.empresa = manifesto.empresa AND filialdestino.codigo = manifesto.filialdestino" +
                " WHERE manifesto.grupo = @p0 AND manifesto.empresa = @p1 AND manifesto.filial = @p2 AND manifesto.unidade = @p3" +
                " AND manifesto.diferenciadornumero = @p4 AND manifesto.serie = @p5 AND manifesto.numero = @p6" +
                " ORDER BY matriz.codigo LIMIT 1";

            DbDataReader dr = SelectParametrizado<DbDataReader>(sql, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            // LIMIT 1 leaves at most one row to read.
            if (!dr.Read())
                return null;

            // The key comes from the arguments, not from the row, and TipoDocumento is fixed to
            // DUV. The query selects none of these columns.
            DUV duv = new DUV();
            duv.TipoDocumento = TipoDocumento.DUV;
            duv.Grupo = pGrupo;
            duv.Empresa = pEmpresa;
            duv.Filial = pFilial;
            duv.Unidade = pUnidade;
            duv.DiferenciadorNumero = pDiferenciadorNumero;
            duv.Serie = pSerie;
            duv.NumeroSequencia = pNumero;
            // The enum is looked up from the first eight characters of the risk manager's
            // CNPJ/CPF, padded with spaces when shorter. When TryParseEnum gives null,
            // GerenciadoraRisco keeps the value a new DUV has.
            object gerenciadora = OpenAccess.EnumHelper.TryParseEnum(typeof(GerenciadoraRisco), (BancoDados.Cast.ToString(dr["cnpjcpfcodigogerenciadorarisco"]) ?? "").PadRight(8).Substring(0, 8));
            if (gerenciadora != null)
                duv.GerenciadoraRisco = (GerenciadoraRisco)gerenciadora;
            // A NULL gives null. An empty string or other non-numeric text gives 0, because only
            // NULL counts as empty in Cast.
            duv.NumeroGerenciadoraRisco = BancoDados.Cast.ToNullableInt32(dr["numerogerenciamentorisco"]);
            // DtEmissao is not nullable, so a NULL issue date becomes DateTime.MinValue.
            duv.DtEmissao = BancoDados.Cast.ToDateTime(dr["dtemissao"]);
            duv.Observacao = BancoDados.Cast.ToNullableString(dr["observacao"]);
            duv.PlacaVeiculo = BancoDados.Cast.ToNullableString(dr["veiculo"]);
            duv.PlacaCarreta1 = BancoDados.Cast.ToNullableString(dr["carreta1"]);
            duv.PlacaCarreta2 = BancoDados.Cast.ToNullableString(dr["carreta2"]);
            duv.DtSaida = BancoDados.Cast.ToNullableDateTime(dr["dtsaida"]);
            duv.DtPrevisaoChegada = BancoDados.Cast.ToNullableDateTime(dr["dtprevisaochegada"]);
            duv.CidadeOrigem = BancoDados.Cast.ToNullableString(dr["cidadeorigem"]);
            duv.UfOrigem = BancoDados.Cast.ToNullableString(dr["uforigem"]);
            // Only a NULL country defaults to "BRA"; an empty string is kept as it is.
            duv.PaisOrigem = BancoDados.Cast.ToNullableString(dr["paisorigem"]) ?? "BRA";
            duv.CidadeDestino = BancoDados.Cast.ToNullableString(dr["cidadedestino"]);
            duv.UfDestino = BancoDados.Cast.ToNullableString(dr["ufdestino"]);
            duv.PaisDestino = BancoDados.Cast.ToNullableString(dr["paisdestino"]) ?? "BRA";
            duv.NomeUsuarioSolicitante = BancoDados.Cast.ToNullableString(dr["nomeusuariosolicitante"]);
            duv.CnpjTransportadora = BancoDados.Cast.ToNullableString(dr["cnpjtransportadora"]);
            // With no empresa_configuracao or unidade_configuracao row, these codes are null and
            // the service flags below are 0.
            duv.Apisul.CodigoCliente = BancoDados.Cast.ToNullableInt32(dr["codigoclienteapisul"]);
            duv.Apisul.CodigoTransportadora = BancoDados.Cast.ToNullableInt32(dr["codigotransportadoraapisul"]);
            duv.Apisul.UtilizaServicoMonitoramento = BancoDados.Cast.ToInt32(dr["utilizaservicomonitoramentoapisul"]);
            duv.Apisul.UtilizaServicoTransponder = BancoDados.Cast.ToInt32(dr["utilizaservicotransponderapisul"]);
            duv.Apisul.UtilizaServicoTeleMonitoramento = BancoDados.Cast.ToInt32(dr["utilizaservicotelemonitoramentoapisul"]);
            duv.Apisul.QuantidadeMinutosTeleMonitoramento = BancoDados.Cast.ToInt32(dr["quantidademinutostelemonitoramentoapisul"]);
            // TipoRota is set only when the column has a value. A C# enum cast accepts any int, so
            // an unlisted code is kept as that number.
            if (!Convert.IsDBNull(dr["tiporotaapisul"]))
                duv.Apisul.TipoRota = (TipoRotaApisul)Convert.ToInt32(dr["tiporotaapisul"]);
            // UtilizaInbound defaults to true. A NULL, including a missing configuration row,
            // counts as using inbound; otherwise only the value 1 does.
            duv.Apisul.UtilizaInbound = Convert.IsDBNull(dr["utilizainboundapisul"]) || Convert.ToInt32(dr["utilizainboundapisul"]).Equals(1);
            duv.Apisul.CodigoFabricanteRastreador = BancoDados.Cast.ToNullableInt32(dr["codigofabricanterastreador"]);
            if (!Convert.IsDBNull(dr["tipofrota"]))
                duv.TipoFrotaVeiculo = (Types.Enums.TipoFrota)Convert.ToInt32(dr["tipofrota"]);
            duv.NumeroRastreador = BancoDados.Cast.ToNullableInt32(dr["numeroantena"]);
            duv.FilialApelido = BancoDados.Cast.ToNullableString(dr["filialapelido"]);
            duv.FilialCnpj = BancoDados.Cast.ToNullableString(dr["filialcnpj"]);
            duv.UnidadeDescricao = BancoDados.Cast.ToNullableString(dr["unidadedescricao"]);
            duv.UnidadeEndereco = BancoDados.Cast.ToNullableString(dr["unidadeendereco"]);
            // A missing unit or a NULL column gives 0 for the street number, the coordinates and
            // the destination branch.
            duv.UnidadeNumeroEndereco = BancoDados.Cast.ToInt32(dr["unidadenumero"]);
            duv.UnidadeBairro = BancoDados.Cast.ToNullableString(dr["unidadebairro"]);
            duv.UnidadeCEP = BancoDados.Cast.ToNullableString(dr["unidadecep"]);
            duv.UnidadeLatitude = BancoDados.Cast.ToDouble(dr["latitude"], 0d);
            duv.UnidadeLongitude = BancoDados.Cast.ToDouble(dr["longitude"], 0d);
            duv.FilialDestino = BancoDados.Cast.ToInt32(dr["filialdestino"]);
            duv.FilialDestinoCnpj = BancoDados.Cast.ToNullableString(dr["filialdestinocnpj"]);
            // The driver key is kept in a local because the reader is closed next, and its values
            // can no longer be read after that.
            string motorista = BancoDados.Cast.ToNullableString(dr["motorista"]);
            // Closed before CarregaCadastro and CarregarComposicao run their own queries, so this
            // reader is no longer open while they read.
            dr.Close();

            // A manifest without a driver passes DBNull.Value. That is the same form
            // CarregarComposicao passes for a NULL sender.
            duv.Motorista = CarregaCadastro(motorista == null ? (object)DBNull.Value : motorista);
            // Fills duv.Composicao in place and needs the key fields set above.
            CarregarComposicao(duv);
            return duv;
        }

        /// <summary>
        /// The documents the manifest carries (conhecimentos, 6, and coletas, 27), in their order,
        /// as CarregaComposicaoDUV reads them, with the delivery address (type 3, else 2) of each.
        /// The address table is named here by the document's type: the enum's name of a type with
        /// several names is not the table's.
        /// </summary>
        private void CarregarComposicao(DUV pDUV)
        {
            // Each manifesto_composicao row joins conhecimento only when its type is 6, and coleta
            // only when it is 27. At most one of c and k matches, and the COALESCEs take that
            // one's values. The commodity name comes only from conhecimento, mapped through
            // fnc_integracao_valor_para and falling back to the raw naturezamercadoria, so a
            // coleta leaves it null. The lateral address query searches the table matching the
            // row's type and prefers type 3 over 2 through ORDER BY tipo DESC LIMIT 1. ON TRUE
            // keeps documents that have neither.
            const string sql =
                "SELECT mc.filialdocumento, mc.unidadedocumento, mc.diferenciadornumerodocumento, mc.seriedocumento, mc.numerodocumento, mc.tipodocumento," +
                " COALESCE(c.codigoprojetoapisul, k.codigoprojetoapisul) AS codigoprojetoapisul," +
                " COALESCE(fnc_integracao_valor_para(1,'naturezamercadoria','APISUL',c.naturezamercadoria,'',NULL,'') -> 'descricao', c.naturezamercadoria) AS nomemercadoriaapisul," +
                " COALESCE(c.valortotalmercadoria, k.valortotalmercadoria) AS valortotalmercadoria, COALESCE(c.remetente, k.remetente) AS cnpjremetente," +
                " COALESCE(c.cidadecoleta, k.origem) AS cidadeorigem, COALESCE(c.ufcoleta, k.uforigem) AS uforigem, COALESCE(c.paiscoleta, k.paisorigem) AS paisorigem," +
                " COALESCE(c.cidadeentrega, k.destino) AS cidadedestino, COALESCE(c.ufentrega, k.ufdestino) AS ufdestino, COALESCE(c.paisentrega, k.paisdestino) AS paisdestino," +
                " filial.apelido AS filialapelido, filial.cnpj AS filialcnpj, COALESCE(c.filialdestino, k.filialdestino) AS filialdestino, fd.cnpj AS filialdestinocnpj," +
                " e.endereco, e.numeroendereco, e.complemento, e.cep, e.razaosocial" +
                " FROM manifesto_composicao mc" +
                " LEFT JOIN conhecimento c ON mc.tipodocumento = 6 AND c.grupo = mc.grupo AND c.empresa = mc.empresa AND c.filial = mc.filialdocumento AND c.unidade = mc.unidadedocumento" +
                "  AND c.diferenciadornumero = mc.diferenciadornumerodocumento AND c.serie = mc.seriedocumento AND c.numero = mc.numerodocumento" +
                " LEFT JOIN coleta k ON mc.tipodocumento = 27 AND k.grupo = mc.grupo AND k.empresa = mc.empresa AND k.filial = mc.filialdocumento AND k.unidade = mc.unidadedocumento" +
                "  AND k.diferenciadornumero = mc.diferenciadornumerodocumento AND k.serie = mc.seriedocumento AND k.numero = mc.numerodocumento" +
                " LEFT JOIN filial ON filial.grupo = mc.grupo AND filial.empresa = mc.empresa AND filial.codigo = mc.filialdocumento" +
                " LEFT JOIN filial fd ON fd.grupo = mc.grupo AND fd.empresa = mc.empresa AND fd.codigo = COALESCE(c.filialdestino, k.filialdestino)" +
                " LEFT JOIN LATERAL (SELECT tipo, endereco, numeroendereco, complemento, cep, razaosocial FROM conhecimento_endereco a WHERE mc.tipodocumento = 6" +
                "   AND a.grupo = mc.grupo AND a.empresa = mc.empresa AND a.filial = mc.filialdocumento AND a.unidade = mc.unidadedocumento" +
                "   AND a.diferenciadornumero = mc.diferenciadornumerodocumento AND a.serie = mc.seriedocumento AND a.numero = mc.numerodocumento AND a.tipo IN (2,3)" +
                "  UNION ALL SELECT tipo, endereco, numeroendereco, complemento, cep, razaosocial FROM coleta_endereco a WHERE mc.tipodocumento = 27" +
                "   AND a.grupo = mc.grupo AND a.empresa = mc.empresa AND a.filial = mc.filialdocumento AND a.unidade = mc.unidadedocumento" +
                "   AND a.diferenciadornumero = mc.diferenciadornumerodocumento AND a.serie = mc.seriedocumento AND a.numero = mc.numerodocumento AND a.tipo IN (2,3)" +
                "  ORDER BY tipo DESC LIMIT 1) e ON TRUE" +
                " WHERE mc.grupo = @p0 AND mc.empresa = @p1 AND mc.filial = @p2 AND mc.unidade = @p3 AND mc.diferenciadornumero = @p4 AND mc.serie = @p5 AND mc.numero = @p6" +
                " AND mc.tipodocumento IN (6, 27)" +
                " ORDER BY mc.sequencia";

            // The manifest's key is read back from the DUV, so CarregarDocumento must fill it
            // before calling here. Rows arrive in mc.sequencia order.
            DbDataReader dr = SelectParametrizado<DbDataReader>(sql, pDUV.Grupo, pDUV.Empresa, pDUV.Filial, pDUV.Unidade, pDUV.DiferenciadorNumero, pDUV.Serie, pDUV.NumeroSequencia);
            while (dr.Read())
            {
                DUVComposicao item = new DUVComposicao();
                item.DUV = pDUV;
                // GrupoDocumento and EmpresaDocumento are the manifest's own, since the query
                // joins the documents on mc.grupo and mc.empresa.
                item.GrupoDocumento = pDUV.Grupo;
                item.EmpresaDocumento = pDUV.Empresa;
                item.FilialDocumento = BancoDados.Cast.ToInt32(dr["filialdocumento"]);
                item.UnidadeDocumento = BancoDados.Cast.ToInt32(dr["unidadedocumento"]);
                item.DiferenciadorNumeroDocumento = BancoDados.Cast.ToInt32(dr["diferenciadornumerodocumento"]);
                item.SerieDocumento = BancoDados.Cast.ToInt32(dr["seriedocumento"]);
                item.NumeroSequenciaDocumento = BancoDados.Cast.ToInt32(dr["numerodocumento"]);
                // Only 6 or 27 can arrive here, because the WHERE clause filters out every other
                // type.
                item.TipoDocumento = (TipoDocumento)BancoDados.Cast.ToInt32(dr["tipodocumento"]);
                // 0 when neither the conhecimento nor the coleta has a project code.
                item.CodigoProjetoApisul = BancoDados.Cast.ToInt32(dr["codigoprojetoapisul"]);
                item.NomeMercadoriaApisul = BancoDados.Cast.ToNullableString(dr["nomemercadoriaapisul"]);
                item.ValorMercadoria = BancoDados.Cast.ToDecimal(dr["valortotalmercadoria"]);
                // The raw column value, DBNull.Value for a missing sender, goes to CarregaCadastro
                // unconverted.
                item.Remetente = CarregaCadastro(dr["cnpjremetente"]);
                item.FilialApelido = BancoDados.Cast.ToNullableString(dr["filialapelido"]);
                item.FilialCnpj = BancoDados.Cast.ToNullableString(dr["filialcnpj"]);
                item.EnderecoOrigem.Pais = BancoDados.Cast.ToNullableString(dr["paisorigem"]);
                item.EnderecoOrigem.UF = BancoDados.Cast.ToNullableString(dr["uforigem"]);
                item.EnderecoOrigem.Cidade = BancoDados.Cast.ToNullableString(dr["cidadeorigem"]);
                item.FilialDestino = BancoDados.Cast.ToInt32(dr["filialdestino"]);
                item.FilialDestinoCnpj = BancoDados.Cast.ToNullableString(dr["filialdestinocnpj"]);
                item.EnderecoDestino.Pais = BancoDados.Cast.ToNullableString(dr["paisdestino"]);
                item.EnderecoDestino.UF = BancoDados.Cast.ToNullableString(dr["ufdestino"]);
                item.EnderecoDestino.Cidade = BancoDados.Cast.ToNullableString(dr["cidadedestino"]);
                // With no type 2 or 3 address, these columns come back NULL. That gives null
                // strings and a street number of 0.
                item.EnderecoDestino.Endereco = BancoDados.Cast.ToNullableString(dr["endereco"]);
                item.EnderecoDestino.Numero = BancoDados.Cast.ToInt32(dr["numeroendereco"]);
                item.EnderecoDestino.Complemento = BancoDados.Cast.ToNullableString(dr["complemento"]);
                item.EnderecoDestino.CEP = BancoDados.Cast.ToNullableString(dr["cep"]);
                item.EnderecoDestino.Nome = BancoDados.Cast.ToNullableString(dr["razaosocial"]);
                // Items are appended, so calling this twice on one DUV would list each document
                // twice.
                pDUV.Composicao.Add(item);
            }
            dr.Close();
        }

        /// <summary>
        /// The number and year the risk manager gave the document's trip: the manifest's own
        /// (sent from the manifest; Apisul's SMP service keeps only the number there, whose year is
        /// then the manifest's issue year, as CarregarDocumentoCancelamento reads it), else those of
        /// its latest risk record that got one and was not cancelled. Zero when it has none.
        /// </summary>
        public CancelaSMPModeloIntegracao CarregarNumeroGerenciadoraRisco(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // NULLIF(..., '') treats an empty number as absent. Example: a manifest with number
            // '4711' and no year gives 4711 and the year of its dtemissao. A manifest with an
            // empty number and a risk record '900' for year Y gives 900 and Y. The lateral
            // subquery skips records with an empty number or a cancellation date, and keeps the
            // one with the highest sequencia.
            const string sql =
                "SELECT CASE WHEN NULLIF(manifesto.numerogerenciamentorisco, '') IS NOT NULL THEN manifesto.numerogerenciamentorisco ELSE gr.numerogerenciamentorisco END AS numero," +
                " CASE WHEN NULLIF(manifesto.numerogerenciamentorisco, '') IS NOT NULL THEN COALESCE(manifesto.anogerenciamentorisco, EXTRACT(YEAR FROM manifesto.dtemissao)::int) ELSE gr.anogerenciamentorisco END AS ano" +
                " FROM manifesto" +
                " LEFT JOIN LATERAL (SELECT numerogerenciamentorisco, anogerenciamentorisco FROM gerenciamentorisco" +
                "  WHERE grupodocumentoorigem = manifesto.grupo AND empresadocumentoorigem = manifesto.empresa AND filialdocumentoorigem = manifesto.filial" +
                "  AND unidadedocumentoorigem = manifesto.unidade AND diferenciadornumerodocumentoorigem = manifesto.diferenciadornumero" +
                "  AND seriedocumentoorigem = manifesto.serie AND numerosequenciadocumentoorigem = manifesto.numero" +
                "  AND NULLIF(numerogerenciamentorisco, '') IS NOT NULL AND dtcancelamento IS NULL ORDER BY sequencia DESC LIMIT 1) gr ON TRUE" +
                " WHERE manifesto.grupo = @p0 AND manifesto.empresa = @p1 AND manifesto.filial = @p2 AND manifesto.unidade = @p3" +
                " AND manifesto.diferenciadornumero = @p4 AND manifesto.serie = @p5 AND manifesto.numero = @p6";

            // The item is created before reading. An unknown key therefore returns it as
            // constructed instead of null, unlike CarregarDocumento.
            CancelaSMPModeloIntegracao item = new CancelaSMPModeloIntegracao();
            DbDataReader dr = SelectParametrizado<DbDataReader>(sql, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (dr.Read())
            {
                // ToInt32 turns a NULL into 0, and text that is not an integer into 0 as well,
                // through the FormatException that Cast catches.
                item.NumeroSMP = BancoDados.Cast.ToInt32(dr["numero"]);
                item.AnoSMP = BancoDados.Cast.ToInt32(dr["ano"]);
            }
            dr.Close();
            return item;
        }
    }
}
