namespace DrateVio.Virtual.DAL
{
    public partial class ContaAPagar
    {
        /// <summary>
        /// The instalment (payable) with the freight contract it pays (sequenciapef) and the
        /// payment's id at the administrator (idparcelapef); HasRow false when there is none.
        /// </summary>
        public Types.ContaAPagar IdentificacaoParcelaPEF(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            return SelectOnde<Types.ContaAPagar>(new[] { "grupo", "empresa", "filial", "unidade", "sequencia", "sequenciapef", "idparcelapef" }, Chave,
                                                 pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        }
    }
}
