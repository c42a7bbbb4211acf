namespace DrateVio.Virtual.Types.Enums.BancoDados
{
    /// <summary>Values that the database computes when a row is written.</summary>
    public enum SpecialValues
    {
        Now,
        CurrentDateTime,
        NullValue
    }
}
