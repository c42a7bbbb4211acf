namespace DrateVio.Virtual.Types.PEF.DbTrans.Enums
{
    /// <summary>
    /// The operations of Rodocred's (DbTrans') web service that a request file is sent to: each
    /// member names the request the file holds (ConsultarViagem: ConsultarViagensRequest).
    /// ManterViagem goes to the ManterOperacao address, the others to the ManterCadastro one.
    /// </summary>
    public enum Metodo
    {
        ManterViagem = 1,
        ManterTransportador = 2,
        ManterMotorista = 3,
        ManterVeiculo = 4,
        CancelarViagem = 5,
        RegistrarOperacaoViagem = 6,
        ManterOperacaoViagem = 7,
        ConsultarViagem = 8,
    }
}
