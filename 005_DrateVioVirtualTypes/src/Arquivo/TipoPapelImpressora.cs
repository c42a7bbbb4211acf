namespace DrateVio.Virtual.Types.Arquivo {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Printer paper type (arquivo.tipopapelimpressora), keyed by an int4 id.
    /// </summary>
    [global::System.Serializable()]
    public class TipoPapelImpressora : BaseTypes {
        
        private int _id;
        

        [AtributoCampo(NomeCampo="id", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int id {
            get { return _id; }
            set { OnPropertyChanging("id", _id, value); _id = value; OnPropertyChanged("id"); }
        }
    }
}
