/*
 * Runs the data-access classes against a live database through one PelvivioConnection per test,
 * opened with a transaction by Transacao. Each test seeds its own rows with raw SQL through
 * ExecuteNonQuery, drives the DAL or mobile-facing classes, and checks the results through the
 * returned objects or through ExecuteScalar queries on the tables. Every row carries the test's
 * group number, so list results are narrowed with FindAll on Grupo and are not mixed with other
 * data. Values that are checked after RollbackTransaction are first copied into locals, because
 * the rows behind them no longer exist once the transaction is undone.
 */
using System;
using System.Linq;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DbTypes;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.UpperGR;
using Xunit;
using T = DrateVio.Virtual.Types;

namespace DrateVio.Tests
{
    /// <summary>
    /// The DAL classes with no service caller, called as the system's own applications call them, against
    /// the schema of 002_DrateVioVirtualDAL/sql/02*.sql. Groups 85-89; each test works inside a transaction that it
    /// rolls back, the calls that refuse their input last (an error ends the transaction).
    /// </summary>
    public class DalSchemaTests
    {
        /// <summary>
        /// Every test gets its connection from here, so all its writes share one open transaction.
        /// The caller owns the connection and disposes it through its using block, and no test ever
        /// commits.
        /// </summary>
        private static PelvivioConnection Transacao()
        {
            PelvivioConnection conn = new PelvivioConnection();
            conn.BeginTransaction();
            return conn;
        }

        private static Fnc_Portaria_IncluirAlterarDeletar_Envio Acao(T.Portaria p, int acao)
        {
            return new Fnc_Portaria_IncluirAlterarDeletar_Envio { Grupo = p.Grupo, Empresa = p.Empresa, Filial = p.Filial, Unidade = p.Unidade, DiferenciadorNumero = p.DiferenciadorNumero, Numero = p.Numero, Acao = acao };
        }

        [Fact]
        public void PortariaVeiculoMotoristaETipoArquivoDigital()
        {
            using (PelvivioConnection conn = Transacao())
            {
                conn.ExecuteNonQuery("INSERT INTO veiculo (placa) VALUES ('TST8501'), ('TST8502'), ('TST8503') ON CONFLICT DO NOTHING");
                var dal = new Portaria(conn);
                var entradas = new[] {
                    new T.Portaria { Grupo = 85, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Numero = 1, Veiculo = "TST8501", Carreta1 = "TST8502", Motorista = "85000000001", DtChegada = new DateTime(2026, 1, 2, 8, 0, 0), SituacaoCarregamento = 1 },
                    new T.Portaria { Grupo = 85, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Numero = 2, Veiculo = "TST8501", Motorista = "85000000001", DtChegada = new DateTime(2026, 1, 3, 8, 0, 0), DtSaida = new DateTime(2026, 1, 3, 9, 0, 0), SituacaoCarregamento = 2 },
                    new T.Portaria { Grupo = 85, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Numero = 3, Veiculo = "TST8503", Motorista = "85000000001", DtChegada = new DateTime(2026, 1, 4, 8, 0, 0), SituacaoCarregamento = 9 },
                    new T.Portaria { Grupo = 85, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Numero = 4, Veiculo = "TST8503", Motorista = "85000000002" } };
                // Each row is written by Insert first, and the function is then called with acao
                // 1. It must echo that row's Numero back, so the four calls return 1 to 4 in turn.
                foreach (var p in entradas)
                {
                    dal.Insert(p);
                    Assert.Equal(p.Numero, dal.Fnc_Portaria_IncluirAlterarDeletar(Acao(p, 1)));
                }
                // The row is read back, changed and updated, and the function is then called with
                // acao 2. For the first entry it must return 1.
                var lida = dal.Select(85, 1, 1, 1, 1, 1);
                lida.Doca = "D1";
                dal.Update(lida);
                Assert.Equal(1, dal.Fnc_Portaria_IncluirAlterarDeletar(Acao(lida, 2)));
                // A fresh read checks that Doca changed, that both the insert and alteration
                // timestamps are filled, and that the Carreta1 given at insert survived an update
                // that only touched Doca.
                var alterada = dal.Select(85, 1, 1, 1, 1, 1);
                Assert.Equal("D1", alterada.Doca);
                Assert.NotNull(alterada.DtInc);
                Assert.NotNull(alterada.DtAlt);
                Assert.Equal("TST8502", alterada.Carreta1);

                // Entry 3 is the driver's newest, yet entry 2 is expected. TST8503 has only entry
                // 3 and yields no row. The second driver has only entry 4, without DtChegada, and
                // also yields none. For TST8501, entry 2 wins over the older entry 1 and carries
                // its departure time.
                var ultimaMotorista = dal.UltimaPortariaMotorista("85000000001");
                var ultimaVeiculo = dal.UltimaPortariaVeiculo("TST8501");
                Assert.Equal(2, ultimaMotorista.Numero);
                Assert.Equal(2, ultimaVeiculo.Numero);
                Assert.Equal(new DateTime(2026, 1, 3, 9, 0, 0), ultimaVeiculo.DtSaida);
                Assert.False(dal.UltimaPortariaVeiculo("TST8503").HasRow);
                Assert.False(dal.UltimaPortariaMotorista("85000000002").HasRow);
                // The first delete returns Numero 4. The Select that follows shows the row is
                // gone, and a repeated delete returns 0 because nothing matches any more.
                Assert.Equal(4, dal.Fnc_Portaria_IncluirAlterarDeletar(Acao(entradas[3], 3)));
                Assert.False(dal.Select(85, 1, 1, 1, 1, 4).HasRow);
                Assert.Equal(0, dal.Fnc_Portaria_IncluirAlterarDeletar(Acao(entradas[3], 3)));

                // The driver's two links differ in Padrao, and the second driver's only link has
                // AtivoInativo 2.
                var vm = new Veiculo_Motorista(conn);
                vm.Insert(new T.Veiculo_Motorista { Veiculo = "TST8501", Grupo = 85, Empresa = 1, CnpjCpfCodigo = "85000000001", Vinculo = 1, AtivoInativo = 1, Padrao = 2 });
                vm.Insert(new T.Veiculo_Motorista { Veiculo = "TST8503", Grupo = 85, Empresa = 1, CnpjCpfCodigo = "85000000001", Vinculo = 1, AtivoInativo = 1, Padrao = 1 });
                vm.Insert(new T.Veiculo_Motorista { Veiculo = "TST8502", Grupo = 85, Empresa = 1, CnpjCpfCodigo = "85000000002", Vinculo = 1, AtivoInativo = 2, Padrao = 1 });
                // TST8503 is returned because its link has Padrao 1, not TST8501 with Padrao 2.
                // The second driver gets an empty string, not null, because the lookup skips the
                // link with AtivoInativo 2. An input containing a quote must also give an empty
                // string and not break the query.
                Assert.Equal("TST8503", vm.BuscaVeiculoPorMotorista(85, 1, "85000000001"));
                Assert.Equal("", vm.BuscaVeiculoPorMotorista(85, 1, "85000000002"));
                Assert.Equal("", vm.BuscaVeiculoPorMotorista(85, 1, "x'y"));
                Assert.Equal(2, vm.Select("TST8501", 85, 1, "85000000001", 1).Padrao);

                var tipos = new TipoArquivoDigital(conn);
                // Two consecutive GeraSequencia calls for the same group and company must differ
                // by exactly 1. The long values are cast to int because Codigo is an int.
                long c1 = tipos.GeraSequencia(85, 1), c2 = tipos.GeraSequencia(85, 1);
                Assert.Equal(c1 + 1, c2);
                tipos.Insert(new T.TipoArquivoDigital { Grupo = 85, Empresa = 1, Codigo = (int)c1, Descricao = "CNH" });
                // The apostrophe in the description checks that both Insert and
                // SelectByDescription quote their text correctly.
                tipos.Insert(new T.TipoArquivoDigital { Grupo = 85, Empresa = 1, Codigo = (int)c2, Descricao = "Canhoto d'entrega" });
                Assert.Equal("CNH", tipos.Select(85, 1, (int)c1).Descricao);
                Assert.Equal((int)c2, tipos.SelectByDescription(85, 1, "Canhoto d'entrega").Codigo);
                // A lookup with no match returns an object with HasRow false, not null, so callers
                // test HasRow instead of checking for null.
                Assert.False(tipos.SelectByDescription(85, 1, "Outro").HasRow);

                // The plate NUN8599 is never inserted into veiculo. The Portaria Insert still
                // succeeds, but the function refuses the row by raising an error. That error ends
                // the transaction, so this case runs last and the rollback comes before the
                // message check.
                var nunca = new T.Portaria { Grupo = 85, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Numero = 5, Veiculo = "NUN8599", DtChegada = DateTime.Now };
                dal.Insert(nunca);
                // ThrowsAny accepts any exception type. ex.ToString() includes inner exceptions,
                // so the expected text is found even if it sits in a wrapped database error.
                var ex = Assert.ThrowsAny<Exception>(() => dal.Fnc_Portaria_IncluirAlterarDeletar(Acao(nunca, 1)));
                conn.RollbackTransaction();
                Assert.Contains("Veículo NUN8599 não cadastrado", ex.ToString());
            }
        }

