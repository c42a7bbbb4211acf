using System;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Number and year of a trip request to cancel.
    /// </summary>
    [Serializable]
    public class CancelaSMPModeloIntegracao
    {
        public int NumeroSMP { get; set; }

        public int AnoSMP { get; set; }
    }
}
