-- Gatehouse and vehicles: the gatehouse entries (DAL.Portaria) with the function that
-- includes, alters or deletes one (fnc_portaria_incluiralterardeletar), the vehicles' drivers
-- (DAL.Veiculo_Motorista) and the kinds of digital file (DAL.TipoArquivoDigital).

CREATE TABLE IF NOT EXISTS public.portaria (
    grupo                              integer NOT NULL,
    empresa                            integer NOT NULL,
    filial                             integer NOT NULL,
    unidade                            integer NOT NULL,
    diferenciadornumero                integer NOT NULL,
    numero                             integer NOT NULL,
    dtinc                              timestamp,
    dtalt                              timestamp,
    tipooperacao                       integer DEFAULT 1,
    veiculo                            varchar(11),
    tipoveiculo                        varchar(9),
    nomemotorista                      varchar(64),
    cnpjcpfcodigo                      varchar(24),
    vinculo                            integer,
    condicaocarga                      integer DEFAULT 1,
    situacaocarregamento               integer DEFAULT 1,
    numeromanifesto                    integer,
    quantidadenotas                    numeric(3,0) DEFAULT 0,
    pesochegada                        numeric(11,3) DEFAULT 0,
    deposito                           varchar(6),
    doca                               varchar(7),
    dtchegada                          timestamp,
    dtautorizacao                      timestamp,
    dtiniciooperacao                   timestamp,
    dtfimoperacao                      timestamp,
    dtsaida                            timestamp,
    usuario                            integer,
    observacoes                        varchar,
    turno                              integer,
    quantidadeoperador                 integer,
    quantidadeauxiliar                 integer,
    quantidadeconferente               integer,
    posicaocarregamento                integer DEFAULT 1,
    quantidadeconhecimentos            integer,
    cnpjcpfcodigotransportadora        varchar(24),
    viagemconcluida                    integer DEFAULT 2,
    carreta1                           varchar(11),
    carreta2                           varchar(11),
    carreta3                           varchar(11),
    motorista                          varchar(24),
    atividadeveiculo                   varchar(9),
    tipocargaveiculo                   varchar(9),
    caracteristicaveiculo              varchar(9),
    carroceriaveiculo                  varchar(9),
    capacidadem3                       numeric(6,3) DEFAULT 0,
    capacidadecarga                    numeric(11,3) DEFAULT 0,
    contratacaoveiculoaguardadtchegada integer DEFAULT 2,
    dtprevisaochegada                  timestamp,
    tipoinclusao                       integer DEFAULT 1,
    marcadorsaida                      integer,
    marcadorchegada                    integer,
    tipo                               integer DEFAULT 1,
    tipomovimentacao                   integer DEFAULT 1,
    movimentarcontainer                integer DEFAULT 2,
    pessoanome                         varchar,
    pessoaidentidade                   varchar(24),
    pessoafonecontato                  varchar,
    pessoaempresa                      varchar,
    pessoafalarcom                     varchar,
    pessoanumerocracha                 varchar(24),
    usuariomark                        integer,
    sequenciafila                      integer,
    dtchegadadoca                      timestamp,
    dtsaidadoca                        timestamp,
    dtinicioenlonamento                timestamp,
    dtfimenlonamento                   timestamp,
    enlonamento                        integer DEFAULT 2,
    crossdocking                       integer DEFAULT 2,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, numero)
);

CREATE INDEX IF NOT EXISTS portaria_veiculo_idx ON public.portaria (veiculo, dtchegada);
CREATE INDEX IF NOT EXISTS portaria_motorista_idx ON public.portaria (motorista, dtchegada);

-- The argument of fnc_portaria_incluiralterardeletar (Types.DbTypes.Fnc_Portaria_IncluirAlterarDeletar_Envio,
-- attributes in the order of its properties): the entry's key and the action, 1 include, 2 alter, 3 delete.
DO $$ BEGIN
    CREATE TYPE public.fnc_portaria_incluiralterardeletar_envio AS (
        grupo int4, empresa int4, filial int4, unidade int4, diferenciadornumero int4, numero int4, acao int4);
EXCEPTION WHEN duplicate_object THEN NULL;
END $$;

-- Include (1) and alter (2) take the entry the caller wrote: its vehicle and trailers must be registered
-- vehicles (public.veiculo); the entry gets its inclusion or alteration time. Delete (3) removes it. Answers
-- the entry's number (0 when deleting an entry that is not there).
CREATE OR REPLACE FUNCTION public.fnc_portaria_incluiralterardeletar(penvio public.fnc_portaria_incluiralterardeletar_envio)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    r public.portaria;
    vplaca varchar;
BEGIN
    IF penvio.acao = 3 THEN
        DELETE FROM public.portaria p WHERE p.grupo = penvio.grupo AND p.empresa = penvio.empresa AND p.filial = penvio.filial
           AND p.unidade = penvio.unidade AND p.diferenciadornumero = penvio.diferenciadornumero AND p.numero = penvio.numero;
        RETURN CASE WHEN FOUND THEN penvio.numero ELSE 0 END;
    ELSIF penvio.acao NOT IN (1, 2) THEN
        RAISE EXCEPTION 'Ação % inválida para a portaria (1 incluir, 2 alterar, 3 deletar)', penvio.acao;
    END IF;
    SELECT * INTO r FROM public.portaria p WHERE p.grupo = penvio.grupo AND p.empresa = penvio.empresa AND p.filial = penvio.filial
       AND p.unidade = penvio.unidade AND p.diferenciadornumero = penvio.diferenciadornumero AND p.numero = penvio.numero;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'Portaria %/%/%/%/%/% não encontrada', penvio.grupo, penvio.empresa, penvio.filial, penvio.unidade,
            penvio.diferenciadornumero, penvio.numero;
    END IF;
    FOREACH vplaca IN ARRAY ARRAY[r.veiculo, r.carreta1, r.carreta2, r.carreta3] LOOP
        IF vplaca IS NOT NULL AND vplaca <> '' AND NOT EXISTS (SELECT 1 FROM public.veiculo v WHERE v.placa = vplaca) THEN
            RAISE EXCEPTION 'Veículo % não cadastrado', vplaca;
        END IF;
    END LOOP;
    UPDATE public.portaria p SET dtinc = CASE WHEN penvio.acao = 1 THEN coalesce(p.dtinc, now()) ELSE p.dtinc END,
                                 dtalt = CASE WHEN penvio.acao = 2 THEN now() ELSE p.dtalt END
     WHERE p.grupo = penvio.grupo AND p.empresa = penvio.empresa AND p.filial = penvio.filial
       AND p.unidade = penvio.unidade AND p.diferenciadornumero = penvio.diferenciadornumero AND p.numero = penvio.numero;
    RETURN penvio.numero;
END $$;

CREATE TABLE IF NOT EXISTS public.veiculo_motorista (
    veiculo       varchar NOT NULL,
    grupo         integer NOT NULL,
    empresa       integer NOT NULL,
    cnpjcpfcodigo varchar NOT NULL,
    vinculo       integer NOT NULL,
    ativoinativo  integer,
    padrao        integer,
    PRIMARY KEY (veiculo, grupo, empresa, cnpjcpfcodigo, vinculo)
);

CREATE TABLE IF NOT EXISTS public.tipoarquivodigital (
    grupo     integer NOT NULL,
    empresa   integer NOT NULL,
    codigo    integer NOT NULL,
    descricao varchar,
    PRIMARY KEY (grupo, empresa, codigo)
);

