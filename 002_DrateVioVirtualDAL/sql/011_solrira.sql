-- Risk management (Services.SolriRa): the manifests (trip documents, DUV) sent to a risk manager
-- (Apisul, through its SMP service or its SMP 2.0 WCF service; AngelLira; Opentech through the
-- legacy service) with the documents they carry, the risk records (gerenciamentorisco) sent on
-- their own, each company's risk managers (a registration linked as vinculo 23) with their login,
-- layout and addresses, the files and XML exchanged, and the mappings of the system's values to an
-- integration's codes. Needs 004_documentos.sql (manifesto, conhecimento, unidade),
-- 005_documentoeletronico.sql (empresa_configuracao, filial), 006_pef.sql (cadastro, veiculo,
-- tipoveiculo, conhecimento_notafiscal, cidade_parametro), 009_pef_pamcard.sql (trajeto) and
-- 010_valepedagio.sql (cadastro_vinculo_parametro).
-- A risk manager is known by the root (first 8 digits) of its registration's CNPJ
-- (Types.SolriRa.Enums.GerenciadoraRisco: 11111111 Apisul, 22222222 GRBrasil, 33333333 Opentech,
-- 44444444 AngelLira). Status of a risk record (situacao, Types.SolriRa.Enums.SituacaoEnvioGR):
-- 1 waiting to be sent, 2 generated (authorised), 3 refused, 4 error, 5 cancelled.

CREATE EXTENSION IF NOT EXISTS hstore;

-- The manifest's risk manager and what it gave the trip (SMP number and year), the user who
-- marked it to be sent, and its route, vehicles, dates and type.
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS cnpjcpfcodigogerenciadorarisco varchar;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS usuariogerenciamentorisco int;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS numerogerenciamentorisco varchar;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS anogerenciamentorisco int;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS usuarioemissor int;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS tipo int;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS tipodocumento int;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS observacao varchar;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS carreta1 varchar;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS carreta2 varchar;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS carreta3 varchar;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS cidadeorigem varchar;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS uforigem varchar;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS paisorigem varchar;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS cidadedestino varchar;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS ufdestino varchar;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS paisdestino varchar;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS filialdestino int;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS unidadedestino int;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS dtprevisaosaida timestamp;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS dtprevisaochegada timestamp;
ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS trajeto int;

-- The documents a manifest carries, in order: conhecimentos (6), coletas (27), redespachos (11).
CREATE TABLE IF NOT EXISTS public.manifesto_composicao (
    grupo                        int NOT NULL,
    empresa                      int NOT NULL,
    filial                       int NOT NULL,
    unidade                      int NOT NULL,
    diferenciadornumero          int NOT NULL,
    serie                        int NOT NULL,
    numero                       int NOT NULL,
    sequencia                    int NOT NULL,
    tipodocumento                int NOT NULL,
    filialdocumento              int NOT NULL,
    unidadedocumento             int NOT NULL,
    diferenciadornumerodocumento int NOT NULL DEFAULT 0,
    seriedocumento               int NOT NULL DEFAULT 0,
    numerodocumento              int NOT NULL,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, sequencia)
);

-- The load of a freight bill as the risk manager gets it: its Apisul project, the nature and value
-- of the goods, where it is collected and delivered and the branch it goes to.
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS codigoprojetoapisul int;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS naturezamercadoria varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS valortotalmercadoria numeric(15,2);
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS cidadecoleta varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS ufcoleta varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS paiscoleta varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS cidadeentrega varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS ufentrega varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS paisentrega varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS filialdestino int;

-- Pickups (coletas) a manifest can carry, with the same load data.
CREATE TABLE IF NOT EXISTS public.coleta (
    grupo                int     NOT NULL,
    empresa              int     NOT NULL,
    filial               int     NOT NULL,
    unidade              int     NOT NULL,
    diferenciadornumero  int     NOT NULL,
    serie                int     NOT NULL,
    numero               int     NOT NULL,
    remetente            varchar,
    codigoprojetoapisul  int,
    valortotalmercadoria numeric(15,2),
    origem               varchar,
    uforigem             varchar,
    paisorigem           varchar,
    destino              varchar,
    ufdestino            varchar,
    paisdestino          varchar,
    filialdestino        int,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
);

