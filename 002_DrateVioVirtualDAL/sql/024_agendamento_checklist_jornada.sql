-- Scheduling, checklists and driving hours of the mobile application: the workshop bookings and days off
-- that drivers ask for (DAL.PelvivioAgendamento), the vehicles' checklists (DAL.PelvivioCheckList: questionnaires,
-- their questions and answers, the evaluations of a vehicle and their answers) and the drivers' working hours
-- (DAL.Jornada: the mobile users and their setup, the company's names of the hours' events, the occurrences a driver
-- may record, the events and occurrences recorded).

-- Users of the mobile application: a driver logs in with his login or CPF (cnpjcpfcodigoausuarioexterno).
ALTER TABLE public.usuario ADD COLUMN IF NOT EXISTS grupo integer;
ALTER TABLE public.usuario ADD COLUMN IF NOT EXISTS empresa integer;
ALTER TABLE public.usuario ADD COLUMN IF NOT EXISTS filial integer;
ALTER TABLE public.usuario ADD COLUMN IF NOT EXISTS unidade integer;
ALTER TABLE public.usuario ADD COLUMN IF NOT EXISTS loginusuario varchar;
ALTER TABLE public.usuario ADD COLUMN IF NOT EXISTS senha varchar;
ALTER TABLE public.usuario ADD COLUMN IF NOT EXISTS cnpjcpfcodigoausuarioexterno varchar;

-- What the mobile application offers a user (1 yes, 2 no).
CREATE TABLE IF NOT EXISTS public.usuario_configuracao (
    usuario                      integer NOT NULL PRIMARY KEY,
    avamobileutilizadistribuicao integer NOT NULL DEFAULT 2,
    avamobileutilizajornada      integer NOT NULL DEFAULT 2,
    avamobileutilizachecklist    integer NOT NULL DEFAULT 2,
    avamobileutilizachat         integer NOT NULL DEFAULT 2,
    avamobileutilizaagendamento  integer NOT NULL DEFAULT 2
);

-- The company's names of the working hours' events and whether each needs a vehicle (1 yes, 2 no).
DO $$
DECLARE
    e text;
BEGIN
    FOREACH e IN ARRAY ARRAY['iniciodedirecao', 'paradaparadescanso', 'paradaparaintervalo', 'paradaparaespera', 'reiniciodeviagem',
                             'fimdejornada', 'iniciodejornada', 'fimdedirecao', 'paradaparaabastecimento'] LOOP
        EXECUTE format('ALTER TABLE public.empresa_configuracao ADD COLUMN IF NOT EXISTS descricaotipojornada%s varchar', e);
        EXECUTE format('ALTER TABLE public.empresa_configuracao ADD COLUMN IF NOT EXISTS obrigatorioveiculojornada%s integer NOT NULL DEFAULT 2', e);
    END LOOP;
END $$;

-- Occurrences (delivery and trip events); avamobileadicionarocorrenciaeventosjornada 1: offered among the hours' events.
CREATE TABLE IF NOT EXISTS public.ocorrencia (
    grupo                                      integer NOT NULL,
    empresa                                    integer NOT NULL,
    codigo                                     integer NOT NULL,
    descricao                                  varchar,
    realizareentrega                           integer NOT NULL DEFAULT 2,
    ocorrenciapadraoentregamobile              integer NOT NULL DEFAULT 2,
    avamobilemaximoimagem                      integer,
    avamobileobrigatorioimagem                 integer NOT NULL DEFAULT 2,
    avamobileenviaimagem                       integer NOT NULL DEFAULT 2,
    avamobiledescricaoocorrenciaeventojornada  varchar,
    avamobileadicionarocorrenciaeventosjornada integer NOT NULL DEFAULT 2,
    ativoinativo                               integer NOT NULL DEFAULT 1,
    PRIMARY KEY (grupo, empresa, codigo)
);

-- The working hours' events a driver records (tipojornada: the event, as empresa_configuracao names them).
CREATE TABLE IF NOT EXISTS public.jornadamotorista (
    grupo       integer   NOT NULL,
    empresa     integer   NOT NULL,
    sequencia   bigint    NOT NULL,
    motorista   varchar   NOT NULL,
    veiculo     varchar,
    carreta     varchar,
    tipojornada integer   NOT NULL,
    dtjornada   timestamp NOT NULL,
    latitude    numeric(12,8),
    longitude   numeric(12,8),
    dtinc       timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (grupo, empresa, sequencia)
);

