namespace DrateVio.Virtual.Types.PelvivioMobile
{
    using System;

    /// <summary>Current status of a day off or of a workshop appointment.</summary>
    [Serializable]
    public class RetornoSincronizarStatus
    {
        public bool encontrado { get; set; }

        /// <summary>0 when nothing was found.</summary>
        public int status { get; set; }

        /// <summary>The appointment's scheduled date as dd/mm/yyyy hh24:mi text; unset for days off.</summary>
        public string data { get; set; }
    }
}
