/*
 * Environments that Configuracao.Carregar parses to choose the service URL.
 */
namespace DrateVio.Virtual.Services.BelreRen
{
    public class Enums
    {
        public enum AmbienteIntegracao
        {
            Producao = 1,
            Homologacao = 2,
            Desenvolvimento = 3
        }
    }
}
