namespace DrateVio.Virtual.Types.PEF
{
    /// <summary>What an operation on a PEF is about: the contract, or an instalment of it, and the reason given.</summary>
    public class ArgumentContainter
    {
        public ArgumentContainter(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            Grupo = pGrupo;
            Empresa = pEmpresa;
            SequenciaPEF = pSequenciaPEF;
        }

        public ArgumentContainter(int pGrupo, int pEmpresa, long pSequenciaPEF, string pJustificativa) : this(pGrupo, pEmpresa, pSequenciaPEF)
        {
            Justificativa = pJustificativa;
        }

        /// <summary>An instalment (the payable of branch, unit and sequence) of the contract.</summary>
        public ArgumentContainter(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, long pSequenciaPEF) : this(pGrupo, pEmpresa, pSequenciaPEF)
        {
            Filial = pFilial;
            Unidade = pUnidade;
            Sequencia = pSequencia;
        }

        public int Grupo { get; set; }
        public int Empresa { get; set; }
        public long SequenciaPEF { get; set; }
        public int Filial { get; set; }
        public int Unidade { get; set; }

        /// <summary>The instalment's sequence, when the operation is about one.</summary>
        public int Sequencia { get; set; }

        public string Justificativa { get; set; }
    }
}
