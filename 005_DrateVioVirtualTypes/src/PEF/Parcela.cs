using System;

namespace DrateVio.Virtual.Types.PEF
{
    /// <summary>
    /// An instalment of a PEF (one row of fnc_pef_select_parcelas): the payable it comes from and
    /// how it is paid.
    /// </summary>
    public class Parcela
    {
        public Parcela(PEF pPefPai)
        {
            PefPai = pPefPai;
            InformacoesPagto = new InformacoesPagtoParcela { PefPai = pPefPai, ParcelaPai = this };
        }

        /// <summary>The payment the instalment belongs to.</summary>
        public PEF PefPai { get; set; }

        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public int Filial { get; set; }

        public int Unidade { get; set; }

        /// <summary>contaapagar.sequencia of the payable behind the instalment.</summary>
        public int SequenciaContaAPagar { get; set; }

        public DateTime DtVencimento { get; set; }

        public decimal Valor { get; set; }

        public long IDParcelaPEF { get; set; }

        public global::DrateVio.Virtual.Types.Enums.TipoCalculo TipoCalculo { get; set; }

        /// <summary>The administrator's status of the instalment; "4" is cancelled.</summary>
        public string SituacaoAdministradora { get; set; }

        public int SituacaoPefInterno { get; set; }

        public int ValeAbastecimento { get; set; }

        /// <summary>How the instalment is paid. Never null: built with the instalment.</summary>
        public InformacoesPagtoParcela InformacoesPagto { get; set; }
    }
}
