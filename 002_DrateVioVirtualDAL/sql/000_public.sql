-- Shared pieces of the public schema.

-- Last number handed out per table and key (the key slots a table does not use stay NULL).
CREATE TABLE IF NOT EXISTS public.sequencia (
    tabela              varchar(60) NOT NULL,
    grupo               int,
    empresa             int,
    filial              int,
    unidade             int,
    diferenciadornumero int,
    serie               int,
    ultimo              bigint      NOT NULL
);
CREATE UNIQUE INDEX IF NOT EXISTS sequencia_chave ON public.sequencia
    (lower(tabela), coalesce(grupo, -1), coalesce(empresa, -1), coalesce(filial, -1),
     coalesce(unidade, -1), coalesce(diferenciadornumero, -1), coalesce(serie, -1));

-- The next number of a table's sequence for the given key, starting at 1.
CREATE OR REPLACE FUNCTION public.fnc_sequence(ptabela varchar, pgrupo int, pempresa int, pfilial int,
                                               punidade int, pdiferenciadornumero int, pserie int)
RETURNS bigint LANGUAGE sql AS $$
    INSERT INTO public.sequencia AS s (tabela, grupo, empresa, filial, unidade, diferenciadornumero, serie, ultimo)
    VALUES (ptabela, pgrupo, pempresa, pfilial, punidade, pdiferenciadornumero, pserie, 1)
    ON CONFLICT (lower(tabela), coalesce(grupo, -1), coalesce(empresa, -1), coalesce(filial, -1),
                 coalesce(unidade, -1), coalesce(diferenciadornumero, -1), coalesce(serie, -1))
    DO UPDATE SET ultimo = s.ultimo + 1
    RETURNING ultimo;
$$;
