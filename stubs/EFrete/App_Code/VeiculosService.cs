// Stand-in for eFrete's VeiculosService.asmx (operations Gravar and ObterPorPlaca: the vehicles' register), which
// cannot be had here. Written from the project's proxy (004_DrateVioVirtualServices/src/WS/PEF/efrete/veiculosservice/
// VeiculosService.cs) and its caller (PEF/Administradoras/EFrete.ProprietarioVeiculo.cs, GravarVeiculo and ObterVeiculoPorPlaca):
// SOAP 1.1 document/literal, namespace http://schemas.ipc.adm.br/efrete/veiculos. Gravar checks the vehicle (plate,
// RENAVAM, the RNTRC it is registered under, IBGE municipality, years, weights) and records it under the caller's
// integrator, replacing an earlier record of the same plate; ObterPorPlaca gives back what was recorded (the RNTRC,
// when sent, must be the vehicle's). PefService's AdicionarOperacaoTransporte and RetificarOperacaoTransporte refuse
// plates that were not recorded here, and ObterVinculoParaTransporte answers from these records.
using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using DrateVio.Stubs.EFrete.Veiculos;

namespace DrateVio.Stubs.EFrete
{
    [WebService(Namespace = Ns.Servico, Name = "VeiculosService", Description = "eFrete VeiculosService (stand-in)")]
    [WebServiceBinding(Name = "VeiculosServiceSoap", Namespace = Ns.Servico)]
    public class VeiculosService : WebService
    {
        static R Responder<R>(Func<R> acao) where R : Response, new()
        {
            try
            {
                return acao();
            }
            catch (EFreteErro e)
            {
                return new R { Sucesso = false, Excecao = new Excecao { Codigo = e.Codigo, Mensagem = e.Message } };
            }
            catch (Exception e)
            {
                return new R { Sucesso = false, Excecao = new Excecao { Codigo = Codigos.ErroInterno, Mensagem = "Erro interno: " + e.Message } };
            }
        }

        static Excecao Ok(string mensagem)
        {
            return new Excecao { Codigo = Codigos.Sucesso, Mensagem = mensagem };
        }

        static void Ano(int? ano, string campo)
        {
            if (ano != null && (ano.Value < 1900 || ano.Value > DateTime.Today.Year + 1))
                throw new EFreteErro(Codigos.ValorInvalido, campo + " do veículo inválido: " + ano.Value + ".");
        }

        [WebMethod]
        [SoapDocumentMethod(Ns.Servico + "/Gravar", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public GravarResponse Gravar([XmlElement(Namespace = Ns.Objetos)] GravarRequest GravarRequest)
        {
            return Responder(() => Registros.Alterar(reg =>
            {
                GravarRequest p = Verificar.Obrigatorio(GravarRequest, "GravarRequest");
                Sessao sessao = reg.Autenticar(p.Token, p.Integrador, p.Versao, 1, "Gravar (veículos)");
                Veiculo v = Verificar.Obrigatorio(p.Veiculo, "Veiculo");
                string placa = Verificar.Placa(v.Placa, "do veículo");
                if (v.Renavam <= 0 || v.Renavam > 99999999999L)
                    throw new EFreteErro(Codigos.ValorInvalido, "RENAVAM do veículo " + placa + (v.Renavam == 0 ? " não informado." : " inválido: " + v.Renavam + " (até 11 dígitos)."));
                Verificar.Rntrc(v.RNTRC, "do veículo " + placa);
                Verificar.Municipio(v.CodigoMunicipio, "de emplacamento do veículo " + placa);
                Ano(v.AnoFabricacao, "Ano de fabricação");
                Ano(v.AnoModelo, "Ano do modelo");
                if (v.AnoFabricacao != null && v.AnoModelo != null && (v.AnoModelo < v.AnoFabricacao || v.AnoModelo > v.AnoFabricacao + 1))
                    throw new EFreteErro(Codigos.ValorInvalido, "Ano do modelo " + v.AnoModelo + " incompatível com o ano de fabricação " + v.AnoFabricacao + " do veículo " + placa + ".");
                if (v.NumeroDeEixos != null && (v.NumeroDeEixos < 1 || v.NumeroDeEixos > 12))
                    throw new EFreteErro(Codigos.ValorInvalido, "Número de eixos do veículo " + placa + " inválido: " + v.NumeroDeEixos + ".");
                Verificar.NaoNegativo(v.Tara, "Tara do veículo " + placa);
                Verificar.NaoNegativo(v.CapacidadeKg, "Capacidade (kg) do veículo " + placa);
                Verificar.NaoNegativo(v.CapacidadeM3, "Capacidade (m3) do veículo " + placa);
                v.Placa = placa;

                VeiculoRegistrado registrado = reg.Veiculo(sessao.Integrador, placa);
                bool novo = registrado == null;
                if (novo)
                    reg.Veiculos.Add(registrado = new VeiculoRegistrado { Integrador = sessao.Integrador, Cadastro = DateTime.Now });
                registrado.Dados = v;
                registrado.Atualizacao = DateTime.Now;
                return new GravarResponse { Sucesso = true, Excecao = Ok("Veículo " + placa + ", RNTRC " + v.RNTRC + (novo ? ", cadastrado." : ", atualizado.")) };
            }));
        }

        [WebMethod]
        [SoapDocumentMethod(Ns.Servico + "/ObterPorPlaca", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public ObterPorPlacaResponse ObterPorPlaca([XmlElement(Namespace = Ns.Objetos)] ObterPorPlacaRequest ObterPorPlacaRequest)
        {
            return Responder(() => Registros.Ler(reg =>
            {
                ObterPorPlacaRequest p = Verificar.Obrigatorio(ObterPorPlacaRequest, "ObterPorPlacaRequest");
                Sessao sessao = reg.Autenticar(p.Token, p.Integrador, p.Versao, 1, "ObterPorPlaca (veículos)");
                string placa = Verificar.Placa(p.Placa, "do veículo");
                VeiculoRegistrado registrado = reg.Veiculo(sessao.Integrador, placa);
                if (registrado == null)
                    throw new EFreteErro(Codigos.VeiculoNaoCadastrado, "Veículo " + placa + " não cadastrado.");
                if (p.RNTRC != 0 && registrado.Dados.RNTRC != p.RNTRC)
                    throw new EFreteErro(Codigos.VinculoInexistente, "O veículo " + placa + " não está vinculado ao RNTRC " + p.RNTRC + " (está ao RNTRC " + registrado.Dados.RNTRC + ").");
                return new ObterPorPlacaResponse
                {
                    Sucesso = true,
                    Veiculo = registrado.Dados,
                    Excecao = Ok("Veículo " + placa + ", RNTRC " + registrado.Dados.RNTRC + ", cadastrado em " + Verificar.DataHora(registrado.Cadastro) + "."),
                };
            }));
        }
    }
}
