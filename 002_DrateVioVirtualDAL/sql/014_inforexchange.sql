-- The warehouse integration with Infor WMS (Services.InforExchange): what this system sends to the WMS
-- integration database (the connection string "inforexchange"; its staging tables CHP* are in
-- sql/inforexchange/) and what it takes back from it. Needs 004_documentos.sql (unidade) and
-- 006_pef.sql (cadastro).

-- The Infor warehouse (WHSEID) that a unit is: its storers and receipts go to that warehouse, and the
-- orders and stock balances of that warehouse come back to the unit.
ALTER TABLE public.unidade ADD COLUMN IF NOT EXISTS whseidinfor varchar(30);

-- What waits to go to the WMS, in the order queued (id): a registration as a storer (tipo 1, its
-- cadastro codigo as chave, tipostorer its type at the WMS: 1 stock owner, 5 supplier), a product
-- (tipo 2, its produto codigo) or a unit's receipt (tipo 3, its wms_conferencia numeroconferencia),
-- with what happened to it (flag: 0 new, 2 changed, 3 removed). tipo is Types.InforExchange.TipoIntegracaoInfor.
-- situacao: 1 waiting; the jobs set what they confirm with: 3 a storer or product integrated, 2 a
-- receipt sent.
CREATE TABLE IF NOT EXISTS public.integracaoinfor (
    id           bigserial  PRIMARY KEY,
    grupo        int        NOT NULL,
    empresa      int        NOT NULL,
    filial       int,
    unidade      int,
    tipo         int        NOT NULL,
    chave        varchar    NOT NULL,
    tipostorer   varchar(1),
    flag         varchar(1) NOT NULL DEFAULT '0',
    situacao     smallint   NOT NULL DEFAULT 1,
    dtinc        timestamp  NOT NULL DEFAULT now(),
    dtintegracao timestamp
);
CREATE INDEX IF NOT EXISTS integracaoinfor_pendente ON public.integracaoinfor (grupo, empresa, tipo) WHERE situacao = 1;

-- The products of a company, each owned by a WMS client (cnpjcpfcodigoclientewms: the storer of its SKU).
CREATE TABLE IF NOT EXISTS public.produto (
    grupo                   int     NOT NULL,
    empresa                 int     NOT NULL,
    codigo                  varchar NOT NULL,
    descricao               varchar,
    cnpjcpfcodigoclientewms varchar(20),
    unidademedida           varchar,
    pesobruto               numeric,
    pesoliquido             numeric,
    cubagem                 numeric,
    tara                    numeric,
    valorvenda              numeric,
    custo                   numeric,
    observacao              varchar,
    PRIMARY KEY (grupo, empresa, codigo)
);

-- The receipts of a unit (WMS checks, numbered by fnc_sequence('wms_conferencia', grupo, empresa,
-- filial, unidade)): the WMS client whose goods arrive, the carrier, the invoice they come with, and
-- their lines (product, quantity expected, lot with its manufacture and expiry dates, measures).
CREATE TABLE IF NOT EXISTS public.wms_conferencia (
    grupo                      int       NOT NULL,
    empresa                    int       NOT NULL,
    filial                     int       NOT NULL,
    unidade                    int       NOT NULL,
    diferenciadornumero        int       NOT NULL DEFAULT 0,
    numeroconferencia          int       NOT NULL,
    cnpjcpfcodigoclientewms    varchar(20),
    cnpjcpfcodigotransportador varchar(20),
    numeronotafiscal           varchar,
    dtconferencia              timestamp NOT NULL DEFAULT now(),
    pesobruto                  numeric,
    volumes                    numeric,
    observacao                 varchar,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, numeroconferencia)
);
CREATE TABLE IF NOT EXISTS public.wms_conferencia_item (
    grupo               int     NOT NULL,
    empresa             int     NOT NULL,
    filial              int     NOT NULL,
    unidade             int     NOT NULL,
    diferenciadornumero int     NOT NULL DEFAULT 0,
    numeroconferencia   int     NOT NULL,
    sequencia           int     NOT NULL,
    produto             varchar NOT NULL,
    quantidade          numeric NOT NULL,
    unidademedida       varchar,
    lote                varchar,
    dtfabricacao        timestamp,
    dtvalidade          timestamp,
    cubagem             numeric,
    pesobruto           numeric,
    pesoliquido         numeric,
    valorunitario       numeric,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, numeroconferencia, sequencia)
);

-- The dispatches made from the orders that the WMS shipped (numbered by fnc_sequence('wms_saida',
-- grupo, empresa, filial, unidade); the number goes back to the order as its billing code): the
-- order at the WMS and at the client, the WMS client and the consignee, when it shipped; and their
-- lines (product, quantity shipped, lot).
CREATE TABLE IF NOT EXISTS public.wms_saida (
    grupo                     int       NOT NULL,
    empresa                   int       NOT NULL,
    filial                    int       NOT NULL,
    unidade                   int       NOT NULL,
    numero                    int       NOT NULL,
    pedidowms                 varchar   NOT NULL,
    pedidocliente             varchar,
    cnpjcpfcodigoclientewms   varchar(20),
    cnpjcpfcodigodestinatario varchar(20),
    dtsaida                   timestamp,
    dtinc                     timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (grupo, empresa, filial, unidade, numero)
);
CREATE TABLE IF NOT EXISTS public.wms_saida_item (
    grupo         int     NOT NULL,
    empresa       int     NOT NULL,
    filial        int     NOT NULL,
    unidade       int     NOT NULL,
    numero        int     NOT NULL,
    sequencia     int     NOT NULL,
    produto       varchar NOT NULL,
    quantidade    numeric NOT NULL,
    unidademedida varchar,
    lote          varchar,
    PRIMARY KEY (grupo, empresa, filial, unidade, numero, sequencia)
);

-- The stock of a unit's warehouse as the WMS last reported it, by lot, location and pallet id.
CREATE TABLE IF NOT EXISTS public.wms_saldoestoque (
    grupo                   int       NOT NULL,
    empresa                 int       NOT NULL,
    filial                  int       NOT NULL,
    unidade                 int       NOT NULL,
    lote                    varchar   NOT NULL,
    localizacao             varchar   NOT NULL,
    idpallet                varchar   NOT NULL DEFAULT '',
    cnpjcpfcodigoclientewms varchar(20),
    produto                 varchar   NOT NULL,
    quantidade              numeric   NOT NULL DEFAULT 0,
    quantidadealocada       numeric   NOT NULL DEFAULT 0,
    quantidadeseparada      numeric   NOT NULL DEFAULT 0,
    dtatualizacao           timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (grupo, empresa, filial, unidade, lote, localizacao, idpallet)
);
