using System;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>
    /// SEFAZ rejected a lot or one of its documents (with its status code and reason). The handler
    /// may act on it (query the documents, void the numbers) and say so with Handled; with
    /// CancelarUpdateSituacao the rejection is not recorded on the lot and its documents.
    /// </summary>
    public class DocumentoEletronicoRejeicaoEventArgs : EventArgs
    {
        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public string Uf { get; set; }

        public int TipoDocumento { get; set; }

        public long NumeroLote { get; set; }

        /// <summary>The rejected document's access key (a rejection of the lot has none).</summary>
        public string ChaveAcesso { get; set; }

        public int CodigoStatus { get; set; }

        public string Motivo { get; set; }

        public LocalRejeicao LocalRejeicao { get; set; }

        public bool Handled { get; set; }

        public bool CancelarUpdateSituacao { get; set; }

        /// <summary>What the handler did instead, for the result, when it handled the rejection.</summary>
        public string MensagemReprocessamento { get; set; }

        public SituacaoProcessamento SituacaoReprocessamento { get; set; }
    }

    public delegate void DocumentoEletronicoRejeicaoEventHandler(object sender, DocumentoEletronicoRejeicaoEventArgs e);
}
