/*
 * Maps one row of the sistema table to an object whose only member is the int key Sequencia. Its
 * setter passes the old and new value to OnPropertyChanging before storing, then calls
 * OnPropertyChanged.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Row of public.Sistema, keyed by sequencia.
    /// </summary>
    [global::System.Serializable()]
    public class Sistema : BaseTypes {
        
        private int _Sequencia;
        

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }
    }
}