        [Fact]
        public void DocumentosEEdi()
        {
            using (PelvivioConnection conn = Transacao())
            {
                // This sequence takes no key arguments. The two values are inserted in reverse
                // order, s2 first, to show that Select returns rows ordered by Sequencia and not
                // in insertion order.
                var refs = new NotaFiscalSaida_Referenciado(conn);
                int s1 = (int)refs.GeraSequencia(), s2 = (int)refs.GeraSequencia();
                // The Tipo 1 reference is identified only by a 44-character access key. The Tipo 2
                // reference instead uses emitter, series, number and issue date, and the asserts
                // check that each set of fields comes back.
                refs.Insert(new T.NotaFiscalSaida_Referenciado { Grupo = 86, Empresa = 1, Filial = 1, Unidade = 1, CnpjCpfCodigoEmissor = "86000000000186", DiferenciadorNumero = 1, Serie = 1, Numero = 10, Sequencia = s2, Tipo = 1, ModeloReferenciado = "55", ChaveAcesso = new string('8', 44), TipoInclusao = 1, DtInc = new DateTime(2026, 2, 1) });
                refs.Insert(new T.NotaFiscalSaida_Referenciado { Grupo = 86, Empresa = 1, Filial = 1, Unidade = 1, CnpjCpfCodigoEmissor = "86000000000186", DiferenciadorNumero = 1, Serie = 1, Numero = 10, Sequencia = s1, Tipo = 2, ModeloReferenciado = "01", CnpjCpfCodigoEmitenteReferenciado = "86111111000100", VinculoEmitenteReferenciado = 3, SerieReferenciado = "A", NumeroReferenciado = 555, DtEmissaoReferenciado = new DateTime(2026, 1, 15), TipoInclusao = 1, DtInc = new DateTime(2026, 2, 1) });
                var lista = refs.Select(86, 1, 1, 1, "86000000000186", 1, 1, 10);
                Assert.Equal(new[] { s1, s2 }, lista.ConvertAll(r => r.Sequencia).ToArray());
                Assert.Equal(555, lista[0].NumeroReferenciado);
                Assert.Equal("86111111000100", lista[0].CnpjCpfCodigoEmitenteReferenciado);
                Assert.Equal(new string('8', 44), lista[1].ChaveAcesso);
                Assert.Equal("A", refs.Select(86, 1, 1, 1, "86000000000186", 1, 1, 10, s1).SerieReferenciado);
                Assert.Null(refs.Select(86, 1, 1, 1, "86000000000186", 1, 1, 11));

                var log = new PagamentoEletronicoFrete_LogEnvio(conn);
                // The log key is group, company, Sequencia and SequenciaLog. Two log lines share
                // one Sequencia, and only the exact pair that was inserted is found.
                log.Insert(new T.PagamentoEletronicoFrete_LogEnvio { Grupo = 86, Empresa = 1, Sequencia = 8601, SequenciaLog = 1 });
                log.Insert(new T.PagamentoEletronicoFrete_LogEnvio { Grupo = 86, Empresa = 1, Sequencia = 8601, SequenciaLog = 2 });
                Assert.True(log.Select(86, 1, 8601, 2).HasRow);
                Assert.False(log.Select(86, 1, 8601, 3).HasRow);

                // Two separate instances draw from the same database sequence, so their values are
                // still consecutive.
                long r1 = new LoteExportacaoEdi_Registro(conn).GeraSequencia(), r2 = new LoteExportacaoEdi_Registro(conn).GeraSequencia();
                Assert.Equal(r1 + 1, r2);
                var par = new LoteExportacaoEdi_Parametro(conn);
                // One lot number from GeraSequencia keys both parameters. Select with three
                // arguments lists them both (Count 2), and the four-argument overload picks a
                // single parameter.
                long lote = par.GeraSequencia();
                par.Insert(new T.LoteExportacaoEdi_Parametro { Grupo = 86, Empresa = 1, Sequencia = lote, SequenciaParametro = 1 });
                par.Insert(new T.LoteExportacaoEdi_Parametro { Grupo = 86, Empresa = 1, Sequencia = lote, SequenciaParametro = 2 });
                Assert.Equal(2, par.Select(86, 1, lote).Count);
                Assert.True(par.Select(86, 1, lote, 2).HasRow);

                var nt = new NotaTecnicaSEFAZ(conn);
                // Release dates are relative to DateTime.Now so the outcome does not depend on the
                // day the test runs. For NT86.001 only the homologation date has passed and the
                // production date is still ahead. For NT86.002 both dates are in the past.
                nt.Insert(new T.NotaTecnicaSEFAZ { Nome = "NT86.001", TipoDocumento = 12, DtLiberacaoHomologacao = DateTime.Now.AddDays(-1), DtLiberacaoProducao = DateTime.Now.AddDays(30) });
                nt.Insert(new T.NotaTecnicaSEFAZ { Nome = "NT86.002", TipoDocumento = 6, DtLiberacaoHomologacao = DateTime.Now.AddDays(-10), DtLiberacaoProducao = DateTime.Now.AddDays(-5) });
                // For NT86.001, the NF-e check accepts argument 1 and refuses 2. NT86.002 has
                // TipoDocumento 6: the CT-e check accepts it with 2, and the MDF-e check refuses
                // it.
                Assert.True(nt.ImplementarNTNFe("NT86.001", 1));
                Assert.False(nt.ImplementarNTNFe("NT86.001", 2));
                Assert.True(nt.ImplementarNTCTe("NT86.002", 2));
                Assert.False(nt.ImplementarNTMDFe("NT86.002", 1));
                Assert.True(nt.Select("NT86.002", 6).DtLiberacaoProducao.HasValue);

                var sistema = new Sistema(conn);
                int seq = (int)sistema.GeraSequencia();
                sistema.Insert(new T.Sistema { Sequencia = seq });
                Assert.True(sistema.Select(seq).HasRow);
                Assert.False(sistema.Select(seq + 1).HasRow);

                // Lot 861 has no delivery receipt. Lot 862 already has receipt 8620001. Both
                // belong to filial 1, unidade 1.
                conn.ExecuteNonQuery("INSERT INTO documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, filial, unidade, ambienteemissao, numeroreciboentrega)" +
                                     " VALUES (86, 1, 'SP', 12, 861, 1, 1, 2, NULL), (86, 1, 'SP', 12, 862, 1, 1, 2, 8620001)");
                var teste = new Virtual.DAL.DrateVioVirtual2.TesteTemporario(conn);
                // With leading argument 1, lot 861 is expected to be Processada with a ready
                // message, and lot 862, which already has a receipt, to be Rejeitado. With 2, the
                // stored receipt is accepted and a different receipt is Rejeitado. The fifth
                // argument 2 matches no seeded lot and gives Erro, but the result still carries
                // Grupo 86.
                var envio = teste.ExecutarTeste(1, 86, 1, 1, 1, "SP", 12, 861, 0);
                var jaEnviado = teste.ExecutarTeste(1, 86, 1, 1, 1, "SP", 12, 862, 0);
                var consulta = teste.ExecutarTeste(2, 86, 1, 1, 1, "SP", 12, 862, 8620001);
                var outroRecibo = teste.ExecutarTeste(2, 86, 1, 1, 1, "SP", 12, 862, 1);
                var semLote = teste.ExecutarTeste(1, 86, 1, 1, 2, "SP", 12, 861, 0);
                // The results are plain objects already returned, so they stay readable after the
                // rollback.
                conn.RollbackTransaction();
                Assert.Equal(SituacaoProcessamento.Processada, envio.SituacaoProcessamento);
                Assert.Equal("Lote 861 pronto para envio", envio.Mensagem);
                Assert.Equal(SituacaoProcessamento.Rejeitado, jaEnviado.SituacaoProcessamento);
                Assert.Equal(SituacaoProcessamento.Processada, consulta.SituacaoProcessamento);
                Assert.Equal(SituacaoProcessamento.Rejeitado, outroRecibo.SituacaoProcessamento);
                Assert.Equal(SituacaoProcessamento.Erro, semLote.SituacaoProcessamento);
                Assert.Equal(86, semLote.Grupo);
            }
        }

