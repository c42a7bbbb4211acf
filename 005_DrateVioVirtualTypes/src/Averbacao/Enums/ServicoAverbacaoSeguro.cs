namespace DrateVio.Virtual.Types.Averbacao.Enums
{
    /// <summary>
    /// The service a company's insurer integration goes through
    /// (administradorapef_configuracao.servicoaverbacaoseguro): AT&amp;M's Averba web service (1) or
    /// Porto Seguro's portal, where the document file is uploaded (2).
    /// </summary>
    public enum ServicoAverbacaoSeguro
    {
        Averbacao = 1,
        AverbacaoSeguro = 2,
    }
}
