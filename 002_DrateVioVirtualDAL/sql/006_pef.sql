-- Electronic freight payment (PEF): the freight contracts (pagamentoeletronicofrete) sent to a
-- payment administrator (1 GPS Pamcary, 2 DbTrans, 3 Apisul, 4 eFrete), their composition, their
-- instalments (the payables of contaapagar), the files and messages exchanged, the parties and
-- vehicles they name, and each company's setup and the addresses of the administrators' services.
-- Situations of a contract (situacaointerno): 1 waiting to be sent, 2 issued (with its CIOT),
-- 3 closed, 4 cancelled, 5 on its way.

-- The contract's own data: administrator, parties, vehicles, trip and values.
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS administradorapef int;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS viagem int NOT NULL DEFAULT 0;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS agregado int NOT NULL DEFAULT 0;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS efreteemissaogratuita int NOT NULL DEFAULT 0;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS cnpjcpfcodigocontratado varchar;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS cnpjcpfcodigomotorista varchar;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS cnpjcpfcodigodestinatario varchar;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS placaveiculo varchar;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS placacarreta1 varchar;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS placacarreta2 varchar;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS placacarreta3 varchar;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS dtprevisaosaida timestamp;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS dtprevisaochegada timestamp;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS codigoibgecidadeorigem int;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS codigoibgecidadedestino int;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS pesototalcarga numeric(15,3) NOT NULL DEFAULT 0;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS valortotalfrete numeric(15,2) NOT NULL DEFAULT 0;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS valortotalinss numeric(15,2) NOT NULL DEFAULT 0;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS valortotalirrf numeric(15,2) NOT NULL DEFAULT 0;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS valortotalsestsenat numeric(15,2) NOT NULL DEFAULT 0;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS valortotalpedagio numeric(15,2) NOT NULL DEFAULT 0;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS valortotaltarifasaque numeric(15,2) NOT NULL DEFAULT 0;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS valortotaltarifatransferencia numeric(15,2) NOT NULL DEFAULT 0;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS qtdtransacaotarifasaque int NOT NULL DEFAULT 0;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS qtdtransacaotarifatransferencia int NOT NULL DEFAULT 0;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS numeroprotocoloabertura varchar;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS numeroprotocoloencerramento varchar;
ALTER TABLE public.pagamentoeletronicofrete ADD COLUMN IF NOT EXISTS numeroprotocolocancelamento varchar;

-- The documents the contract pays for: trip manifests (23) and freight bills (6).
CREATE TABLE IF NOT EXISTS public.pagamentoeletronicofrete_composicao (
    grupo                        int    NOT NULL,
    empresa                      int    NOT NULL,
    sequencia                    bigint NOT NULL,
    sequenciacomposicao          int    NOT NULL,
    tipodocumento                int    NOT NULL,
    grupodocumento               int    NOT NULL,
    empresadocumento             int    NOT NULL,
    filialdocumento              int    NOT NULL,
    unidadedocumento             int    NOT NULL,
    diferenciadornumerodocumento int    NOT NULL,
    seriedocumento               int    NOT NULL,
    numerodocumento              int    NOT NULL,
    PRIMARY KEY (grupo, empresa, sequencia, sequenciacomposicao)
);

-- The credits and debits of the freight (tipo 1 credit, 2 debit).
CREATE TABLE IF NOT EXISTS public.pagamentoeletronicofrete_valor (
    grupo          int           NOT NULL,
    empresa        int           NOT NULL,
    sequencia      bigint        NOT NULL,
    sequenciavalor int           NOT NULL,
    tipoitemfrete  varchar,
    tipo           int           NOT NULL,
    valor          numeric(15,2) NOT NULL,
    situacao       int           NOT NULL DEFAULT 1,
    reduzido       int,
    historico      int,
    centrocusto    int,
    PRIMARY KEY (grupo, empresa, sequencia, sequenciavalor)
);