        [Fact]
        public void ParadasEPosicoesUpperGR()
        {
            using (PelvivioConnection conn = Transacao())
            {
                var paradas = new ParaDa(conn);
                // Same contract as the other sequences: two calls for one key are consecutive, and
                // the next code after p2 has no row.
                long p1 = paradas.GeraSequencia(87, 1), p2 = paradas.GeraSequencia(87, 1);
                paradas.Insert(new T.ParaDa { Grupo = 87, Empresa = 1, Codigo = (int)p1 });
                paradas.Insert(new T.ParaDa { Grupo = 87, Empresa = 1, Codigo = (int)p2 });
                Assert.Equal(p1 + 1, p2);
                Assert.True(paradas.Select(87, 1, (int)p2).HasRow);
                Assert.False(paradas.Select(87, 1, (int)p2 + 1).HasRow);

                // Manifests 1 and 2 of TST8701 (2 the newer), 3 of TST8702 arrived, 4 of TST8703 cancelled, 5 of TST8704 without freight bills.
                conn.ExecuteNonQuery("INSERT INTO manifesto (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, veiculo, dtemissao, dtchegada, dtcancelamento) VALUES" +
                    " (87, 1, 1, 1, 1, 1, 1, 'TST8701', '2026-03-01', NULL, NULL), (87, 1, 1, 1, 1, 1, 2, 'TST8701', '2026-03-02', NULL, NULL)," +
                    " (87, 1, 1, 1, 1, 1, 3, 'TST8702', '2026-03-02', '2026-03-03', NULL), (87, 1, 1, 1, 1, 1, 4, 'TST8703', '2026-03-02', NULL, '2026-03-02')," +
                    " (87, 1, 1, 1, 1, 1, 5, 'TST8704', '2026-03-02', NULL, NULL), (87, 1, 1, 1, 1, 1, 6, 'TST8705', '2026-01-02', NULL, NULL)");
                // unnest gives one composition row per listed manifest, each pointing to document
                // 870 plus the manifest number. Manifest 5 is left out, so it has none.
                conn.ExecuteNonQuery("INSERT INTO manifesto_composicao (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, sequencia, tipodocumento" +
                    ", filialdocumento, unidadedocumento, diferenciadornumerodocumento, seriedocumento, numerodocumento) SELECT 87, 1, 1, 1, 1, 1, n, 1, 6, 1, 1, 1, 1, 870 + n FROM unnest(ARRAY[1, 2, 3, 4, 6]) n");
                var gr = new UpperGR(conn);
                // The query spans all groups, so FindAll keeps group 87. With the cutoff, only
                // manifest 2 is open: 1 is older on the same vehicle, 3 has arrived, 4 is
                // cancelled, 5 has no composition and 6 is older than the cutoff. With null,
                // manifest 6 also appears.
                var abertos = gr.BuscarManifestosEmAberto(new DateTime(2026, 2, 1)).FindAll(m => m.Grupo == 87);
                var todos = gr.BuscarManifestosEmAberto(null).FindAll(m => m.Grupo == 87);
                Assert.Equal(new[] { "2 TST8701" }, abertos.ConvertAll(m => m.Numero + " " + m.PlacaVeiculo).ToArray());
                Assert.Equal(new[] { "2 TST8701", "6 TST8705" }, todos.ConvertAll(m => m.Numero + " " + m.PlacaVeiculo).ToArray());

                var manifesto = abertos[0];
                // Five position returns follow. The second repeats the first's data_hora without
                // local_posicao. The third uses a different plate on the same manifest key. The
                // fourth uses a manifest number that does not exist. The fifth has status 9. After
                // all five, group 87 holds two position rows.
                gr.ProcessarRetorno(manifesto, new RetornoSMInfoHistoricoPosicao { id_status_posicao = 1, status_posicao = "Em viagem", data_hora = new DateTime(2026, 3, 2, 10, 0, 0), cidade_posicao = "Campinas", uf_posicao = "SP", local_posicao = "Rod. Anhanguera km 90" });
                gr.ProcessarRetorno(manifesto, new RetornoSMInfoHistoricoPosicao { id_status_posicao = 1, status_posicao = "Em viagem", data_hora = new DateTime(2026, 3, 2, 10, 0, 0), cidade_posicao = "Campinas", uf_posicao = "SP" });
                gr.ProcessarRetorno(new ManifestoUpperGR { Grupo = 87, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Serie = 1, Numero = 2, PlacaVeiculo = "TST8799" }, new RetornoSMInfoHistoricoPosicao { id_status_posicao = 1, status_posicao = "Em viagem", data_hora = new DateTime(2026, 3, 2, 11, 0, 0) });
                gr.ProcessarRetorno(new ManifestoUpperGR { Grupo = 87, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Serie = 1, Numero = 99, PlacaVeiculo = "TST8701" }, new RetornoSMInfoHistoricoPosicao { id_status_posicao = 1, status_posicao = "Em viagem", data_hora = new DateTime(2026, 3, 2, 11, 0, 0) });
                gr.ProcessarRetorno(manifesto, new RetornoSMInfoHistoricoPosicao { id_status_posicao = 9, status_posicao = "Finalizada", data_hora = new DateTime(2026, 3, 2, 18, 0, 0), cidade_posicao = "Ribeirão Preto", uf_posicao = "SP" });
                // The count, the arrival time and the repeated search are all taken before the
                // rollback erases the rows they read.
                var posicoes = Convert.ToInt32(conn.ExecuteScalar("SELECT count(*) FROM manifesto_posicaogr WHERE grupo = 87"));
                var chegada = conn.ExecuteScalar("SELECT dtchegada FROM manifesto WHERE grupo = 87 AND numero = 2");
                var depois = gr.BuscarManifestosEmAberto(new DateTime(2026, 2, 1)).FindAll(m => m.Grupo == 87);
                conn.RollbackTransaction();
                Assert.Equal(2, posicoes);
                Assert.Equal(new DateTime(2026, 3, 2, 18, 0, 0), chegada);
                Assert.Empty(depois);
            }
        }

