namespace DrateVio.Virtual.Types.DrateVioVirtual2.Enums
{
    /// <summary>What an event sending names: a lot, one document or one registered event.</summary>
    public enum ObjetoEnvio
    {
        Nenhum = 0,
        Lote = 1,
        Documento = 2,
        Evento = 3,
    }
}
