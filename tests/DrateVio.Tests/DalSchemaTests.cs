using System;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DbTypes;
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
    }
}
