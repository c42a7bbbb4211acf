namespace DrateVio.Virtual.Types
{
    /// <summary>
    /// A field of an EDI layout (public.padraoedi_campo, keyed by padraoedi and ordem): its name, where it
    /// starts in the line (1 for the first character) and how many characters it takes, and whether a
    /// line without it is refused.
    /// </summary>
    [System.Serializable]
    public class PadraoEdi_Campo
    {
        public int PadraoEdi { get; set; }
        public int Ordem { get; set; }
        public string Nome { get; set; }
        public int Posicao { get; set; }
        public int Tamanho { get; set; }
        public int Obrigatorio { get; set; }
    }
}
