namespace DrateVio.Virtual.Types
{
    /// <summary>
    /// Document types a SEFAZ technical note (public.notatecnicasefaz) applies to. The values are
    /// the tipodocumento codes of the documents (6 conhecimento/CT-e, 12 nota fiscal de saída/NF-e,
    /// 142 manifesto eletrônico/MDF-e) and are stable: DAL.NotaTecnicaSEFAZ casts them to int and
    /// compares them with the tipodocumento column.
    /// </summary>
    public enum NotaTecnica
    {
        CTe = 6,
        NFe = 12,
        MDFe = 142
    }
}
