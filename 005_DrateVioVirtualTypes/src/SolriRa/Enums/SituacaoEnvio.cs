namespace DrateVio.Virtual.Types.SolriRa.Enums
{
    /// <summary>
    /// How a sending to the risk manager went, as RetornoWSDrateVio tells its caller; each manager
    /// class names the two outcomes its own way.
    /// </summary>
    public enum SituacaoEnvio
    {
        OK = 1,
        Ok = OK,
        Sucesso = OK,
        Successo = OK,

        NaoOK = 2,
        Erro = NaoOK,
        Falha = NaoOK,
    }
}
