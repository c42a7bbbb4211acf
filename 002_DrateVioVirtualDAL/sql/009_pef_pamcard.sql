-- GPS Pamcary (Pamcard), administrator 1 of the electronic freight payment (PEF) and of the toll
-- vouchers: the address of its transactional service, the company settings beyond the common ones
-- (custom fields), the administrator of a toll voucher, and the routes whose tolls it prices.
-- Needs 006_pef.sql (administradorapef_url, administradorapef_configuracao, cidade_parametro).

-- Pamcard's transactional service (WSTransacional), asked for as operation 11 (Operacao.PEF) in
-- both environments (1 production, 2 homologation), for the freight payments and the toll vouchers
-- alike: its stand-in (stubs/Pamcard) on this machine. A row written before with another address is
-- brought to it.
INSERT INTO public.administradorapef_url (administradorapef, ambiente, operacao, url)
SELECT 1, a.ambiente, 11, 'http://127.0.0.1:8080/Pamcard/WSTransacional.asmx'
  FROM (VALUES (1), (2)) a (ambiente)
ON CONFLICT (administradorapef, ambiente, operacao) DO UPDATE SET url = excluded.url;

-- A company's settings of an administrator beyond the columns of administradorapef_configuracao,
-- by name (the custom fields of its configuration). Pamcard's: UsarWSPamcaryAntigo ('true' sends
-- through the old service WSPamcardService instead of WSTransacional) and UrlWSPamcaryAntigo (the
-- old service's address; its stand-in's is http://127.0.0.1:8080/Pamcard/WSPamcardService.asmx).
CREATE TABLE IF NOT EXISTS public.administradorapef_configuracao_campo (
    administradorapef int     NOT NULL,
    grupo             int     NOT NULL,
    empresa           int     NOT NULL,
    nome              varchar NOT NULL,
    valor             varchar,
    PRIMARY KEY (administradorapef, grupo, empresa, nome)
);

-- Toll vouchers (Types.ValePedagio), with the administrator each one goes through
-- (Types.PEF.Enums.Adiministradora), whose configuration its integration uses.
CREATE TABLE IF NOT EXISTS public.valepedagio (
    grupo                  int     NOT NULL,
    empresa                int     NOT NULL,
    filial                 int     NOT NULL,
    unidade                int     NOT NULL,
    diferenciadorsequencia int     NOT NULL,
    sequencia              int     NOT NULL,
    valorcartao            numeric(15,2),
    numerocartaoparte1     varchar,
    numerocartaoparte2     varchar,
    numerocartaoparte3     varchar,
    numerocartaoparte4     varchar,
    numerocartao           varchar,
    veiculo                varchar,
    carreta1               varchar,
    carreta2               varchar,
    carreta3               varchar,
    dtemissao              timestamp,
    idviagemadministradora varchar,
    idviageminterno        varchar,
    paisorigem             varchar,
    uforigem               varchar,
    cidadeorigem           varchar,
    paisdestino            varchar,
    ufdestino              varchar,
    cidadedestino          varchar,
    trajeto                int,
    formapagamento         int,
    numerotag              varchar,
    idavolta               int,
    caminho                int,
    solucao                int,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia)
);
ALTER TABLE public.valepedagio ADD COLUMN IF NOT EXISTS administradorapef int;

-- Routes (trajeto) and the cities they go through, in order (trajeto_percurso; the IBGE code of
-- each comes from cidade_parametro).
CREATE TABLE IF NOT EXISTS public.trajeto (
    grupo     int NOT NULL,
    empresa   int NOT NULL,
    codigo    int NOT NULL,
    descricao varchar,
    PRIMARY KEY (grupo, empresa, codigo)
);

CREATE TABLE IF NOT EXISTS public.trajeto_percurso (
    grupo     int     NOT NULL,
    empresa   int     NOT NULL,
    trajeto   int     NOT NULL,
    sequencia int     NOT NULL,
    pais      varchar,
    uf        varchar,
    cidade    varchar,
    PRIMARY KEY (grupo, empresa, trajeto, sequencia)
);
ALTER TABLE public.trajeto_percurso ADD COLUMN IF NOT EXISTS pais varchar;
ALTER TABLE public.trajeto_percurso ADD COLUMN IF NOT EXISTS uf varchar;
ALTER TABLE public.trajeto_percurso ADD COLUMN IF NOT EXISTS cidade varchar;

-- The id an administrator gave a route when it was registered there (Pamcard's viagem.rota.id),
-- which its later toll quotes name instead of the cities.
CREATE TABLE IF NOT EXISTS public.trajeto_administradorapef (
    grupo             int       NOT NULL,
    empresa           int       NOT NULL,
    trajeto           int       NOT NULL,
    administradorapef int       NOT NULL,
    idrota            varchar   NOT NULL,
    dtinc             timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (grupo, empresa, trajeto, administradorapef)
);
