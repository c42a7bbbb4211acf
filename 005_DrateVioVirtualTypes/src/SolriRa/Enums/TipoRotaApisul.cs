namespace DrateVio.Virtual.Types.SolriRa.Enums
{
    /// <summary>
    /// Route type sent to Apisul, by the number in empresa_configuracao.tiporotaapisul (parsed
    /// from that number, so a stored value needs no named member to be read).
    /// </summary>
    public enum TipoRotaApisul
    {
    }
}
