-- Electronic freight payment (PEF) through DbTrans (Rodocred, administradorapef 2): what its
-- request files (BLL.PEF.DbTrans.DbTrans) read beyond the core tables of 006_pef.sql, how
-- Rodocred's situations map to the system's own, and the address of its web service.

-- A vehicle as Rodocred registers it: Rodocred's code of its type, its axles and its wheels
-- (tiporodagem 1 single, 2 dual).
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS tipoveiculodbtrans int;
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS quantidadeeixos int;
ALTER TABLE public.veiculo ADD COLUMN IF NOT EXISTS tiporodagem int;

-- A driver's licence number (CNH).
ALTER TABLE public.cadastro ADD COLUMN IF NOT EXISTS numerocnh varchar;

-- Rodocred's situations (layout version 1.0) and the system's own that they stand for, read by
-- the contract's and the instalment's queries (tipo 1 for both):
-- - a trip's (SituacaoViagem): open, scheduled and programmed trips are issued (2), a trip under
--   way is on its way (5), a closed one closed (3), a cancelled one cancelled (4);
-- - a trip operation's, that is an instalment's (SituacaoOperacaoViagem): pending (Pendente: 1
--   waiting), released for payment (Liberada: 2 in processing), performed (Realizada: 3 paid),
--   cancelled (Cancelada, as a trip: 4).
INSERT INTO public.administradorapef_situacao (administradorapef, versao, tipo, situacaoadministradora, situacaointerna)
VALUES (2, '1.0', 1, 'EmAberto', '2'),
       (2, '1.0', 1, 'Agendada', '2'),
       (2, '1.0', 1, 'Programada', '2'),
       (2, '1.0', 1, 'EmAndamento', '5'),
       (2, '1.0', 1, 'Encerrada', '3'),
       (2, '1.0', 1, 'Cancelada', '4'),
       (2, '1.0', 1, 'Pendente', '1'),
       (2, '1.0', 1, 'Liberada', '2'),
       (2, '1.0', 1, 'Realizada', '3')
ON CONFLICT DO NOTHING;

-- Rodocred's web service, one address for the login and the trips (operation 8, ManterOperacao)
-- and for the registers, cancellations, queries and trip operations (9, ManterCadastro), in both
-- environments (1 production, 2 homologation): its stand-in on this machine.
INSERT INTO public.administradorapef_url (administradorapef, ambiente, operacao, url)
SELECT 2, a.ambiente, o.operacao, 'http://127.0.0.1:8080/DbTrans/Rodocred.asmx'
  FROM (VALUES (1), (2)) a (ambiente), (VALUES (8), (9)) o (operacao)
ON CONFLICT DO NOTHING;