        [Fact]
        public void PedidosDeVendaEEstoque()
        {
            using (PelvivioConnection conn = Transacao())
            {
                // The client record supplies the NomeFantasia that the order Select joins into
                // each result.
                conn.ExecuteNonQuery("INSERT INTO cadastro (codigo, tipo, razaosocial, nomefantasia) VALUES ('88000000000188', 2, 'Cliente 88 Ltda', 'Cliente 88') ON CONFLICT DO NOTHING");
                var pedidos = new PedidoVenda(conn);
                pedidos.Insert(new T.PedidoVenda { Grupo = 88, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Numero = 88001, DtEmissao = new DateTime(2026, 4, 1, 9, 0, 0), CnpjCpfCliente = "88000000000188", ValorTotal = 100.5m, ValorTotalComissao = 5m });
                pedidos.Insert(new T.PedidoVenda { Grupo = 88, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Numero = 88002, DtEmissao = new DateTime(2026, 4, 3, 9, 0, 0), CnpjCpfCliente = "88000000000188", ValorTotal = 200m, ValorTotalComissao = 10m });
                // Links invoice 8801 to order 88002 through numerodocumento. The listing shows
                // 8801 for 88002 and nothing for 88001.
                conn.ExecuteNonQuery("INSERT INTO notafiscalsaida_composicao (grupo, empresa, filial, unidade, cnpjcpfcodigoemissor, diferenciadornumero, serie, numero, sequencia, tipodocumento," +
                                     " filialdocumento, unidadedocumento, diferenciadornumerodocumento, numerodocumento) VALUES (88, 1, 1, 1, '88000000000100', 1, 1, 8801, 1, 20, 1, 1, 1, 88002)");
                // The last argument is a raw SQL fragment that uses the alias pv, so any text in
                // it must already be quoted. The single-day range still returns the order issued
                // at 09:00 that day, so the end date covers the whole day.
                var periodo = pedidos.Select(new DateTime(2026, 4, 1), new DateTime(2026, 4, 30), "pv.cnpjcpfcliente = '88000000000188'");
                var dia = pedidos.Select(new DateTime(2026, 4, 3), new DateTime(2026, 4, 3), "pv.cnpjcpfcliente = '88000000000188'").FindAll(p => p.CnpjCpfCliente == "88000000000188");
                // MinValue and MaxValue leave the date range open, so only the WHERE fragment
                // filters, here from the second day onward.
                var porWhere = pedidos.Select(DateTime.MinValue, DateTime.MaxValue, "pv.dtemissao >= '2026-04-02' AND pv.cnpjcpfcliente = '88000000000188'");
                // InvariantCulture makes ValorTotal print with a dot on every machine: 100.5m
                // gives "100.5" and 200m gives "200". An order with no linked invoice prints an
                // empty NumeroNFS.
                Assert.Equal(new[] { "88001 Cliente 88 100.5 ", "88002 Cliente 88 200 8801" }, periodo.ConvertAll(p => p.Numero + " " + p.NomeFantasia + " " + p.ValorTotal.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + p.NumeroNFS).ToArray());
                Assert.Equal(88002, dia.Single().Numero);
                Assert.Equal(88002, porWhere.Single().Numero);
                Assert.Equal(5m, pedidos.Select(88, 1, 1, 1, 1, 88001).ValorTotalComissao);

                // Product descriptions are seeded here because the stock listing returns Descricao
                // from produto.
                conn.ExecuteNonQuery("INSERT INTO produto (grupo, empresa, codigo, descricao) VALUES (88, 1, 'P8801', 'Parafuso'), (88, 1, 'P8802', 'Porca') ON CONFLICT DO NOTHING");
                var estoque = new Produto_Identificacao_Estoque(conn);
                estoque.Insert(new T.Produto_Identificacao_Estoque { Grupo = 88, Empresa = 1, Produto = "P8801", Cor = 0, Tamanho = "U", Filial = 1, Unidade = 1, Departamento = "D1", Secao = "S1", Localizacao = "A-01", ValorVenda = 1.25m, QuantidadePorEmbalagem = 100 });
                estoque.Insert(new T.Produto_Identificacao_Estoque { Grupo = 88, Empresa = 1, Produto = "P8802", Cor = 0, Tamanho = "U", Filial = 1, Unidade = 1, Departamento = "D1", Secao = "S1", Localizacao = "A-02", ValorVenda = 0.4m });
                // A null filter lists every stock row for the group, company, filial and unidade.
                // The order is not fixed, so the strings are sorted before comparing. P8802 was
                // inserted without QuantidadePorEmbalagem and prints it empty.
                var lista = estoque.Select(88, 1, 1, 1, null);
                Assert.Equal(new[] { "Parafuso 1.25 100", "Porca 0.4 " }, lista.ConvertAll(e => e.Descricao + " " + e.ValorVenda.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + e.QuantidadePorEmbalagem).OrderBy(x => x).ToArray());
                // The filter fragment uses the alias pie and is passed into the query unchanged.
                Assert.Equal("Porca", estoque.Select(88, 1, 1, 1, "pie.localizacao = 'A-02'").Single().Descricao);
                Assert.Equal(100, estoque.Select(88, 1, "P8801", 0, "U", 1, 1, "D1", "S1", "A-01").QuantidadePorEmbalagem);

                var kardex = new Produto_Kardex(conn);
                // Kardex rows are keyed by group, company, filial, unidade and Sequencia, and only
                // the inserted sequences are found.
                kardex.Insert(new T.Produto_Kardex { Grupo = 88, Empresa = 1, Filial = 1, Unidade = 1, Sequencia = 1 });
                kardex.Insert(new T.Produto_Kardex { Grupo = 88, Empresa = 1, Filial = 1, Unidade = 1, Sequencia = 2 });
                Assert.True(kardex.Select(88, 1, 1, 1, 2).HasRow);
                Assert.False(kardex.Select(88, 1, 1, 1, 3).HasRow);
                conn.RollbackTransaction();
            }
        }

