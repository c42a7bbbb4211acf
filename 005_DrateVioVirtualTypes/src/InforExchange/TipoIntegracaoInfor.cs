namespace DrateVio.Virtual.Types.InforExchange
{
    /// <summary>
    /// The warehouse jobs (RetornoIntegracaoInfor.Operacao), and what a queued record of
    /// public.integracaoinfor is (its tipo: 1 a storer, 2 a product, 3 a receipt).
    /// </summary>
    public enum TipoIntegracaoInfor
    {
        /// <summary>The registrations (stock owners and suppliers) sent as storers.</summary>
        Ajuste = 1,
        Produto = 2,
        Recebimento = 3,
        /// <summary>The orders the WMS shipped, taken back as dispatches.</summary>
        Saida = 4,
        SaldoEstoque = 5
    }
}
