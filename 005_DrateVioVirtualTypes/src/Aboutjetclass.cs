/*
 * Holds one row of the system's registration table as a serializable object derived from
 * BaseTypes. The AtributoCampo attributes give each property its column, SQL type and key role,
 * and every setter reports the change through the base class's notification calls.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// The system's own registration data (public.aboutjetclass), keyed by codigo: the eFrete
    /// integrator hash it sends as Integrador.
    /// </summary>
    [global::System.Serializable()]
    public class Aboutjetclass : BaseTypes {
        
        private int _Codigo;
        
        private string _eFretehash;
        

        [AtributoCampo(NomeCampo="codigo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Codigo {
            get { return _Codigo; }
            // Codigo is the only key column; a new instance holds 0 here until it is set.
            set { OnPropertyChanging("Codigo", _Codigo, value); _Codigo = value; OnPropertyChanged("Codigo"); }
        }

        [AtributoCampo(NomeCampo="efretehash", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string eFretehash {
            get { return _eFretehash; }
            set { OnPropertyChanging("eFretehash", _eFretehash, value); _eFretehash = value; OnPropertyChanged("eFretehash"); }
        }
    }
}
