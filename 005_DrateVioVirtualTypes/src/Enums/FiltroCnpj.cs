namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>Which party of a freight bill a client's CNPJ/CPF is matched against.</summary>
    public enum FiltroCnpj
    {
        Remetente = 1,
        Destinatario = 2,
        Tomador = 3,
        /// <summary>Sender, recipient or payer.</summary>
        Todos = 4
    }
}
