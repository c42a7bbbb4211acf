using System;

namespace DrateVio.Virtual.Types.InforExchange
{
    /// <summary>
    /// A product waiting to go to the WMS as a SKU (a queued record of public.integracaoinfor, tipo 2):
    /// the queue id, what happened to it (Flag: 0 new, 2 changed, 3 removed), its owner (Storer) and its
    /// data as CHPSKU takes them.
    /// </summary>
    [Serializable]
    public class PelvivioSku
    {
        public long IdIntegracao { get; set; }
        public string Flag { get; set; }
        public string Storer { get; set; }
        public string Sku { get; set; }
        public string Decr { get; set; }
        public string SUsr1 { get; set; }
        public string SUsr2 { get; set; }
        public string SUsr3 { get; set; }
        public string SUsr4 { get; set; }
        public string SUsr5 { get; set; }
        public string SUsr6 { get; set; }
        public string SUsr7 { get; set; }
        public string SUsr8 { get; set; }
        public string SUsr9 { get; set; }
        public string SUsr10 { get; set; }
        public string Packkey { get; set; }
        public decimal? StdGrossWgt { get; set; }
        public decimal? StdNetWgt { get; set; }
        public decimal? StdCube { get; set; }
        public decimal? Tare { get; set; }
        public decimal? Price { get; set; }
        public decimal? Cost { get; set; }
        public string Notes1 { get; set; }
        public string Notes2 { get; set; }
    }
}
