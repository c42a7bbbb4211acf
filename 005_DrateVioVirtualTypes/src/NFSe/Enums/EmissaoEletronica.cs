namespace DrateVio.Virtual.Types.NFSe.Enums
{
    /// <summary>
    /// The values of notafiscalservico.emissaoeletronica (1 an electronic invoice, 2 not), as int
    /// constants: the column is an int that callers compare both with these and with numbers.
    /// </summary>
    public static class EmissaoEletronica
    {
        public const int Sim = 1;
        public const int Nao = 2;
    }
}
