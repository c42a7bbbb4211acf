-- Apisul, administrator 3 of the electronic freight payment (PEF): the address of its web service
-- and what its situations stand for. Needs 006_pef.sql (administradorapef_url,
-- administradorapef_situacao).

-- Apisul's integration service (Integracao, SOAP), asked for as operation 10 (Operacao.WsApisul)
-- in both environments (1 production, 2 homologation): its stand-in (stubs/ApisulPef) on this machine.
INSERT INTO public.administradorapef_url (administradorapef, ambiente, operacao, url)
SELECT 3, a.ambiente, 10, 'http://127.0.0.1:8080/ApisulPef/Integracao.asmx'
  FROM (VALUES (1), (2)) a (ambiente)
ON CONFLICT (administradorapef, ambiente, operacao) DO UPDATE SET url = excluded.url;

-- Apisul's situations (the names of its StatusViagem and StatusPagamento) in layout version 1.0,
-- the version the company's configuration (administradorapef_configuracao.versao) names.
-- The trip's (tipo 1): Pendente 1 waiting, Declarada 2 issued, Encerrada 3 closed, Cancelada 4
-- cancelled. The payment's: Pendente 1 waiting, Aprovado 2 in processing, Pago 3 paid, Cancelado 4
-- cancelled, Recusado 1 waiting again (to be paid once more); as the instalment's own (tipo 2),
-- and under tipo 1 too, which is what the instalment's lookup (BLL.PEF.Parcela.ObterSituacaoInterna)
-- reads (its Pendente is the trip's, with the same situation).
INSERT INTO public.administradorapef_situacao (administradorapef, versao, tipo, situacaoadministradora, situacaointerna)
SELECT 3, '1.0', s.tipo, s.situacaoadministradora, s.situacaointerna
  FROM (VALUES (1, 'Pendente', '1'), (1, 'Declarada', '2'), (1, 'Encerrada', '3'), (1, 'Cancelada', '4'),
               (1, 'Aprovado', '2'), (1, 'Pago', '3'), (1, 'Cancelado', '4'), (1, 'Recusado', '1'),
               (2, 'Pendente', '1'), (2, 'Aprovado', '2'), (2, 'Pago', '3'), (2, 'Cancelado', '4'), (2, 'Recusado', '1'))
       s (tipo, situacaoadministradora, situacaointerna)
ON CONFLICT DO NOTHING;
