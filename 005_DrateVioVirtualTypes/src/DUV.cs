namespace DrateVio.Virtual.Types
{
    /// <summary>A trip manifest a freight payment or a risk request is about, by its key.</summary>
    public class DUV
    {
        public int Grupo { get; set; }
        public int Empresa { get; set; }
        public int Filial { get; set; }
        public int Unidade { get; set; }
        public int DiferenciadorNumero { get; set; }
        public int Serie { get; set; }
        public int NumeroSequencia { get; set; }
    }
}
