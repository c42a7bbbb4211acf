namespace DrateVio.Virtual.Types.PEF.Apisul.Enums
{
    /// <summary>
    /// How a transport operation is declared to Apisul. Integrado: the integrated declaration
    /// (DeclararOperacaoTransporteIntegrada), which carries, besides the parties and values, the
    /// vehicles, the payee's bank account and the route.
    /// </summary>
    public enum TipoViagem
    {
        Integrado = 1,
    }
}
