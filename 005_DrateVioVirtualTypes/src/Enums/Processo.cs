namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>The system's processes that write to the system log (logsistema.processo).</summary>
    public enum Processo
    {
        DrateVioVirtual2Services = 1,
    }
}
