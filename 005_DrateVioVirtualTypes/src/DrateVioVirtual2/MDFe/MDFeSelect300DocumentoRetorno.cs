namespace DrateVio.Virtual.Types.DrateVioVirtual2.MDFe {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Result row of fnc_mdfe_300_select_documento. Columns map to properties by name; the DAL reads none
    /// by name, so no property is declared yet.
    /// </summary>
    [global::System.Serializable()]
    public class MDFeSelect300DocumentoRetorno : BaseTypes {
        

    }
}
