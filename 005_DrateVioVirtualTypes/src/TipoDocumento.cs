namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Document type row (public.tipodocumento), keyed by codigo. Not to be confused with the
    /// enum Types.Enums.TipoDocumento.
    /// </summary>
    [global::System.Serializable()]
    public class TipoDocumento : BaseTypes {
        
        private int _Codigo;
        

        [AtributoCampo(NomeCampo="codigo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Codigo {
            get { return _Codigo; }
            set { OnPropertyChanging("Codigo", _Codigo, value); _Codigo = value; OnPropertyChanged("Codigo"); }
        }
    }
}
