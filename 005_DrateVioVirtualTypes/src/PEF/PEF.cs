using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF
{
    /// <summary>
    /// An electronic freight payment (PEF) as sent to its administrator: its key and the
    /// documents, instalments and freight items the DAL loads for it.
    /// </summary>
    public class PEF
    {
        public PEF()
        {
            Documentos = new List<Documento>();
            Parcelas = new List<Parcela>();
            FreteItem = new List<FreteItem>();
        }

        public int Grupo { get; set; }

        public int Empresa { get; set; }

        /// <summary>pagamentoeletronicofrete.sequencia of the payment.</summary>
        public long SequenciaPEF { get; set; }

        /// <summary>The documents composed in the payment, in the order the database returns them.</summary>
        public List<Documento> Documentos { get; set; }

        /// <summary>The instalments, without those the administrator reports as cancelled.</summary>
        public List<Parcela> Parcelas { get; set; }

        /// <summary>The freight items (credits and debits) of the payment.</summary>
        public List<FreteItem> FreteItem { get; set; }
    }
}
