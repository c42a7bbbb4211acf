namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>How the XML of a sending was made: by this system from its tables, by an EDI export layout, or given as text.</summary>
    public enum FormaGeracaoXml
    {
        DrateVioVirtual = 1,
        TerceiroVirtual = 2,
        Edi = 3,
        Cels = 4,
        Texto = 5,
    }
}
