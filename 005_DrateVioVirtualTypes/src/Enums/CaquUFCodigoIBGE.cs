namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>States by their IBGE code (the cUF of the electronic documents).</summary>
    public enum CaquUFCodigoIBGE
    {
        Parana = 41,
        Bahia = 29,
    }
}