-- Records an event of a driver's hours: the driver registered in the company (cadastro_vinculo_parametro), the vehicle,
-- when given, registered (public.veiculo); an event already recorded (same driver, moment and kind) is not repeated.
-- Answers the event's row, none when refused.
CREATE OR REPLACE FUNCTION public.fnc_jornadamotorista_incluir(pgrupo int, pempresa int, pveiculo varchar, pcarreta varchar,
    ptipojornada int, pdtjornada timestamp, pmotorista varchar, platitude numeric, plongitude numeric)
RETURNS SETOF public.jornadamotorista LANGUAGE plpgsql AS $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM public.cadastro_vinculo_parametro c WHERE c.grupo = pgrupo AND c.empresa = pempresa AND c.cnpjcpfcodigo = pmotorista)
       OR (coalesce(pveiculo, '') <> '' AND NOT EXISTS (SELECT 1 FROM public.veiculo v WHERE v.placa = pveiculo)) THEN
        RETURN;
    END IF;
    RETURN QUERY SELECT * FROM public.jornadamotorista j WHERE j.grupo = pgrupo AND j.empresa = pempresa AND j.motorista = pmotorista
                    AND j.dtjornada = pdtjornada AND j.tipojornada = ptipojornada;
    IF FOUND THEN
        RETURN;
    END IF;
    RETURN QUERY INSERT INTO public.jornadamotorista (grupo, empresa, sequencia, motorista, veiculo, carreta, tipojornada, dtjornada, latitude, longitude)
        VALUES (pgrupo, pempresa, public.fnc_sequence('jornadamotorista', pgrupo, pempresa, NULL, NULL, NULL, NULL), pmotorista,
                nullif(pveiculo, ''), nullif(pcarreta, ''), ptipojornada, pdtjornada, platitude, plongitude)
        RETURNING *;
END $$;

-- The occurrences a driver records among his hours' events.
CREATE TABLE IF NOT EXISTS public.jornadamotorista_ocorrencia (
    grupo        integer   NOT NULL,
    empresa      integer   NOT NULL,
    sequencia    bigint    NOT NULL,
    filial       integer,
    unidade      integer,
    veiculo      varchar,
    motorista    varchar   NOT NULL,
    dtocorrencia timestamp NOT NULL,
    ocorrencia   integer   NOT NULL,
    latitude     numeric(12,8),
    longitude    numeric(12,8),
    dtinc        timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (grupo, empresa, sequencia)
);

-- Records an occurrence of a driver's hours: an active occurrence offered among the hours' events. Answers its row,
-- none when refused.
CREATE OR REPLACE FUNCTION public.fnc_avamobile_jornada_insere_ocorrencia(pgrupo int, pempresa int, pfilial int, punidade int,
    pveiculo varchar, pmotorista varchar, pdtocorrencia timestamp, pocorrencia int, platitude numeric, plongitude numeric)
RETURNS SETOF public.jornadamotorista_ocorrencia LANGUAGE plpgsql AS $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM public.ocorrencia o WHERE o.grupo = pgrupo AND o.empresa = pempresa AND o.codigo = pocorrencia
                      AND o.ativoinativo = 1 AND o.avamobileadicionarocorrenciaeventosjornada = 1) THEN
        RETURN;
    END IF;
    RETURN QUERY INSERT INTO public.jornadamotorista_ocorrencia (grupo, empresa, sequencia, filial, unidade, veiculo, motorista, dtocorrencia,
                                                                 ocorrencia, latitude, longitude)
        VALUES (pgrupo, pempresa, public.fnc_sequence('jornadamotorista_ocorrencia', pgrupo, pempresa, NULL, NULL, NULL, NULL), pfilial, punidade,
                nullif(pveiculo, ''), pmotorista, pdtocorrencia, pocorrencia, platitude, plongitude)
        RETURNING *;
END $$;

