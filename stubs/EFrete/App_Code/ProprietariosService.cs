// Stand-in for eFrete's ProprietariosService.asmx (operations Gravar and Obter: the register of vehicle owners, the
// contracted TAC), which cannot be had here. Written from the project's proxy (004_DrateVioVirtualServices/src/WS/PEF/
// efrete/proprietariosservice/ProprietariosService.cs) and its callers (PEF/Administradoras/EFrete.MotoristaProprietario.cs
// GravarProprietario, EFrete.ProprietarioVeiculo.cs ObterProprietario): SOAP 1.1 document/literal, namespace
// http://schemas.ipc.adm.br/efrete/proprietarios. Gravar checks the owner (CPF or CNPJ check digits in the CNPJ field,
// name, RNTRC, address with CEP and IBGE municipality) and records it under the caller's integrator, replacing an
// earlier record of the same document; Obter gives back what was recorded (the RNTRC, when sent, must be the recorded
// one). PefService's AdicionarOperacaoTransporte refuses a contracted party that was not recorded here, and
// ObterVinculoParaTransporte names the owner recorded with a vehicle's RNTRC.
using System;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using DrateVio.Stubs.EFrete.Proprietarios;

namespace DrateVio.Stubs.EFrete
{
    [WebService(Namespace = Ns.Servico, Name = "ProprietariosService", Description = "eFrete ProprietariosService (stand-in)")]
    [WebServiceBinding(Name = "ProprietariosServiceSoap", Namespace = Ns.Servico)]
    public class ProprietariosService : WebService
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
                Sessao sessao = reg.Autenticar(p.Token, p.Integrador, p.Versao, 2, "Gravar (proprietários)");
                string documento = Verificar.CpfOuCnpj(p.CNPJ, "CPF/CNPJ do proprietário");
                Verificar.Obrigatorio(p.RazaoSocial, "Razão social do proprietário");
                Verificar.Rntrc(p.RNTRC, "do proprietário");
                Endereco endereco = Verificar.Obrigatorio(p.Endereco, "Endereço do proprietário");
                Verificar.Obrigatorio(endereco.Rua, "Rua do endereço do proprietário");
                Verificar.Cep(endereco.CEP, "do proprietário");
                Verificar.Municipio(endereco.CodigoMunicipio, "do endereço do proprietário");
                ProprietarioRegistrado outro = reg.Proprietarios.FirstOrDefault(x => x.Integrador == sessao.Integrador && x.Dados.RNTRC == p.RNTRC && x.Dados.CNPJ != p.CNPJ);
                if (outro != null)
                    throw new EFreteErro(Codigos.CadastroNaoConfere, "O RNTRC " + p.RNTRC + " já está cadastrado para o proprietário " + Verificar.FormatarCpfOuCnpj(outro.Dados.CNPJ) + ".");

                var dados = new Proprietario { CNPJ = p.CNPJ, RazaoSocial = p.RazaoSocial.Trim(), RNTRC = p.RNTRC, Endereco = endereco, Telefones = p.Telefones };
                ProprietarioRegistrado registrado = reg.Proprietario(sessao.Integrador, p.CNPJ);
                bool novo = registrado == null;
                if (novo)
                    reg.Proprietarios.Add(registrado = new ProprietarioRegistrado { Integrador = sessao.Integrador, Cadastro = DateTime.Now });
                registrado.Dados = dados;
                registrado.Atualizacao = DateTime.Now;
                return new GravarResponse { Sucesso = true, Excecao = Ok("Proprietário " + documento + " - " + dados.RazaoSocial + ", RNTRC " + dados.RNTRC + (novo ? ", cadastrado." : ", atualizado.")) };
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
                Sessao sessao = reg.Autenticar(p.Token, p.Integrador, p.Versao, 2, "Obter (proprietários)");
                string documento = Verificar.CpfOuCnpj(p.CNPJ, "CPF/CNPJ do proprietário");
                ProprietarioRegistrado registrado = reg.Proprietario(sessao.Integrador, p.CNPJ);
                if (registrado == null)
                    throw new EFreteErro(Codigos.ProprietarioNaoCadastrado, "Proprietário " + documento + " não cadastrado.");
                if (p.RNTRC != 0 && registrado.Dados.RNTRC != p.RNTRC)
                    throw new EFreteErro(Codigos.CadastroNaoConfere, "O RNTRC " + p.RNTRC + " não confere com o do proprietário " + documento + " cadastrado.");
                return new ObterResponse
                {
                    Sucesso = true,
                    Proprietario = registrado.Dados,
                    Excecao = Ok("Proprietário " + documento + " - " + registrado.Dados.RazaoSocial + ", RNTRC " + registrado.Dados.RNTRC + ", cadastrado em " + Verificar.DataHora(registrado.Cadastro) + "."),
                };
            }));
        }
    }
}
