namespace DrateVio.Virtual.Types.SolriRa {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Result row of fnc_gerenciamentorisco_select_entregas(sequencia): one delivery of a risk
    /// record. Columns map to properties by name; the DAL reads none of them itself, so no column
    /// is declared here yet.
    /// </summary>
    [global::System.Serializable()]
    public class GerenciamentoRiscoSelectEntregasRetorno : BaseTypes {
    }
}
