-- Electronic documents (NF-e; CT-e and MDF-e share the tables): the lots sent to SEFAZ and their
-- documents, the XML sent and received, registered events, cancellations and voids, the per-state
-- service addresses and layout versions, the company's certificate and the contingency setup.
-- Situations of a lot's document (documentoeletronicolote_documento.situacao): 1 waiting, 3
-- authorised, 4 denied, 5 rejected, 6 voided, 7 cancelled.

-- The electronic side of the outgoing invoices (document type 12).
ALTER TABLE public.notafiscalsaida ADD COLUMN IF NOT EXISTS chaveacessonfe varchar;
ALTER TABLE public.notafiscalsaida ADD COLUMN IF NOT EXISTS ambienteemissaonfe int;
ALTER TABLE public.notafiscalsaida ADD COLUMN IF NOT EXISTS ufemissornfe varchar;
ALTER TABLE public.notafiscalsaida ADD COLUMN IF NOT EXISTS numerolotenfe bigint;
ALTER TABLE public.notafiscalsaida ADD COLUMN IF NOT EXISTS situacaonfe int;
ALTER TABLE public.notafiscalsaida ADD COLUMN IF NOT EXISTS cnpjcpfcodigo varchar;
ALTER TABLE public.notafiscalsaida ADD COLUMN IF NOT EXISTS numeroprotocolonfe varchar;
ALTER TABLE public.notafiscalsaida ADD COLUMN IF NOT EXISTS naturezaoperacao varchar;
ALTER TABLE public.notafiscalsaida ADD COLUMN IF NOT EXISTS cnpjcpfdestinatario varchar;
ALTER TABLE public.notafiscalsaida ADD COLUMN IF NOT EXISTS nomedestinatario varchar;
ALTER TABLE public.notafiscalsaida ADD COLUMN IF NOT EXISTS valortotal numeric(15,2);

-- The electronic side of the freight bills (document type 6: sender, recipient and the other
-- parties by CNPJ/CPF) and of the trip manifests (142: the states where the trip starts and ends).
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS chaveacessocte varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS ambienteemissaocte int;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS ufemissorcte varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS numerolotecte bigint;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS situacaocte int;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS numeroprotocolocte varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS tomadorservico int;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS cnpjcpfcodigotomadorservico varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS remetente varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS destinatario varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS expedidor varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS recebedor varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS consignatario varchar;
ALTER TABLE public.manifestoeletronico ADD COLUMN IF NOT EXISTS chaveacessomdfe varchar;
ALTER TABLE public.manifestoeletronico ADD COLUMN IF NOT EXISTS ambienteemissaomdfe int;
ALTER TABLE public.manifestoeletronico ADD COLUMN IF NOT EXISTS ufemissormdfe varchar;
ALTER TABLE public.manifestoeletronico ADD COLUMN IF NOT EXISTS numerolotemdfe bigint;
ALTER TABLE public.manifestoeletronico ADD COLUMN IF NOT EXISTS situacaomdfe int;
ALTER TABLE public.manifestoeletronico ADD COLUMN IF NOT EXISTS numeroprotocolomdfe varchar;
ALTER TABLE public.manifestoeletronico ADD COLUMN IF NOT EXISTS ufinicio varchar;
ALTER TABLE public.manifestoeletronico ADD COLUMN IF NOT EXISTS uffim varchar;

-- The unit's issuing setup: contingency 1 normal, 2 SVC (with modality 1); emitirdocumentoeletronico
-- 1 issues in production, else homologation.
ALTER TABLE public.unidade_parametro ADD COLUMN IF NOT EXISTS diferenciadornumeropadrao int;
ALTER TABLE public.unidade_parametro ADD COLUMN IF NOT EXISTS contingenciadocumentoeletronico int NOT NULL DEFAULT 1;
ALTER TABLE public.unidade_parametro ADD COLUMN IF NOT EXISTS modalidadecontingencia int;
ALTER TABLE public.unidade_parametro ADD COLUMN IF NOT EXISTS emitirdocumentoeletronico int;

