/*
 * Assembles the integration settings for the administrator of one freight contract. Carregar first
 * finds which administrator the contract uses, then reads that administrator's row for the group
 * and company. It copies version, environment, certificate serial and login into a
 * ConfiguracaoIntegracaoAdministradora, and finally adds the company's proxy when one is set up.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;

namespace DrateVio.Virtual.BLL.PEF
{
    /// <summary>
    /// The company's setup of the administrator of a freight contract
    /// (administradorapef_configuracao): layout version, environment, signing certificate, login
    /// and proxy.
    /// </summary>
    public partial class Configuracao : BaseBLL
    {
        public Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public static ConfiguracaoIntegracaoAdministradora Carregar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            Types.PEF.Enums.Adiministradora administradora = Geral.ObterAdministradora(pConexao, pGrupo, pEmpresa, pSequenciaPEF);
            Types.AdministradoraPEF_Configuracao linha = new DAL.AdministradoraPEF_Configuracao(pConexao).Select((int)administradora, pGrupo, pEmpresa);
            // A missing row stops the load with an exception naming the administrator, group and
            // company, so partial settings are never returned.
            if (!linha.HasRow)
                throw new Exception(string.Format("Configuração da administradora de PEF {0} não cadastrada para o grupo {1} e a empresa {2}.",
                                                  administradora.DescriptionOf(), pGrupo, pEmpresa));
            ConfiguracaoIntegracaoAdministradora configuracao = new ConfiguracaoIntegracaoAdministradora
            {
                Versao = linha.Versao,
                AmbienteEmissao = EnumHelper.EnumValueOf<Types.Enums.Ambiente>(linha.AmbienteEmissao),
                SerialCertificadoDigital = linha.NumeroSerialCertificadoDigital
            };
            configuracao.Login.ID = linha.LoginId;
            configuracao.Login.Usuario = linha.LoginUsuario;
            configuracao.Login.Senha = linha.LoginSenha;
            Types.Empresa_Configuracao empresa = new DAL.Empresa_Configuracao(pConexao).Select(pGrupo, pEmpresa, null);
            // The proxy is set only when the address is not blank and a port exists. User and
            // password are passed as stored, even when empty.
            if (!string.IsNullOrWhiteSpace(empresa.EnderecoServidorProxy) && empresa.PortaServidorProxy.HasValue)
                configuracao.Proxy = new Util.Structs.ProxySettings(empresa.EnderecoServidorProxy, empresa.PortaServidorProxy.Value, empresa.UsuarioServidorProxy, empresa.SenhaServidorProxy);
            return configuracao;
        }
    }
}