        [Fact]
        public void JornadaAgendamentoEChecklistDoMotorista()
        {
            using (PelvivioConnection conn = Transacao())
            {
                // User 8901 is tied to the driver's CPF and works at filial 2, unidade 3. User
                // 8902 has no CPF. Only 8901 has a mobile configuration. Company settings exist
                // only for empresa 1. Occurrences 1 and 2 carry flag 1, occurrence 3 carries 2,
                // and only occurrence 1 has an image limit.
                conn.ExecuteNonQuery("INSERT INTO veiculo (placa, tipoveiculo) VALUES ('TST8901', '3'), ('TST8902', NULL) ON CONFLICT DO NOTHING;" +
                    " INSERT INTO cadastro (codigo, tipo, razaosocial) VALUES ('89000000001', 1, 'Motorista 89'), ('89000000002', 2, 'Cliente 89') ON CONFLICT DO NOTHING;" +
                    " INSERT INTO cadastro_vinculo_parametro (grupo, empresa, cnpjcpfcodigo, vinculo) VALUES (89, 1, '89000000001', 3);" +
                    " INSERT INTO usuario (codigo, nomecompleto, grupo, empresa, filial, unidade, loginusuario, senha, cnpjcpfcodigoausuarioexterno)" +
                    "  VALUES (8901, 'Motorista 89', 89, 1, 2, 3, 'mot89', 'Segredo', '89000000001'), (8902, 'Escritório 89', 89, 1, 1, 1, 'esc89', 'x', NULL);" +
                    " INSERT INTO usuario_configuracao (usuario, avamobileutilizajornada, avamobileutilizachecklist) VALUES (8901, 1, 1);" +
                    " INSERT INTO empresa_configuracao (grupo, empresa, descricaotipojornadainiciodejornada, descricaotipojornadafimdejornada, obrigatorioveiculojornadainiciodedirecao)" +
                    "  VALUES (89, 1, 'Início', 'Fim', 1);" +
                    " INSERT INTO ocorrencia (grupo, empresa, codigo, descricao, avamobileadicionarocorrenciaeventosjornada, avamobilemaximoimagem) VALUES" +
                    "  (89, 1, 1, 'Pneu furado', 1, 2), (89, 1, 2, 'Acidente', 1, NULL), (89, 1, 3, 'Entrega', 2, NULL)");
                var jornada = new Jornada(conn);
                // For an unknown plate, the message names the plate that was searched.
                Assert.True(jornada.BuscarVeiculo("TST8901").encontrado);
                Assert.Equal("Veículo TST8999 não existe", jornada.BuscarVeiculo("TST8999").mensagem);
                // The login is typed in upper case and the password in a different case from the
                // stored one, yet it succeeds. The driver's CPF also works in place of the login.
                // The office user is refused with the password message even with its own password,
                // because it has no CPF.
                var login = jornada.VerificarLogin("MOT89", "segredo");
                var porCpf = jornada.VerificarLogin("89000000001", "Segredo");
                var senhaErrada = jornada.VerificarLogin("mot89", "outra");
                var desconhecido = jornada.VerificarLogin("ninguem89", "x");
                var semCpf = jornada.VerificarLogin("esc89", "x");
                Assert.True(login.sucesso);
                // Group, company, filial and unidade come from the user row. The jornada and
                // checklist flags come from usuario_configuracao. The chat flag, never seeded,
                // comes back as 2.
                Assert.Equal(new object[] { 89, 1, 8901, 2, 3, "Motorista 89", "89000000001", 1, 1, 2, "1.0.0" },
                             new object[] { login.grupo, login.empresa, login.codigo, login.filial, login.unidade, login.nome, login.cnpjcpfcodigo, login.avamobileutilizajornada, login.avamobileutilizachecklist, login.avamobileutilizachat, login.versaows });
                Assert.Equal(8901, porCpf.codigo);
                Assert.Equal("Senha incorreta", senhaErrada.mensagem);
                Assert.Equal("Senha incorreta", semCpf.mensagem);
                Assert.False(desconhecido.encontrado);
                Assert.Equal("Usuário incorreto ou não configurado para acesso ao PelvivioMobile", desconhecido.mensagem);

                Assert.True(jornada.Sincronizar("89000000001", "2026-05-01 06:00:00", 7, -3, "TST8901", -23.5505m, -46.6333m).sucesso);
                Assert.True(jornada.Sincronizar("89000000001", "2026-05-01 07:00:00", 1, -3, "TST8901", -23.6m, -46.7m).sucesso);
                Assert.True(jornada.Sincronizar("89000000001", "2026-05-01 07:00:00", 1, -3, "TST8901", -23.6m, -46.7m).sucesso);
                Assert.Equal("Registro não sincronizado.", jornada.Sincronizar("89000000009", "2026-05-01 07:00:00", 1, -3, "TST8901", 0m, 0m).mensagem);
                Assert.False(jornada.Sincronizar("89000000001", "2026-05-01 08:00:00", 4, -3, "TST8999", 0m, 0m).sucesso);
                // The coordinates are stored with eight decimal places; for example -23.5505 reads
                // back as -23.55050000.
                Assert.Equal("2 -23.55050000/-46.63330000 -23.60000000/-46.70000000", Convert.ToString(conn.ExecuteScalar("SELECT count(*) || ' ' || string_agg(latitude || '/' || longitude, ' ' ORDER BY dtjornada) FROM jornadamotorista WHERE grupo = 89")));
                // The two descriptions and the start-of-driving flag come from the seeded
                // settings. The end-of-jornada flag, not seeded, reads 2. Empresa 2 has no
                // settings and fails.
                var botoes = jornada.VerificarNomenclaturaBotoes(89, 1);
                Assert.Equal("Início Fim 1 2", botoes.descricaoInicioDeJornada + " " + botoes.descricaoFimdeJornada + " " + botoes.obrigatorioveiculojornadainiciodedirecao + " " + botoes.obrigatorioveiculojornadafimdejornada);
                Assert.False(jornada.VerificarNomenclaturaBotoes(89, 2).sucesso);
                // Only occurrences with flag 1 are offered. A null image limit is returned as 0.
                // The order is not fixed, so the strings are sorted before comparing.
                var ocorrencias = jornada.buscaOcorrenciaJornada(89, 1);
                Assert.Equal(new[] { "1 Pneu furado 2", "2 Acidente 0" }, ocorrencias.Ocorrencia.ConvertAll(o => o.codigo + " " + o.descricao + " " + o.avamobilemaximoimagem).OrderBy(x => x).ToArray());
                // Occurrences 1 and 2 are accepted and stored. Occurrence 3, which is not enabled
                // for jornada events, is refused, which leaves two rows.
                Assert.True(jornada.sincronizaOcorrencia(89, 1, 2, 3, "TST8901", "89000000001", "2026-05-01 09:30:00", 1, -23.7m, -46.8m).sucesso);
                Assert.True(jornada.sincronizaOcorrencia(89, 1, 2, 3, "TST8901", "89000000001", "2026-05-01 10:30:00", 2, -23.8m, -46.9m).sucesso);
                Assert.False(jornada.sincronizaOcorrencia(89, 1, 2, 3, "TST8901", "89000000001", "2026-05-01 11:30:00", 3, 0m, 0m).sucesso);
                Assert.Equal(2L, Convert.ToInt64(conn.ExecuteScalar("SELECT count(*) FROM jornadamotorista_ocorrencia WHERE grupo = 89")));

                var agenda = new PelvivioAgendamento(conn);
                var oficina = new Virtual.Types.PelvivioMobile.PelvivioAgendamento.InserirOficina { grupo = 89, empresa = 1, cpf = "89000000001", veiculo = "TST8901", manutencaoveiculo = 1, carreta1 = "TST8902", manutencaocarreta1 = 2, dataemissao = "2026-05-02 08:00:00", observacao = "Freio%20fazendo%20barulho" };
                var o1 = agenda.insereOficina(oficina);
                // The same request object is reused with another vehicle and no trailer. The
                // unknown CPF set next must not insert anything.
                oficina.veiculo = "TST8902"; oficina.carreta1 = null; oficina.observacao = "Revis%C3%A3o";
                var o2 = agenda.insereOficina(oficina);
                oficina.cpf = "89000000009";
                Assert.False(agenda.insereOficina(oficina).inserido);
                Assert.True(o1.inserido && o2.inserido);
                // The second request takes filial 2 and unidade 3 from user 8901, who is tied to
                // the CPF. It has diferenciador 1 and the number right after the first request.
                Assert.Equal(new[] { 2, 3, 1, o1.numero + 1 }, new[] { o2.filial, o2.unidade, o2.diferenciadornumero, o2.numero });
                // Scheduling by the office is done directly in the table. The status call then
                // reports situacao 2 and the date formatted as day/month/year hours:minutes.
                conn.ExecuteNonQuery("UPDATE agendamentooficina SET situacao = 2, dtagendamento = '2026-05-03 14:00' WHERE grupo = 89 AND numero = @p0", o1.numero);
                var status1 = agenda.atualizaStatusOficina(89, 1, o1.filial, o1.unidade, 1, o1.numero);
                Assert.Equal("2 03/05/2026 14:00", status1.status + " " + status1.data);
                Assert.False(agenda.atualizaStatusOficina(89, 1, 2, 3, 1, o2.numero + 1).encontrado);
                // Order 90001 is scheduled with a date. Order 90002 has situacao 3 and no date.
                // The central listing for TST8901 is expected to return only 90001, not 90002 and
                // not the first request made above.
                conn.ExecuteNonQuery("INSERT INTO agendamentooficina (grupo, empresa, filial, unidade, diferenciadornumero, numero, veiculo, motorista, situacao, origemsolicitacao, dtagendamento) VALUES" +
                                     " (89, 1, 1, 1, 1, 90001, 'TST8901', '89000000001', 2, 1, '2026-05-10 09:00'), (89, 1, 1, 1, 1, 90002, 'TST8901', '89000000001', 3, 1, NULL)");
                var central = agenda.agendamentoOficinaCentral(89, 1, "TST8901");
                Assert.Equal(new[] { "90001 2 10/05/2026 09:00" }, central.Oficinas.ConvertAll(o => o.numero + " " + o.status + " " + o.dtagendamento).ToArray());
                Assert.Equal("Freio fazendo barulho", Convert.ToString(conn.ExecuteScalar("SELECT observacao FROM agendamentooficina WHERE grupo = 89 AND numero = @p0", o1.numero)));

                // Dates are relative to today so the days-off requests always lie in the future.
                var inicio = DateTime.Today.AddDays(10);
                // The first request spans days 10 to 12 and is created with status 2; the second
                // spans days 15 to 16. A request for days 11 to 13 overlaps the first and is
                // refused, and one whose end comes before its start is refused too.
                var f1 = agenda.insereFolga(89, 1, "89000000001", inicio.ToString("yyyy-MM-dd"), inicio.AddDays(2).ToString("yyyy-MM-dd"), "Anivers%C3%A1rio");
                var f2 = agenda.insereFolga(89, 1, "89000000001", inicio.AddDays(5).ToString("yyyy-MM-dd"), inicio.AddDays(6).ToString("yyyy-MM-dd"), "");
                Assert.True(f1.inserido && f2.inserido);
                Assert.Equal(2, f1.status);
                Assert.False(agenda.insereFolga(89, 1, "89000000001", inicio.AddDays(1).ToString("yyyy-MM-dd"), inicio.AddDays(3).ToString("yyyy-MM-dd"), "").inserido);
                Assert.False(agenda.insereFolga(89, 1, "89000000001", inicio.AddDays(9).ToString("yyyy-MM-dd"), inicio.AddDays(8).ToString("yyyy-MM-dd"), "").inserido);
                // Setting the approval date gives status 3, and setting the cancellation date
                // gives status 4. Asking with another CPF finds nothing.
                conn.ExecuteNonQuery("UPDATE jornada_registrofolga SET dtaprovacaosaida = now() WHERE grupo = 89 AND sequencia = @p0; UPDATE jornada_registrofolga SET dtcancelamento = now() WHERE grupo = 89 AND sequencia = @p1", f1.sequencia, f2.sequencia);
                Assert.Equal(3, agenda.atualizaStatusFolga(89, 1, "89000000001", f1.sequencia).status);
                Assert.Equal(4, agenda.atualizaStatusFolga(89, 1, "89000000001", f2.sequencia).status);
                Assert.False(agenda.atualizaStatusFolga(89, 1, "89000000002", f1.sequencia).encontrado);
                // One extra request lies beyond the others and one lies in the past. The central
                // listing is expected to hold only 89001 with status 2, not the past request and
                // not the approved or cancelled ones.
                conn.ExecuteNonQuery("INSERT INTO jornada_registrofolga (grupo, empresa, sequencia, cpf, dtinicial, dtfinal, origemsolicitacao) VALUES" +
                                     " (89, 1, 89001, '89000000001', @p0, @p1, 1), (89, 1, 89002, '89000000001', '2020-01-01', '2020-01-02', 1)", inicio.AddDays(20), inicio.AddDays(21));
                var folgas = agenda.agendamentoFolgaCentral(89, 1, "89000000001");
                Assert.Equal(new[] { "89001 2" }, folgas.Folgas.ConvertAll(f => f.sequencia + " " + f.status).ToArray());

                // Question 1 is of type 1, with default answer 1 and two possible answers.
                // Question 2 is of type 2 and has no answers. The questionnaire is linked to
                // TST8901 for client 89000000002 with vinculo 2.
                conn.ExecuteNonQuery("INSERT INTO questionario (grupo, empresa, codigo, nome) VALUES (89, 1, 1, 'Saída de viagem');" +
                    " INSERT INTO questionario_questao (grupo, empresa, questionario, sequencia, grupoquestionariodescricao, descricao, tipoitem, respostapadrao, obrigatorioimagem) VALUES" +
                    "  (89, 1, 1, 1, 'Pneus', 'Calibragem', 1, 1, 2), (89, 1, 1, 2, 'Cabine', 'Observações', 2, NULL, 1);" +
                    " INSERT INTO questionario_questao_resposta (grupo, empresa, questionario, sequencia, sequenciaresposta, descricao, obrigatorioobservacao) VALUES" +
                    "  (89, 1, 1, 1, 1, 'OK', 2), (89, 1, 1, 1, 2, 'Baixa', 1);" +
                    " INSERT INTO veiculo_questionario (grupo, empresa, veiculo, questionario, cnpjcpfcodigo, vinculocnpjcpfcodigo) VALUES (89, 1, 'TST8901', 1, '89000000002', 2)");
                var checklist = new PelvivioCheckList(conn);
                var doVeiculo = checklist.buscaQuestionarioVeiculo(89, 1, "TST8901");
                Assert.Equal(new[] { "1 Saída de viagem Cliente 89 2" }, doVeiculo.itens.ConvertAll(q => q.codigoQuestionario + " " + q.descricaoQuestionario + " " + q.nomeCliente + " " + q.vinculo).ToArray());
                // TST8902 has no questionnaire, so the lookup fails.
                Assert.False(checklist.buscaQuestionarioVeiculo(89, 1, "TST8902").sucesso);
                var questoes = checklist.adicionarAvaliacaoQuestao(89, 1, "TST8901", "89000000002", 2, 8901, -23.5, -46.6);
                // The answers call with the same arguments reports the same codigoAvaliacao as the
                // questions call, so the second call reuses the open evaluation instead of
                // starting another.
                var respostas = checklist.adicionarQuestionarioResposta(89, 1, "TST8901", "89000000002", 2, 8901, -23.5, -46.6);
                Assert.True(questoes.sucesso && respostas.sucesso);
                int avaliacao = questoes.itens[0].codigoAvaliacao;
                // The vehicle type 3 comes from veiculo.tipoveiculo. The last marker is 0 because
                // no evaluation has been finished yet. The question without a default answer shows
                // it empty.
                Assert.Equal(new[] { "1 Calibragem 1 1 3 0", "2 Observações 2  3 0" }, questoes.itens.ConvertAll(q => q.sequenciaQuestao + " " + q.descricaoQuestao + " " + q.tipoResposta + " " + q.codigoRespostaPadrao + " " + q.tipoVeiculo + " " + q.ultimoMarcador).ToArray());
                // padrao is True only for the answer that matches the question's default. Question
                // 2 has no answers and is returned as one blank row marked True.
                Assert.Equal(new[] { avaliacao + " 1 1 OK True", avaliacao + " 1 2 Baixa False", avaliacao + " 2   True" }, respostas.itens.ConvertAll(r => r.codigoAvaliacao + " " + r.sequenciaQuestao + " " + r.codigoResposta + " " + r.descricaoResposta + " " + r.padrao).ToArray());
                var resposta = new Virtual.Types.PelvivioMobile.PelvivioCheckList.ItemAvaliacaoResponder { grupo = 89, empresa = 1, codigo = avaliacao, sequencia = 1, usuario = 8901, resposta = 2, observacao = "Dianteiro esquerdo" };
                Assert.True(checklist.enviaRespostaAvaliacao(resposta).sucesso);
                resposta.sequencia = 2; resposta.resposta = 0; resposta.observacao = "Sem avarias";
                Assert.True(checklist.enviaRespostaAvaliacao(resposta).sucesso);
                resposta.sequencia = 1; resposta.resposta = 9;
                Assert.False(checklist.enviaRespostaAvaliacao(resposta).sucesso);
                // Finishing records the odometer and sets the evaluation's situacao to 2. After
                // that, answers are refused and nothing is written.
                checklist.finalizaAvaliacao(89, 1, avaliacao, 8901, "Liberado", 123456);
                resposta.resposta = 1;
                Assert.False(checklist.enviaRespostaAvaliacao(resposta).sucesso);
                // The next evaluation gets the code one above the previous one and reports the
                // finished odometer as its last marker. For a vehicle without a questionnaire, the
                // questions call fails, and the answers call returns one item that carries the
                // error message.
                var nova = checklist.adicionarAvaliacaoQuestao(89, 1, "TST8901", "89000000002", 2, 8901, -23.5, -46.6);
                var semQuestionario = checklist.adicionarAvaliacaoQuestao(89, 1, "TST8902", "", 0, 8901, 0, 0);
                var semQuestionarioRespostas = checklist.adicionarQuestionarioResposta(89, 1, "TST8902", "", 0, 8901, 0, 0);
                var gravadas = Convert.ToString(conn.ExecuteScalar("SELECT string_agg(sequencia || ':' || coalesce(resposta::text, '-') || ':' || observacao, ',' ORDER BY sequencia) FROM avaliacao_questao WHERE grupo = 89 AND codigo = @p0", avaliacao));
                var situacao = Convert.ToString(conn.ExecuteScalar("SELECT situacao || ' ' || odometro FROM avaliacao WHERE grupo = 89 AND codigo = @p0", avaliacao));
                conn.RollbackTransaction();
                Assert.Equal("1:2:Dianteiro esquerdo,2:-:Sem avarias", gravadas);
                Assert.Equal("2 123456", situacao);
                Assert.Equal(avaliacao + 1, nova.itens[0].codigoAvaliacao);
                Assert.Equal(123456, nova.itens[0].ultimoMarcador);
                Assert.False(semQuestionario.sucesso);
                Assert.Equal("Veículo TST8902 sem questionário de checklist", semQuestionarioRespostas.itens.Single().erroMensagem);
            }
        }

