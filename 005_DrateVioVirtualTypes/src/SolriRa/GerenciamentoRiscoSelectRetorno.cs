namespace DrateVio.Virtual.Types.SolriRa {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Result row of fnc_gerenciamentorisco_select(sequencia): the data of one risk record as it
    /// is sent to the risk manager. Columns map to properties by name; the DAL reads none of
    /// them itself, so no column is declared here yet.
    /// </summary>
    [global::System.Serializable()]
    public class GerenciamentoRiscoSelectRetorno : BaseTypes {
    }
}
