-- Sales orders and stock: the sales orders (DAL.PedidoVenda) with the documents an outgoing invoice is made
-- of (notafiscalsaida_composicao: a sales order is tipodocumento 20), the products' stock by place
-- (DAL.Produto_Identificacao_Estoque, joined to public.produto of 014_inforexchange.sql) and the stock card
-- (DAL.Produto_Kardex). WMS_Conferencia uses the table of 014_inforexchange.sql.

CREATE TABLE IF NOT EXISTS public.pedidovenda (
    grupo               integer NOT NULL,
    empresa             integer NOT NULL,
    filial              integer NOT NULL,
    unidade             integer NOT NULL,
    diferenciadornumero integer NOT NULL,
    numero              integer NOT NULL,
    dtemissao           timestamp,
    cnpjcpfcliente      varchar,
    valortotal          numeric,
    valortotalcomissao  numeric,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, numero)
);

-- A document that an outgoing invoice (public.notafiscalsaida) is made of.
CREATE TABLE IF NOT EXISTS public.notafiscalsaida_composicao (
    grupo                        integer NOT NULL,
    empresa                      integer NOT NULL,
    filial                       integer NOT NULL,
    unidade                      integer NOT NULL,
    cnpjcpfcodigoemissor         varchar NOT NULL,
    diferenciadornumero          integer NOT NULL,
    serie                        integer NOT NULL,
    numero                       integer NOT NULL,
    sequencia                    integer NOT NULL,
    tipodocumento                integer NOT NULL,
    filialdocumento              integer NOT NULL,
    unidadedocumento             integer NOT NULL,
    diferenciadornumerodocumento integer NOT NULL,
    seriedocumento               integer,
    numerodocumento              integer NOT NULL,
    PRIMARY KEY (grupo, empresa, filial, unidade, cnpjcpfcodigoemissor, diferenciadornumero, serie, numero, sequencia)
);
CREATE INDEX IF NOT EXISTS notafiscalsaida_composicao_documento_idx
    ON public.notafiscalsaida_composicao (grupo, empresa, tipodocumento, filialdocumento, unidadedocumento, diferenciadornumerodocumento, numerodocumento);

CREATE TABLE IF NOT EXISTS public.produto_identificacao_estoque (
    grupo                  integer NOT NULL,
    empresa                integer NOT NULL,
    produto                varchar NOT NULL,
    cor                    integer NOT NULL,
    tamanho                varchar NOT NULL,
    filial                 integer NOT NULL,
    unidade                integer NOT NULL,
    departamento           varchar NOT NULL,
    secao                  varchar NOT NULL,
    localizacao            varchar NOT NULL,
    valorvenda             numeric,
    quantidadeporembalagem integer,
    PRIMARY KEY (grupo, empresa, produto, cor, tamanho, filial, unidade, departamento, secao, localizacao)
);

CREATE TABLE IF NOT EXISTS public.produto_kardex (
    grupo       integer NOT NULL,
    empresa     integer NOT NULL,
    filial      integer NOT NULL,
    unidade     integer NOT NULL,
    sequencia   integer NOT NULL,
    produto     varchar,
    dtmovimento timestamp NOT NULL DEFAULT now(),
    quantidade  numeric(15,4),
    historico   varchar,
    PRIMARY KEY (grupo, empresa, filial, unidade, sequencia)
);

