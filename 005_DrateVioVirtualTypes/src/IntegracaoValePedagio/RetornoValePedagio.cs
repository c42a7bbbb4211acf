namespace DrateVio.Virtual.Types.IntegracaoValePedagio
{
    using DrateVio.Virtual.Types.IntegracaoValePedagio.Enums;

    /// <summary>
    /// What an operation on a toll voucher gives back to its caller: the voucher it was about (the
    /// key of valepedagio), how the sending went and what the administrator answered.
    /// </summary>
    public class RetornoValePedagio
    {
        public RetornoValePedagio()
        {
        }

        /// <summary>A result that starts as a success when <paramref name="pSucesso"/>, else as an error.</summary>
        public RetornoValePedagio(bool pSucesso)
        {
            SituacaoEnvio = pSucesso ? SituacaoEnvio.Sucesso : SituacaoEnvio.ERRO;
        }

        public int Grupo { get; set; }
        public int Empresa { get; set; }
        public int Filial { get; set; }
        public int Unidade { get; set; }
        public int DiferenciadorSequencia { get; set; }
        public int Sequencia { get; set; }

        public SituacaoEnvio SituacaoEnvio { get; set; }
        public string MensagemCompleta { get; set; }

        /// <summary>The voucher's own situation after the operation (CodigoSituacaoDrateVio).</summary>
        public int CodigoSituacaoDrateVio { get; set; }

        /// <summary>The administrator's situation code (of the toll, or of the trip for a trip query).</summary>
        public string CodigoSituacaoAdministradora { get; set; }

        public string IdViagemAdministradora { get; set; }

        /// <summary>The tolls' value as the administrator wrote it.</summary>
        public string ValorPedagio { get; set; }
    }
}
