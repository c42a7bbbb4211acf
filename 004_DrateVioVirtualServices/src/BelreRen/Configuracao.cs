using System;
using System.Collections.Generic;
using System.Configuration;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Services.BelreRen
{
    /// <summary>
    /// Settings are static, so each call to Carregar replaces them for the whole process and the
    /// last company loaded wins.
    /// </summary>
    public static class Configuracao
    {
        #region Propriedades

        /// <summary>
        /// Usuario utilizado na integração.
        /// </summary>
        public static string UsuarioWS { get; set; }

        /// <summary>
        /// Senha do usuario utilizado na integração.
        /// </summary>
        public static string SenhaWS { get; set; }

        /// <summary>
        /// Url do serviço que fara a integração.
        /// </summary>
        public static string UrlWS { get; set; }

        /// <summary>
        /// Define o Ambiente para transmissão do arquivo
        /// </summary>
        public static Enums.AmbienteIntegracao AmbienteIntegracao { get; set; }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Carrega as configurações do App, validando os parametros e informando
        /// o que estiver faltando na configuração do sistema.
        /// </summary>
        public static void Carregar(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            //Valida os parametros do arquivo de configuração do App
            ValidaConfig();
            //Busca os dados na configuração do sistema.
            var lDicRetorno = BLL.Empresa_Configuracao.ParametrosDinamicos(pConexao, pGrupo, pEmpresa);
            //Valida os dados na configuração da empresa
            ValidaParametrosDinamicos(lDicRetorno);

            //Atribui os valores as propriedades estaticas
            UsuarioWS = Convert.ToString(lDicRetorno["usuariotskp"]);
            SenhaWS = Convert.ToString(lDicRetorno["senhatskp"]);
            // The earlier validation ensures user and environment are non-empty here. Enum.Parse
            // accepts a name or a number. Other text throws. A number outside 1 to 3 parses
            // without error and reaches the default branch.
            AmbienteIntegracao = (Enums.AmbienteIntegracao)Enum.Parse(typeof(Enums.AmbienteIntegracao), Convert.ToString(lDicRetorno["ambienteintegracaotskp"]));

            //De acordo com o ambiente informado atribui o valor a propriedade url que será consumida
            switch (AmbienteIntegracao)
            {
                case Enums.AmbienteIntegracao.Producao:
                    UrlWS = ConfigurationManager.AppSettings["UrlProducaoTSKP"].ToString();
                    break;
                case Enums.AmbienteIntegracao.Homologacao:
                    UrlWS = ConfigurationManager.AppSettings["UrlHomologacaoTSKP"].ToString();
                    break;
                case Enums.AmbienteIntegracao.Desenvolvimento:
                    UrlWS = ConfigurationManager.AppSettings["UrlDesenvolvimentoTSKP"].ToString();
                    break;
                // An undefined environment leaves UrlWS as it was, which may be null or the URL
                // from an earlier load.
                default:
                    break;
            }
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Valida os campos do arquivo de configuração do sistema.
        /// </summary>
        private static void ValidaConfig()
        {
            // All three URLs are required even though only the chosen environment's URL is used.
            // Only the first missing key is reported.
            if (System.String.IsNullOrEmpty(ConfigurationManager.AppSettings["UrlProducaoTSKP"]))
            {
                throw new NullReferenceException("O parâmetro \"UrlProducaoTSKP\" não foi informado no arquivo de configuração.");
            }
            else if (System.String.IsNullOrEmpty(ConfigurationManager.AppSettings["UrlHomologacaoTSKP"]))
            {
                throw new NullReferenceException("O parâmetro \"UrlHomologacaoTSKP\" não foi informado no arquivo de configuração.");
            }
            else if (System.String.IsNullOrEmpty(ConfigurationManager.AppSettings["UrlDesenvolvimentoTSKP"]))
            {
                throw new NullReferenceException("O parâmetro \"UrlDesenvolvimentoTSKP\" não foi informado no arquivo de configuração.");
            }
        }

        /// <summary>
        /// Valida os campos da configuração da empresa
        /// </summary>
        /// <param name="pParametro">Dicionario com os parametros da empresa.</param>
        private static void ValidaParametrosDinamicos(Dictionary<string, object> pParametro)
        {
            // The password is not checked, so it may be empty. A key absent from the dictionary
            // throws KeyNotFoundException instead of these messages.
            if (System.String.IsNullOrEmpty(Convert.ToString(pParametro["usuariotskp"])))
            {
                throw new NullReferenceException("O Usuário para Integração não foi informado na aba de Parâmetros Dinâmicos das Configurações da Empresa.");
            }
            else if (System.String.IsNullOrEmpty(Convert.ToString(pParametro["ambienteintegracaotskp"])))
            {
                throw new NullReferenceException("O Âmbiente de Integração não foi informado na aba de Parâmetros Dinâmicos das Configurações da Empresa.");
            }
        }

        #endregion
    }
}