-- A lot of documents sent to SEFAZ (situacao 1 waiting, 2 sent with a receipt, 3 processed,
-- 5 rejected). The CC-e branch of DAL.DocumentoEletronicoLote.SelectPorDocumento lists these
-- columns in this order.
CREATE TABLE IF NOT EXISTS public.documentoeletronicolote (
    grupo                   int NOT NULL,
    empresa                 int NOT NULL,
    uf                      varchar NOT NULL,
    tipodocumento           int NOT NULL,
    numerolote              bigint NOT NULL,
    dtinc                   timestamp NOT NULL DEFAULT now(),
    dtalt                   timestamp,
    dtenvio                 timestamp,
    dtresposta              timestamp,
    usuario                 int,
    filial                  int NOT NULL,
    unidade                 int NOT NULL,
    situacao                int,
    ambienteemissao         int NOT NULL,
    contingencia            int,
    codigostatusenvio       int,
    descricaostatusenvio    varchar,
    numeroreciboentrega     bigint,
    tempomedioresposta      int,
    codigostatusresposta    int,
    descricaostatusresposta varchar,
    versaolayout            varchar,
    modalidadecontingencia  int,
    lotefechado             int,
    PRIMARY KEY (grupo, empresa, uf, tipodocumento, numerolote)
);

-- The documents of a lot, with the access key, SEFAZ's answer and the XML as authorised.
CREATE TABLE IF NOT EXISTS public.documentoeletronicolote_documento (
    grupo                         int NOT NULL,
    empresa                       int NOT NULL,
    uf                            varchar NOT NULL,
    tipodocumento                 int NOT NULL,
    numerolote                    bigint NOT NULL,
    sequencia                     int NOT NULL,
    filialdocumento               int NOT NULL,
    unidadedocumento              int NOT NULL,
    cnpjcpfcodigoemissordocumento varchar,
    diferenciadornumerodocumento  int,
    seriedocumento                int,
    numerosequenciadocumento      int NOT NULL,
    dtemissaodocumento            timestamp,
    chaveacesso                   varchar,
    situacao                      int,
    situacaointerna               int,
    codigostatus                  int,
    motivo                        varchar,
    numeroprotocolo               varchar,
    dtprocessamento               timestamp,
    digestvalueenvio              varchar,
    tipoprocessamento             smallint,
    observacao                    text,
    xmldocumento                  text,
    xmlprotocolo                  text,
    PRIMARY KEY (grupo, empresa, uf, tipodocumento, numerolote, sequencia)
);

-- The lot's XML as sent and SEFAZ's answers.
CREATE TABLE IF NOT EXISTS public.xmldocumentoeletronicolote (
    grupo                   int NOT NULL,
    empresa                 int NOT NULL,
    uf                      varchar NOT NULL,
    tipodocumento           int NOT NULL,
    numerolote              bigint NOT NULL,
    xmlenvio                text,
    xmlretornoenvio         text,
    xmlretornoprocessamento text,
    dtinc                   timestamp,
    PRIMARY KEY (grupo, empresa, uf, tipodocumento, numerolote)
);

-- SEFAZ's answer to a status query of a lot's document.
CREATE TABLE IF NOT EXISTS public.xmldocumentoeletronicolote_documento (
    grupo                         int NOT NULL,
    empresa                       int NOT NULL,
    uf                            varchar NOT NULL,
    tipodocumento                 int NOT NULL,
    numerolote                    bigint NOT NULL,
    filialdocumento               int NOT NULL,
    unidadedocumento              int NOT NULL,
    numerosequenciadocumento      int NOT NULL,
    sequencia                     bigint NOT NULL,
    cnpjcpfcodigoemissordocumento varchar,
    diferenciadornumerodocumento  int,
    seriedocumento                int,
    dtemissaodocumento            timestamp,
    xmldocumento                  text,
    PRIMARY KEY (grupo, empresa, uf, tipodocumento, numerolote, filialdocumento, unidadedocumento, numerosequenciadocumento)
);

-- Events of the documents (cancellation 110111, correction letter 110110); situacaoevento 1
-- waiting, 3 registered, 5 rejected. sequencia comes from fnc_sequence.
CREATE TABLE IF NOT EXISTS public.documentoeletronicoeventoregistrado (
    sequencia                     bigint NOT NULL,
    tipodocumento                 int,
    grupodocumento                int,
    empresadocumento              int,
    filialdocumento               int,
    unidadedocumento              int,
    cnpjcpfcodigoemissordocumento varchar,
    diferenciadornumerodocumento  int,
    seriedocumento                int,
    numerosequenciadocumento      int,
    ufemissordocumento            varchar,
    ambienteemissao               int NOT NULL,
    documentoeletronicoevento     int,
    sequenciaevento               int NOT NULL,
    idevento                      varchar,
    descricao                     text,
    codigousuario                 int,
    numerolote                    bigint,
    situacaoevento                int,
    dtevento                      timestamp,
    numeroprotocolo               varchar,
    codigostatus                  int,
    motivo                        varchar,
    PRIMARY KEY (sequencia)
);

