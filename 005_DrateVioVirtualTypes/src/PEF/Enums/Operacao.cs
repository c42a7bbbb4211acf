namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// The service of an administrator whose address is asked for
    /// (administradorapef_url.operacao): eFrete's operations service (issuing and handling the
    /// transport operations), its payments, logon, drivers, owners and vehicles services; DbTrans'
    /// operations and registers services; Apisul's and Pamcard's services.
    /// </summary>
    public enum Operacao
    {
        Emissao = 1,
        AdicionarPagamento = 2,
        Login = 3,
        GravarMotorista = 4,
        GravarProprietario = 5,
        ObterProprietarioPEF = 6,
        CadastrarVeiculoPEF = 7,
        ManterOperacao = 8,
        ManterCadastro = 9,
        WsApisul = 10,
        PEF = 11,
    }
}
