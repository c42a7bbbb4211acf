using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.Types.PEF
{
    /// <summary>
    /// How a PEF instalment is paid: the bank account for a deposit, the card number for a card.
    /// </summary>
    public class InformacoesPagtoParcela
    {
        public PEF PefPai { get; set; }

        public Parcela ParcelaPai { get; set; }

        public TipoParcela TipoParcela { get; set; }

        public FormaPagamento FormaPagamento { get; set; }

        public int Banco { get; set; }

        public string Agencia { get; set; }

        public string DigitoAgencia { get; set; }

        public string Conta { get; set; }

        public string DigitoConta { get; set; }

        public TipoContaDepositoFrete TipoConta { get; set; }

        public string AgenciaSemDigito { get; set; }

        public string ContaSemDigito { get; set; }

        public string NumeroCartao { get; set; }
    }
}