-- Cancellations asked for the documents.
CREATE TABLE IF NOT EXISTS public.documentoeletronicocancelamento (
    grupo                         int NOT NULL,
    empresa                       int NOT NULL,
    uf                            varchar NOT NULL,
    tipodocumento                 int NOT NULL,
    sequencia                     bigint NOT NULL,
    filialdocumento               int NOT NULL,
    unidadedocumento              int NOT NULL,
    cnpjcpfcodigoemissordocumento varchar,
    diferenciadornumerodocumento  int,
    seriedocumento                int NOT NULL,
    numerosequenciadocumento      int NOT NULL,
    ambienteemissao               int NOT NULL,
    justificativa                 text,
    usuario                       int NOT NULL,
    dtprocessamento               timestamp,
    numeroprotocolo               bigint,
    codigostatusresposta          int,
    descricaostatusresposta       varchar,
    xmlenvio                      text,
    xmlretornoprocessamento       text,
    dtinc                         timestamp,
    dtalt                         timestamp,
    PRIMARY KEY (grupo, empresa, uf, tipodocumento, sequencia)
);

-- The cancellation event sent for an access key and SEFAZ's answer.
CREATE TABLE IF NOT EXISTS public.xmldocumentoeletronicocancelamento (
    chaveacesso    varchar NOT NULL,
    dtcancelamento timestamp,
    xmlenvio       text,
    xmlretorno     text,
    PRIMARY KEY (chaveacesso)
);

-- The number-range voids sent and SEFAZ's answers.
CREATE TABLE IF NOT EXISTS public.xmldocumentoeletronicoinutilizacao (
    sequencia      bigserial NOT NULL,
    grupo          int NOT NULL,
    empresa        int NOT NULL,
    uf             varchar,
    tipodocumento  int NOT NULL,
    xmlenvio       text,
    xmlretorno     text,
    dtcancelamento timestamp,
    PRIMARY KEY (sequencia)
);

-- States, with their IBGE code (the cUF of the access keys).
CREATE TABLE IF NOT EXISTS public.estado (
    pais       varchar NOT NULL,
    sigla      varchar NOT NULL,
    descricao  varchar,
    codigoibge int,
    PRIMARY KEY (pais, sigla)
);

-- Per state: whether NF-e lots go compressed (1) or not (2).
CREATE TABLE IF NOT EXISTS public.estado_configuracao (
    pais                    varchar NOT NULL,
    sigla                   varchar NOT NULL,
    compactararquivolotenfe int NOT NULL,
    PRIMARY KEY (pais, sigla)
);

-- Per state, document type and service (Types.Enums.ServicoDocumentoEletronico): the SEFAZ
-- addresses and the layout version.
CREATE TABLE IF NOT EXISTS public.estado_parametrodocumentoeletronico (
    pais                                        varchar NOT NULL,
    sigla                                       varchar NOT NULL,
    tipodocumento                               int NOT NULL,
    servicodocumentoeletronico                  int NOT NULL,
    urlwebservicedocumentoeletronicoproducao    varchar,
    urlwebservicedocumentoeletronicohomologacao varchar,
    versaolayout                                varchar,
    PRIMARY KEY (pais, sigla, tipodocumento, servicodocumentoeletronico)
);

-- The addresses of the virtual contingency services (SVC), per service code.
CREATE TABLE IF NOT EXISTS public.servicovirtualcontingencia_servico (
    codigo                                      varchar NOT NULL,
    tipodocumento                               int NOT NULL,
    servicodocumentoeletronico                  int NOT NULL,
    urlwebservicedocumentoeletronicoproducao    varchar,
    urlwebservicedocumentoeletronicohomologacao varchar,
    PRIMARY KEY (codigo, tipodocumento, servicodocumentoeletronico)
);

