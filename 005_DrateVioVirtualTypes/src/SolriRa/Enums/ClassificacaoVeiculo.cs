namespace DrateVio.Virtual.Types.SolriRa.Enums
{
    /// <summary>
    /// Place of a vehicle in the combination sent to Apisul (the classification the DAL gives
    /// the truck and its trailers: 1 the truck, 2 the first trailer, 3 and 4 the next ones).
    /// </summary>
    public enum ClassificacaoVeiculo
    {
        Cavalo = 1,
        Carreta = 2,
        Bitrem = 3,
        Tritrem = 4,
    }
}
