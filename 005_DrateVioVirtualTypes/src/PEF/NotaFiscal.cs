using System;

namespace DrateVio.Virtual.Types.PEF
{
    /// <summary>
    /// An invoice of a PEF document (one row of fnc_pef_select_notasfiscais), with the key of the
    /// composition it came through.
    /// </summary>
    public class NotaFiscal
    {
        public int NumeroNotaFiscal { get; set; }

        public string SerieNotaFiscal { get; set; }

        /// <summary>Null when the invoice has no issue date.</summary>
        public DateTime? DtEmissaoNotaFiscal { get; set; }

        public decimal ValorTotal { get; set; }

        public decimal ValorMercadoriaPorUnidade { get; set; }

        /// <summary>Null when the column is null.</summary>
        public string CodigoOmaNaturezaMercadoria { get; set; }

        /// <summary>Null when the column is null.</summary>
        public string EspecieMercadoria { get; set; }

        public int UnidadeMedidaMercadoria { get; set; }

        public int TipoCalculo { get; set; }

        public decimal ValorFreteUnidadeMercadoria { get; set; }

        public decimal QuantidadeMercadoriaEmbarque { get; set; }

        public int TipoDocumentoComposicao { get; set; }

        public int GrupoComposicao { get; set; }

        public int EmpresaComposicao { get; set; }

        public int FilialComposicao { get; set; }

        public int UnidadeComposicao { get; set; }

        public int DiferenciadorNumeroComposicao { get; set; }

        public int SerieComposicao { get; set; }

        public int NumeroComposicao { get; set; }
    }
}
