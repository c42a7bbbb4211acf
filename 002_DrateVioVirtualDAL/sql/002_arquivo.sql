-- The arquivo schema: print queues, reports and the files stored for documents.
CREATE SCHEMA IF NOT EXISTS arquivo;

-- A print queue, served by the print service whose NOMESERVICO is nomeservico.
CREATE TABLE IF NOT EXISTS arquivo.filaimpressao (
    id          bigserial    PRIMARY KEY,
    nomeservico varchar(60)  NOT NULL,
    descricao   varchar(255),
    dtinc       timestamp    NOT NULL DEFAULT now()
);

-- A document waiting in a queue. It is pending while dtimpressao is NULL and imprimirdocumento
-- is 1; marking it (printed or failed) sets situacao and dtimpressao.
CREATE TABLE IF NOT EXISTS arquivo.filaimpressao_documento (
    id                    bigserial   PRIMARY KEY,
    dtinc                 timestamp   DEFAULT now(),
    dtalt                 timestamp,
    tipodocumento         int,
    grupo                 int,
    empresa               int,
    filial                int,
    unidade               int,
    cnpjcpfcodigo         varchar(20),
    dtemissao             date,
    diferenciadornumero   int,
    serie                 int,
    numerosequencia       int,
    sequenciaautomatico   bigint,
    dtimpressao           timestamp,
    idfilaimpressao       bigint      REFERENCES arquivo.filaimpressao,
    idarquivobinario      bigint,
    situacao              int         NOT NULL DEFAULT 1,
    idfilaimpressaocoleta bigint,
    imprimirdocumento     int         NOT NULL DEFAULT 1,
    usuario               int         NOT NULL DEFAULT 1,
    emissaoeletronica     int         NOT NULL DEFAULT 2,
    chaveacesso           varchar(44),
    validado              int         DEFAULT 0,
    numeroseparacao       int,
    sequenciapallet       int,
    idrelatorio           bigint
);

-- Report parameters of a queue, each for one of its documents.
CREATE TABLE IF NOT EXISTS arquivo.filaimpressao_parametro (
    id                       bigserial PRIMARY KEY,
    idfilaimpressao          bigint    NOT NULL REFERENCES arquivo.filaimpressao,
    idfilaimpressaodocumento bigint    REFERENCES arquivo.filaimpressao_documento,
    nome                     text      NOT NULL,
    valor                    text      NOT NULL
);

-- What happened while printing a document.
CREATE TABLE IF NOT EXISTS arquivo.filaimpressao_log (
    id                       bigserial PRIMARY KEY,
    dtinc                    timestamp NOT NULL DEFAULT now(),
    idfilaimpressao          bigint,
    idfilaimpressaodocumento bigint,
    tipodocumento            int,
    grupo                    int,
    empresa                  int,
    filial                   int,
    unidade                  int,
    diferenciadornumero      int,
    serie                    int,
    numerosequencia          bigint,
    dtemissao                timestamp,
    cnpjcpfcodigo            varchar(20),
    mensagem                 text
);

CREATE TABLE IF NOT EXISTS arquivo.tipopapelimpressora (
    id          int           PRIMARY KEY,
    nome        varchar(64)   NOT NULL,
    altura      numeric(9,3)  NOT NULL,
    largura     numeric(9,3)  NOT NULL,
    customizado int           NOT NULL DEFAULT 2
);

CREATE TABLE IF NOT EXISTS arquivo.relatorio (
    id                  bigserial    PRIMARY KEY,
    autor               int          NOT NULL,
    tipodocumento       int          NOT NULL DEFAULT 0,
    nomerelatorio       varchar(255) NOT NULL,
    descricao           varchar(255),
    solicitante         varchar,
    ediexportacao       int          NOT NULL DEFAULT 2,
    nomearquivo         varchar,
    extensaoarquivo     varchar,
    dtinc               timestamp    NOT NULL DEFAULT now(),
    dtalt               timestamp,
    tipopapelimpressora int          REFERENCES arquivo.tipopapelimpressora,
    orientacao          int
);

-- The uploaded files of a report; ativo 1 marks the one in use. tipoacesso: 1 private, 2 public.
CREATE TABLE IF NOT EXISTS arquivo.relatorio_upload (
    id              bigserial    PRIMARY KEY,
    idrelatorio     bigint       NOT NULL REFERENCES arquivo.relatorio,
    sequencia       int          NOT NULL,
    descricao       varchar(255),
    conteudoarquivo bytea        NOT NULL,
    ativo           int          NOT NULL DEFAULT 2,
    tipoacesso      int          NOT NULL DEFAULT 2,
    dtinc           timestamp    NOT NULL DEFAULT now(),
    codigousuario   int          NOT NULL
);