-- The periods in which a branch issued a document type in contingency, with the SVC code.
CREATE TABLE IF NOT EXISTS public.documentoeletronicocontingencia (
    grupo                      int NOT NULL,
    empresa                    int NOT NULL,
    filial                     int NOT NULL,
    tipodocumento              int NOT NULL,
    dtinicio                   timestamp NOT NULL,
    dtfim                      timestamp,
    servicovirtualcontingencia varchar,
    PRIMARY KEY (grupo, empresa, filial, tipodocumento, dtinicio)
);

-- Per company: the serial number of the signing certificate and the proxy.
CREATE TABLE IF NOT EXISTS public.empresa_configuracao (
    grupo                                  int NOT NULL,
    empresa                                int NOT NULL,
    numeroserialcertificadodigital         varchar,
    enderecoservidorproxy                  varchar,
    portaservidorproxy                     int,
    usuarioservidorproxy                   varchar,
    senhaservidorproxy                     varchar,
    prazocteaguardandoprocessarchaveacesso int,
    PRIMARY KEY (grupo, empresa)
);

-- The branches, with their CNPJ and state.
CREATE TABLE IF NOT EXISTS public.filial (
    grupo     int NOT NULL,
    empresa   int NOT NULL,
    codigo    int NOT NULL,
    descricao varchar,
    cnpj      varchar,
    uf        varchar,
    PRIMARY KEY (grupo, empresa, codigo)
);

-- The items of an outgoing invoice.
CREATE TABLE IF NOT EXISTS public.notafiscalsaida_item (
    grupo                int NOT NULL,
    empresa              int NOT NULL,
    filial               int NOT NULL,
    unidade              int NOT NULL,
    cnpjcpfcodigoemissor varchar NOT NULL,
    diferenciadornumero  int NOT NULL,
    serie                int NOT NULL,
    numero               int NOT NULL,
    item                 int NOT NULL,
    codigoproduto        varchar,
    descricao            varchar,
    ncm                  varchar,
    cfop                 varchar,
    unidademedida        varchar,
    quantidade           numeric(15,2) NOT NULL,
    valorunitario        numeric(15,2) NOT NULL,
    valortotal           numeric(15,2) NOT NULL,
    PRIMARY KEY (grupo, empresa, filial, unidade, cnpjcpfcodigoemissor, diferenciadornumero, serie, numero, item)
);

-- Per branch and document type: for the recipient's manifestation (type 144) the environment it
-- uses (1 production, 2 homologation) and whether its queries go on from the highest NSU it
-- recorded (2) or start over (else).
CREATE TABLE IF NOT EXISTS public.filial_parametro (
    grupo                          int NOT NULL,
    empresa                        int NOT NULL,
    filial                         int NOT NULL,
    tipodocumento                  int NOT NULL,
    emitirmanifestacaodestinatario int,
    buscardocumentos               int,
    PRIMARY KEY (grupo, empresa, filial, tipodocumento)
);

-- The NF-e issued to a branch that SEFAZ listed (tiporegistro resNFe, with its NSU) or that were
-- downloaded (xmlnfe; procNFe when it came by key alone); usuariodownload marks one to download.
CREATE TABLE IF NOT EXISTS public.manifestacaodestinatario (
    sequencia        bigint NOT NULL,
    chaveacesso      varchar,
    tiporegistro     varchar,
    sequencialevento varchar,
    grupo            int,
    empresa          int,
    filial           int,
    nsu              bigint,
    cnpjemitente     varchar,
    nomeemitente     varchar,
    dtemissao        timestamp,
    valornfe         numeric(15,2),
    usuariodownload  int,
    xmlnfe           text,
    PRIMARY KEY (sequencia)
);

