// Stand-in for eFrete's MotoristasService.asmx (operations Gravar and Obter: the drivers' register), which cannot be
// had here. Written from the project's proxy (004_DrateVioVirtualServices/src/WS/PEF/efrete/motoristasservice/
// MotoristasService.cs) and its caller (PEF/Administradoras/EFrete.MotoristaProprietario.cs, GravarMotorista and ObterMotorista): SOAP 1.1
// document/literal, namespace http://schemas.ipc.adm.br/efrete/motoristas. Gravar checks the driver (CPF check digits,
// name, address with CEP and IBGE municipality, mobile phone) and records it under the caller's integrator, replacing
// an earlier record of the same CPF; Obter gives back what was recorded for a CPF (and, when sent, the same CNH).
// PefService's AdicionarOperacaoTransporte refuses a driver that was not recorded here.
using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using DrateVio.Stubs.EFrete.Motoristas;

namespace DrateVio.Stubs.EFrete
{
    [WebService(Namespace = Ns.Servico, Name = "MotoristasService", Description = "eFrete MotoristasService (stand-in)")]
    [WebServiceBinding(Name = "MotoristasServiceSoap", Namespace = Ns.Servico)]
    public class MotoristasService : WebService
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

        [WebMethod]
        [SoapDocumentMethod(Ns.Servico + "/Gravar", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public GravarResponse Gravar([XmlElement(Namespace = Ns.Objetos)] GravarRequest GravarRequest)
        {
            return Responder(() => Registros.Alterar(reg =>
            {
                GravarRequest p = Verificar.Obrigatorio(GravarRequest, "GravarRequest");
                Sessao sessao = reg.Autenticar(p.Token, p.Integrador, p.Versao, 2, "Gravar (motoristas)");
                string cpf = Verificar.CpfOuCnpj(p.CPF, "CPF do motorista", aceitaCnpj: false);
                Verificar.Obrigatorio(p.Nome, "Nome do motorista");
                if (p.CNH != null && (p.CNH.Value <= 0 || p.CNH.Value > 99999999999L))
                    throw new EFreteErro(Codigos.ValorInvalido, "CNH do motorista inválida: " + p.CNH.Value + " (até 11 dígitos).");
                if (p.DataNascimento != null && (p.DataNascimento.Value > DateTime.Today.AddYears(-18) || p.DataNascimento.Value.Year < 1900))
                    throw new EFreteErro(Codigos.DataInvalida, "Data de nascimento do motorista inválida: " + Verificar.Data(p.DataNascimento) + ".");
                Endereco endereco = Verificar.Obrigatorio(p.Endereco, "Endereço do motorista");
                Verificar.Obrigatorio(endereco.Rua, "Rua do endereço do motorista");
                Verificar.Cep(endereco.CEP, "do motorista");
                Verificar.Municipio(endereco.CodigoMunicipio, "do endereço do motorista");
                Telefones telefones = Verificar.Obrigatorio(p.Telefones, "Telefones do motorista");
                if (telefones.Celular == null || telefones.Celular.DDD <= 0 || telefones.Celular.Numero <= 0)
                    throw new EFreteErro(Codigos.CampoObrigatorio, "Celular do motorista não informado.");

                var dados = new Motorista { CPF = p.CPF, Nome = p.Nome.Trim(), CNH = p.CNH, DataNascimento = p.DataNascimento, Endereco = endereco, Telefones = telefones };
                MotoristaRegistrado registrado = reg.Motorista(sessao.Integrador, p.CPF);
                bool novo = registrado == null;
                if (novo)
                    reg.Motoristas.Add(registrado = new MotoristaRegistrado { Integrador = sessao.Integrador, Cadastro = DateTime.Now });
                registrado.Dados = dados;
                registrado.Atualizacao = DateTime.Now;
                return new GravarResponse { Sucesso = true, Excecao = Ok("Motorista " + cpf + " - " + dados.Nome + (novo ? " cadastrado." : " atualizado.")) };
            }));
        }

        [WebMethod]
        [SoapDocumentMethod(Ns.Servico + "/Obter", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public ObterResponse Obter([XmlElement(Namespace = Ns.Objetos)] ObterRequest ObterRequest)
        {
            return Responder(() => Registros.Ler(reg =>
            {
                ObterRequest p = Verificar.Obrigatorio(ObterRequest, "ObterRequest");
                Sessao sessao = reg.Autenticar(p.Token, p.Integrador, p.Versao, 2, "Obter (motoristas)");
                string cpf = Verificar.CpfOuCnpj(p.CPF, "CPF do motorista", aceitaCnpj: false);
                MotoristaRegistrado registrado = reg.Motorista(sessao.Integrador, p.CPF);
                if (registrado == null)
                    throw new EFreteErro(Codigos.MotoristaNaoCadastrado, "Motorista " + cpf + " não cadastrado.");
                if (p.CNH != null && p.CNH.Value != 0 && registrado.Dados.CNH != p.CNH)
                    throw new EFreteErro(Codigos.CadastroNaoConfere, "A CNH " + p.CNH.Value + " não confere com a do motorista " + cpf + " cadastrado.");
                return new ObterResponse
                {
                    Sucesso = true,
                    Motorista = registrado.Dados,
                    Excecao = Ok("Motorista " + cpf + " - " + registrado.Dados.Nome + ", cadastrado em " + Verificar.DataHora(registrado.Cadastro) + ", atualizado em " + Verificar.DataHora(registrado.Atualizacao) + "."),
                };
            }));
        }
    }
}
