-- Cargo insurance endorsement (Services.Averbacao): the endorsement records (averbacaoseguro) of the
-- documents to endorse with their insurer, or whose endorsement to cancel, with the outcome of their
-- sending; each company's insurer integration (a row of administradorapef_configuracao for the
-- insurer's administrator: 5 AT&M, 6 Porto Seguro) with the service it goes through and its address;
-- the company's key to the system's own web services; and the functions that give a record's
-- document (its CT-e XML, its cancellation event, the data its file is generated from). Needs
-- 004_documentos.sql (conhecimento, notafiscalservico, manifesto), 005_documentoeletronico.sql
-- (empresa_configuracao, filial, the lots' documents, fnc_documentoeletronico_exportarxml),
-- 006_pef.sql (administradorapef_configuracao) and 011_solrira.sql (manifesto_composicao, the
-- freight bills' route and goods).
-- Codes of a record (Types.Averbacao.Enums): tipodocumento 1 manifest, 2 MDF-e, 3 CT-e, 4 CT-e of
-- annulment, 5 NFS, 6 NFS-e (CT-e from conhecimento, NFS from notafiscalservico, by the record's
-- filialdocumento ... numerodocumento); eventoseguro 1 endorse, 2 cancel the endorsement;
-- situacaoenvio 0 waiting (handed to the administrator), 1 done, 2 error, 3 refused by the insurer.

-- The endorsement records. The system's web application inserts them (sequencia per company); the
-- batch sends those still waiting, the outcome is written back with the file sent and the answer.
CREATE TABLE IF NOT EXISTS public.averbacaoseguro (
    grupo                        int       NOT NULL,
    empresa                      int       NOT NULL,
    sequencia                    bigint    NOT NULL,
    administradorapef            int       NOT NULL,
    tipodocumento                int       NOT NULL,
    filialdocumento              bigint    NOT NULL,
    unidadedocumento             bigint    NOT NULL,
    diferenciadornumerodocumento bigint    NOT NULL DEFAULT 0,
    seriedocumento               bigint    NOT NULL DEFAULT 0,
    numerodocumento              bigint    NOT NULL,
    eventoseguro                 int       NOT NULL DEFAULT 1,
    situacaoenvio                int       NOT NULL DEFAULT 0,
    mensagem                     text,
    xmlenvio                     text,
    xmlretorno                   text,
    protocolo                    varchar,
    dtaverbacao                  timestamp,
    numeroaverbacao              varchar,
    dtinc                        timestamp NOT NULL DEFAULT now(),
    dtprocessamento              timestamp,
    PRIMARY KEY (grupo, empresa, sequencia)
);

-- An insurer's integration: the address of its service (AT&M's Averba SOAP service, Porto Seguro's
-- portal) and the service its endorsements go through (1 AT&M's Averba, 2 Porto Seguro's upload);
-- versao '2.0' takes AT&M's version 2.0; loginid (AT&M's codatm), loginusuario and loginsenha are the
-- login the insurer gave the company.
ALTER TABLE public.administradorapef_configuracao ADD COLUMN IF NOT EXISTS urlwebservice varchar;
ALTER TABLE public.administradorapef_configuracao ADD COLUMN IF NOT EXISTS servicoaverbacaoseguro int;

