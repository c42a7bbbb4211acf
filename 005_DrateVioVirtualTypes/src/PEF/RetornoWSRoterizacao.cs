namespace DrateVio.Virtual.Types.PEF
{
    /// <summary>The answer of a route (toll) request: whether it failed and its message.</summary>
    public class RetornoWSRoterizacao
    {
        public bool Erro { get; set; }
        public string MensagemCompleta { get; set; }
    }

    /// <summary>The answer of a toll tag request: whether it failed and its message.</summary>
    public class RetornoWSTag
    {
        public bool Erro { get; set; }
        public string MensagemCompleta { get; set; }
    }
}
