namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>What SEFAZ rejected: the whole lot, or one document of it.</summary>
    public enum LocalRejeicao
    {
        Lote = 1,
        Documento = 2,
    }
}