-- Workshop bookings of vehicles and trailers (manutencao*: 1 the vehicle needs maintenance, 2 not); origemsolicitacao 1
-- booked by the central, 2 asked for from the mobile application; situacao 1 asked, 2 booked, 3 done, 4 cancelled, 5 refused.
CREATE TABLE IF NOT EXISTS public.agendamentooficina (
    grupo               integer   NOT NULL,
    empresa             integer   NOT NULL,
    filial              integer   NOT NULL,
    unidade             integer   NOT NULL,
    diferenciadornumero integer   NOT NULL,
    numero              integer   NOT NULL,
    motorista           varchar,
    veiculo             varchar,
    manutencaoveiculo   integer   NOT NULL DEFAULT 2,
    carreta1            varchar,
    manutencaocarreta1  integer   NOT NULL DEFAULT 2,
    carreta2            varchar,
    manutencaocarreta2  integer   NOT NULL DEFAULT 2,
    carreta3            varchar,
    manutencaocarreta3  integer   NOT NULL DEFAULT 2,
    dtemissao           timestamp,
    dtagendamento       timestamp,
    observacao          varchar,
    situacao            integer   NOT NULL DEFAULT 1,
    origemsolicitacao   integer   NOT NULL DEFAULT 1,
    dtinc               timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, numero)
);

-- Books a workshop visit that a driver asks for, in the branch and unit of the driver's user; refused (no row) for a
-- driver who is not a user of the company or a vehicle that is not registered.
CREATE OR REPLACE FUNCTION public.fnc_agendamentooficina_incluiregistro(pgrupo int, pempresa int, pcpf varchar, pveiculo varchar,
    pmanutencaoveiculo int, pcarreta1 varchar, pmanutencaocarreta1 int, pcarreta2 varchar, pmanutencaocarreta2 int,
    pcarreta3 varchar, pmanutencaocarreta3 int, pdtemissao timestamp, pobservacao varchar, porigemsolicitacao int)
RETURNS TABLE (filial int, unidade int, diferenciadornumero int, numero int) LANGUAGE plpgsql AS $$
DECLARE
    u public.usuario;
BEGIN
    SELECT * INTO u FROM public.usuario x WHERE x.grupo = pgrupo AND x.empresa = pempresa AND x.cnpjcpfcodigoausuarioexterno = pcpf LIMIT 1;
    IF NOT FOUND OR NOT EXISTS (SELECT 1 FROM public.veiculo v WHERE v.placa = pveiculo) THEN
        RETURN;
    END IF;
    RETURN QUERY INSERT INTO public.agendamentooficina AS a (grupo, empresa, filial, unidade, diferenciadornumero, numero, motorista, veiculo,
            manutencaoveiculo, carreta1, manutencaocarreta1, carreta2, manutencaocarreta2, carreta3, manutencaocarreta3, dtemissao,
            observacao, origemsolicitacao)
        VALUES (pgrupo, pempresa, coalesce(u.filial, 1), coalesce(u.unidade, 1), 1,
                public.fnc_sequence('agendamentooficina', pgrupo, pempresa, coalesce(u.filial, 1), coalesce(u.unidade, 1), 1, NULL)::int,
                pcpf, pveiculo, coalesce(pmanutencaoveiculo, 2), nullif(pcarreta1, ''), coalesce(pmanutencaocarreta1, 2), nullif(pcarreta2, ''),
                coalesce(pmanutencaocarreta2, 2), nullif(pcarreta3, ''), coalesce(pmanutencaocarreta3, 2), pdtemissao, pobservacao, porigemsolicitacao)
        RETURNING a.filial, a.unidade, a.diferenciadornumero, a.numero;
END $$;

-- Days off of drivers (by CPF): asked for (status 2) until the exit is approved (3) or it is cancelled (4).
CREATE TABLE IF NOT EXISTS public.jornada_registrofolga (
    grupo             integer   NOT NULL,
    empresa           integer   NOT NULL,
    sequencia         integer   NOT NULL,
    cpf               varchar   NOT NULL,
    dtinicial         timestamp NOT NULL,
    dtfinal           timestamp NOT NULL,
    observacao        varchar,
    origemsolicitacao integer   NOT NULL DEFAULT 1,
    dtaprovacaosaida  timestamp,
    dtcancelamento    timestamp,
    dtinc             timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (grupo, empresa, sequencia)
);