        [Fact]
        public void MobileEMensagens()
        {
            using (PelvivioConnection conn = Transacao())
            {
                // Manifest 853 is the driver's newest but has arrived. Manifest 852 is the newest
                // open one and carries a trailer, so its vehicle and trailer are the expected
                // suggestion. An unknown driver finds nothing.
                conn.ExecuteNonQuery("INSERT INTO manifesto (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, motorista, veiculo, carreta1, dtemissao, dtinc, dtchegada) VALUES" +
                    " (85, 1, 1, 1, 1, 1, 851, '85000000011', 'TST8511', NULL, '2026-06-01', '2026-06-01 08:00', NULL)," +
                    " (85, 1, 1, 1, 1, 1, 852, '85000000011', 'TST8512', 'TST8513', '2026-06-02', '2026-06-02 08:00', NULL)," +
                    " (85, 1, 1, 1, 1, 1, 853, '85000000011', 'TST8514', NULL, '2026-06-03', '2026-06-03 08:00', '2026-06-03 18:00')");
                var mobile = new PelvivioMobile(conn);
                var sugerido = mobile.sugerirVeiculo(85, 1, "85000000011");
                Assert.Equal("TST8512 TST8513", sugerido.veiculo + " " + sugerido.carreta1);
                Assert.False(mobile.sugerirVeiculo(85, 1, "85000000019").encontrado);

                string foto;
                using (var bitmap = new System.Drawing.Bitmap(240, 160))
                using (var ms = new System.IO.MemoryStream())
                {
                    bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    foto = Convert.ToBase64String(ms.ToArray());
                }
                // The two uploads differ only in the ninth argument and the file name. Both must
                // be stored under document type 900 with the driver and issue date given.
                Assert.True(mobile.integraArquivo(900, 85, 1, 1, 1, 1, 1, 1, 1, "85000000011", "2026-06-02", "foto1", "png", foto).sucesso);
                Assert.True(mobile.integraArquivo(900, 85, 1, 1, 1, 1, 1, 1, 2, "85000000011", "2026-06-02", "foto2", "png", foto).sucesso);
                Assert.Equal("2 85000000011 2026-06-02 " + Convert.FromBase64String(foto).Length, Convert.ToString(conn.ExecuteScalar(
                    "SELECT count(*) || ' ' || min(cnpjcpfcodigoemissor) || ' ' || min(dtemissao) || ' ' || min(tamanho) FROM arquivo.arquivobinario WHERE grupo = 85 AND tipodocumento = 900 AND length(arquivominiatura) > 0")));

                // The first two calls share serial SER8501. Only two rows exist for the two
                // serials, and the SER8501 row holds the second call's user, versions, token and
                // phone, so a repeated serial updates its row. The third call passes a null phone.
                mobile.informacaoDispositivo("2.0", "1.0.0", "Marca", "M1", "13", "fb-85-a", 8501, "SER8501", "a@b.c", "11999990000");
                mobile.informacaoDispositivo("2.1", "1.0.0", "Marca", "M1", "14", "fb-85-b", 8502, "SER8501", "a@b.c", "11999990001");
                mobile.informacaoDispositivo("1.0", "1.0.0", "Outra", "M2", "12", "fb-85-c", 8503, "SER8502", "d@e.f", null);
                var dispositivos = new Avamobile_dispositivo(conn);
                var ids = conn.ExecuteScalar("SELECT string_agg(id::text, ',' ORDER BY numeroserial) FROM avamobile_dispositivo WHERE numeroserial IN ('SER8501', 'SER8502')").ToString().Split(',');
                Assert.Equal(2, ids.Length);
                var d1 = dispositivos.Select(int.Parse(ids[0]));
                Assert.Equal("8502 2.1 14 fb-85-b 11999990001 Marca", d1.CodigoUsuario + " " + d1.Versaoapp + " " + d1.Versaoso + " " + d1.idfIReBase + " " + d1.ContatoTelefone + " " + d1.Marca);
                // selectTodos returns every device, so the result is narrowed to the two ids read
                // above.
                Assert.Equal(new[] { "fb-85-b", "fb-85-c" }, dispositivos.selectTodos().FindAll(d => Array.IndexOf(ids, d.id.ToString()) >= 0).ConvertAll(d => d.idfIReBase).OrderBy(x => x).ToArray());

                // Group 15 is joined by the driver but is not expected from BuscarGrupo. The
                // messages differ in centralmotorista and recebido, and message 4 is older.
                conn.ExecuteNonQuery("INSERT INTO avamobile_grupomensagem (codigo, nome) VALUES (8521, 'Operação 85'), (8522, 'Manutenção 85'), (15, 'Sistema') ON CONFLICT DO NOTHING;" +
                    " INSERT INTO avamobile_grupomensagem_usuariomobile (codigo_grupo, cpf_usuariomobile) VALUES (8521, '85000000011'), (8522, '85000000011'), (15, '85000000011'), (8521, '85000000012');" +
                    " INSERT INTO avamobile_mensagem (motorista, id, grupomensagem, mensagem, data, centralmotorista, recebido) VALUES" +
                    "  ('85000000011', 1, 8521, 'Carregar na doca 3', '2026-06-02 07:00', 1, 2), ('85000000011', 2, 8521, 'Ok', '2026-06-02 07:05', 2, 2)," +
                    "  ('85000000011', 3, 8522, 'Revisão amanhã', '2026-06-02 09:00', 1, 2), ('85000000011', 4, 8521, 'Lida', '2026-06-01 09:00', 1, 1)");
                var mensagens = new Avamobile_Mensagem(conn);
                // The next id is the driver's highest id plus one, 4 + 1 = 5, and 1 for a driver
                // with no messages.
                Assert.Equal(5, mensagens.RetornoProximoId("85000000011"));
                Assert.Equal(1, mensagens.RetornoProximoId("85000000019"));
                var chat = new PelvivioChat(conn);
                // Only messages 1 and 3 are returned. The identical second call returns nothing
                // and reports failure, so fetching leaves the returned messages out of later
                // fetches.
                var novas = chat.BuscarMensagem("85000000011");
                var depois = chat.BuscarMensagem("85000000011");
                Assert.Equal(new[] { "1 8521 Carregar na doca 3", "3 8522 Revisão amanhã" }, novas.Mensagem.ConvertAll(m => m.id + " " + m.grupomensagem + " " + m.mensagem).OrderBy(x => x).ToArray());
                Assert.False(depois.sucesso);
                Assert.Equal(new[] { "8521 Operação 85", "8522 Manutenção 85" }, chat.BuscarGrupo("85000000011").Grupo.ConvertAll(g => g.codigo + " " + g.nome).OrderBy(x => x).ToArray());
                Assert.False(chat.BuscarGrupo("85000000019").sucesso);
                conn.RollbackTransaction();
            }
        }
    }
}
