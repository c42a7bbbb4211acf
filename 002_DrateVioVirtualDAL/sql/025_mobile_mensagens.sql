-- Mobile and messaging: the devices of the mobile application (DAL.Avamobile_dispositivo, registered by
-- DAL.PelvivioMobile.informacaoDispositivo), the messages between the central and the drivers (DAL.Avamobile_Mensagem,
-- DAL.PelvivioChat) with their groups and members. PelvivioMobile.sugerirVeiculo reads a driver's open manifest (the
-- newest by inclusion) and integraArquivo stores a file in arquivo.arquivobinario (002_arquivo.sql).

ALTER TABLE public.manifesto ADD COLUMN IF NOT EXISTS dtinc timestamp DEFAULT now();

CREATE TABLE IF NOT EXISTS public.avamobile_dispositivo (
    id              serial  NOT NULL PRIMARY KEY,
    codigousuario   integer,
    contaemail      varchar,
    contatotelefone varchar,
    dtinc           timestamp,
    dtultimologin   timestamp,
    idfirebase      varchar,
    marca           varchar,
    modelo          varchar,
    numeroserial    varchar,
    versaoapp       varchar,
    versaoso        varchar,
    versaows        varchar
);
CREATE INDEX IF NOT EXISTS avamobile_dispositivo_numeroserial_idx ON public.avamobile_dispositivo (numeroserial);

-- Message groups (codes up to 20 are the system's own; above, the groups a driver can write to) and their members by CPF.
CREATE TABLE IF NOT EXISTS public.avamobile_grupomensagem (
    codigo integer NOT NULL PRIMARY KEY,
    nome   varchar NOT NULL
);
CREATE TABLE IF NOT EXISTS public.avamobile_grupomensagem_usuariomobile (
    codigo_grupo      integer NOT NULL,
    cpf_usuariomobile varchar NOT NULL,
    PRIMARY KEY (codigo_grupo, cpf_usuariomobile)
);

-- Messages of a driver (id per driver: Avamobile_Mensagem.RetornoProximoId); centralmotorista 1 from the central to
-- the driver, 2 from the driver; recebido 1 once the driver's application took it.
CREATE TABLE IF NOT EXISTS public.avamobile_mensagem (
    motorista        varchar   NOT NULL,
    id               integer   NOT NULL,
    grupomensagem    integer   NOT NULL,
    mensagem         text,
    data             timestamp NOT NULL DEFAULT now(),
    centralmotorista integer   NOT NULL DEFAULT 1,
    recebido         integer   NOT NULL DEFAULT 2,
    usuario          integer,
    PRIMARY KEY (motorista, id)
);
