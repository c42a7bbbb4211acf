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
    /// The DAL classes with no service caller (issue 20), called as the system's own applications call them, against
    /// the schema of 002_DrateVioVirtualDAL/sql/02*.sql. Groups 85-89; each test works inside a transaction that it
    /// rolls back, the calls that refuse their input last (an error ends the transaction).
    /// </summary>
    public class DalSchemaTests
    {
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
                foreach (var p in entradas)
                {
                    dal.Insert(p);
                    Assert.Equal(p.Numero, dal.Fnc_Portaria_IncluirAlterarDeletar(Acao(p, 1)));
                }
                var lida = dal.Select(85, 1, 1, 1, 1, 1);
                lida.Doca = "D1";
                dal.Update(lida);
                Assert.Equal(1, dal.Fnc_Portaria_IncluirAlterarDeletar(Acao(lida, 2)));
                var alterada = dal.Select(85, 1, 1, 1, 1, 1);
                Assert.Equal("D1", alterada.Doca);
                Assert.NotNull(alterada.DtInc);
                Assert.NotNull(alterada.DtAlt);
                Assert.Equal("TST8502", alterada.Carreta1);

                var ultimaMotorista = dal.UltimaPortariaMotorista("85000000001");
                var ultimaVeiculo = dal.UltimaPortariaVeiculo("TST8501");
                Assert.Equal(2, ultimaMotorista.Numero);
                Assert.Equal(2, ultimaVeiculo.Numero);
                Assert.Equal(new DateTime(2026, 1, 3, 9, 0, 0), ultimaVeiculo.DtSaida);
                Assert.False(dal.UltimaPortariaVeiculo("TST8503").HasRow);
                Assert.False(dal.UltimaPortariaMotorista("85000000002").HasRow);
                Assert.Equal(4, dal.Fnc_Portaria_IncluirAlterarDeletar(Acao(entradas[3], 3)));
                Assert.False(dal.Select(85, 1, 1, 1, 1, 4).HasRow);
                Assert.Equal(0, dal.Fnc_Portaria_IncluirAlterarDeletar(Acao(entradas[3], 3)));

                var vm = new Veiculo_Motorista(conn);
                vm.Insert(new T.Veiculo_Motorista { Veiculo = "TST8501", Grupo = 85, Empresa = 1, CnpjCpfCodigo = "85000000001", Vinculo = 1, AtivoInativo = 1, Padrao = 2 });
                vm.Insert(new T.Veiculo_Motorista { Veiculo = "TST8503", Grupo = 85, Empresa = 1, CnpjCpfCodigo = "85000000001", Vinculo = 1, AtivoInativo = 1, Padrao = 1 });
                vm.Insert(new T.Veiculo_Motorista { Veiculo = "TST8502", Grupo = 85, Empresa = 1, CnpjCpfCodigo = "85000000002", Vinculo = 1, AtivoInativo = 2, Padrao = 1 });
                Assert.Equal("TST8503", vm.BuscaVeiculoPorMotorista(85, 1, "85000000001"));
                Assert.Equal("", vm.BuscaVeiculoPorMotorista(85, 1, "85000000002"));
                Assert.Equal("", vm.BuscaVeiculoPorMotorista(85, 1, "x'y"));
                Assert.Equal(2, vm.Select("TST8501", 85, 1, "85000000001", 1).Padrao);

                var tipos = new TipoArquivoDigital(conn);
                long c1 = tipos.GeraSequencia(85, 1), c2 = tipos.GeraSequencia(85, 1);
                Assert.Equal(c1 + 1, c2);
                tipos.Insert(new T.TipoArquivoDigital { Grupo = 85, Empresa = 1, Codigo = (int)c1, Descricao = "CNH" });
                tipos.Insert(new T.TipoArquivoDigital { Grupo = 85, Empresa = 1, Codigo = (int)c2, Descricao = "Canhoto d'entrega" });
                Assert.Equal("CNH", tipos.Select(85, 1, (int)c1).Descricao);
                Assert.Equal((int)c2, tipos.SelectByDescription(85, 1, "Canhoto d'entrega").Codigo);
                Assert.False(tipos.SelectByDescription(85, 1, "Outro").HasRow);

                var nunca = new T.Portaria { Grupo = 85, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Numero = 5, Veiculo = "NUN8599", DtChegada = DateTime.Now };
                dal.Insert(nunca);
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
                var refs = new NotaFiscalSaida_Referenciado(conn);
                int s1 = (int)refs.GeraSequencia(), s2 = (int)refs.GeraSequencia();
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
                log.Insert(new T.PagamentoEletronicoFrete_LogEnvio { Grupo = 86, Empresa = 1, Sequencia = 8601, SequenciaLog = 1 });
                log.Insert(new T.PagamentoEletronicoFrete_LogEnvio { Grupo = 86, Empresa = 1, Sequencia = 8601, SequenciaLog = 2 });
                Assert.True(log.Select(86, 1, 8601, 2).HasRow);
                Assert.False(log.Select(86, 1, 8601, 3).HasRow);

                long r1 = new LoteExportacaoEdi_Registro(conn).GeraSequencia(), r2 = new LoteExportacaoEdi_Registro(conn).GeraSequencia();
                Assert.Equal(r1 + 1, r2);
                var par = new LoteExportacaoEdi_Parametro(conn);
                long lote = par.GeraSequencia();
                par.Insert(new T.LoteExportacaoEdi_Parametro { Grupo = 86, Empresa = 1, Sequencia = lote, SequenciaParametro = 1 });
                par.Insert(new T.LoteExportacaoEdi_Parametro { Grupo = 86, Empresa = 1, Sequencia = lote, SequenciaParametro = 2 });
                Assert.Equal(2, par.Select(86, 1, lote).Count);
                Assert.True(par.Select(86, 1, lote, 2).HasRow);

                var nt = new NotaTecnicaSEFAZ(conn);
                nt.Insert(new T.NotaTecnicaSEFAZ { Nome = "NT86.001", TipoDocumento = 12, DtLiberacaoHomologacao = DateTime.Now.AddDays(-1), DtLiberacaoProducao = DateTime.Now.AddDays(30) });
                nt.Insert(new T.NotaTecnicaSEFAZ { Nome = "NT86.002", TipoDocumento = 6, DtLiberacaoHomologacao = DateTime.Now.AddDays(-10), DtLiberacaoProducao = DateTime.Now.AddDays(-5) });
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

                conn.ExecuteNonQuery("INSERT INTO documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, filial, unidade, ambienteemissao, numeroreciboentrega)" +
                                     " VALUES (86, 1, 'SP', 12, 861, 1, 1, 2, NULL), (86, 1, 'SP', 12, 862, 1, 1, 2, 8620001)");
                var teste = new Virtual.DAL.DrateVioVirtual2.TesteTemporario(conn);
                var envio = teste.ExecutarTeste(1, 86, 1, 1, 1, "SP", 12, 861, 0);
                var jaEnviado = teste.ExecutarTeste(1, 86, 1, 1, 1, "SP", 12, 862, 0);
                var consulta = teste.ExecutarTeste(2, 86, 1, 1, 1, "SP", 12, 862, 8620001);
                var outroRecibo = teste.ExecutarTeste(2, 86, 1, 1, 1, "SP", 12, 862, 1);
                var semLote = teste.ExecutarTeste(1, 86, 1, 1, 2, "SP", 12, 861, 0);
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
                conn.ExecuteNonQuery("INSERT INTO manifesto_composicao (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, sequencia, tipodocumento" +
                    ", filialdocumento, unidadedocumento, diferenciadornumerodocumento, seriedocumento, numerodocumento) SELECT 87, 1, 1, 1, 1, 1, n, 1, 6, 1, 1, 1, 1, 870 + n FROM unnest(ARRAY[1, 2, 3, 4, 6]) n");
                var gr = new UpperGR(conn);
                var abertos = gr.BuscarManifestosEmAberto(new DateTime(2026, 2, 1)).FindAll(m => m.Grupo == 87);
                var todos = gr.BuscarManifestosEmAberto(null).FindAll(m => m.Grupo == 87);
                Assert.Equal(new[] { "2 TST8701" }, abertos.ConvertAll(m => m.Numero + " " + m.PlacaVeiculo).ToArray());
                Assert.Equal(new[] { "2 TST8701", "6 TST8705" }, todos.ConvertAll(m => m.Numero + " " + m.PlacaVeiculo).ToArray());

                var manifesto = abertos[0];
                gr.ProcessarRetorno(manifesto, new RetornoSMInfoHistoricoPosicao { id_status_posicao = 1, status_posicao = "Em viagem", data_hora = new DateTime(2026, 3, 2, 10, 0, 0), cidade_posicao = "Campinas", uf_posicao = "SP", local_posicao = "Rod. Anhanguera km 90" });
                gr.ProcessarRetorno(manifesto, new RetornoSMInfoHistoricoPosicao { id_status_posicao = 1, status_posicao = "Em viagem", data_hora = new DateTime(2026, 3, 2, 10, 0, 0), cidade_posicao = "Campinas", uf_posicao = "SP" });
                gr.ProcessarRetorno(new ManifestoUpperGR { Grupo = 87, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Serie = 1, Numero = 2, PlacaVeiculo = "TST8799" }, new RetornoSMInfoHistoricoPosicao { id_status_posicao = 1, status_posicao = "Em viagem", data_hora = new DateTime(2026, 3, 2, 11, 0, 0) });
                gr.ProcessarRetorno(new ManifestoUpperGR { Grupo = 87, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Serie = 1, Numero = 99, PlacaVeiculo = "TST8701" }, new RetornoSMInfoHistoricoPosicao { id_status_posicao = 1, status_posicao = "Em viagem", data_hora = new DateTime(2026, 3, 2, 11, 0, 0) });
                gr.ProcessarRetorno(manifesto, new RetornoSMInfoHistoricoPosicao { id_status_posicao = 9, status_posicao = "Finalizada", data_hora = new DateTime(2026, 3, 2, 18, 0, 0), cidade_posicao = "Ribeirão Preto", uf_posicao = "SP" });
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
                conn.ExecuteNonQuery("INSERT INTO cadastro (codigo, tipo, razaosocial, nomefantasia) VALUES ('88000000000188', 2, 'Cliente 88 Ltda', 'Cliente 88') ON CONFLICT DO NOTHING");
                var pedidos = new PedidoVenda(conn);
                pedidos.Insert(new T.PedidoVenda { Grupo = 88, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Numero = 88001, DtEmissao = new DateTime(2026, 4, 1, 9, 0, 0), CnpjCpfCliente = "88000000000188", ValorTotal = 100.5m, ValorTotalComissao = 5m });
                pedidos.Insert(new T.PedidoVenda { Grupo = 88, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorNumero = 1, Numero = 88002, DtEmissao = new DateTime(2026, 4, 3, 9, 0, 0), CnpjCpfCliente = "88000000000188", ValorTotal = 200m, ValorTotalComissao = 10m });
                conn.ExecuteNonQuery("INSERT INTO notafiscalsaida_composicao (grupo, empresa, filial, unidade, cnpjcpfcodigoemissor, diferenciadornumero, serie, numero, sequencia, tipodocumento," +
                                     " filialdocumento, unidadedocumento, diferenciadornumerodocumento, numerodocumento) VALUES (88, 1, 1, 1, '88000000000100', 1, 1, 8801, 1, 20, 1, 1, 1, 88002)");
                var periodo = pedidos.Select(new DateTime(2026, 4, 1), new DateTime(2026, 4, 30), "pv.cnpjcpfcliente = '88000000000188'");
                var dia = pedidos.Select(new DateTime(2026, 4, 3), new DateTime(2026, 4, 3), "pv.cnpjcpfcliente = '88000000000188'").FindAll(p => p.CnpjCpfCliente == "88000000000188");
                var porWhere = pedidos.Select(DateTime.MinValue, DateTime.MaxValue, "pv.dtemissao >= '2026-04-02' AND pv.cnpjcpfcliente = '88000000000188'");
                Assert.Equal(new[] { "88001 Cliente 88 100.5 ", "88002 Cliente 88 200 8801" }, periodo.ConvertAll(p => p.Numero + " " + p.NomeFantasia + " " + p.ValorTotal.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + p.NumeroNFS).ToArray());
                Assert.Equal(88002, dia.Single().Numero);
                Assert.Equal(88002, porWhere.Single().Numero);
                Assert.Equal(5m, pedidos.Select(88, 1, 1, 1, 1, 88001).ValorTotalComissao);

                conn.ExecuteNonQuery("INSERT INTO produto (grupo, empresa, codigo, descricao) VALUES (88, 1, 'P8801', 'Parafuso'), (88, 1, 'P8802', 'Porca') ON CONFLICT DO NOTHING");
                var estoque = new Produto_Identificacao_Estoque(conn);
                estoque.Insert(new T.Produto_Identificacao_Estoque { Grupo = 88, Empresa = 1, Produto = "P8801", Cor = 0, Tamanho = "U", Filial = 1, Unidade = 1, Departamento = "D1", Secao = "S1", Localizacao = "A-01", ValorVenda = 1.25m, QuantidadePorEmbalagem = 100 });
                estoque.Insert(new T.Produto_Identificacao_Estoque { Grupo = 88, Empresa = 1, Produto = "P8802", Cor = 0, Tamanho = "U", Filial = 1, Unidade = 1, Departamento = "D1", Secao = "S1", Localizacao = "A-02", ValorVenda = 0.4m });
                var lista = estoque.Select(88, 1, 1, 1, null);
                Assert.Equal(new[] { "Parafuso 1.25 100", "Porca 0.4 " }, lista.ConvertAll(e => e.Descricao + " " + e.ValorVenda.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + e.QuantidadePorEmbalagem).OrderBy(x => x).ToArray());
                Assert.Equal("Porca", estoque.Select(88, 1, 1, 1, "pie.localizacao = 'A-02'").Single().Descricao);
                Assert.Equal(100, estoque.Select(88, 1, "P8801", 0, "U", 1, 1, "D1", "S1", "A-01").QuantidadePorEmbalagem);

                var kardex = new Produto_Kardex(conn);
                kardex.Insert(new T.Produto_Kardex { Grupo = 88, Empresa = 1, Filial = 1, Unidade = 1, Sequencia = 1 });
                kardex.Insert(new T.Produto_Kardex { Grupo = 88, Empresa = 1, Filial = 1, Unidade = 1, Sequencia = 2 });
                Assert.True(kardex.Select(88, 1, 1, 1, 2).HasRow);
                Assert.False(kardex.Select(88, 1, 1, 1, 3).HasRow);
                conn.RollbackTransaction();
            }
        }
    }
}
