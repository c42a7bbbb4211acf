using System.Collections.Generic;

namespace DrateVio.Virtual.Types.Interno
{
    /// <summary>
    /// What an internal tool's call to an outside service gives back to its caller: the service's
    /// status and its messages (for the SC DIME validator, one per error it found in the file).
    /// </summary>
    public class RetornoWSDrateVio
    {
        public string Status { get; set; }

        public List<MensagemRetorno> Mensagens { get; } = new List<MensagemRetorno>();
    }
}