-- The addresses of a freight bill or a pickup by type (2 the recipient's, 3 the delivery's).
CREATE TABLE IF NOT EXISTS public.conhecimento_endereco (
    grupo               int     NOT NULL,
    empresa             int     NOT NULL,
    filial              int     NOT NULL,
    unidade             int     NOT NULL,
    diferenciadornumero int     NOT NULL,
    serie               int     NOT NULL,
    numero              int     NOT NULL,
    tipo                int     NOT NULL,
    razaosocial         varchar,
    endereco            varchar,
    numeroendereco      int,
    complemento         varchar,
    cep                 varchar,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipo)
);
CREATE TABLE IF NOT EXISTS public.coleta_endereco (LIKE public.conhecimento_endereco INCLUDING ALL);

-- A registration's links (vinculo 3: driver), with the driver's employment (funcionario 1 own, 2 and 3 others).
CREATE TABLE IF NOT EXISTS public.cadastro_vinculo (
    grupo         int     NOT NULL,
    empresa       int     NOT NULL,
    cnpjcpfcodigo varchar NOT NULL,
    vinculo       int     NOT NULL,
    funcionario   int,
    PRIMARY KEY (grupo, empresa, cnpjcpfcodigo, vinculo)
);

-- A risk manager's registration (vinculo 23) in a company: the layout (modeloapisul 1 Apisul's
-- SMP service, else SMP 2.0), its configuration (idgerenciadorarisco), the company's login
-- (for SMP 2.0 the user is the token), whether redespachos (11) are sent; a freight payer's
-- registration (vinculo 23) may carry its own login, and (vinculo 1) its Opentech client code.
ALTER TABLE public.cadastro_vinculo_parametro ADD COLUMN IF NOT EXISTS modeloapisul int;
ALTER TABLE public.cadastro_vinculo_parametro ADD COLUMN IF NOT EXISTS idgerenciadorarisco int;
ALTER TABLE public.cadastro_vinculo_parametro ADD COLUMN IF NOT EXISTS usuariogerenciadorarisco varchar;
ALTER TABLE public.cadastro_vinculo_parametro ADD COLUMN IF NOT EXISTS senhagerenciadorarisco varchar;
ALTER TABLE public.cadastro_vinculo_parametro ADD COLUMN IF NOT EXISTS enviaredespachogerenciamentoderisco int;
ALTER TABLE public.cadastro_vinculo_parametro ADD COLUMN IF NOT EXISTS codigoclienteopentech int;

-- The addresses of a risk manager's service for the manifests (tipodocumento 23, service 39) by
-- layout version (2.0 Apisul and the others, 1.2 GRBrasil).
CREATE TABLE IF NOT EXISTS public.cadastro_vinculo_parametro_parametrodocumentoeletronico (
    grupo                                       int     NOT NULL,
    empresa                                     int     NOT NULL,
    cnpjcpfcodigo                               varchar NOT NULL,
    vinculo                                     int     NOT NULL,
    tipodocumento                               int     NOT NULL,
    servicodocumentoeletronico                  int     NOT NULL,
    versaolayout                                varchar NOT NULL,
    urlwebservicedocumentoeletronicoproducao    varchar,
    urlwebservicedocumentoeletronicohomologacao varchar,
    PRIMARY KEY (grupo, empresa, cnpjcpfcodigo, vinculo, tipodocumento, servicodocumentoeletronico, versaolayout)
);

-- A risk manager's configuration (the risk records name it): its registration, the login and the
-- addresses of its service, whether a trip starts at the actual departure (1) or the planned one,
-- and whether redespachos are sent.
CREATE TABLE IF NOT EXISTS public.gerenciadorarisco_configuracao (
    idgerenciadorarisco                         int     NOT NULL,
    grupo                                       int     NOT NULL,
    empresa                                     int     NOT NULL,
    cnpjcpfcodigo                               varchar,
    usuariogerenciadorarisco                    varchar,
    senhagerenciadorarisco                      varchar,
    urlwebservicedocumentoeletronicoproducao    varchar,
    urlwebservicedocumentoeletronicohomologacao varchar,
    datainicioviagemgerenciadorarisco           int,
    enviaredespachogerenciamentoderisco         int,
    PRIMARY KEY (idgerenciadorarisco)
);