-- The files sent to and received from the administrator, by operation (Types.PEF.Enums.TipoProcessamento).
CREATE TABLE IF NOT EXISTS public.pagamentoeletronicofrete_arquivo (
    grupo             int       NOT NULL,
    empresa           int       NOT NULL,
    sequencia         bigint    NOT NULL,
    sequenciaarquivo  int       NOT NULL,
    operacao          int       NOT NULL,
    administradorapef int       NOT NULL,
    arquivoenvio      text,
    arquivoretorno    text,
    dtinc             timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (grupo, empresa, sequencia, sequenciaarquivo)
);

-- The messages of the administrator's answers.
CREATE TABLE IF NOT EXISTS public.pagamentoeletronicofrete_retorno (
    grupo             int       NOT NULL,
    empresa           int       NOT NULL,
    sequencia         bigint    NOT NULL,
    sequenciaretorno  int       NOT NULL,
    tipoprocessamento int,
    mensagem          text,
    dtinc             timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (grupo, empresa, sequencia, sequenciaretorno)
);

-- The payables; those with a sequenciapef are the contract's instalments, with how they are paid
-- (tipocalculo Types.Enums.TipoCalculo, tipoparcela 1 advance 2 balance, formapagamento 1 account
-- 2 card) and their situation at the administrator (situacaopefinterno 1 waiting, 2 in
-- processing, 3 paid).
CREATE TABLE IF NOT EXISTS public.contaapagar (
    grupo                     int           NOT NULL,
    empresa                   int           NOT NULL,
    filial                    int           NOT NULL,
    unidade                   int           NOT NULL,
    sequencia                 int           NOT NULL,
    sequenciapef              bigint,
    dtvencimento              timestamp,
    valor                     numeric(15,2) NOT NULL,
    dtpagamento               timestamp,
    situacaopefinterno        int,
    situacaopefadministradora varchar,
    idparcelapef              bigint,
    usuariomarcacao           int,
    observacao                text,
    tipocalculo               int,
    tipoparcela               int,
    formapagamento            int,
    banco                     int,
    agencia                   varchar,
    digitoagencia             varchar,
    conta                     varchar,
    digitoconta               varchar,
    tipoconta                 int,
    agenciasemdigito          varchar,
    contasemdigito            varchar,
    numerocartao              varchar,
    valeabastecimento         int NOT NULL DEFAULT 0,
    PRIMARY KEY (grupo, empresa, filial, unidade, sequencia)
);

-- People and companies, by their CNPJ, CPF or code.
CREATE TABLE IF NOT EXISTS public.cadastro (
    codigo        varchar NOT NULL,
    tipo          int     NOT NULL DEFAULT 1,
    fone          varchar,
    razaosocial   varchar,
    nomefantasia  varchar,
    pais          varchar,
    uf            varchar,
    cidade        varchar,
    fonesemddd    varchar,
    dddfone       varchar,
    celularsemddd varchar,
    dddcelular    varchar,
    endereco      varchar,
    numero        int,
    complemento   varchar,
    bairro        varchar,
    cep           int,
    dddfax        varchar,
    faxsemddd     varchar,
    email         varchar,
    dtnascimento  timestamp,
    numerorntrc   varchar,
    PRIMARY KEY (codigo)
);

-- The continuation of a registration: a driver's licence (CNH) number.
CREATE TABLE IF NOT EXISTS public.cadastro_continua (
    codigo                            varchar NOT NULL,
    numeroregistrocarteirahabilitacao varchar,
    PRIMARY KEY (codigo)
);

-- Vehicles by plate, with their owner (CNPJ/CPF), registration, capacities, plate city, brand,
-- model and type; and the brands, models and types (with the axle count) they name.
CREATE TABLE IF NOT EXISTS public.veiculo (
    placa              varchar NOT NULL,
    proprietario       varchar,
    numerochassi       varchar,
    codigorenavam      varchar,
    anofabricacao      int,
    anomodelo          int,
    capacidadecarga    numeric,
    capacidadem3       numeric,
    tara               numeric,
    paisemplacamento   varchar,
    ufemplacamento     varchar,
    cidadeemplacamento varchar,
    corcabine          varchar,
    marcaveiculo       varchar,
    modeloveiculo      varchar,
    tipoveiculo        varchar,
    PRIMARY KEY (placa)
);

