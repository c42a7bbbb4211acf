using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the system's registration data (public.aboutjetclass), keyed by codigo.</summary>
    public class Aboutjetclass : BaseDALFactory
    {
        public Aboutjetclass(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "aboutjetclass";
        }

        public Types.Aboutjetclass Select(int pCodigo)
        {
            return SelectOnde<Types.Aboutjetclass>(null, "codigo = @p0", pCodigo);
        }
    }
}
