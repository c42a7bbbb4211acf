-- Routes and stops: the stop reasons (DAL.ParaDa) and the positions that the risk manager Upper GR reports
-- for an open manifest's vehicle (DAL.UpperGR: fnc_uppergr_processarretorno; BuscarManifestosEmAberto reads
-- manifesto of 004_documentos.sql and manifesto_composicao of 011_solrira.sql). Trajeto and Trajeto_Percurso use the
-- tables of 009_pef_pamcard.sql.

CREATE TABLE IF NOT EXISTS public.parada (
    grupo     integer NOT NULL,
    empresa   integer NOT NULL,
    codigo    integer NOT NULL,
    descricao varchar,
    PRIMARY KEY (grupo, empresa, codigo)
);

-- One position of a manifest's vehicle as Upper GR reported it (once per moment and status).
CREATE TABLE IF NOT EXISTS public.manifesto_posicaogr (
    grupo               integer   NOT NULL,
    empresa             integer   NOT NULL,
    filial              integer   NOT NULL,
    unidade             integer   NOT NULL,
    diferenciadornumero integer   NOT NULL,
    serie               integer   NOT NULL,
    numero              integer   NOT NULL,
    datahora            timestamp NOT NULL,
    idstatusposicao     integer   NOT NULL,
    statusposicao       varchar,
    placa               varchar,
    observacoes         varchar,
    cidade              varchar,
    uf                  varchar,
    local               varchar,
    dtinc               timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, datahora, idstatusposicao)
);

-- Records a position that Upper GR reported for a manifest and its vehicle; a position whose status is the trip's end
-- ("Finalizada", "Chegada", ...) gives the manifest its arrival when it has none. Answers what it did.
CREATE OR REPLACE FUNCTION public.fnc_uppergr_processarretorno(pgrupo int, pempresa int, pfilial int, punidade int,
    pdiferenciadornumero int, pserie int, pnumero int, pplaca varchar, pidstatus int, pstatus varchar, pdatahora timestamp,
    pobservacoes varchar, pcidade varchar, puf varchar, plocal varchar)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    m public.manifesto;
BEGIN
    SELECT * INTO m FROM public.manifesto x WHERE x.grupo = pgrupo AND x.empresa = pempresa AND x.filial = pfilial AND x.unidade = punidade
       AND x.diferenciadornumero = pdiferenciadornumero AND x.serie = pserie AND x.numero = pnumero;
    IF NOT FOUND THEN
        RETURN format('Manifesto %s/%s não encontrado', pserie, pnumero);
    ELSIF m.dtcancelamento IS NOT NULL THEN
        RETURN format('Manifesto %s/%s cancelado: posição ignorada', pserie, pnumero);
    ELSIF coalesce(m.veiculo, '') <> coalesce(pplaca, '') THEN
        RETURN format('Veículo %s não é o do manifesto %s/%s (%s): posição ignorada', pplaca, pserie, pnumero, m.veiculo);
    END IF;
    INSERT INTO public.manifesto_posicaogr (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, datahora,
                                            idstatusposicao, statusposicao, placa, observacoes, cidade, uf, local)
    VALUES (pgrupo, pempresa, pfilial, punidade, pdiferenciadornumero, pserie, pnumero, pdatahora, pidstatus, pstatus, pplaca,
            pobservacoes, pcidade, puf, plocal)
    ON CONFLICT DO NOTHING;
    IF NOT FOUND THEN
        RETURN format('Posição de %s do manifesto %s/%s já registrada', pdatahora, pserie, pnumero);
    END IF;
    IF (pstatus ILIKE 'finaliza%' OR pstatus ILIKE 'chegada%' OR pstatus ILIKE 'encerra%') AND m.dtchegada IS NULL THEN
        UPDATE public.manifesto x SET dtchegada = pdatahora WHERE x.grupo = pgrupo AND x.empresa = pempresa AND x.filial = pfilial
           AND x.unidade = punidade AND x.diferenciadornumero = pdiferenciadornumero AND x.serie = pserie AND x.numero = pnumero;
        RETURN format('Manifesto %s/%s: chegada em %s (%s/%s)', pserie, pnumero, pdatahora, pcidade, puf);
    END IF;
    RETURN format('Manifesto %s/%s: posição %s em %s/%s registrada', pserie, pnumero, pstatus, pcidade, puf);
END $$;
