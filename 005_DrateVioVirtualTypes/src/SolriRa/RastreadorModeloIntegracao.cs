using System;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Tracker fitted to a vehicle of a trip request.
    /// </summary>
    [Serializable]
    public class RastreadorModeloIntegracao
    {
        public int IdFabricante { get; set; }

        public string EmitenteCNPJ { get; set; }

        public string Numero { get; set; }

        public bool EquipamentoMovel { get; set; }

        public byte IdTipoComunicacao { get; set; }

        public int IdRastreador { get; set; }
    }
}
