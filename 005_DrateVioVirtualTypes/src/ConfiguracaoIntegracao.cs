using DrateVio.Virtual.Util.Structs;

namespace DrateVio.Virtual.Types
{
    /// <summary>The settings of an integration with an outside web service.</summary>
    public class ConfiguracaoIntegracao
    {
        public string UrlWebService { get; set; }

        public string Versao { get; set; }

        public ProxySettings Proxy { get; set; }

        public Enums.Ambiente AmbienteEmissao { get; set; }

        public string SerialCertificadoDigital { get; set; }
    }
}