-- Records the days off a driver asks for from the mobile application; refused (no row) when they end before they
-- start or overlap days off of his not cancelled. Answers the status (2 asked) and the sequence.
CREATE OR REPLACE FUNCTION public.fnc_folga_incluiregistro(pgrupo int, pempresa int, pcpf varchar, pdtinicial timestamp,
    pdtfinal timestamp, pobservacao varchar)
RETURNS TABLE (status int, sequencia int) LANGUAGE plpgsql AS $$
BEGIN
    IF pdtfinal < pdtinicial OR EXISTS (SELECT 1 FROM public.jornada_registrofolga f WHERE f.grupo = pgrupo AND f.empresa = pempresa
                                           AND f.cpf = pcpf AND f.dtcancelamento IS NULL AND f.dtinicial <= pdtfinal AND f.dtfinal >= pdtinicial) THEN
        RETURN;
    END IF;
    RETURN QUERY INSERT INTO public.jornada_registrofolga AS f (grupo, empresa, sequencia, cpf, dtinicial, dtfinal, observacao, origemsolicitacao)
        VALUES (pgrupo, pempresa, public.fnc_sequence('jornada_registrofolga', pgrupo, pempresa, NULL, NULL, NULL, NULL)::int, pcpf,
                pdtinicial, pdtfinal, pobservacao, 2)
        RETURNING 2, f.sequencia;
END $$;

-- Checklists: questionnaires, their questions (tipoitem 1 a choice of answers, 2 a text; respostapadrao: the default
-- answer) and answers, the questionnaires of a vehicle (for a client or any), the evaluations of a vehicle (situacao 1
-- open, 2 finished, with the odometer) and their answers.
CREATE TABLE IF NOT EXISTS public.questionario (
    grupo        integer NOT NULL,
    empresa      integer NOT NULL,
    codigo       integer NOT NULL,
    nome         varchar,
    utilizacao   integer NOT NULL DEFAULT 1,
    ativoinativo integer NOT NULL DEFAULT 1,
    PRIMARY KEY (grupo, empresa, codigo)
);
CREATE TABLE IF NOT EXISTS public.questionario_questao (
    grupo                      integer NOT NULL,
    empresa                    integer NOT NULL,
    questionario               integer NOT NULL,
    sequencia                  integer NOT NULL,
    grupoquestionariodescricao varchar,
    descricao                  varchar NOT NULL,
    complementodescricao       varchar,
    tipoitem                   integer NOT NULL DEFAULT 1,
    obrigatorioobservacao      integer NOT NULL DEFAULT 2,
    obrigatorioimagem          integer NOT NULL DEFAULT 2,
    respostapadrao             integer,
    PRIMARY KEY (grupo, empresa, questionario, sequencia)
);
CREATE TABLE IF NOT EXISTS public.questionario_questao_resposta (
    grupo                 integer NOT NULL,
    empresa               integer NOT NULL,
    questionario          integer NOT NULL,
    sequencia             integer NOT NULL,
    sequenciaresposta     integer NOT NULL,
    descricao             varchar NOT NULL,
    obrigatorioobservacao integer,
    PRIMARY KEY (grupo, empresa, questionario, sequencia, sequenciaresposta)
);
CREATE TABLE IF NOT EXISTS public.veiculo_questionario (
    grupo                integer NOT NULL,
    empresa              integer NOT NULL,
    veiculo              varchar NOT NULL,
    questionario         integer NOT NULL,
    cnpjcpfcodigo        varchar,
    vinculocnpjcpfcodigo integer,
    PRIMARY KEY (grupo, empresa, veiculo, questionario)
);
CREATE TABLE IF NOT EXISTS public.avaliacao (
    grupo             integer   NOT NULL,
    empresa           integer   NOT NULL,
    codigo            integer   NOT NULL,
    questionario      integer   NOT NULL,
    veiculo           varchar   NOT NULL,
    cnpjcpfcodigo     varchar,
    vinculo           integer,
    usuario           integer,
    dtemissao         timestamp NOT NULL DEFAULT now(),
    latitude          numeric(12,8),
    longitude         numeric(12,8),
    situacao          integer   NOT NULL DEFAULT 1,
    dtfinalizacao     timestamp,
    usuariofinalizacao integer,
    observacao        varchar,
    odometro          integer,
    PRIMARY KEY (grupo, empresa, codigo)
);
CREATE TABLE IF NOT EXISTS public.avaliacao_questao (
    grupo      integer   NOT NULL,
    empresa    integer   NOT NULL,
    codigo     integer   NOT NULL,
    sequencia  integer   NOT NULL,
    resposta   integer,
    observacao varchar,
    usuario    integer,
    dtresposta timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (grupo, empresa, codigo, sequencia)
);

