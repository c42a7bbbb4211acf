-- Where each unit prints: printers and forms (report file names) per document type.

-- One row per unit and document type. The form names are report file names (a folder
-- "PRIVADOS/..." marks a private report); which columns a type reads is the print service's rule.
CREATE TABLE IF NOT EXISTS public.unidade_parametro (
    grupo                                   int NOT NULL,
    empresa                                 int NOT NULL,
    filial                                  int NOT NULL,
    unidade                                 int NOT NULL,
    tipodocumento                           int NOT NULL,
    nomeimpressoradocumento                 varchar(255),
    nomeformulario                          varchar(255),
    orientacaopapel                         int NOT NULL DEFAULT 1,
    nomeformulariopef                       varchar(255),
    orientacaopapelpef                      int,
    nomeimpressoradocumentoeletronico       varchar(255),
    nomeformulariodocumentoeletronico       varchar(255),
    orientacaoformulariodocumentoeletronico int NOT NULL DEFAULT 1,
    nomeimpressora1                         varchar(255),
    nomeformulario1                         varchar(255),
    orientacaopapel1                        int NOT NULL DEFAULT 1,
    PRIMARY KEY (grupo, empresa, filial, unidade, tipodocumento)
);

-- The warehouse's label printer and form for volume separation, per unit.
CREATE TABLE IF NOT EXISTS public.wms_configuracaoetiqueta (
    grupo                                 int NOT NULL,
    empresa                               int NOT NULL,
    filial                                int NOT NULL,
    unidade                               int NOT NULL,
    nomeimpressoraetiquetaseparacaovolume varchar(255),
    nomeformularioetiquetaseparacaovolume varchar(255),
    PRIMARY KEY (grupo, empresa, filial, unidade)
);

-- A WMS client's own label printer and form, per unit and document type.
CREATE TABLE IF NOT EXISTS public.cadastro_vinculo_wms (
    grupo                                 int         NOT NULL,
    empresa                               int         NOT NULL,
    filial                                int         NOT NULL,
    unidade                               int         NOT NULL,
    cnpjcpfcodigo                         varchar(20) NOT NULL,
    tipodocumento                         int         NOT NULL,
    nomeimpressoraetiquetaseparacaovolume varchar(255),
    nomeformularioetiquetaseparacaovolume varchar(255),
    PRIMARY KEY (grupo, empresa, filial, unidade, cnpjcpfcodigo, tipodocumento)
);

-- Report files by folder and name (a form name "PRIVADOS/x.rpt" is folder PRIVADOS, name x.rpt),
-- with the file's text, for the print-by-unit job, which keeps a copy of each on disk.
CREATE TABLE IF NOT EXISTS public.relatorio (
    sequencia            bigint       PRIMARY KEY,
    privadopublico       int          NOT NULL DEFAULT 2,
    nomepasta            varchar(255) NOT NULL DEFAULT '',
    nome                 varchar(255) NOT NULL,
    arquivo              text,
    dtcriacaoarquivo     timestamp    NOT NULL DEFAULT now(),
    dtmodificacaoarquivo timestamp    NOT NULL DEFAULT now(),
    dtinc                timestamp    NOT NULL DEFAULT now(),
    dtalt                timestamp,
    versao               varchar(20)
);
