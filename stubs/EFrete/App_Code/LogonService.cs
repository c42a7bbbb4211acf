// Stand-in for eFrete's LogonService.asmx (operation Login), which cannot be had here. Written from the project's
// proxy (004_DrateVioVirtualServices/src/WS/PEF/efrete/logonservice/LogonService.cs) and its caller
// (PEF/Administradoras/EFrete.TransacoesRetificacao.cs, Login): SOAP 1.1 document/literal, namespace http://schemas.ipc.adm.br/efrete/logon.
// Login needs the integrator hash, the user and the password. A user's first login records the user with its password
// (as a hash) under that integrator; later logins must give the same password. Each login issues a new token, valid
// for Registros.ValidadeToken, which every other service of the stand-in requires.
using System;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using DrateVio.Stubs.EFrete.Logon;

namespace DrateVio.Stubs.EFrete
{
    [WebService(Namespace = Ns.Servico, Name = "LogonService", Description = "eFrete LogonService (stand-in)")]
    [WebServiceBinding(Name = "LogonServiceSoap", Namespace = Ns.Servico)]
    public class LogonService : WebService
    {
        [WebMethod]
        [SoapDocumentMethod(Ns.Servico + "/Login", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public LoginResponse Login([XmlElement(Namespace = Ns.Objetos)] LoginRequest LoginRequest)
        {
            try
            {
                return Registros.Alterar(reg => Entrar(reg, LoginRequest));
            }
            catch (EFreteErro e)
            {
                return new LoginResponse { Sucesso = false, Excecao = new Excecao { Codigo = e.Codigo, Mensagem = e.Message } };
            }
            catch (Exception e)
            {
                return new LoginResponse { Sucesso = false, Excecao = new Excecao { Codigo = Codigos.ErroInterno, Mensagem = "Erro interno: " + e.Message } };
            }
        }

        static LoginResponse Entrar(Registros reg, LoginRequest pedido)
        {
            Verificar.Obrigatorio(pedido, "LoginRequest");
            if (string.IsNullOrWhiteSpace(pedido.Integrador))
                throw new EFreteErro(Codigos.IntegradorAusente, "Integrador não informado.");
            Registros.VerificarVersao(pedido.Versao, 1, "Login");
            if (string.IsNullOrWhiteSpace(pedido.Usuario))
                throw new EFreteErro(Codigos.UsuarioAusente, "Usuário não informado.");
            if (string.IsNullOrEmpty(pedido.Senha))
                throw new EFreteErro(Codigos.SenhaAusente, "Senha não informada.");

            string integrador = pedido.Integrador.Trim(), nome = pedido.Usuario.Trim();
            string hash = Registros.Hash(integrador + "\n" + nome + "\n" + pedido.Senha);
            Usuario usuario = reg.Usuarios.FirstOrDefault(u => u.Integrador == integrador && string.Equals(u.Nome, nome, StringComparison.OrdinalIgnoreCase));
            bool novo = usuario == null;
            // A user name not yet known under this integrator is created here with whatever
            // password is sent, so a first login never fails on the password; the real
            // LogonService checks the users it already has instead of creating them at login.
            if (novo)
                reg.Usuarios.Add(usuario = new Usuario { Integrador = integrador, Nome = nome, SenhaHash = hash, Cadastro = DateTime.Now });
            else if (usuario.SenhaHash != hash)
                throw new EFreteErro(Codigos.UsuarioOuSenhaInvalidos, "Usuário ou senha inválidos.");

            DateTime agora = DateTime.Now;
            reg.Sessoes.RemoveAll(s => s.Validade < agora);
            var sessao = new Sessao
            {
                Token = Guid.NewGuid().ToString("N"),
                Integrador = integrador,
                Usuario = usuario.Nome,
                Emissao = agora,
                Validade = agora + Registros.ValidadeToken,
            };
            reg.Sessoes.Add(sessao);
            return new LoginResponse
            {
                Sucesso = true,
                Token = sessao.Token,
                Excecao = new Excecao
                {
                    Codigo = Codigos.Sucesso,
                    Mensagem = (novo ? "Usuário " + usuario.Nome + " cadastrado. " : "") + "Login efetuado; token válido até " + Verificar.DataHora(sessao.Validade) + ".",
                },
            };
        }
    }
}
