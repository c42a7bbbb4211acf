/*
 * Holds one receipt line as a plain set of auto-properties, with no base class, no column
 * attributes and no change notifications.
 */
using System;

namespace DrateVio.Virtual.Types.InforExchange
{
    /// <summary>A line of a receipt as CHPRECEIPTDETAIL takes it: the SKU expected, its lot attributes and measures.</summary>
    [Serializable]
    public class PelvivioReceipDetail
    {
        /// <summary>
        /// The line number is a string, so "10" sorts before "2" unless it is padded.
        /// </summary>
        public string ReceiptLineNo { get; set; }
        public string Sku { get; set; }
        public string Status { get; set; }
        public DateTime? DateReceived { get; set; }
        public decimal? QtyExpected { get; set; }
        public string UOM { get; set; }
        public string LotTable01 { get; set; }
        public string LotTable02 { get; set; }
        public string LotTable03 { get; set; }
        /// <summary>
        /// LotTable04 and LotTable05 are nullable dates, while the other lot fields are strings.
        /// </summary>
        public DateTime? LotTable04 { get; set; }
        public DateTime? LotTable05 { get; set; }
        public string LotTable06 { get; set; }
        public string LotTable07 { get; set; }
        public string LotTable08 { get; set; }
        public string LotTable09 { get; set; }
        public string LotTable10 { get; set; }
        public decimal? Cube { get; set; }
        public decimal? GrossWgt { get; set; }
        public decimal? NetWgt { get; set; }
        public decimal? UnitPrice { get; set; }
        public string Flag { get; set; }
    }
}
