namespace DrateVio.Virtual.Types.DrateVioVirtual2.MDFe {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Result row of fnc_mdfe_300_select_seguro. Columns map to properties by name; the DAL reads none
    /// by name, so no property is declared yet.
    /// </summary>
    [global::System.Serializable()]
    public class MDFeSelect300SeguroRetorno : BaseTypes {
        

    }
}
