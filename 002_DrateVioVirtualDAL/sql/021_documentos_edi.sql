-- Documents and EDI: the documents an outgoing invoice refers to (DAL.NotaFiscalSaida_Referenciado),
-- the send log of the freight contracts (DAL.PagamentoEletronicoFrete_LogEnvio), the records and parameters of an EDI
-- export batch (DAL.LoteExportacaoEdi_Registro, _Parametro), SEFAZ's technical notes with their release dates by
-- environment (DAL.NotaTecnicaSEFAZ), the systems (DAL.Sistema) and the check of an electronic document lot that
-- DAL.DrateVioVirtual2.TesteTemporario asks for (fnc_ediws_drateviovirtual2_teste). Manifesto_Composicao and
-- PagamentoEletronicoFrete_Composicao use the tables of 006_pef.sql/011_solrira.sql.

CREATE TABLE IF NOT EXISTS public.notafiscalsaida_referenciado (
    grupo                             integer NOT NULL,
    empresa                           integer NOT NULL,
    filial                            integer NOT NULL,
    unidade                           integer NOT NULL,
    cnpjcpfcodigoemissor              varchar NOT NULL,
    diferenciadornumero               integer NOT NULL,
    serie                             integer NOT NULL,
    numero                            integer NOT NULL,
    sequencia                         integer NOT NULL,
    tipo                              integer,
    modeloreferenciado                varchar,
    cnpjcpfcodigoemitentereferenciado varchar,
    vinculoemitentereferenciado       integer,
    dtemissaoreferenciado             timestamp,
    seriereferenciado                 varchar,
    numeroreferenciado                integer,
    numerocoo                         integer,
    chaveacesso                       varchar(44),
    tipoinclusao                      integer,
    dtinc                             timestamp,
    dtalt                             timestamp,
    PRIMARY KEY (grupo, empresa, filial, unidade, cnpjcpfcodigoemissor, diferenciadornumero, serie, numero, sequencia)
);

CREATE TABLE IF NOT EXISTS public.pagamentoeletronicofrete_logenvio (
    grupo        integer NOT NULL,
    empresa      integer NOT NULL,
    sequencia    bigint NOT NULL,
    sequencialog integer NOT NULL,
    dtinc        timestamp NOT NULL DEFAULT now(),
    mensagem     text,
    PRIMARY KEY (grupo, empresa, sequencia, sequencialog)
);

-- One record (line) of an export batch's file; sequencia from fnc_sequence('LoteExportacaoEdi_registro').
CREATE TABLE IF NOT EXISTS public.loteexportacaoedi_registro (
    sequencia     bigint  NOT NULL PRIMARY KEY,
    grupo         integer,
    empresa       integer,
    sequencialote bigint,
    registro      text,
    dtinc         timestamp NOT NULL DEFAULT now()
);

CREATE TABLE IF NOT EXISTS public.loteexportacaoedi_parametro (
    grupo              integer NOT NULL,
    empresa            integer NOT NULL,
    sequencia          bigint NOT NULL,
    sequenciaparametro integer NOT NULL,
    nome               varchar,
    valor              varchar,
    PRIMARY KEY (grupo, empresa, sequencia, sequenciaparametro)
);

CREATE TABLE IF NOT EXISTS public.notatecnicasefaz (
    nome                   varchar NOT NULL,
    tipodocumento          integer NOT NULL,
    dtliberacaohomologacao timestamp,
    dtliberacaoproducao    timestamp,
    PRIMARY KEY (nome, tipodocumento)
);

CREATE TABLE IF NOT EXISTS public.sistema (
    sequencia integer NOT NULL,
    descricao varchar,
    PRIMARY KEY (sequencia)
);

-- Checks an electronic document lot before an operation of the EDI web service: 1 send (the lot of the unit, not yet
-- sent), 2 query of the receipt (the receipt the lot was given). Answers the situation (Types.DrateVioVirtual2
-- SituacaoProcessamento: 1 processed, 2 rejected, 4 error) and a message.
CREATE OR REPLACE FUNCTION public.fnc_ediws_drateviovirtual2_teste(poperacao int, pgrupo int, pempresa int, pfilial int, punidade int,
                                                                   puf varchar, ptipodocumento int, pnumerolote bigint, pnumerorecibo bigint)
RETURNS SETOF record LANGUAGE plpgsql AS $$
DECLARE
    l public.documentoeletronicolote;
BEGIN
    SELECT * INTO l FROM public.documentoeletronicolote d
     WHERE d.grupo = pgrupo AND d.empresa = pempresa AND d.uf = puf AND d.tipodocumento = ptipodocumento AND d.numerolote = pnumerolote;
    IF NOT FOUND OR l.filial <> pfilial OR l.unidade <> punidade THEN
        RETURN QUERY SELECT 4, format('Lote %s (documento %s, UF %s) não encontrado na unidade %s/%s', pnumerolote, ptipodocumento, puf, pfilial, punidade);
    ELSIF poperacao = 1 THEN
        IF l.numeroreciboentrega IS NOT NULL THEN
            RETURN QUERY SELECT 2, format('Lote %s já enviado (recibo %s)', pnumerolote, l.numeroreciboentrega);
        ELSE
            RETURN QUERY SELECT 1, format('Lote %s pronto para envio', pnumerolote);
        END IF;
    ELSIF poperacao = 2 THEN
        IF l.numeroreciboentrega IS NULL OR l.numeroreciboentrega <> pnumerorecibo THEN
            RETURN QUERY SELECT 2, format('Recibo %s não pertence ao lote %s', pnumerorecibo, pnumerolote);
        ELSE
            RETURN QUERY SELECT 1, format('Recibo %s do lote %s pronto para consulta', pnumerorecibo, pnumerolote);
        END IF;
    ELSE
        RETURN QUERY SELECT 4, format('Operação %s desconhecida', poperacao);
    END IF;
END $$;