-- Opens the evaluation of a vehicle by the questionnaire linked to it (for the client, or for any client), or takes the
-- one still open, and answers its questions, one row per answer offered (a text question: one row without answer),
-- with the vehicle's last odometer. A vehicle without a questionnaire gets one row with erro and its message.
CREATE OR REPLACE FUNCTION public.fnc_dratevioi_avaliacao_incluir(pgrupo int, pempresa int, pveiculo varchar, pcliente varchar,
    pvinculo int, pusuario int, platitude double precision, plongitude double precision)
RETURNS TABLE (grupo int, empresa int, codigo int, sequencia int, sequenciaresposta int, dtemissao varchar, utilizacao int,
               tipoitem int, obrigatorioobservacao int, obrigatorioimagem int, respostapadrao int, grupoquestionariodescricao varchar,
               questaodescricao varchar, questaocomplementodescricao varchar, obrigatorioobservacaoresposta int, respostadescricao varchar,
               veiculo varchar, tipoveiculo int, ultimomarcadorveiculo int, erro boolean, erromensagem varchar)
LANGUAGE plpgsql AS $$
DECLARE
    vq public.veiculo_questionario;
    a public.avaliacao;
BEGIN
    SELECT * INTO vq FROM public.veiculo_questionario x WHERE x.grupo = pgrupo AND x.empresa = pempresa AND x.veiculo = pveiculo
       AND (x.cnpjcpfcodigo = nullif(pcliente, '') OR x.cnpjcpfcodigo IS NULL OR nullif(pcliente, '') IS NULL)
       AND EXISTS (SELECT 1 FROM public.questionario q WHERE q.grupo = x.grupo AND q.empresa = x.empresa AND q.codigo = x.questionario AND q.ativoinativo = 1)
     ORDER BY (x.cnpjcpfcodigo = pcliente) DESC NULLS LAST, x.questionario LIMIT 1;
    IF NOT FOUND THEN
        RETURN QUERY SELECT pgrupo, pempresa, NULL::int, NULL::int, NULL::int, NULL::varchar, NULL::int, NULL::int, NULL::int, NULL::int,
                            NULL::int, NULL::varchar, NULL::varchar, NULL::varchar, NULL::int, NULL::varchar, pveiculo, NULL::int, NULL::int,
                            TRUE, format('Veículo %s sem questionário de checklist', pveiculo)::varchar;
        RETURN;
    END IF;
    SELECT * INTO a FROM public.avaliacao x WHERE x.grupo = pgrupo AND x.empresa = pempresa AND x.veiculo = pveiculo
       AND x.questionario = vq.questionario AND x.situacao = 1 ORDER BY x.codigo DESC LIMIT 1;
    IF NOT FOUND THEN
        INSERT INTO public.avaliacao AS x (grupo, empresa, codigo, questionario, veiculo, cnpjcpfcodigo, vinculo, usuario, latitude, longitude)
        VALUES (pgrupo, pempresa, public.fnc_sequence('avaliacao', pgrupo, pempresa, NULL, NULL, NULL, NULL)::int, vq.questionario, pveiculo,
                coalesce(nullif(pcliente, ''), vq.cnpjcpfcodigo), coalesce(pvinculo, vq.vinculocnpjcpfcodigo), pusuario, platitude, plongitude)
        RETURNING * INTO a;
    END IF;
    RETURN QUERY
    SELECT a.grupo, a.empresa, a.codigo, qq.sequencia, r.sequenciaresposta, to_char(a.dtemissao, 'DD/MM/YYYY HH24:MI')::varchar, q.utilizacao,
           qq.tipoitem, qq.obrigatorioobservacao, qq.obrigatorioimagem, qq.respostapadrao, qq.grupoquestionariodescricao, qq.descricao,
           qq.complementodescricao, r.obrigatorioobservacao, r.descricao, a.veiculo,
           coalesce(nullif(regexp_replace(v.tipoveiculo, '\D', '', 'g'), '')::int, 0),
           coalesce((SELECT max(o.odometro) FROM public.avaliacao o WHERE o.grupo = a.grupo AND o.empresa = a.empresa AND o.veiculo = a.veiculo), 0),
           FALSE, NULL::varchar
      FROM public.questionario q
      JOIN public.questionario_questao qq ON qq.grupo = q.grupo AND qq.empresa = q.empresa AND qq.questionario = q.codigo
      LEFT JOIN public.questionario_questao_resposta r ON r.grupo = qq.grupo AND r.empresa = qq.empresa AND r.questionario = qq.questionario
           AND r.sequencia = qq.sequencia
      LEFT JOIN public.veiculo v ON v.placa = a.veiculo
     WHERE q.grupo = a.grupo AND q.empresa = a.empresa AND q.codigo = a.questionario
     ORDER BY qq.sequencia, r.sequenciaresposta;
