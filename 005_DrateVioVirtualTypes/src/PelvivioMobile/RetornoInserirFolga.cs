namespace DrateVio.Virtual.Types.PelvivioMobile
{
    using System;

    /// <summary>Result of booking a day off (fnc_folga_incluiregistro).</summary>
    [Serializable]
    public class RetornoInserirFolga
    {
        /// <summary>True when the function returned a row.</summary>
        public bool inserido { get; set; }

        /// <summary>Status of the booked day off (2 awaiting approval, 3 approved, 4 cancelled).</summary>
        public int status { get; set; }

        /// <summary>The day off's sequence, used later to read its status.</summary>
        public int sequencia { get; set; }
    }
}
