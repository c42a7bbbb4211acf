-- Service invoices' NFS-e (Services.NFSe): the invoice's integrator, NFS-e situation and what the
-- integrator's replies said, the RPS's taker and service; the files exchanged per operation; the
-- series' codes; the export batches (and their log lines) that the RPS's generation records; the
-- units' setup of each integrator and the integrators' addresses. Needs 004_documentos.sql
-- (notafiscalservico) and 005_documentoeletronico.sql (filial, whose cnpj is the RPS's provider).
-- Integrators (Types.NFSe.Enums.Integradora): 1 InvoiCy (Migrate, web service), 2 G2KA (files).
-- NFS-e situation (situacaonfse, Types.NFSe.Enums.SituacaoArquivo): 1 sent and waiting for the city
-- hall, 3 authorised, 4 cancelled, 5 not sent yet (also after a rejection).

ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS integradora int;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS situacaonfse int NOT NULL DEFAULT 5;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS ambienteemissaonfse int;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS numerorps varchar;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS numeronfse varchar;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS codigoverificacaonfse varchar;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS protocolonfse varchar;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS protocoloautorizacaonfse varchar;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS dtenvionfse timestamp;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS dtautorizacaonfse timestamp;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS codigoretornonfse varchar;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS mensagemretornonfse varchar;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS codigousuariocancelamento int;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS motivocancelamento varchar;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS cnpjcpftomador varchar;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS nometomador varchar;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS codigoservico varchar;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS discriminacao varchar;
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS valorservico numeric(15,2);
ALTER TABLE public.notafiscalservico ADD COLUMN IF NOT EXISTS aliquotaiss numeric(5,2);

-- The files of an invoice's NFS-e exchanges: one row per operation (1 issue, 2 cancellation,
-- 3 reprint, 4 query), with the request and the reply; sequenciaarquivo numbers them per invoice.
CREATE TABLE IF NOT EXISTS public.notafiscalservico_arquivonfse (
    grupo               int NOT NULL,
    empresa             int NOT NULL,
    filial              int NOT NULL,
    unidade             int NOT NULL,
    diferenciadornumero int NOT NULL,
    serie               int NOT NULL,
    numero              int NOT NULL,
    sequenciaarquivo    int NOT NULL,
    operacao            int,
    arquivoenvio        text,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, sequenciaarquivo)
);
ALTER TABLE public.notafiscalservico_arquivonfse ADD COLUMN IF NOT EXISTS arquivoretorno text;

-- The document series; sigla is the code the RPS names the series by.
CREATE TABLE IF NOT EXISTS public.serie (
    grupo   int NOT NULL,
    empresa int NOT NULL,
    codigo  int NOT NULL,
    PRIMARY KEY (grupo, empresa, codigo)
);
ALTER TABLE public.serie ADD COLUMN IF NOT EXISTS sigla varchar;

-- Export batches (sequencia from fnc_sequence per company; ediexportacao: the layout, for an RPS the
-- integrator's) and their log lines (what the exported document lacked).
CREATE TABLE IF NOT EXISTS public.loteexportacaoedi (
    grupo         int       NOT NULL,
    empresa       int       NOT NULL,
    sequencia     bigint    NOT NULL,
    ediexportacao bigint    NOT NULL,
    cnpjcpfcodigo varchar,
    dtinc         timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (grupo, empresa, sequencia)
);
CREATE TABLE IF NOT EXISTS public.loteexportacaoedi_log (
    grupo        int    NOT NULL,
    empresa      int    NOT NULL,
    sequencia    bigint NOT NULL,
    sequencialog int    NOT NULL,
    mensagem     text,
    descricao    varchar,
    complemento  text,
    PRIMARY KEY (grupo, empresa, sequencia, sequencialog)
);

-- A unit's setup of an integrator: environment (1 production, 2 homologation), InvoiCy's partner
-- key (EmpPK), the unit's municipal registration and city (IBGE) as the RPS names them, the root of
-- the stage folders (under the host's folder when relative; NULL: NFSe/{integrator}/{g}-{e}-{f}-{u})
-- and how long a file exchange waits for the integrator's reply (seconds; 0 does not wait).
CREATE TABLE IF NOT EXISTS public.integradoranfse_configuracao (
    grupo               int NOT NULL,
    empresa             int NOT NULL,
    filial              int NOT NULL,
    unidade             int NOT NULL,
    integradora         int NOT NULL,
    ambienteemissao     int NOT NULL DEFAULT 2,
    chaveparceiro       varchar,
    inscricaomunicipal  varchar,
    codigomunicipio     int,
    diretorioexportacao varchar,
    tempoesperaretorno  int NOT NULL DEFAULT 30,
    PRIMARY KEY (grupo, empresa, filial, unidade, integradora)
);

-- The integrators' services by environment: InvoiCy's reception service, at its stand-in on this machine.
CREATE TABLE IF NOT EXISTS public.integradoranfse_url (
    integradora int     NOT NULL,
    ambiente    int     NOT NULL,
    url         varchar NOT NULL,
    PRIMARY KEY (integradora, ambiente)
);
INSERT INTO public.integradoranfse_url (integradora, ambiente, url) VALUES
    (1, 1, 'http://127.0.0.1:8080/InvoiCy/recepcao.asmx'),
    (1, 2, 'http://127.0.0.1:8080/InvoiCy/recepcao.asmx')
ON CONFLICT DO NOTHING;
