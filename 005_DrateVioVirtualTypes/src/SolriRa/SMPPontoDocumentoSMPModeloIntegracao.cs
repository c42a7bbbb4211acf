using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Document (order or invoice) of a stop of a trip request; an order lists its invoices.
    /// </summary>
    [Serializable]
    public class SMPPontoDocumentoSMPModeloIntegracao
    {
        public string Documento { get; set; }

        public byte IdTipoDocumentoSMP { get; set; }

        public decimal Valor { get; set; }

        public List<SMPPontoDocumentoSMPModeloIntegracao> ListDocumentoSMP { get; set; }
    }
}