CREATE TABLE IF NOT EXISTS public.marcaveiculo (
    codigo    varchar NOT NULL,
    descricao varchar,
    PRIMARY KEY (codigo)
);

CREATE TABLE IF NOT EXISTS public.marcaveiculo_modelo (
    marcaveiculo varchar NOT NULL,
    codigo       varchar NOT NULL,
    descricao    varchar,
    PRIMARY KEY (marcaveiculo, codigo)
);

CREATE TABLE IF NOT EXISTS public.tipoveiculo (
    codigo          varchar NOT NULL,
    quantidadeeixos int,
    PRIMARY KEY (codigo)
);

-- Cities and their IBGE codes.
CREATE TABLE IF NOT EXISTS public.cidade_parametro (
    pais       varchar NOT NULL,
    uf         varchar NOT NULL,
    nome       varchar NOT NULL,
    codigoibge int,
    PRIMARY KEY (pais, uf, nome)
);

-- The system's own registration data: the integrator hash eFrete gave it.
CREATE TABLE IF NOT EXISTS public.aboutjetclass (
    codigo     int NOT NULL,
    efretehash varchar,
    PRIMARY KEY (codigo)
);
INSERT INTO public.aboutjetclass (codigo, efretehash) VALUES (1, 'DRATEVIO-INTEGRADOR') ON CONFLICT DO NOTHING;

-- A company's setup of an administrator: layout version, environment (1 production, 2
-- homologation), signing certificate and login.
CREATE TABLE IF NOT EXISTS public.administradorapef_configuracao (
    administradorapef              int NOT NULL,
    grupo                          int NOT NULL,
    empresa                        int NOT NULL,
    versao                         varchar,
    ambienteemissao                int NOT NULL DEFAULT 2,
    numeroserialcertificadodigital varchar,
    loginid                        varchar,
    loginusuario                   varchar,
    loginsenha                     varchar,
    PRIMARY KEY (administradorapef, grupo, empresa)
);

-- The administrators' situations and the contract's own, per layout version (the DAL reads tipo 1).
CREATE TABLE IF NOT EXISTS public.administradorapef_situacao (
    administradorapef      int     NOT NULL,
    versao                 varchar NOT NULL,
    tipo                   int     NOT NULL,
    situacaoadministradora varchar NOT NULL,
    situacaointerna        varchar NOT NULL,
    PRIMARY KEY (administradorapef, versao, tipo, situacaoadministradora)
);

-- The addresses of the administrators' services by environment and operation
-- (Types.PEF.Enums.Operacao); eFrete's point at its stand-in on this machine.
CREATE TABLE IF NOT EXISTS public.administradorapef_url (
    administradorapef int     NOT NULL,
    ambiente          int     NOT NULL,
    operacao          int     NOT NULL,
    url               varchar NOT NULL,
    PRIMARY KEY (administradorapef, ambiente, operacao)
);
INSERT INTO public.administradorapef_url (administradorapef, ambiente, operacao, url)
SELECT 4, a.ambiente, s.operacao, 'http://127.0.0.1:8080/EFrete/' || s.asmx
  FROM (VALUES (1), (2)) a (ambiente),
       (VALUES (1, 'PefService.asmx'), (2, 'PefService.asmx'), (3, 'LogonService.asmx'), (4, 'MotoristasService.asmx'),
               (5, 'ProprietariosService.asmx'), (6, 'ProprietariosService.asmx'), (7, 'VeiculosService.asmx')) s (operacao, asmx)
ON CONFLICT DO NOTHING;

-- The administrator of a contract.
CREATE OR REPLACE FUNCTION public.fnc_pagamentoeletronicofrete_obteradminsitradora(pgrupo int, pempresa int, psequencia bigint)
RETURNS int LANGUAGE sql STABLE AS $$
    SELECT administradorapef FROM public.pagamentoeletronicofrete WHERE grupo = pgrupo AND empresa = pempresa AND sequencia = psequencia;
$$;