-- The company's Apisul setup: client code, contract CNPJ, services, route type and inbound points.
ALTER TABLE public.empresa_configuracao ADD COLUMN IF NOT EXISTS codigoclienteapisul int;
ALTER TABLE public.empresa_configuracao ADD COLUMN IF NOT EXISTS cnpjcontratoapisul varchar;
ALTER TABLE public.empresa_configuracao ADD COLUMN IF NOT EXISTS utilizaservicomonitoramentoapisul int NOT NULL DEFAULT 0;
ALTER TABLE public.empresa_configuracao ADD COLUMN IF NOT EXISTS utilizaservicotransponderapisul int NOT NULL DEFAULT 0;
ALTER TABLE public.empresa_configuracao ADD COLUMN IF NOT EXISTS utilizaservicotelemonitoramentoapisul int NOT NULL DEFAULT 0;
ALTER TABLE public.empresa_configuracao ADD COLUMN IF NOT EXISTS quantidademinutostelemonitoramentoapisul int;
ALTER TABLE public.empresa_configuracao ADD COLUMN IF NOT EXISTS tiporotaapisul int NOT NULL DEFAULT 1;
ALTER TABLE public.empresa_configuracao ADD COLUMN IF NOT EXISTS utilizainboundapisul int;

-- The unit's carrier code at Apisul.
CREATE TABLE IF NOT EXISTS public.unidade_configuracao (
    grupo                      int NOT NULL,
    empresa                    int NOT NULL,
    filial                     int NOT NULL,
    unidade                    int NOT NULL,
    codigotransportadoraapisul int,
    PRIMARY KEY (grupo, empresa, filial, unidade)
);

-- The unit's manifests (tipodocumento 23): the risk managers' environment (1 production, 2
-- homologation) and the default carrier.
ALTER TABLE public.unidade_parametro ADD COLUMN IF NOT EXISTS ambienteintegracaogerenciadorarisco int;
ALTER TABLE public.unidade_parametro ADD COLUMN IF NOT EXISTS cnpjcpfcodigotransportadorapadrao varchar;

-- Where a trip leaves from: the company, its branches (nickname, head office) and units (address, position).
CREATE TABLE IF NOT EXISTS public.empresa (
    grupo  int NOT NULL,
    codigo int NOT NULL,
    nome   varchar,
    PRIMARY KEY (grupo, codigo)
);
ALTER TABLE public.filial ADD COLUMN IF NOT EXISTS apelido varchar;
ALTER TABLE public.filial ADD COLUMN IF NOT EXISTS matriz int NOT NULL DEFAULT 0;
ALTER TABLE public.unidade ADD COLUMN IF NOT EXISTS endereco varchar;
ALTER TABLE public.unidade ADD COLUMN IF NOT EXISTS numero int;
ALTER TABLE public.unidade ADD COLUMN IF NOT EXISTS bairro varchar;
ALTER TABLE public.unidade ADD COLUMN IF NOT EXISTS cep varchar;
ALTER TABLE public.unidade ADD COLUMN IF NOT EXISTS latitude double precision;
ALTER TABLE public.unidade ADD COLUMN IF NOT EXISTS longitude double precision;

-- The system's users (who marked or issued a manifest).
CREATE TABLE IF NOT EXISTS public.usuario (
    codigo       int NOT NULL,
    nomecompleto varchar,
    PRIMARY KEY (codigo)
);

