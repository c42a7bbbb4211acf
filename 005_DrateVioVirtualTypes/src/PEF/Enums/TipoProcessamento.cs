/*
 * Lists the kinds of PEF service calls with fixed integer values from 1 to 25, so each name maps
 * to a stable stored number regardless of member order. No member has the value 0, so
 * default(TipoProcessamento) or an unset int converts to an unnamed value. Adding a member with
 * the next number leaves all existing values unchanged.
 */
namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>What a service call on a PEF did (pagamentoeletronicofrete_arquivo.tipoprocessamento, _retorno).</summary>
    public enum TipoProcessamento
    {
        EmissaoPEF = 1,
        Inclusao = 2,
        Declarar = 3,
        Retificar = 4,
        RetificarPdf = 5,
        Cancelamento = 6,
        CancelarOperacaoTransporte = 7,
        CancelarPropriaTransportadora = 8,
        Encerrar = 9,
        EncerrarOperacaoTransporte = 10,
        ConsultaSituacao = 11,
        ConsultarViagem = 12,
        BuscarAtualizacaoViagemSemAcao = 13,
        AdicionarViagem = 14,
        AdicionarPagamento = 15,
        IncluirParcela = 16,
        OperacaoPagamento = 17,
        ConsultarParcela = 18,
        ConsultarStatusPagamento = 19,
        AtualizarFavorecido = 20,
        CadastrarVeiculo = 21,
        ManterCadastroMotorista = 22,
        ManterCadastroVeiculo = 23,
        PEFEnviarMotorista = 24,
        PEFEnviarProprietario = 25,
    }
}
