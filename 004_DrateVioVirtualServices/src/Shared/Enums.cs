/*
 * Integration kinds; FileSystem.SaveXml uses the member name as a folder name.
 */
namespace DrateVio.Virtual.Services.Shared
{
    public class Enums
    {
        public enum TipoIntegracao
        {
            PEF = 0,
            NFSe = 1,
            SolriRa = 2,
            Belreren = 3,
            ValePedagio = 4,
            CCe = 5,
            Averbacao = 6
        }
    }
}
