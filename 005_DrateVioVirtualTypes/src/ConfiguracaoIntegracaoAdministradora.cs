namespace DrateVio.Virtual.Types
{
    /// <summary>
    /// A company's setup of a PEF administrator: the integration settings (certificate,
    /// environment, version, address, proxy) and the access the administrator gave it.
    /// </summary>
    public class ConfiguracaoIntegracaoAdministradora : ConfiguracaoIntegracao
    {
        public ConfiguracaoIntegracaoAdministradora()
        {
            Login = new LoginAdministradora();
        }

        public LoginAdministradora Login { get; set; }

        /// <summary>The administrator of the setup (an insurer, for an endorsement).</summary>
        public PEF.Enums.Adiministradora Administradora { get; set; }

        /// <summary>The service an insurer's endorsements go through.</summary>
        public Averbacao.Enums.ServicoAverbacaoSeguro ServicoAverbacaoSeguro { get; set; }
    }

    /// <summary>The company's access to an administrator's services: its client id, user and password.</summary>
    public class LoginAdministradora
    {
        public string ID { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
    }
}
