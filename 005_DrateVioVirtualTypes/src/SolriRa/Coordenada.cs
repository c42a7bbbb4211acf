using System;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Geographic position of a stop.
    /// </summary>
    [Serializable]
    public class Coordenada
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
