namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// How an operation on a PEF went. An authorised step is a step without error: the adapters
    /// report a completed exchange as Sucesso, and the callers that go on test for Autorizada.
    /// </summary>
    public enum SituacaoEnvio
    {
        SemErro = 1,
        ComErro = 2,
        Erro = 3,
        Excecao = 4,
        Rejeitado = 6,
        Aceito = 7,
        Enviado = 8,
        EnviadoComSucesso = 9,
        EnviadoComErro = 10,
        Concluido = 11,
        ErroIntegracaoUsuario = 12,
        RetornoComErro = 13,
        Sucesso = SemErro,
        Autorizada = SemErro,
        EnviadoSucesso = EnviadoComSucesso,
        EnvioOk = EnviadoComSucesso,
        EnvioErro = EnviadoComErro,
    }
}
