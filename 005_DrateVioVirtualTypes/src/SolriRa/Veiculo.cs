using System;
using DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Vehicle data sent to the risk manager, read by plate.
    /// </summary>
    [Serializable]
    public class Veiculo
    {
        /// <summary>
        /// True when the plate was found.
        /// </summary>
        public bool HasRow { get; set; }

        public string PlacaVeiculo { get; set; }

        public int AnoFabricacao { get; set; }

        public int AnoModelo { get; set; }

        public bool Emblemado { get; set; }

        public int CapacidadeCarga { get; set; }

        public int CodigoRastreador { get; set; }

        public TipoFrota TipoFrota { get; set; }

        public string Chassi { get; set; }

        public string Renavan { get; set; }

        public string CidadeEmplacamento { get; set; }

        public string UfEmplacamento { get; set; }

        public string PaisEmplacamento { get; set; }
    }
}
