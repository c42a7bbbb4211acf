using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
    /// <summary>
    /// Risk managers the integration is approved for. A manager is found from the first eight
    /// digits (the CNPJ root) of its cnpjcpfcodigo, through the AtributoEnum text of the member,
    /// and that text is also compared with SUBSTR(cnpjcpfcodigo,1,8) in SQL.
    /// </summary>
    /// <remarks>
    /// The CNPJ roots are not stated anywhere in the project: the ones below are the project's own
    /// (the seed's risk managers carry them). ApisulRisk is the name the services route Apisul by,
    /// the same manager as Apisul (the DAL sets the layout only for Apisul).
    /// </remarks>
    public enum GerenciadoraRisco
    {
        [AtributoEnum(Valor = "11111111")]
        Apisul = 1,

        [AtributoEnum(Valor = "22222222")]
        GRBrasil = 2,

        [AtributoEnum(Valor = "33333333")]
        Opentech = 3,

        [AtributoEnum(Valor = "44444444")]
        AngelLira = 4,

        [AtributoEnum(Valor = "11111111")]
        ApisulRisk = Apisul,
    }
}