-- Files stored for documents; tipoarquivo 1 is the document's PDF.
CREATE TABLE IF NOT EXISTS arquivo.arquivobinario (
    id                       bigserial   PRIMARY KEY,
    tipoarquivo              int         NOT NULL DEFAULT 1,
    tipodocumento            int,
    grupo                    int,
    empresa                  int,
    filial                   int,
    unidade                  int,
    diferenciadornumero      int,
    serie                    int,
    numerosequencia          int,
    numerosequenciaitem      int,
    cnpjcpfcodigoemissor     varchar(20),
    dtemissao                date,
    chaveacesso              varchar(44),
    idfilaimpressaodocumento bigint,
    sequenciaautomatico      bigint,
    nomearquivo              varchar(255),
    extensao                 varchar(10),
    tamanho                  int,
    conteudoarquivo          bytea,
    arquivominiatura         bytea
);

-- The documents still to print for a print service, the rows of one automatic sequence together.
CREATE OR REPLACE FUNCTION arquivo.fnc_filaimpressao_buscadocumentoporservico(pnomeservico varchar)
RETURNS SETOF arquivo.filaimpressao_documento LANGUAGE sql STABLE AS $$
    SELECT d.*
      FROM arquivo.filaimpressao_documento d
      JOIN arquivo.filaimpressao f ON f.id = d.idfilaimpressao
     WHERE upper(f.nomeservico) = upper(pnomeservico)
       AND d.dtimpressao IS NULL
       AND d.imprimirdocumento = 1
     ORDER BY coalesce(d.sequenciaautomatico, 0), d.id;
$$;

-- Records the outcome of printing a pending document of a queue (psituacao: 1 printed, 2 error).
-- The document is found by its queue and its key; a NULL or 0 differentiator or series matches
-- either, and the issue date is not compared (the print client may not know it).
CREATE OR REPLACE FUNCTION arquivo.fnc_filaimpressao_marcadocumentoimpresso(
    ptipodocumento int, pgrupo int, pempresa int, pfilial int, punidade int, pdiferenciadornumero int,
    pserie int, pnumerosequencia bigint, pdtemissao timestamp, pcnpjcpfcodigo varchar, psituacao int,
    pidfilaimpressao bigint)
RETURNS int LANGUAGE sql AS $$
    WITH marcados AS (
        UPDATE arquivo.filaimpressao_documento d
           SET situacao = psituacao, dtimpressao = now(), dtalt = now()
         WHERE d.idfilaimpressao = pidfilaimpressao
           AND d.tipodocumento = ptipodocumento
           AND d.grupo = pgrupo AND d.empresa = pempresa AND d.filial = pfilial AND d.unidade = punidade
           AND coalesce(d.diferenciadornumero, 0) = coalesce(pdiferenciadornumero, 0)
           AND coalesce(d.serie, 0) = coalesce(pserie, 0)
           AND d.numerosequencia = pnumerosequencia
           AND coalesce(d.cnpjcpfcodigo, '') = coalesce(pcnpjcpfcodigo, '')
           AND d.dtimpressao IS NULL
        RETURNING 1)
    SELECT count(*)::int FROM marcados;
$$;

-- Appends a log line for a document of a queue (found as in the marking function).
CREATE OR REPLACE FUNCTION arquivo.fnc_filaimpressao_gravalog(
    ptipodocumento int, pgrupo int, pempresa int, pfilial int, punidade int, pdiferenciadornumero int,
    pserie int, pnumerosequencia bigint, pdtemissao timestamp, pcnpjcpfcodigo varchar,
    pidfilaimpressao bigint, pmensagem text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO arquivo.filaimpressao_log
        (idfilaimpressao, idfilaimpressaodocumento, tipodocumento, grupo, empresa, filial, unidade,
         diferenciadornumero, serie, numerosequencia, dtemissao, cnpjcpfcodigo, mensagem)
    SELECT pidfilaimpressao,
           (SELECT max(d.id) FROM arquivo.filaimpressao_documento d
             WHERE d.idfilaimpressao = pidfilaimpressao
               AND d.tipodocumento = ptipodocumento
               AND d.grupo = pgrupo AND d.empresa = pempresa AND d.filial = pfilial AND d.unidade = punidade
               AND coalesce(d.diferenciadornumero, 0) = coalesce(pdiferenciadornumero, 0)
               AND coalesce(d.serie, 0) = coalesce(pserie, 0)
               AND d.numerosequencia = pnumerosequencia
               AND coalesce(d.cnpjcpfcodigo, '') = coalesce(pcnpjcpfcodigo, '')),
           ptipodocumento, pgrupo, pempresa, pfilial, punidade, pdiferenciadornumero, pserie,
           pnumerosequencia, pdtemissao, pcnpjcpfcodigo, pmensagem;
$$;
