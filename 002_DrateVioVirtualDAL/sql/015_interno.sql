-- Internal tools, postal codes and the BelreRen freight-bill export: the code tables' EDI import
-- (Interno.ImpCodigos: the EDI layouts, the import lots with their lines and log, the countries,
-- states and cities the lots are moved into), this system's copy of the postal address base
-- (Correios.Endereco), and what the export of a period's freight bills to the customer BelreRen
-- (TSKP) reads (the company's dynamic parameters, the bills' freight and invoice). Needs
-- 004_documentos.sql (conhecimento), 005_documentoeletronico.sql (estado, empresa_configuracao,
-- filial), 006_pef.sql (cidade_parametro, conhecimento_notafiscal) and 011_solrira.sql
-- (manifesto_composicao).

CREATE EXTENSION IF NOT EXISTS hstore;
CREATE EXTENSION IF NOT EXISTS unaccent;

-- The countries (their code, e.g. BRA, as estado.pais names them; the Central Bank's code).
CREATE TABLE IF NOT EXISTS public.pais (
    codigo      varchar NOT NULL PRIMARY KEY,
    descricao   varchar,
    codigobacen int
);

-- The cities, by country, UF and name (their IBGE codes are in cidade_parametro).
CREATE TABLE IF NOT EXISTS public.cidade (
    pais varchar NOT NULL,
    uf   varchar NOT NULL,
    nome varchar NOT NULL,
    PRIMARY KEY (pais, uf, nome)
);

-- The EDI layouts (PELVIVIO_EDI_HEADER.EDI_TIPO of the code's comments) and their fields: each
-- field of a line at its position (1 for the first character), of its size, required or not.
CREATE TABLE IF NOT EXISTS public.padraoedi (
    sequencia int     NOT NULL PRIMARY KEY,
    descricao varchar
);
CREATE TABLE IF NOT EXISTS public.padraoedi_campo (
    padraoedi   int     NOT NULL,
    ordem       int     NOT NULL,
    nome        varchar NOT NULL,
    posicao     int     NOT NULL,
    tamanho     int     NOT NULL,
    obrigatorio int     NOT NULL DEFAULT 1,
    PRIMARY KEY (padraoedi, ordem)
);

-- The code tables' layouts: 50 countries, 51 states, 52 cities.
INSERT INTO public.padraoedi (sequencia, descricao) VALUES (50, 'Países'), (51, 'Estados'), (52, 'Cidades')
ON CONFLICT DO NOTHING;
INSERT INTO public.padraoedi_campo (padraoedi, ordem, nome, posicao, tamanho) VALUES
    (50, 1, 'codigo', 1, 3), (50, 2, 'codigobacen', 4, 5), (50, 3, 'descricao', 9, 60),
    (51, 1, 'pais', 1, 3), (51, 2, 'sigla', 4, 2), (51, 3, 'codigoibge', 6, 2), (51, 4, 'descricao', 8, 60),
    (52, 1, 'pais', 1, 3), (52, 2, 'uf', 4, 2), (52, 3, 'codigoibge', 6, 7), (52, 4, 'nome', 13, 60)
ON CONFLICT DO NOTHING;

-- An import lot: a file read by a layout for a user of a filial and unidade, waiting to be moved
-- into its table (situacao 1) or moved (2); its lines' fields by name, and its log (the lines
-- refused, by the reading or by the moving).
CREATE TABLE IF NOT EXISTS public.loteimportacaoedi (
    grupo     int    NOT NULL,
    empresa   int    NOT NULL,
    sequencia bigint NOT NULL,
    PRIMARY KEY (grupo, empresa, sequencia)
);
ALTER TABLE public.loteimportacaoedi ADD COLUMN IF NOT EXISTS padraoedi int;
ALTER TABLE public.loteimportacaoedi ADD COLUMN IF NOT EXISTS filial int;
ALTER TABLE public.loteimportacaoedi ADD COLUMN IF NOT EXISTS unidade int;
ALTER TABLE public.loteimportacaoedi ADD COLUMN IF NOT EXISTS usuario int;
ALTER TABLE public.loteimportacaoedi ADD COLUMN IF NOT EXISTS arquivo varchar;
ALTER TABLE public.loteimportacaoedi ADD COLUMN IF NOT EXISTS dtinc timestamp NOT NULL DEFAULT now();
ALTER TABLE public.loteimportacaoedi ADD COLUMN IF NOT EXISTS situacao int NOT NULL DEFAULT 1;
ALTER TABLE public.loteimportacaoedi ADD COLUMN IF NOT EXISTS quantidaderegistros int NOT NULL DEFAULT 0;
CREATE TABLE IF NOT EXISTS public.loteimportacaoedi_registro (
    grupo     int    NOT NULL,
    empresa   int    NOT NULL,
    sequencia bigint NOT NULL,
    linha     int    NOT NULL,
    campos    hstore NOT NULL,
    PRIMARY KEY (grupo, empresa, sequencia, linha)
);
CREATE TABLE IF NOT EXISTS public.loteimportacaoedi_log (
    grupo        int    NOT NULL,
    empresa      int    NOT NULL,
    sequencia    bigint NOT NULL,
    sequencialog int    NOT NULL,
    PRIMARY KEY (grupo, empresa, sequencia, sequencialog)
);
ALTER TABLE public.loteimportacaoedi_log ADD COLUMN IF NOT EXISTS linha int;
ALTER TABLE public.loteimportacaoedi_log ADD COLUMN IF NOT EXISTS mensagem varchar;

-- Adds a refused line to the lot's log.
CREATE OR REPLACE FUNCTION public.fnc_loteimportacaoedi_recusar(plote public.loteimportacaoedi, plinha int, pmensagem varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO public.loteimportacaoedi_log (grupo, empresa, sequencia, sequencialog, linha, mensagem)
    SELECT plote.grupo, plote.empresa, plote.sequencia, coalesce(max(sequencialog), 0) + 1, plinha, format('Linha %s: %s', plinha, pmensagem)
      FROM public.loteimportacaoedi_log WHERE grupo = plote.grupo AND empresa = plote.empresa AND sequencia = plote.sequencia;
$$;

-- The user's pending lots of the layout (of the file, when named), oldest first.
CREATE OR REPLACE FUNCTION public.fnc_loteimportacaoedi_pendentes(pgrupo int, pempresa int, pfilial int, punidade int, pusuario int,
                                                                  pcodigoedi int, parquivo varchar)
RETURNS SETOF public.loteimportacaoedi LANGUAGE sql STABLE AS $$
    SELECT * FROM public.loteimportacaoedi
     WHERE grupo = pgrupo AND empresa = pempresa AND filial = pfilial AND unidade = punidade AND usuario = pusuario
       AND padraoedi = pcodigoedi AND situacao = 1 AND (parquivo IS NULL OR arquivo = parquivo)
     ORDER BY sequencia;
$$;

-- Marks the lot moved; its answer: how many lines were added, changed and refused, then its log.
CREATE OR REPLACE FUNCTION public.fnc_loteimportacaoedi_concluir(plote public.loteimportacaoedi, pdescricao varchar, pincluidos int, palterados int)
RETURNS SETOF varchar LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.loteimportacaoedi SET situacao = 2 WHERE grupo = plote.grupo AND empresa = plote.empresa AND sequencia = plote.sequencia;
    RETURN NEXT format('Lote %s (%s): %s %s incluído(s), %s alterado(s), %s linha(s) recusada(s).', plote.sequencia, plote.arquivo, pincluidos,
                       pdescricao, palterados, (SELECT count(*) FROM public.loteimportacaoedi_log
                                                 WHERE grupo = plote.grupo AND empresa = plote.empresa AND sequencia = plote.sequencia));
    RETURN QUERY SELECT mensagem FROM public.loteimportacaoedi_log
                  WHERE grupo = plote.grupo AND empresa = plote.empresa AND sequencia = plote.sequencia ORDER BY linha, sequencialog;
END;
$$;

-- Moves the countries of the user's pending lots of the layout into pais (DAL.Pais.ImportarCodigosEDI).
CREATE OR REPLACE FUNCTION public.fnc_pais_importaredi(pgrupo int, pempresa int, pfilial int, punidade int, pusuario int,
                                                       pcodigoedi int, parquivo varchar)
RETURNS SETOF varchar LANGUAGE plpgsql AS $$
DECLARE
    l public.loteimportacaoedi;
    r record;
    novo boolean;
    incluidos int;
    alterados int;
    achou boolean := false;
BEGIN
    FOR l IN SELECT * FROM public.fnc_loteimportacaoedi_pendentes(pgrupo, pempresa, pfilial, punidade, pusuario, pcodigoedi, parquivo) LOOP
        achou := true; incluidos := 0; alterados := 0;
        FOR r IN SELECT linha, upper(campos -> 'codigo') AS codigo, campos -> 'codigobacen' AS codigobacen, campos -> 'descricao' AS descricao
                   FROM public.loteimportacaoedi_registro WHERE grupo = l.grupo AND empresa = l.empresa AND sequencia = l.sequencia ORDER BY linha LOOP
            IF coalesce(r.codigobacen, '') !~ '^[0-9]+$' THEN
                PERFORM public.fnc_loteimportacaoedi_recusar(l, r.linha, format('código BACEN inválido: "%s".', r.codigobacen));
                CONTINUE;
            END IF;
            INSERT INTO public.pais (codigo, descricao, codigobacen) VALUES (r.codigo, r.descricao, r.codigobacen::int)
            ON CONFLICT (codigo) DO UPDATE SET descricao = EXCLUDED.descricao, codigobacen = EXCLUDED.codigobacen
            RETURNING xmax = 0 INTO novo;
            IF novo THEN incluidos := incluidos + 1; ELSE alterados := alterados + 1; END IF;
        END LOOP;
        RETURN QUERY SELECT * FROM public.fnc_loteimportacaoedi_concluir(l, 'país(es)', incluidos, alterados);
    END LOOP;
    IF NOT achou THEN
        RETURN NEXT 'Nenhum lote de importação de países pendente.';
    END IF;
END;
$$;

-- Moves the states of the user's pending lots of the layout into estado (DAL.Estado.ImportarCodigosEDI);
-- a state's country must be in pais.
CREATE OR REPLACE FUNCTION public.fnc_estado_importaredi(pgrupo int, pempresa int, pfilial int, punidade int, pusuario int,
                                                         pcodigoedi int, parquivo varchar)
RETURNS SETOF varchar LANGUAGE plpgsql AS $$
DECLARE
    l public.loteimportacaoedi;
    r record;
    novo boolean;
    incluidos int;
    alterados int;
    achou boolean := false;
BEGIN
    FOR l IN SELECT * FROM public.fnc_loteimportacaoedi_pendentes(pgrupo, pempresa, pfilial, punidade, pusuario, pcodigoedi, parquivo) LOOP
        achou := true; incluidos := 0; alterados := 0;
        FOR r IN SELECT linha, upper(campos -> 'pais') AS pais, upper(campos -> 'sigla') AS sigla, campos -> 'codigoibge' AS codigoibge,
                        campos -> 'descricao' AS descricao
                   FROM public.loteimportacaoedi_registro WHERE grupo = l.grupo AND empresa = l.empresa AND sequencia = l.sequencia ORDER BY linha LOOP
            IF NOT EXISTS (SELECT 1 FROM public.pais WHERE codigo = r.pais) THEN
                PERFORM public.fnc_loteimportacaoedi_recusar(l, r.linha, format('país %s não cadastrado.', r.pais));
                CONTINUE;
            END IF;
            IF coalesce(r.codigoibge, '') !~ '^[0-9]+$' THEN
                PERFORM public.fnc_loteimportacaoedi_recusar(l, r.linha, format('código IBGE inválido: "%s".', r.codigoibge));
                CONTINUE;
            END IF;
            INSERT INTO public.estado (pais, sigla, descricao, codigoibge) VALUES (r.pais, r.sigla, r.descricao, r.codigoibge::int)
            ON CONFLICT (pais, sigla) DO UPDATE SET descricao = EXCLUDED.descricao, codigoibge = EXCLUDED.codigoibge
            RETURNING xmax = 0 INTO novo;
            IF novo THEN incluidos := incluidos + 1; ELSE alterados := alterados + 1; END IF;
        END LOOP;
        RETURN QUERY SELECT * FROM public.fnc_loteimportacaoedi_concluir(l, 'estado(s)', incluidos, alterados);
    END LOOP;
    IF NOT achou THEN
        RETURN NEXT 'Nenhum lote de importação de estados pendente.';
    END IF;
END;
$$;

-- Moves the cities of the user's pending lots of the layout into cidade, with their IBGE codes in
-- cidade_parametro (DAL.Cidade.ImportarCodigosEDI); a city's state must be in estado.
CREATE OR REPLACE FUNCTION public.fnc_cidade_importaredi(pgrupo int, pempresa int, pfilial int, punidade int, pusuario int,
                                                         pcodigoedi int, parquivo varchar)
RETURNS SETOF varchar LANGUAGE plpgsql AS $$
DECLARE
    l public.loteimportacaoedi;
    r record;
    novo boolean;
    incluidos int;
    alterados int;
    achou boolean := false;
BEGIN
    FOR l IN SELECT * FROM public.fnc_loteimportacaoedi_pendentes(pgrupo, pempresa, pfilial, punidade, pusuario, pcodigoedi, parquivo) LOOP
        achou := true; incluidos := 0; alterados := 0;
        FOR r IN SELECT linha, upper(campos -> 'pais') AS pais, upper(campos -> 'uf') AS uf, campos -> 'codigoibge' AS codigoibge,
                        campos -> 'nome' AS nome
                   FROM public.loteimportacaoedi_registro WHERE grupo = l.grupo AND empresa = l.empresa AND sequencia = l.sequencia ORDER BY linha LOOP
            IF NOT EXISTS (SELECT 1 FROM public.estado WHERE pais = r.pais AND sigla = r.uf) THEN
                PERFORM public.fnc_loteimportacaoedi_recusar(l, r.linha, format('UF %s do país %s não cadastrada.', r.uf, r.pais));
                CONTINUE;
            END IF;
            IF coalesce(r.codigoibge, '') !~ '^[0-9]{7}$' THEN
                PERFORM public.fnc_loteimportacaoedi_recusar(l, r.linha, format('código IBGE inválido: "%s" (sete dígitos).', r.codigoibge));
                CONTINUE;
            END IF;
            INSERT INTO public.cidade (pais, uf, nome) VALUES (r.pais, r.uf, r.nome) ON CONFLICT DO NOTHING;
            INSERT INTO public.cidade_parametro (pais, uf, nome, codigoibge) VALUES (r.pais, r.uf, r.nome, r.codigoibge::int)
            ON CONFLICT (pais, uf, nome) DO UPDATE SET codigoibge = EXCLUDED.codigoibge
            RETURNING xmax = 0 INTO novo;
            IF novo THEN incluidos := incluidos + 1; ELSE alterados := alterados + 1; END IF;
        END LOOP;
        RETURN QUERY SELECT * FROM public.fnc_loteimportacaoedi_concluir(l, 'cidade(s)', incluidos, alterados);
    END LOOP;
    IF NOT achou THEN
        RETURN NEXT 'Nenhum lote de importação de cidades pendente.';
    END IF;
END;
$$;

-- This system's copy of the postal address base: the UFs, the cities (localidade; a city with a
-- CEP of its own has it in cep), their districts, the street stretches (logradouro: type, name, the
-- stretch's description and its CEP) and the number range each stretch covers (faixanumeracao: from,
-- to, side 'A' both, 'P' even, 'I' odd; a stretch without one covers every number).
CREATE SCHEMA IF NOT EXISTS correios;
CREATE TABLE IF NOT EXISTS correios.uf (
    sigla varchar(2) NOT NULL PRIMARY KEY,
    nome  varchar    NOT NULL
);
CREATE TABLE IF NOT EXISTS correios.localidade (
    codigo     int        NOT NULL PRIMARY KEY,
    uf         varchar(2) NOT NULL REFERENCES correios.uf,
    nome       varchar    NOT NULL,
    cep        varchar(8),
    codigoibge int
);
CREATE TABLE IF NOT EXISTS correios.bairro (
    codigo     int     NOT NULL PRIMARY KEY,
    localidade int     NOT NULL REFERENCES correios.localidade,
    nome       varchar NOT NULL
);
CREATE TABLE IF NOT EXISTS correios.logradouro (
    codigo      int        NOT NULL PRIMARY KEY,
    localidade  int        NOT NULL REFERENCES correios.localidade,
    bairro      int        REFERENCES correios.bairro,
    tipo        varchar,
    nome        varchar    NOT NULL,
    complemento varchar,
    cep         varchar(8) NOT NULL
);
CREATE INDEX IF NOT EXISTS logradouro_cep ON correios.logradouro (cep);
CREATE TABLE IF NOT EXISTS correios.faixanumeracao (
    logradouro    int     NOT NULL PRIMARY KEY REFERENCES correios.logradouro,
    numeroinicial int,
    numerofinal   int,
    lado          char(1) NOT NULL DEFAULT 'A' CHECK (lado IN ('A', 'P', 'I'))
);

-- The company's dynamic parameters (name => value), e.g. the BelreRen (TSKP) export's usuariotskp,
-- senhatskp and ambienteintegracaotskp (1 production, 2 homologation, 3 development).
ALTER TABLE public.empresa_configuracao ADD COLUMN IF NOT EXISTS parametrosdinamicos hstore;

-- A freight bill's freight (total of the service) and its ICMS, and the invoice (fatura) it was
-- billed in; an invoice's NF-e access key.
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS valortotalprestacao numeric(15,2);
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS valoricms numeric(15,2);
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS sequenciafatura bigint;
ALTER TABLE public.conhecimento_notafiscal ADD COLUMN IF NOT EXISTS chaveacessonfe varchar;