-- The goods of the freight bills: what they carry and how their freight is computed.
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS peso numeric(15,3);
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS quantidade numeric(15,3);
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS valormercadoria numeric(15,2);
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS especiemercadoria varchar;
ALTER TABLE public.conhecimento ADD COLUMN IF NOT EXISTS codigoomanaturezamercadoria varchar;

-- The freight bills composed in a contract, with their goods and parties.
CREATE OR REPLACE FUNCTION public.fnc_pef_select_documentos(pgrupo int, pempresa int, psequencia bigint)
RETURNS TABLE (grupo int, empresa int, filial int, unidade int, diferenciadornumero int, cnpjcpfcodigoemissor varchar,
               dtemissao timestamp, serie int, seriesigla varchar, numero int, tipodocumento int, peso numeric,
               quantidade numeric, valormercadoria numeric, especiemercadoria varchar, codigoomanaturezamercadoria varchar,
               remetente varchar, destinatario varchar, consignatario varchar, tipocadastroremetente int, expedidor varchar,
               tipocadastrodestinatario int, recebedor varchar)
LANGUAGE sql STABLE AS $$
    SELECT c.grupo, c.empresa, c.filial, c.unidade, c.diferenciadornumero, NULL::varchar, c.dtemissao, c.serie,
           c.serie::varchar, c.numero, 6, c.peso, c.quantidade, c.valormercadoria, c.especiemercadoria,
           c.codigoomanaturezamercadoria, c.remetente, c.destinatario, c.consignatario, r.tipo, c.expedidor, d.tipo, c.recebedor
      FROM public.pagamentoeletronicofrete_composicao p
      JOIN public.conhecimento c ON c.grupo = p.grupodocumento AND c.empresa = p.empresadocumento AND c.filial = p.filialdocumento
       AND c.unidade = p.unidadedocumento AND c.diferenciadornumero = p.diferenciadornumerodocumento AND c.serie = p.seriedocumento
       AND c.numero = p.numerodocumento
      LEFT JOIN public.cadastro r ON r.codigo = c.remetente
      LEFT JOIN public.cadastro d ON d.codigo = c.destinatario
     WHERE p.grupo = pgrupo AND p.empresa = pempresa AND p.sequencia = psequencia AND p.tipodocumento = 6
     ORDER BY p.sequenciacomposicao;
$$;

-- The invoices a freight bill carries.
CREATE TABLE IF NOT EXISTS public.conhecimento_notafiscal (
    grupo                        int     NOT NULL,
    empresa                      int     NOT NULL,
    filial                       int     NOT NULL,
    unidade                      int     NOT NULL,
    diferenciadornumero          int     NOT NULL,
    serie                        int     NOT NULL,
    numero                       int     NOT NULL,
    sequencia                    int     NOT NULL,
    numeronotafiscal             int     NOT NULL,
    serienotafiscal              varchar,
    dtemissaonotafiscal          timestamp,
    valortotal                   numeric(15,2) NOT NULL DEFAULT 0,
    valormercadoriaporunidade    numeric(15,4) NOT NULL DEFAULT 0,
    codigoomanaturezamercadoria  varchar,
    especiemercadoria            varchar,
    unidademedidamercadoria      int NOT NULL DEFAULT 1,
    tipocalculo                  int NOT NULL DEFAULT 1,
    valorfreteunidademercadoria  numeric(15,4) NOT NULL DEFAULT 0,
    quantidademercadoriaembarque numeric(15,3) NOT NULL DEFAULT 0,
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, sequencia)
);

-- The invoices of the freight bills of a contract, each with its freight bill (origem) and the
-- composition entry it came through.
CREATE OR REPLACE FUNCTION public.fnc_pef_select_notasfiscais(pgrupo int, pempresa int, psequencia bigint)
RETURNS TABLE (tipodocumentoorigem int, grupoorigem int, empresaorigem int, filialorigem int, unidadeorigem int,
               diferenciadornumeroorigem int, serieorigem int, numeroorigem int, numeronotafiscal int, serienotafiscal varchar,
               dtemissaonotafiscal timestamp, valortotal numeric, valormercadoriaporunidade numeric, codigoomanaturezamercadoria varchar,
               especiemercadoria varchar, unidademedidamercadoria int, tipocalculo int, valorfreteunidademercadoria numeric,
               quantidademercadoriaembarque numeric, tipodocumentocomposicao int, grupocomposicao int, empresacomposicao int,
               filialcomposicao int, unidadecomposicao int, diferenciadornumerocomposicao int, seriecomposicao int, numerocomposicao int)
