namespace DrateVio.Virtual.Types.SolriRa {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Result row of fnc_gerenciamentorisco_select_entregas(sequencia): one delivery of a risk
    /// record (a document its trip carries): the recipient, the document and its value.
    /// Columns map to properties by name.
    /// </summary>
    [global::System.Serializable()]
    public class GerenciamentoRiscoSelectEntregasRetorno : BaseTypes {

        /// <summary>CNPJ/CPF (cadastro.codigo) of the recipient.</summary>
        public string Destinatario { get; set; }

        public int NumeroDocumento { get; set; }

        public decimal Valor { get; set; }

        public string Cidade { get; set; }

        public string Uf { get; set; }
    }
}
