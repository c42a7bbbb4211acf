-- The maintenance schema: services, their parameters and their log.
CREATE SCHEMA IF NOT EXISTS manutencao;

-- Creates the maintenance tables that do not exist yet (services call it at start).
CREATE OR REPLACE FUNCTION manutencao.fnc_schema_manutencao()
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    CREATE TABLE IF NOT EXISTS manutencao.gerenciamentoservico (
        codigoservico int          PRIMARY KEY,
        nome          varchar(60)  NOT NULL,
        descricao     varchar(255)
    );
    CREATE TABLE IF NOT EXISTS manutencao.gerenciamentoservico_parametro (
        codigoservico      int          NOT NULL REFERENCES manutencao.gerenciamentoservico,
        nomeparametro      varchar(60)  NOT NULL,
        descricaoparametro varchar(255),
        formatoparametro   int          NOT NULL,
        valorparametro     text,
        lista              int          NOT NULL DEFAULT 2,
        visivel            int          NOT NULL DEFAULT 1,
        PRIMARY KEY (codigoservico, nomeparametro)
    );
    CREATE TABLE IF NOT EXISTS manutencao.gerenciamentoservico_parametro_lista (
        sequencia      bigserial    PRIMARY KEY,
        codigoservico  int          NOT NULL,
        nomeparametro  varchar(60)  NOT NULL,
        valorparametro text,
        FOREIGN KEY (codigoservico, nomeparametro) REFERENCES manutencao.gerenciamentoservico_parametro
    );
    CREATE TABLE IF NOT EXISTS manutencao.logservico (
        sequencia            bigint       PRIMARY KEY,
        codigoservico        int          NOT NULL,
        datahora             timestamp    NOT NULL,
        tipolog              int          NOT NULL,
        rotina               varchar(255),
        mensagem             text,
        contexto             text,
        tipodocumento        int,
        grupo                int,
        empresa              int,
        filial               int,
        unidade              int,
        diferenciadornumero  int,
        serie                int,
        numerosequencia      int,
        cnpjcpfcodigoemissor varchar(20),
        dtemissao            timestamp,
        computador           varchar(255)
    );
END;
$$;

-- The first-run action of a service. No service of this system keeps a first-run action in
-- the database, so there is nothing to run for any code.
CREATE OR REPLACE FUNCTION manutencao.fnc_acao_servico(pcodigoservico int)
RETURNS void LANGUAGE sql AS $$ SELECT; $$;

DO $$ BEGIN PERFORM manutencao.fnc_schema_manutencao(); END $$;