END $$;

-- Records (or replaces) the answer to a question of an open evaluation: an answer offered for a choice, none for a
-- text. Answers the answer's row, none when refused.
CREATE OR REPLACE FUNCTION public.fnc_dratevioi_avaliacao_incluir_resposta(pgrupo int, pempresa int, pcodigo int, psequencia int,
    pusuario int, presposta int, pobservacao varchar)
RETURNS SETOF public.avaliacao_questao LANGUAGE plpgsql AS $$
DECLARE
    qq public.questionario_questao;
BEGIN
    SELECT qq2.* INTO qq FROM public.avaliacao a
      JOIN public.questionario_questao qq2 ON qq2.grupo = a.grupo AND qq2.empresa = a.empresa AND qq2.questionario = a.questionario AND qq2.sequencia = psequencia
     WHERE a.grupo = pgrupo AND a.empresa = pempresa AND a.codigo = pcodigo AND a.situacao = 1;
    IF NOT FOUND OR (presposta IS NOT NULL AND NOT EXISTS (SELECT 1 FROM public.questionario_questao_resposta r WHERE r.grupo = qq.grupo
                        AND r.empresa = qq.empresa AND r.questionario = qq.questionario AND r.sequencia = qq.sequencia AND r.sequenciaresposta = presposta))
       OR (presposta IS NULL AND qq.tipoitem = 1) THEN
        RETURN;
    END IF;
    RETURN QUERY INSERT INTO public.avaliacao_questao AS x (grupo, empresa, codigo, sequencia, resposta, observacao, usuario)
        VALUES (pgrupo, pempresa, pcodigo, psequencia, presposta, nullif(pobservacao, ''), pusuario)
        ON CONFLICT (grupo, empresa, codigo, sequencia) DO UPDATE SET resposta = EXCLUDED.resposta, observacao = EXCLUDED.observacao,
            usuario = EXCLUDED.usuario, dtresposta = now()
        RETURNING *;
END $$;

-- Finishes an open evaluation with the vehicle's odometer; answers it, none when it is not open.
CREATE OR REPLACE FUNCTION public.fnc_dratevioi_avaliacao_finalizacao(pgrupo int, pempresa int, pavaliacao int, pusuario int,
    pobservacao varchar, podometro int)
RETURNS SETOF public.avaliacao LANGUAGE sql AS $$
    UPDATE public.avaliacao a SET situacao = 2, dtfinalizacao = now(), usuariofinalizacao = pusuario, observacao = nullif(pobservacao, ''),
           odometro = podometro
     WHERE a.grupo = pgrupo AND a.empresa = pempresa AND a.codigo = pavaliacao AND a.situacao = 1
    RETURNING *;
$$;
