namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>
    /// Fleet type of a vehicle, by the number in veiculo.tipofrota (1, 2 or 3; parsed from that
    /// number, so a stored value needs no named member to be read).
    /// </summary>
    public enum TipoFrota
    {
    }
}