LANGUAGE sql STABLE AS $$
    SELECT 6, n.grupo, n.empresa, n.filial, n.unidade, n.diferenciadornumero, n.serie, n.numero, n.numeronotafiscal,
           n.serienotafiscal, n.dtemissaonotafiscal, n.valortotal, n.valormercadoriaporunidade, n.codigoomanaturezamercadoria,
           n.especiemercadoria, n.unidademedidamercadoria, n.tipocalculo, n.valorfreteunidademercadoria,
           n.quantidademercadoriaembarque, p.tipodocumento, p.grupodocumento, p.empresadocumento, p.filialdocumento,
           p.unidadedocumento, p.diferenciadornumerodocumento, p.seriedocumento, p.numerodocumento
      FROM public.pagamentoeletronicofrete_composicao p
      JOIN public.conhecimento_notafiscal n ON n.grupo = p.grupodocumento AND n.empresa = p.empresadocumento
       AND n.filial = p.filialdocumento AND n.unidade = p.unidadedocumento AND n.diferenciadornumero = p.diferenciadornumerodocumento
       AND n.serie = p.seriedocumento AND n.numero = p.numerodocumento
     WHERE p.grupo = pgrupo AND p.empresa = pempresa AND p.sequencia = psequencia AND p.tipodocumento = 6
     ORDER BY p.sequenciacomposicao, n.sequencia;
$$;

-- The instalments of a contract, with how each is paid.
CREATE OR REPLACE FUNCTION public.fnc_pef_select_parcelas(pgrupo int, pempresa int, psequencia bigint)
RETURNS TABLE (grupo int, empresa int, filial int, unidade int, sequenciacontaapagar int, dtvencimento timestamp, valor numeric,
               idparcelapef bigint, tipocalculo int, situacaopefadministradora varchar, situacaopefinterno int, valeabastecimento int,
               tipoparcela int, formapagamento int, banco int, agencia varchar, digitoagencia varchar, conta varchar, digitoconta varchar,
               tipoconta int, agenciasemdigito varchar, contasemdigito varchar, numerocartao varchar)
LANGUAGE sql STABLE AS $$
    SELECT c.grupo, c.empresa, c.filial, c.unidade, c.sequencia, c.dtvencimento, c.valor, c.idparcelapef, c.tipocalculo,
           c.situacaopefadministradora, COALESCE(c.situacaopefinterno, 1), c.valeabastecimento, c.tipoparcela, c.formapagamento,
           c.banco, c.agencia, c.digitoagencia, c.conta, c.digitoconta, c.tipoconta, c.agenciasemdigito, c.contasemdigito, c.numerocartao
      FROM public.contaapagar c
     WHERE c.grupo = pgrupo AND c.empresa = pempresa AND c.sequenciapef = psequencia
     ORDER BY c.dtvencimento, c.sequencia;
$$;

-- The freight items of a contract.
CREATE OR REPLACE FUNCTION public.fnc_pef_select_frete_itens(pgrupo int, pempresa int, psequencia bigint)
RETURNS TABLE (grupo int, empresa int, sequenciapef bigint, sequenciavalor int, tipoitemfrete varchar, tipo int, valor numeric,
               situacao int, reduzido int, historico int, centrocusto int)
LANGUAGE sql STABLE AS $$
    SELECT v.grupo, v.empresa, v.sequencia, v.sequenciavalor, v.tipoitemfrete, v.tipo, v.valor, v.situacao, v.reduzido,
           v.historico, v.centrocusto
      FROM public.pagamentoeletronicofrete_valor v
     WHERE v.grupo = pgrupo AND v.empresa = pempresa AND v.sequencia = psequencia
     ORDER BY v.sequenciavalor;
$$;
