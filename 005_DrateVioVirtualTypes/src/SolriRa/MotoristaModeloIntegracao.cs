/*
 * Carries a trip request driver's identity as plain settable properties, with no validation and no
 * change notification; a new instance holds zeros and null strings.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Driver of a trip request.
    /// </summary>
    [Serializable]
    public class MotoristaModeloIntegracao
    {
        public short IdTipoDocumento { get; set; }

        public short IdTipoMotorista { get; set; }

        public string Nome { get; set; }

        public string NumeroDocumento { get; set; }

        public int IdMotorista { get; set; }

        public string Sobrenome { get; set; }
    }
}
