/*
 * Builds the integration setup of the insurer an endorsement record goes to. It reads the record's
 * administrator from averbacaoseguro, then that administrator's administradorapef_configuracao row
 * for the same group and company, and copies it into a ConfiguracaoIntegracaoAdministradora. A
 * missing record or a missing setup row throws instead of returning a partial setup.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Averbacao.Enums;
using Adiministradora = DrateVio.Virtual.Types.PEF.Enums.Adiministradora;

namespace DrateVio.Virtual.BLL.Averbacao
{
    /// <summary>
    /// The company's setup of the insurer an endorsement record goes to: the row of
    /// administradorapef_configuracao of the record's administrator (administradorapef), with the
    /// service it goes through, the address of that service, the layout version, the environment
    /// and the login the insurer gave the company.
    /// </summary>
    public class Configuracao : BaseBLL
    {
        public Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public static ConfiguracaoIntegracaoAdministradora Carregar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaAverbacao)
        {
            // Asks for just the administradorapef column, the only value of the record this method
            // reads.
            Types.AverbacaoSeguro averbacao = new DAL.AverbacaoSeguro(pConexao).Select(pGrupo, pEmpresa, pSequenciaAverbacao, "administradorapef");
            if (!averbacao.HasRow)
                throw new Exception(string.Format("Averbação {0} não encontrada para o grupo {1} e a empresa {2}.", pSequenciaAverbacao, pGrupo, pEmpresa));

            // The stored code is cast without a range check, so an unlisted value still goes on to
            // the setup lookup.
            Adiministradora administradora = (Adiministradora)averbacao.AdministradoraPEF;
            // The setup is keyed by the administrator's numeric code plus group and company, so
            // every company needs its own row per insurer.
            Types.AdministradoraPEF_Configuracao linha = new DAL.AdministradoraPEF_Configuracao(pConexao).Select((int)administradora, pGrupo, pEmpresa);
            if (!linha.HasRow)
                throw new Exception(string.Format("Configuração da seguradora {0} não cadastrada para o grupo {1} e a empresa {2}.",
                                                  administradora.DescriptionOf(), pGrupo, pEmpresa));

            // A null ServicoAverbacaoSeguro becomes 0 through GetValueOrDefault before the cast.
            ConfiguracaoIntegracaoAdministradora configuracao = new ConfiguracaoIntegracaoAdministradora
            {
                Administradora = administradora,
                ServicoAverbacaoSeguro = (ServicoAverbacaoSeguro)linha.ServicoAverbacaoSeguro.GetValueOrDefault(),
                UrlWebService = linha.UrlWebService,
                Versao = linha.Versao,
                AmbienteEmissao = EnumHelper.EnumValueOf<Types.Enums.Ambiente>(linha.AmbienteEmissao),
                SerialCertificadoDigital = linha.NumeroSerialCertificadoDigital
            };
            // The login is copied field by field onto the Login object of the new setup.
            configuracao.Login.ID = linha.LoginId;
            configuracao.Login.Usuario = linha.LoginUsuario;
            configuracao.Login.Senha = linha.LoginSenha;
            return configuracao;
        }
    }
}
