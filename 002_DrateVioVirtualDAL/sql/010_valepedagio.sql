-- Toll vouchers (IntegracaoValePedagio) through GPS Pamcary (Pamcard, administrator 1): what a
-- voucher records of its sending, the company's default administrator of vouchers and its release
-- setting, and how Pamcard's situations map to the system's own. Needs 006_pef.sql
-- (administradorapef_situacao) and 009_pef_pamcard.sql (valepedagio).

-- What the voucher's sending recorded: when it was sent, its situation in the system
-- (IntegracaoValePedagio.Enums.CodigoSituacaoDrateVio) and its tolls' situation at the administrator.
ALTER TABLE public.valepedagio ADD COLUMN IF NOT EXISTS dttransmissao timestamp;
ALTER TABLE public.valepedagio ADD COLUMN IF NOT EXISTS situacaointerno int;
ALTER TABLE public.valepedagio ADD COLUMN IF NOT EXISTS situacaoadministradora varchar;

-- The company's parameters by document type; the toll vouchers' are those of type 76: the
-- registration (code and link) of the default administrator of its vouchers, and whether a voucher
-- is released as soon as its trip is declared (1).
CREATE TABLE IF NOT EXISTS public.empresa_parametro (
    grupo         int NOT NULL,
    empresa       int NOT NULL,
    tipodocumento int NOT NULL,
    PRIMARY KEY (grupo, empresa, tipodocumento)
);
ALTER TABLE public.empresa_parametro ADD COLUMN IF NOT EXISTS cnpjcpfcodigoadministradoraintegracaopadrao varchar;
ALTER TABLE public.empresa_parametro ADD COLUMN IF NOT EXISTS vinculoadministradoraintegracaopadrao int;
ALTER TABLE public.empresa_parametro ADD COLUMN IF NOT EXISTS liberarvalepedagioautomaticamente int;

-- A registration's parameters by link (vinculo); an administrator's registration names its code
-- as toll voucher administrator (the number of Types.PEF.Enums.Adiministradora: 1 Pamcard).
CREATE TABLE IF NOT EXISTS public.cadastro_vinculo_parametro (
    grupo         int     NOT NULL,
    empresa       int     NOT NULL,
    cnpjcpfcodigo varchar NOT NULL,
    vinculo       int     NOT NULL,
    PRIMARY KEY (grupo, empresa, cnpjcpfcodigo, vinculo)
);
ALTER TABLE public.cadastro_vinculo_parametro ADD COLUMN IF NOT EXISTS codigoadministradoravalepedagio int;

-- Pamcard's situations in layout version 1.0 (administradorapef_configuracao.versao) and the
-- system's own that they stand for:
-- - tipo 1, read for a trip's viagem.status (SituacaoViagem: 1 pending, 2 issued, 3 closed,
--   4 cancelled, 5 on its way) and for an instalment's viagem.parcela.status.id (1 waiting,
--   2 in processing, 3 paid, 4 cancelled), and written back for an instalment's change: Pamcard's
--   codes are the same numbers;
-- - tipo 3, a voucher's tolls (viagem.pedagio.status.id; CodigoSituacaoDrateVio): 1 waiting to
--   be released (integrated, 3), 2 released (2), 3 cancelled (4), 5 loaded on the card or tag (5).
INSERT INTO public.administradorapef_situacao (administradorapef, versao, tipo, situacaoadministradora, situacaointerna)
VALUES (1, '1.0', 1, '1', '1'),
       (1, '1.0', 1, '2', '2'),
       (1, '1.0', 1, '3', '3'),
       (1, '1.0', 1, '4', '4'),
       (1, '1.0', 1, '5', '5'),
       (1, '1.0', 3, '1', '3'),
       (1, '1.0', 3, '2', '2'),
       (1, '1.0', 3, '3', '4'),
       (1, '1.0', 3, '5', '5')
ON CONFLICT DO NOTHING;
