namespace DrateVio.Virtual.Types.SolriRa.Enums
{
    /// <summary>
    /// Risk managers the integration is approved for. A manager is found from the first eight
    /// digits (the CNPJ root) of its cnpjcpfcodigo, through the AtributoEnum text of the member,
    /// and that text is also compared with SUBSTR(cnpjcpfcodigo,1,8) in SQL.
    /// </summary>
    /// <remarks>
    /// The CNPJ roots are not stated anywhere in the project, so the members carry no AtributoEnum
    /// yet: until [AtributoEnum(Valor = "&lt;8-digit CNPJ root&gt;")] is added to each member, no
    /// CNPJ maps to a manager.
    /// </remarks>
    public enum GerenciadoraRisco
    {
        Apisul = 1,

        GRBrasil = 2,
    }
}
