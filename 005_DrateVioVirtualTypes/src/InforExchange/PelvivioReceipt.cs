using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.InforExchange
{
    /// <summary>
    /// A unit's receipt waiting to go to the WMS (a queued record of public.integracaoinfor, tipo 3):
    /// the queue id, the receipt's number here (ID), its data as CHPRECEIPT takes them and its lines.
    /// </summary>
    [Serializable]
    public class PelvivioReceipt
    {
        private List<PelvivioReceipDetail> details = new List<PelvivioReceipDetail>();

        public long IdIntegracao { get; set; }
        public int ID { get; set; }
        public string Flag { get; set; }
        public string WhseID { get; set; }
        public string Receipt { get; set; }
        public string ExternReceipt { get; set; }
        public string Storer { get; set; }
        public DateTime? ReceiptDate { get; set; }
        public string Carrier { get; set; }
        public decimal? OpenQty { get; set; }
        public string Status { get; set; }
        public decimal? GrossWeig { get; set; }
        public decimal? TotalVol { get; set; }
        public string Type { get; set; }
        public string Notes { get; set; }

        public List<PelvivioReceipDetail> Details
        {
            get { return details; }
            set { details = value; }
        }
    }
}