-- The key the company's calls to the system's own web services carry (the batch's calls of Averbacao.asmx).
ALTER TABLE public.empresa_configuracao ADD COLUMN IF NOT EXISTS chavewebservice varchar;

-- The record's CT-e as authorised (cteProc: the CT-e with its protocol) when its lot's document is
-- authorised (situacao 3); when the CT-e went to SEFAZ (its lot has a receipt) but is still waiting
-- there, its key and buscarretornodocumentoeletronico, so that a query of its situation records the
-- authorisation first. Any other record (no CT-e, or a CT-e never sent) gives false: its file is
-- generated.
CREATE OR REPLACE FUNCTION public.fnc_averbacaoseguro_xmlenvio(pgrupo int, pempresa int, psequencia bigint)
RETURNS TABLE (pegarxmldocumentoeletronico boolean, buscarretornodocumentoeletronico boolean, chaveacesso varchar, conteudoxml text)
LANGUAGE plpgsql STABLE AS $$
DECLARE
    d record;
BEGIN
    SELECT l.chaveacesso, l.situacao, lo.numeroreciboentrega INTO d
      FROM public.averbacaoseguro a
      JOIN public.documentoeletronicolote_documento l
        ON l.grupo = a.grupo AND l.empresa = a.empresa AND l.tipodocumento = 6
       AND l.filialdocumento = a.filialdocumento AND l.unidadedocumento = a.unidadedocumento
       AND COALESCE(l.diferenciadornumerodocumento, 0) = a.diferenciadornumerodocumento
       AND COALESCE(l.seriedocumento, 0) = a.seriedocumento AND l.numerosequenciadocumento = a.numerodocumento
      JOIN public.documentoeletronicolote lo
        ON lo.grupo = l.grupo AND lo.empresa = l.empresa AND lo.uf = l.uf AND lo.tipodocumento = l.tipodocumento
       AND lo.numerolote = l.numerolote
     WHERE a.grupo = pgrupo AND a.empresa = pempresa AND a.sequencia = psequencia AND a.tipodocumento IN (3, 4)
     ORDER BY l.numerolote DESC
     LIMIT 1;

    IF d.chaveacesso IS NOT NULL AND d.situacao = 3 THEN
        RETURN QUERY SELECT true, false, d.chaveacesso,
                            (SELECT x.xml FROM public.fnc_documentoeletronico_exportarxml(6, d.chaveacesso, 1, NULL, 'PROC') x LIMIT 1);
    ELSIF d.chaveacesso IS NOT NULL AND COALESCE(d.situacao, 1) = 1 AND d.numeroreciboentrega IS NOT NULL THEN
        RETURN QUERY SELECT true, true, d.chaveacesso, NULL::text;
    ELSE
        RETURN QUERY SELECT false, false, d.chaveacesso, NULL::text;
    END IF;
END;
$$;

-- The cancellation event of the record's CT-e with SEFAZ's answer (procEventoCTe), when the
-- cancellation is recorded (xmldocumentoeletronicocancelamento); else false: its file is generated.
CREATE OR REPLACE FUNCTION public.fnc_averbacaoseguro_xmlenviocancelamento(pgrupo int, pempresa int, psequencia bigint)
RETURNS TABLE (pegarxmldocumentoeletronico boolean, buscarretornodocumentoeletronico boolean, chaveacesso varchar, conteudoxml text)
LANGUAGE plpgsql STABLE AS $$
DECLARE
    chave    varchar;
    conteudo text;
BEGIN
    SELECT c.chaveacessocte INTO chave
      FROM public.averbacaoseguro a
      JOIN public.conhecimento c
        ON c.grupo = a.grupo AND c.empresa = a.empresa AND c.filial = a.filialdocumento AND c.unidade = a.unidadedocumento
       AND c.diferenciadornumero = a.diferenciadornumerodocumento AND c.serie = a.seriedocumento AND c.numero = a.numerodocumento
     WHERE a.grupo = pgrupo AND a.empresa = pempresa AND a.sequencia = psequencia AND a.tipodocumento IN (3, 4);

    IF chave IS NOT NULL THEN
        SELECT x.xml INTO conteudo FROM public.fnc_documentoeletronico_exportarxml(6, chave, 2, NULL, 'PROC') x LIMIT 1;
    END IF;
    RETURN QUERY SELECT conteudo IS NOT NULL, false, chave, conteudo;
END;
$$;

-- The record's document as its file is generated from it: the record's event and kind, whether its
-- document exists (a CT-e in conhecimento, an NFS in notafiscalservico), the issuing branch's CNPJ
-- and state, its number, key, issue, route (where the goods are collected and delivered) and value
-- of the goods; for a cancellation (eventoseguro 2), the protocol, number and date of the
-- document's endorsement (the latest endorsement record of the same document and administrator that
-- was done). No row without the record.
CREATE OR REPLACE FUNCTION public.fnc_averbacaoseguro_documento(pgrupo int, pempresa int, psequencia bigint)
RETURNS TABLE (eventoseguro int, tipodocumento int, documentoencontrado boolean, cnpjemitente varchar, ufemitente varchar,
               filial int, unidade int, diferenciadornumero int, serie int, numero int, chaveacesso varchar,
               dtemissao timestamp, uforigem varchar, ufdestino varchar, valormercadoria numeric,
               protocoloaverbacao varchar, numeroaverbacao varchar, dtaverbacao timestamp)
LANGUAGE sql STABLE AS $$
    SELECT a.eventoseguro, a.tipodocumento, d.numero IS NOT NULL, f.cnpj, f.uf,
           a.filialdocumento::int, a.unidadedocumento::int, a.diferenciadornumerodocumento::int, a.seriedocumento::int,
           a.numerodocumento::int, d.chaveacesso, d.dtemissao, d.uforigem, d.ufdestino, d.valormercadoria,
           o.protocolo, o.numeroaverbacao, o.dtaverbacao
      FROM public.averbacaoseguro a
      LEFT JOIN LATERAL (
            SELECT c.numero, c.chaveacessocte AS chaveacesso, c.dtemissao, c.ufcoleta AS uforigem, c.ufentrega AS ufdestino,
                   COALESCE(c.valortotalmercadoria, c.valormercadoria) AS valormercadoria
              FROM public.conhecimento c
             WHERE a.tipodocumento IN (3, 4) AND c.grupo = a.grupo AND c.empresa = a.empresa AND c.filial = a.filialdocumento
               AND c.unidade = a.unidadedocumento AND c.diferenciadornumero = a.diferenciadornumerodocumento
               AND c.serie = a.seriedocumento AND c.numero = a.numerodocumento
            UNION ALL
            SELECT n.numero, NULL, n.dtemissao, NULL, NULL, NULL
              FROM public.notafiscalservico n
             WHERE a.tipodocumento IN (5, 6) AND n.grupo = a.grupo AND n.empresa = a.empresa AND n.filial = a.filialdocumento
               AND n.unidade = a.unidadedocumento AND n.diferenciadornumero = a.diferenciadornumerodocumento
               AND n.serie = a.seriedocumento AND n.numero = a.numerodocumento
            LIMIT 1) d ON true
      LEFT JOIN public.filial f ON f.grupo = a.grupo AND f.empresa = a.empresa AND f.codigo = a.filialdocumento
      LEFT JOIN LATERAL (
            SELECT e.protocolo, e.numeroaverbacao, e.dtaverbacao
              FROM public.averbacaoseguro e
             WHERE a.eventoseguro = 2 AND e.grupo = a.grupo AND e.empresa = a.empresa AND e.administradorapef = a.administradorapef
               AND e.tipodocumento = a.tipodocumento AND e.filialdocumento = a.filialdocumento
               AND e.unidadedocumento = a.unidadedocumento AND e.diferenciadornumerodocumento = a.diferenciadornumerodocumento
               AND e.seriedocumento = a.seriedocumento AND e.numerodocumento = a.numerodocumento
               AND e.eventoseguro = 1 AND e.situacaoenvio = 1
             ORDER BY e.sequencia DESC
             LIMIT 1) o ON true
     WHERE a.grupo = pgrupo AND a.empresa = pempresa AND a.sequencia = psequencia;
$$;
