namespace DrateVio.Virtual.Types.PEF
{
    public partial class RetornoWSDrateVio
    {
        /// <summary>
        /// Takes the keys of the arguments: the contract's, and the instalment's (its branch, unit
        /// and sequence, in the contract's group and company) when the operation is about one.
        /// </summary>
        public void Fill(ArgumentContainter pArgumentos)
        {
            GrupoPEF = pArgumentos.Grupo;
            EmpresaPEF = pArgumentos.Empresa;
            SequenciaPEF = pArgumentos.SequenciaPEF;
            GrupoParcela = pArgumentos.Grupo;
            EmpresaParcela = pArgumentos.Empresa;
            FilialParcela = pArgumentos.Filial;
            UnidadeParcela = pArgumentos.Unidade;
            SequenciaParcela = pArgumentos.Sequencia;
        }
    }
}
