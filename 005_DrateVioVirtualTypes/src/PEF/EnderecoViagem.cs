namespace DrateVio.Virtual.Types.PEF
{
    /// <summary>Where a PEF's trip starts or ends: the city's IBGE code (null when unknown).</summary>
    public class EnderecoViagem
    {
        public int? CodigoIbgeCidade { get; set; }
    }
}
