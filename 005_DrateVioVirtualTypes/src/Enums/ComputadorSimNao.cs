namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>A yes/no setting as the tables store it (1 yes, 2 no).</summary>
    public enum ComputadorSimNao
    {
        Sim = 1,
        Nao = 2,
    }
}