-- A vehicle as the risk manager gets it: fleet (tipofrota 1 own, 2 aggregated, 3 third party's),
-- emblem, fuel, its tracker (the tracking company's registration, the antenna number, the
-- technology) and notes; a vehicle type's standard (padrao 2: a truck that goes alone).
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS tipofrota int;
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS emblemado int;
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS fixotransportadora int;
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS codigocontarastreadora int;
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS cnpjcpfcodigorastreador varchar;
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS numeroantena varchar;
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS tecnologiarastreadora int;
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS combustivelgasolina int;
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS combustiveldiesel int;
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS combustivelalcool int;
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS observacao varchar;
ALTER TABLE public.tipoveiculo ADD COLUMN IF NOT EXISTS padrao int;

-- Tracking technologies of the tracking companies, and a risk manager's code for each.
CREATE TABLE IF NOT EXISTS public.tecnologiarastreadora (
    id                      int     NOT NULL,
    cnpjcpfcodigorastreador varchar NOT NULL,
    descricao               varchar,
    PRIMARY KEY (id)
);
CREATE TABLE IF NOT EXISTS public.tecnologiarastreadora_gerenciadora (
    idgerenciadorarisco      int NOT NULL,
    idtecnologiarastreamento int NOT NULL,
    codigogerenciadorarisco  int,
    PRIMARY KEY (idgerenciadorarisco, idtecnologiarastreamento)
);

-- A route's name (code) at a risk manager.
CREATE TABLE IF NOT EXISTS public.trajeto_gerenciadorarisco (
    grupo               int     NOT NULL,
    empresa             int     NOT NULL,
    trajeto             int     NOT NULL,
    idgerenciadorarisco int     NOT NULL,
    codigo              varchar,
    PRIMARY KEY (grupo, empresa, trajeto, idgerenciadorarisco)
);

-- A risk record: its origin document (tipodocumentoorigem 23, a manifest), risk manager, layout,
-- environment, configuration and Apisul client, status and emission (tipoemissao 2 manual, not
-- sent), the load's control number and shipping procedure at the manager and the parties the trip
-- starts and ends at (else the first sender and the last recipient of its freight bills), and what
-- the manager answered (SMP number and year, message, cancellation).
CREATE TABLE IF NOT EXISTS public.gerenciamentorisco (
    sequencia                          bigint  NOT NULL,
    tipodocumentoorigem                int     NOT NULL DEFAULT 23,
    grupodocumentoorigem               int     NOT NULL,
    empresadocumentoorigem             int     NOT NULL,
    filialdocumentoorigem              int     NOT NULL,
    unidadedocumentoorigem             int     NOT NULL,
    diferenciadornumerodocumentoorigem int     NOT NULL DEFAULT 0,
    seriedocumentoorigem               int     NOT NULL DEFAULT 0,
    numerosequenciadocumentoorigem     int     NOT NULL,
    cnpjcpfcodigogerenciadorarisco     varchar NOT NULL,
    modelogerenciamentorisco           int,
    ambienteintegracaogerenciadorarisco int    NOT NULL DEFAULT 2,
    idgerenciadorarisco                int,
    codigoclienteapisul                int,
    situacao                           int     NOT NULL DEFAULT 1,
    tipoemissao                        int     NOT NULL DEFAULT 1,
    numerocontroleinterno              varchar,
    codigoprocedimentoembarque         varchar,
    cnpjcpfcodigoorigem                varchar,
    cnpjcpfcodigodestino               varchar,
    numerogerenciamentorisco           varchar,
    anogerenciamentorisco              int,
    dtenvio                            timestamp,
    dtresposta                         timestamp,
    descricaorespostaenvio             text,
    dtcancelamento                     timestamp,
    motivocancelamento                 text,
    dtinc                              timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (sequencia)
);

-- The request and answer of each operation on a risk record (1 the trip, 2 its cancellation, 3 a client's register).
CREATE TABLE IF NOT EXISTS public.gerenciamentorisco_xml (
    sequencia  bigint    NOT NULL,
    operacao   int       NOT NULL,
    xmlenvio   text,
    xmlretorno text,
    dtinc      timestamp NOT NULL DEFAULT now(),
    dtalt      timestamp,
    PRIMARY KEY (sequencia, operacao)
);

-- The files exchanged with a risk manager about a trip document, by operation (Apisul: 1 the trip,
-- 2 a tracker, 3 a vehicle, 5 a cancellation; SMP 2.0: 1), the latest of each.
CREATE TABLE IF NOT EXISTS public.arquivogerenciadorarisco (
    sequencia                          bigint    NOT NULL,
    grupodocumentoorigem               int       NOT NULL,
    empresadocumentoorigem             int       NOT NULL,
    filialdocumentoorigem              int       NOT NULL,
    unidadedocumentoorigem             int       NOT NULL,
    diferenciadornumerodocumentoorigem int       NOT NULL DEFAULT 0,
    seriedocumentoorigem               int       NOT NULL DEFAULT 0,
    numerosequenciadocumentoorigem     int       NOT NULL,
    tipoarquivo                        int       NOT NULL DEFAULT 1,
    operacao                           int       NOT NULL,
    arquivoenvio                       text,
    arquivoretorno                     text,
    dtinc                              timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (sequencia)
);

-- What a value of the system (valor of a table: a tracking company's registration, a vehicle type,
-- a nature of goods, a manifest type) is in an integration (APISUL): its fields there (codigo,
-- descricao, FABRICANTE, TIPOCOMUNICACAO, CODIGO, ...), by kind of mapping (tipo).
CREATE TABLE IF NOT EXISTS public.integracao_valor (
    tipo       int     NOT NULL,
    tabela     varchar NOT NULL,
    integracao varchar NOT NULL,
    valor      varchar NOT NULL,
    campos     hstore  NOT NULL,
    PRIMARY KEY (tipo, tabela, integracao, valor)
);

-- The fields of the integration's value for the system's value (all of them, or those of the list
-- pcampos, e.g. '{CODIGO}'); null when the value has no mapping. The other arguments are the
-- callers' and narrow nothing here.
CREATE OR REPLACE FUNCTION public.fnc_integracao_valor_para(ptipo int, ptabela text, pintegracao text, pvalor anyelement,
                                                            pcomplemento text, pcampos text, pfiltro text)
RETURNS hstore LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN pcampos IS NULL THEN v.campos ELSE slice(v.campos, pcampos::text[]) END
      FROM public.integracao_valor v
     WHERE v.tipo = ptipo AND lower(v.tabela) = lower(ptabela) AND upper(v.integracao) = upper(pintegracao) AND v.valor = pvalor::text;
$$;

-- The format with {0}, {1}, ... replaced by the values, in order.
CREATE OR REPLACE FUNCTION public.fnc_formatastring(pformato text, VARIADIC pvalores anyarray)
RETURNS text LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE
    vtexto text := pformato;
BEGIN
    FOR i IN 1 .. COALESCE(array_length(pvalores, 1), 0) LOOP
        vtexto := replace(vtexto, '{' || (i - 1) || '}', COALESCE(pvalores[i]::text, ''));
    END LOOP;
    RETURN vtexto;
END;
$$;

-- Apisul's operation type of a manifest's type (its 'codigo' in the APISUL mapping of 'tipooperacao').
CREATE OR REPLACE FUNCTION public.fnc_apisul_tipooperacao(pgrupo int, pempresa int, pfilial int, punidade int, pcodigocliente int, ptipo int)
RETURNS int LANGUAGE sql STABLE AS $$
    SELECT (public.fnc_integracao_valor_para(2, 'tipooperacao', 'APISUL', ptipo, '', NULL, '') -> 'codigo')::int;
$$;

-- The local time of the branch: the time zone of its state. The arguments after the branch are
-- the callers' options and change nothing here.
CREATE OR REPLACE FUNCTION public.fnc_define_horariolocal(pgrupo int, pempresa int, pfilial int, p4 int, p5 text, p6 int, p7 int, p8 int)
RETURNS timestamp LANGUAGE sql STABLE AS $$
    SELECT now() AT TIME ZONE CASE (SELECT upper(uf) FROM public.filial WHERE grupo = pgrupo AND empresa = pempresa AND codigo = pfilial)
                                  WHEN 'AC' THEN 'America/Rio_Branco'
                                  WHEN 'AM' THEN 'America/Manaus' WHEN 'RR' THEN 'America/Boa_Vista' WHEN 'RO' THEN 'America/Porto_Velho'
                                  WHEN 'MT' THEN 'America/Cuiaba' WHEN 'MS' THEN 'America/Campo_Grande'
                                  ELSE 'America/Sao_Paulo' END;
$$;

-- The points of a manifest's trip (SMP 2.0): where it leaves from (nTipoPonto 1: the unit) and,
-- for each freight bill, where it delivers (2: the recipient), with the load (sender, nature,
-- value, project) and the documents (the freight bill as order, its invoices), ordered as the DAL
-- groups them.
CREATE OR REPLACE FUNCTION public.fnc_manifesto_pontos(pgrupo int, pempresa int, pfilial int, punidade int, pdiferenciadornumero int, pserie int, pnumero int)
RETURNS TABLE (identificador varchar, cnpj varchar, endereco varchar, cidade varchar, codigoibgecidade int, estado varchar, pais varchar,
               cep varchar, telefone varchar, latitude double precision, longitude double precision, tempopermanencia int,
               janelainicial timestamp, janelafinal timestamp, previsaochegada timestamp, raio int, apelido varchar, projeto varchar,
               tipocarga varchar, cnpjremetente varchar, idtipopontosmp int, ntipoponto int, valorcarga numeric, tipodocumento int,
               numeropedido varchar, numeronotafiscal varchar, valormercadoria numeric, numerodocumento int)
LANGUAGE sql STABLE AS $$
    SELECT f.cnpj::varchar, f.cnpj::varchar, u.endereco::varchar, m.cidadeorigem::varchar, cp.codigoibge, m.uforigem::varchar,
           COALESCE(m.paisorigem, 'BRA')::varchar, u.cep::varchar, NULL::varchar, u.latitude, u.longitude, 0,
           NULL::timestamp, NULL::timestamp, COALESCE(m.dtprevisaosaida, m.dtsaida, m.dtemissao), NULL::int, f.apelido::varchar,
           NULL::varchar, NULL::varchar, NULL::varchar, 1, 1, NULL::numeric, NULL::int, NULL::varchar, NULL::varchar, NULL::numeric, NULL::int
      FROM public.manifesto m
      LEFT JOIN public.filial f ON f.grupo = m.grupo AND f.empresa = m.empresa AND f.codigo = m.filial
      LEFT JOIN public.unidade u ON u.grupo = m.grupo AND u.empresa = m.empresa AND u.filial = m.filial AND u.codigo = m.unidade
      LEFT JOIN public.cidade_parametro cp ON cp.pais = COALESCE(m.paisorigem, 'BRA') AND cp.uf = m.uforigem AND upper(cp.nome) = upper(m.cidadeorigem)
     WHERE m.grupo = pgrupo AND m.empresa = pempresa AND m.filial = pfilial AND m.unidade = punidade
       AND m.diferenciadornumero = pdiferenciadornumero AND m.serie = pserie AND m.numero = pnumero
    UNION ALL
    SELECT c.destinatario::varchar, c.destinatario::varchar, COALESCE(e.endereco, d.endereco)::varchar, c.cidadeentrega::varchar, cp.codigoibge,
           c.ufentrega::varchar, COALESCE(c.paisentrega, 'BRA')::varchar, COALESCE(e.cep, d.cep::text)::varchar,
           NULLIF(COALESCE(d.dddfone, '') || COALESCE(d.fonesemddd, ''), '')::varchar, NULL::double precision, NULL::double precision, 0,
           NULL::timestamp, NULL::timestamp, COALESCE(m.dtprevisaochegada, m.dtsaida, m.dtemissao), NULL::int, d.nomefantasia::varchar,
           c.codigoprojetoapisul::varchar,
           COALESCE(public.fnc_integracao_valor_para(1, 'naturezamercadoria', 'APISUL', c.naturezamercadoria, '', NULL, '') -> 'descricao', c.naturezamercadoria)::varchar,
           c.remetente::varchar, 2, 2, c.valortotalmercadoria, 1, c.numero::varchar, n.numeronotafiscal::varchar, n.valortotal, c.numero
      FROM public.manifesto m
      JOIN public.manifesto_composicao mc ON mc.grupo = m.grupo AND mc.empresa = m.empresa AND mc.filial = m.filial AND mc.unidade = m.unidade
       AND mc.diferenciadornumero = m.diferenciadornumero AND mc.serie = m.serie AND mc.numero = m.numero AND mc.tipodocumento = 6
      JOIN public.conhecimento c ON c.grupo = mc.grupo AND c.empresa = mc.empresa AND c.filial = mc.filialdocumento AND c.unidade = mc.unidadedocumento
       AND c.diferenciadornumero = mc.diferenciadornumerodocumento AND c.serie = mc.seriedocumento AND c.numero = mc.numerodocumento
      LEFT JOIN public.cadastro d ON d.codigo = c.destinatario
      LEFT JOIN LATERAL (SELECT a.endereco, a.cep FROM public.conhecimento_endereco a
                          WHERE a.grupo = c.grupo AND a.empresa = c.empresa AND a.filial = c.filial AND a.unidade = c.unidade
                            AND a.diferenciadornumero = c.diferenciadornumero AND a.serie = c.serie AND a.numero = c.numero AND a.tipo IN (2, 3)
                          ORDER BY a.tipo DESC LIMIT 1) e ON TRUE
      LEFT JOIN public.conhecimento_notafiscal n ON n.grupo = c.grupo AND n.empresa = c.empresa AND n.filial = c.filial AND n.unidade = c.unidade
       AND n.diferenciadornumero = c.diferenciadornumero AND n.serie = c.serie AND n.numero = c.numero
      LEFT JOIN public.cidade_parametro cp ON cp.pais = COALESCE(c.paisentrega, 'BRA') AND cp.uf = c.ufentrega AND upper(cp.nome) = upper(c.cidadeentrega)
     WHERE m.grupo = pgrupo AND m.empresa = pempresa AND m.filial = pfilial AND m.unidade = punidade
       AND m.diferenciadornumero = pdiferenciadornumero AND m.serie = pserie AND m.numero = pnumero;
$$;

-- The deliveries of a risk record's trip: the freight bills of its manifest, with recipient, value and place.
CREATE OR REPLACE FUNCTION public.fnc_gerenciamentorisco_select_entregas(psequencia bigint)
RETURNS TABLE (destinatario varchar, numerodocumento int, valor numeric, cidade varchar, uf varchar)
LANGUAGE sql STABLE AS $$
    SELECT c.destinatario::varchar, c.numero, COALESCE(c.valortotalmercadoria, 0), c.cidadeentrega::varchar, c.ufentrega::varchar
      FROM public.gerenciamentorisco g
      JOIN public.manifesto_composicao mc ON mc.grupo = g.grupodocumentoorigem AND mc.empresa = g.empresadocumentoorigem AND mc.filial = g.filialdocumentoorigem
       AND mc.unidade = g.unidadedocumentoorigem AND mc.diferenciadornumero = g.diferenciadornumerodocumentoorigem AND mc.serie = g.seriedocumentoorigem
       AND mc.numero = g.numerosequenciadocumentoorigem AND mc.tipodocumento = 6
      JOIN public.conhecimento c ON c.grupo = mc.grupo AND c.empresa = mc.empresa AND c.filial = mc.filialdocumento AND c.unidade = mc.unidadedocumento
       AND c.diferenciadornumero = mc.diferenciadornumerodocumento AND c.serie = mc.seriedocumento AND c.numero = mc.numerodocumento
     WHERE g.sequencia = psequencia
     ORDER BY mc.sequencia;
$$;

-- A risk record as its trip is sent (AngelLira): the load's control number and shipping procedure,
-- origin and destination parties, the carrier (the branch), the manifest's vehicles, driver and
-- dates, the value of its freight bills' goods.
CREATE OR REPLACE FUNCTION public.fnc_gerenciamentorisco_select(psequencia bigint)
RETURNS TABLE (sequencia bigint, numerocontroleinterno varchar, codigoprocedimentoembarque varchar, origemviagem varchar, destinoviagem varchar,
               cnpjtransportadora varchar, placaveiculo varchar, placacarreta1 varchar, placacarreta2 varchar, cpfmotorista varchar,
               nomemotorista varchar, dtprevisaosaida timestamp, dtprevisaochegada timestamp, valorcarga numeric, numerodocumento int)
LANGUAGE sql STABLE AS $$
    SELECT g.sequencia, g.numerocontroleinterno::varchar, g.codigoprocedimentoembarque::varchar,
           COALESCE(g.cnpjcpfcodigoorigem, (SELECT c.remetente FROM public.manifesto_composicao mc JOIN public.conhecimento c ON c.grupo = mc.grupo
                     AND c.empresa = mc.empresa AND c.filial = mc.filialdocumento AND c.unidade = mc.unidadedocumento AND c.diferenciadornumero = mc.diferenciadornumerodocumento
                     AND c.serie = mc.seriedocumento AND c.numero = mc.numerodocumento
                   WHERE mc.grupo = g.grupodocumentoorigem AND mc.empresa = g.empresadocumentoorigem AND mc.filial = g.filialdocumentoorigem
                     AND mc.unidade = g.unidadedocumentoorigem AND mc.diferenciadornumero = g.diferenciadornumerodocumentoorigem AND mc.serie = g.seriedocumentoorigem
                     AND mc.numero = g.numerosequenciadocumentoorigem AND mc.tipodocumento = 6 ORDER BY mc.sequencia LIMIT 1))::varchar,
           COALESCE(g.cnpjcpfcodigodestino, (SELECT c.destinatario FROM public.manifesto_composicao mc JOIN public.conhecimento c ON c.grupo = mc.grupo
                     AND c.empresa = mc.empresa AND c.filial = mc.filialdocumento AND c.unidade = mc.unidadedocumento AND c.diferenciadornumero = mc.diferenciadornumerodocumento
                     AND c.serie = mc.seriedocumento AND c.numero = mc.numerodocumento
                   WHERE mc.grupo = g.grupodocumentoorigem AND mc.empresa = g.empresadocumentoorigem AND mc.filial = g.filialdocumentoorigem
                     AND mc.unidade = g.unidadedocumentoorigem AND mc.diferenciadornumero = g.diferenciadornumerodocumentoorigem AND mc.serie = g.seriedocumentoorigem
                     AND mc.numero = g.numerosequenciadocumentoorigem AND mc.tipodocumento = 6 ORDER BY mc.sequencia DESC LIMIT 1))::varchar,
           f.cnpj::varchar, m.veiculo::varchar, m.carreta1::varchar, m.carreta2::varchar, m.motorista::varchar, mot.razaosocial::varchar,
           COALESCE(m.dtprevisaosaida, m.dtsaida), m.dtprevisaochegada,
           COALESCE((SELECT sum(e.valor) FROM public.fnc_gerenciamentorisco_select_entregas(g.sequencia) e), 0),
           g.numerosequenciadocumentoorigem
      FROM public.gerenciamentorisco g
      LEFT JOIN public.manifesto m ON m.grupo = g.grupodocumentoorigem AND m.empresa = g.empresadocumentoorigem AND m.filial = g.filialdocumentoorigem
       AND m.unidade = g.unidadedocumentoorigem AND m.diferenciadornumero = g.diferenciadornumerodocumentoorigem AND m.serie = g.seriedocumentoorigem
       AND m.numero = g.numerosequenciadocumentoorigem
      LEFT JOIN public.filial f ON f.grupo = g.grupodocumentoorigem AND f.empresa = g.empresadocumentoorigem AND f.codigo = g.filialdocumentoorigem
      LEFT JOIN public.cadastro mot ON mot.codigo = m.motorista
     WHERE g.sequencia = psequencia;
$$;
