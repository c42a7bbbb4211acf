namespace DrateVio.Virtual.Types.DrateVioVirtual2.Enums
{
    /// <summary>How the processing of a lot, document or event ended.</summary>
    public enum SituacaoProcessamento
    {
        Processada = 1,
        Rejeitado = 2,
        ErroEnvio = 3,
        Erro = 4,
        ProcessadoComErros = 5,
        TransmissaoComErro = 6,
        FALHA_COMUNICACAO = 7,
        ErroProcessamento = 8,
        ErroProcessamentoHomologacao = 9,
        Reprocessar = 10,
        ErroInterno = 11,
    }
}
