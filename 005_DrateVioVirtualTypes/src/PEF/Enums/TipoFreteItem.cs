namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>Whether a freight item (FreteItem.Tipo) adds to the operation's total or takes from it.</summary>
    public enum TipoFreteItem
    {
        Credito = 1,
        Debito = 2
    }
}
