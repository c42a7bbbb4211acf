namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>The situation of a PEF in the system (pagamentoeletronicofrete.situacao).</summary>
    public enum SituacaoPEF
    {
        DocumentoGerado = 1,
        Finalizado = 2,
        Liquidado = 3,
    }
}
