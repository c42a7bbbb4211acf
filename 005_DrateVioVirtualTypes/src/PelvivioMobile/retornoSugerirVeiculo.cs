namespace DrateVio.Virtual.Types.PelvivioMobile
{
    using System;

    /// <summary>
    /// The vehicle and trailers of the driver's latest open trip, suggested to the app
    /// (DAL PelvivioMobile.sugerirVeiculo).
    /// </summary>
    [Serializable]
    public class retornoSugerirVeiculo
    {
        /// <summary>True when an open trip of the driver was found.</summary>
        public bool encontrado { get; set; }

        public string veiculo { get; set; }

        public string carreta1 { get; set; }

        public string carreta2 { get; set; }

        public string carreta3 { get; set; }
    }
}
