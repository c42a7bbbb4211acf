using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.BelreRen
{
    /// <summary>
    /// A freight bill as the BelreRen (TSKP) export sends it: its number and issue, whether it is a CT-e
    /// (its key and SEFAZ situation), the carrier (the issuing branch's CNPJ), sender and recipient, the
    /// freight and its ICMS, the goods, the truck and trailer of the last manifest that carried it, and
    /// the invoices it carries.
    /// </summary>
    [Serializable]
    public class ConhecimentoBelreRen
    {
        public int Numero { get; set; }
        public int Serie { get; set; }
        public DateTime? DtEmissao { get; set; }
        public int EmissaoEletronica { get; set; }
        public string ChaveAcessoCTe { get; set; }
        public int? SituacaoCTe { get; set; }
        public string CnpjTransportador { get; set; }
        public string Remetente { get; set; }
        public string Destinatario { get; set; }
        public decimal? ValorTotalPrestacao { get; set; }
        public decimal? ValorIcms { get; set; }
        public decimal? Peso { get; set; }
        public decimal? Quantidade { get; set; }
        public decimal? ValorMercadoria { get; set; }
        public string PlacaVeiculo { get; set; }
        public string PlacaCarreta { get; set; }
        public List<NotaFiscalBelreRen> NotasFiscais { get; } = new List<NotaFiscalBelreRen>();
    }

    /// <summary>An invoice a freight bill carries (public.conhecimento_notafiscal), with its goods.</summary>
    [Serializable]
    public class NotaFiscalBelreRen
    {
        public int NumeroNotaFiscal { get; set; }
        public string SerieNotaFiscal { get; set; }
        public DateTime? DtEmissaoNotaFiscal { get; set; }
        public string ChaveAcessoNFe { get; set; }
        public decimal ValorTotal { get; set; }
        public string EspecieMercadoria { get; set; }
        public decimal QuantidadeMercadoriaEmbarque { get; set; }
        public int UnidadeMedidaMercadoria { get; set; }
    }
}
