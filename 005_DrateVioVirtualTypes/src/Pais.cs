/*
 * Maps a country row to one string key property, codigo, whose setter calls OnPropertyChanging
 * with the old and new value before storing it and OnPropertyChanged after.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Country (public.pais), keyed by its code.
    /// </summary>
    [global::System.Serializable()]
    public class Pais : BaseTypes {
        
        /// <summary>
        /// Null until assigned, as a string field.
        /// </summary>
        private string _Codigo;
        

        [AtributoCampo(NomeCampo="codigo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Codigo {
            get { return _Codigo; }
            set { OnPropertyChanging("Codigo", _Codigo, value); _Codigo = value; OnPropertyChanged("Codigo"); }
        }
    }
}