-- The e-mails sent about a document (identificadordocumento: its access key), and the files
-- generated as attachments (the document's XML and its DACTE/DANFE).
CREATE TABLE IF NOT EXISTS public.logemailenviado (
    sequencia              int NOT NULL,
    tipodocumento          int,
    identificadordocumento varchar,
    finalidadeemail        int,
    PRIMARY KEY (sequencia)
);

CREATE TABLE IF NOT EXISTS public.logemailenviado_anexo (
    sequencia       bigint NOT NULL,
    nomearquivo     varchar,
    conteudoarquivo bytea,
    PRIMARY KEY (sequencia)
);

-- Which routine used which outside service (erro 1 when it failed, else 2).
CREATE TABLE IF NOT EXISTS public.logsistema (
    sequencia    bigserial PRIMARY KEY,
    processo     int,
    rotinaorigem text,
    texto        text,
    operacao     varchar,
    erro         int,
    dtinc        timestamp NOT NULL DEFAULT now()
);
-- Whether the lot was issued in contingency (its contingencia is not the normal 1).
CREATE OR REPLACE FUNCTION public.fnc_lote_emissao_contingencia(pgrupo int, pempresa int, puf varchar,
                                                                ptipodocumento int, pnumerolote bigint)
RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT COALESCE(contingencia, 1) <> 1 FROM public.documentoeletronicolote
     WHERE grupo = pgrupo AND empresa = pempresa AND uf = puf AND tipodocumento = ptipodocumento
       AND numerolote = pnumerolote;
$$;

-- The lot's document numbers as unbroken ranges, per branch, unit, year of issue and series.
CREATE OR REPLACE FUNCTION public.fnc_documentoeletronico_retorna_faixanumeracao(pgrupo int, pempresa int, puf varchar,
                                                                                 ptipodocumento int, pnumerolote bigint)
RETURNS TABLE (filial int, unidade int, ano int, serie int, numeroinicial int, numerofinal int)
LANGUAGE sql STABLE AS $$
    SELECT f, u, a, s, min(n), max(n)
      FROM (SELECT d.filialdocumento AS f, d.unidadedocumento AS u,
                   extract(year FROM COALESCE(d.dtemissaodocumento, d2.dtinc))::int AS a,
                   COALESCE(d.seriedocumento, 0) AS s, d.numerosequenciadocumento AS n,
                   d.numerosequenciadocumento - row_number() OVER (PARTITION BY d.filialdocumento, d.unidadedocumento,
                       extract(year FROM COALESCE(d.dtemissaodocumento, d2.dtinc)), COALESCE(d.seriedocumento, 0)
                       ORDER BY d.numerosequenciadocumento) AS faixa
              FROM public.documentoeletronicolote_documento d
              JOIN public.documentoeletronicolote d2 USING (grupo, empresa, uf, tipodocumento, numerolote)
             WHERE d.grupo = pgrupo AND d.empresa = pempresa AND d.uf = puf AND d.tipodocumento = ptipodocumento
               AND d.numerolote = pnumerolote) x
     GROUP BY f, u, a, s, faixa
     ORDER BY f, u, a, s, min(n);
$$;

-- The distribution XML of the documents whose access keys come comma-separated: finalidade 1 the
-- authorised document with its protocol (nfeProc, cteProc, mdfeProc), 2 its cancellation event
-- with SEFAZ's answer (procEventoNFe, ...). pformato 'PROC' asks for that wrapper; any other gives
-- the document or event alone. The fourth argument is not read (the callers pass NULL).
CREATE OR REPLACE FUNCTION public.fnc_documentoeletronico_exportarxml(ptipodocumento int, pchaves text, pfinalidade int,
                                                                      pnaousado text, pformato varchar)
RETURNS TABLE (chaveacesso varchar, xml text) LANGUAGE plpgsql STABLE AS $$
DECLARE
    sigla  text := CASE ptipodocumento WHEN 6 THEN 'CTe' WHEN 12 THEN 'NFe' WHEN 142 THEN 'MDFe' END;
    ns     text[] := ARRAY[ARRAY['d', 'http://www.portalfiscal.inf.br/' || lower(sigla)]];
    raiz   text;
    -- The event as sent and SEFAZ's answer to it: evento and retEvento of NF-e, eventoCTe and
    -- retEventoCTe of CT-e, eventoMDFe and retEventoMDFe of MDF-e.
    evento text := 'evento' || CASE WHEN sigla = 'NFe' THEN '' ELSE sigla END;
BEGIN
    IF pfinalidade = 1 THEN
        raiz := lower(sigla) || 'Proc';
        RETURN QUERY
        SELECT d.chaveacesso, CASE WHEN pformato = 'PROC'
                   THEN '<' || raiz || ' xmlns="' || ns[1][2] || '" versao="'
                        || (xpath('/*/*[1]/@versao', d.xmldocumento::xml))[1]::text || '">'
                        || d.xmldocumento || d.xmlprotocolo || '</' || raiz || '>'
                   ELSE d.xmldocumento END
          FROM public.documentoeletronicolote_documento d
         WHERE d.tipodocumento = ptipodocumento AND d.situacao = 3 AND d.xmldocumento IS NOT NULL
           AND d.chaveacesso = ANY (string_to_array(pchaves, ','));
    ELSIF pfinalidade = 2 THEN
        -- The cancellation that SEFAZ registered (situacaoevento 3), as sent in its event lot or on
        -- its own, with SEFAZ's answer to it; a refused one gives none.
        raiz := 'procEvento' || sigla;
        RETURN QUERY
        SELECT c.chaveacesso, CASE WHEN pformato = 'PROC'
                   THEN '<' || raiz || ' xmlns="' || ns[1][2] || '" versao="'
                        || (xpath(c.envio || '/@versao', c.xmlenvio::xml, ns))[1]::text || '">'
                        || (xpath(c.envio, c.xmlenvio::xml, ns))[1]::text
                        || (xpath(c.retorno, c.xmlretorno::xml, ns))[1]::text || '</' || raiz || '>'
                   ELSE (xpath(c.envio, c.xmlenvio::xml, ns))[1]::text END
          FROM (SELECT substr(e.idevento, 9, 44)::varchar AS chaveacesso,
                       COALESCE(l.xmlenvio, x.xmlenvio) AS xmlenvio, COALESCE(l.xmlretornoprocessamento, x.xmlretorno) AS xmlretorno,
                       '//d:' || evento || '[d:infEvento/@Id="' || e.idevento || '"]' AS envio,
                       '//d:retE' || substr(evento, 2) || '[d:infEvento/d:nProt="' || e.numeroprotocolo || '"]' AS retorno
                  FROM public.documentoeletronicoeventoregistrado e
                  LEFT JOIN public.xmldocumentoeletronicolote l
                    ON l.grupo = e.grupodocumento AND l.empresa = e.empresadocumento AND l.uf = e.ufemissordocumento
                   AND l.tipodocumento = ptipodocumento AND l.numerolote = e.numerolote
                  LEFT JOIN public.xmldocumentoeletronicocancelamento x ON e.numerolote IS NULL AND x.chaveacesso = substr(e.idevento, 9, 44)
                 WHERE e.tipodocumento = ptipodocumento AND e.documentoeletronicoevento = 110111 AND e.situacaoevento = 3
                   AND substr(e.idevento, 9, 44) = ANY (string_to_array(pchaves, ','))) c
         WHERE xpath_exists(c.envio, c.xmlenvio::xml, ns) AND xpath_exists(c.retorno, c.xmlretorno::xml, ns);
    END IF;
END;
$$;

-- The states and their IBGE codes.
INSERT INTO public.estado (pais, sigla, descricao, codigoibge) VALUES
    ('BRA', 'RO', 'Rondonia', 11), ('BRA', 'AC', 'Acre', 12), ('BRA', 'AM', 'Amazonas', 13), ('BRA', 'RR', 'Roraima', 14),
    ('BRA', 'PA', 'Para', 15), ('BRA', 'AP', 'Amapa', 16), ('BRA', 'TO', 'Tocantins', 17), ('BRA', 'MA', 'Maranhao', 21),
    ('BRA', 'PI', 'Piaui', 22), ('BRA', 'CE', 'Ceara', 23), ('BRA', 'RN', 'Rio Grande do Norte', 24), ('BRA', 'PB', 'Paraiba', 25),
    ('BRA', 'PE', 'Pernambuco', 26), ('BRA', 'AL', 'Alagoas', 27), ('BRA', 'SE', 'Sergipe', 28), ('BRA', 'BA', 'Bahia', 29),
    ('BRA', 'MG', 'Minas Gerais', 31), ('BRA', 'ES', 'Espirito Santo', 32), ('BRA', 'RJ', 'Rio de Janeiro', 33),
    ('BRA', 'SP', 'Sao Paulo', 35), ('BRA', 'PR', 'Parana', 41), ('BRA', 'SC', 'Santa Catarina', 42),
    ('BRA', 'RS', 'Rio Grande do Sul', 43), ('BRA', 'MS', 'Mato Grosso do Sul', 50), ('BRA', 'MT', 'Mato Grosso', 51),
    ('BRA', 'GO', 'Goias', 52), ('BRA', 'DF', 'Distrito Federal', 53)
ON CONFLICT DO NOTHING;

-- Every state's SEFAZ services (Types.Enums.ServicoDocumentoEletronico) of NF-e 4.00 (with the
-- correction letter's event service 1.00 and the national DF-e distribution 1.01), CT-e 3.00,
-- MDF-e 3.00 and the recipient's manifestation (144: the national environment's NF-e query 1.01,
-- download 1.00 and events 1.00) at the SEFAZ stand-in that start-web.sh serves on this machine, in production
-- and homologation.
INSERT INTO public.estado_parametrodocumentoeletronico
    (pais, sigla, tipodocumento, servicodocumentoeletronico, urlwebservicedocumentoeletronicoproducao,
     urlwebservicedocumentoeletronicohomologacao, versaolayout)
