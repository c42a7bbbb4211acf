-- Units and the documents that the print service prints by unit. Each document table's
-- ...impressaautomatica flag is 1 while the document waits for automatic printing, 2 once printed.

-- A unit of a branch; ativoinativo 1 is active.
CREATE TABLE IF NOT EXISTS public.unidade (
    grupo        int          NOT NULL,
    empresa      int          NOT NULL,
    filial       int          NOT NULL,
    codigo       int          NOT NULL,
    descricao    varchar(255),
    ativoinativo int          NOT NULL DEFAULT 1,
    PRIMARY KEY (grupo, empresa, filial, codigo)
);

-- Freight bills (document type 6).
CREATE TABLE IF NOT EXISTS public.conhecimento (
    grupo                          int         NOT NULL,
    empresa                        int         NOT NULL,
    filial                         int         NOT NULL,
    unidade                        int         NOT NULL,
    diferenciadornumero            int         NOT NULL,
    serie                          int         NOT NULL,
    numero                         int         NOT NULL,
    cnpjcpfcodigopagadorfrete      varchar(20),
    codigousuario                  int,
    emissaoeletronica              int         NOT NULL DEFAULT 2,
    dtemissao                      timestamp,
    dtcancelamento                 timestamp,
    conhecimentoimpressaautomatica int,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
);

-- Trip manifests (document type 23).
CREATE TABLE IF NOT EXISTS public.manifesto (
    grupo                       int         NOT NULL,
    empresa                     int         NOT NULL,
    filial                      int         NOT NULL,
    unidade                     int         NOT NULL,
    diferenciadornumero         int         NOT NULL,
    serie                       int         NOT NULL,
    numero                      int         NOT NULL,
    motorista                   varchar(20),
    veiculo                     varchar(20),
    dtemissao                   timestamp,
    dtsaida                     timestamp,
    dtchegada                   timestamp,
    dtcancelamento              timestamp,
    semaforo                    int         NOT NULL DEFAULT 1,
    manifestoimpressaautomatica int,
    codigousuario               int,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
);

-- Charter contracts (document type 24).
CREATE TABLE IF NOT EXISTS public.afretamento (
    grupo                         int         NOT NULL,
    empresa                       int         NOT NULL,
    filial                        int         NOT NULL,
    unidade                       int         NOT NULL,
    diferenciadornumero           int         NOT NULL,
    numero                        int         NOT NULL,
    cnpjcpfcodigoveiculo          varchar(20),
    usuarioemissor                int,
    dtemissao                     timestamp,
    dtcancelamento                timestamp,
    afretamentoimpressaautomatica int,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, numero)
);

-- Electronic manifests, MDF-e (document type 142).
CREATE TABLE IF NOT EXISTS public.manifestoeletronico (
    grupo                    int         NOT NULL,
    empresa                  int         NOT NULL,
    filial                   int         NOT NULL,
    unidade                  int         NOT NULL,
    diferenciadornumero      int         NOT NULL,
    serie                    int         NOT NULL,
    numero                   int         NOT NULL,
    chaveacessomdfe          varchar(44),
    dtemissao                timestamp,
    dtcancelamento           timestamp,
    damdfeimpressaautomatica int,
    codigousuario            int,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
);

-- Electronic freight payments (document type 133), numbered per company.
CREATE TABLE IF NOT EXISTS public.pagamentoeletronicofrete (
    grupo                  int          NOT NULL,
    empresa                int          NOT NULL,
    sequencia              bigint       NOT NULL,
    filial                 int          NOT NULL,
    unidade                int          NOT NULL,
    codigousuario          int,
    dtemissao              timestamp,
    situacaointerno        int,
    situacaoadministradora varchar(20),
    numerociot             varchar(40),
    numeroprotocolo        varchar(40),
    idviagemadministradora varchar(40),
    motivocancelamento     varchar(255),
    dtcancelamento         timestamp,
    dtalt                  timestamp,
    dttransmissao          timestamp,
    pefimpressaautomatica  int,
    integracao             int,
    PRIMARY KEY (grupo, empresa, sequencia)
);

-- Service invoices (document type 10).
CREATE TABLE IF NOT EXISTS public.notafiscalservico (
    grupo                               int         NOT NULL,
    empresa                             int         NOT NULL,
    filial                              int         NOT NULL,
    unidade                             int         NOT NULL,
    cnpjcpfcodigo                       varchar(20) NOT NULL,
    diferenciadornumero                 int         NOT NULL,
    serie                               int         NOT NULL,
    numero                              int         NOT NULL,
    codigousuario                       int,
    emissaoeletronica                   int         NOT NULL DEFAULT 2,
    dtemissao                           timestamp,
    dtcancelamento                      timestamp,
    notafiscalservicoimpressaautomatica int,
    PRIMARY KEY (grupo, empresa, filial, unidade, cnpjcpfcodigo, diferenciadornumero, serie, numero)
);

-- Outgoing invoices (document type 12).
CREATE TABLE IF NOT EXISTS public.notafiscalsaida (
    grupo                             int         NOT NULL,
    empresa                           int         NOT NULL,
    filial                            int         NOT NULL,
    unidade                           int         NOT NULL,
    cnpjcpfcodigoemissor              varchar(20) NOT NULL,
    diferenciadornumero               int         NOT NULL,
    serie                             int         NOT NULL,
    numero                            int         NOT NULL,
    codigousuario                     int,
    emissaoeletronica                 int         NOT NULL DEFAULT 2,
    dtemissao                         timestamp,
    dtcancelamento                    timestamp,
    notafiscalsaidaimpressaautomatica int,
    PRIMARY KEY (grupo, empresa, filial, unidade, cnpjcpfcodigoemissor, diferenciadornumero, serie, numero)
);

-- The warehouse's picking queue (document type 119): rows of one picking (diferenciadornumerosip,
-- numeroseparacaosip) by the same user print one volume-separation label.
CREATE TABLE IF NOT EXISTS public.wms_fila (
    grupo                              int         NOT NULL,
    empresa                            int         NOT NULL,
    filial                             int         NOT NULL,
    unidade                            int         NOT NULL,
    diferenciadornumero                int         NOT NULL,
    numero                             int         NOT NULL,
    cnpjcpfcodigoclientewms            varchar(20),
    diferenciadornumerosip             int,
    numeroseparacaosip                 int,
    usuarioexecutor                    int,
    validado                           int,
    sequenciapallet                    int,
    dtinc                              timestamp   NOT NULL DEFAULT now(),
    separacaovolumeimpressaautomatica  int,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, numero)
);
