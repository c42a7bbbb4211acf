namespace DrateVio.Virtual.Types.Enums.BancoDados
{
    /// <summary>How a value is written into SQL text: as a number or as quoted text.</summary>
    public enum TipoDado
    {
        Numerico,
        Texto
    }
}