SELECT e.pais, e.sigla, s.tipodocumento, s.servico, 'http://127.0.0.1:8080/Sefaz/' || s.asmx,
       'http://127.0.0.1:8080/Sefaz/' || s.asmx, s.versao
  FROM public.estado e,
       (VALUES (12, 1, 'NFe/NFeAutorizacao4.asmx', '4.00'), (12, 3, 'NFe/NFeRetAutorizacao4.asmx', '4.00'),
               (12, 5, 'NFe/NFeConsultaProtocolo4.asmx', '4.00'), (12, 7, 'NFe/NFeStatusServico4.asmx', '4.00'),
               (12, 9, 'NFe/NFeInutilizacao4.asmx', '4.00'), (12, 11, 'NFe/NFeRecepcaoEvento4.asmx', '4.00'),
               (6, 15, 'CTe/CteRecepcao.asmx', '3.00'), (6, 17, 'CTe/CteRetRecepcao.asmx', '3.00'),
               (6, 19, 'CTe/CteConsulta.asmx', '3.00'), (6, 21, 'CTe/CteInutilizacao.asmx', '3.00'),
               (6, 23, 'CTe/CteRecepcaoEvento.asmx', '3.00'), (6, 25, 'CTe/CteStatusServico.asmx', '3.00'),
               (142, 27, 'MDFe/MDFeRecepcao.asmx', '3.00'), (142, 29, 'MDFe/MDFeRetRecepcao.asmx', '3.00'),
               (142, 31, 'MDFe/MDFeConsulta.asmx', '3.00'), (142, 33, 'MDFe/MDFeRecepcaoEvento.asmx', '3.00'),
               (12, 43, 'AN/NFeDistribuicaoDFe.asmx', '1.01'), (12, 44, 'NFe/RecepcaoEvento.asmx', '1.00'),
               (144, 35, 'AN/NfeConsultaDest.asmx', '1.01'), (144, 37, 'AN/NfeDownloadNF.asmx', '1.00'),
               (144, 39, 'AN/RecepcaoEvento.asmx', '1.00'))
       s (tipodocumento, servico, asmx, versao)
ON CONFLICT DO NOTHING;

-- The virtual contingency services (SVC-AN and SVC-RS for NF-e, SVC-SP and SVC-RS for CT-e) at the
-- same stand-in, under their own paths.
INSERT INTO public.servicovirtualcontingencia_servico
    (codigo, tipodocumento, servicodocumentoeletronico, urlwebservicedocumentoeletronicoproducao,
     urlwebservicedocumentoeletronicohomologacao)
SELECT v.codigo, s.tipodocumento, s.servicodocumentoeletronico,
       replace(s.urlwebservicedocumentoeletronicohomologacao, '/Sefaz/', '/Sefaz/' || v.codigo || '/'),
       replace(s.urlwebservicedocumentoeletronicohomologacao, '/Sefaz/', '/Sefaz/' || v.codigo || '/')
  FROM public.estado_parametrodocumentoeletronico s,
       (VALUES ('SVC-AN', 12), ('SVC-RS', 12), ('SVC-SP', 6), ('SVC-RS', 6)) v (codigo, tipodocumento)
 WHERE s.pais = 'BRA' AND s.sigla = 'SP' AND s.tipodocumento = v.tipodocumento AND s.versaolayout IN ('4.00', '3.00')
ON CONFLICT DO NOTHING;
