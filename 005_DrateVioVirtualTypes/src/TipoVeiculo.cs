/*
 * Maps a vehicle type row to an object keyed by a text codigo, with an optional axle count. The
 * setters notify OnPropertyChanging before each store and OnPropertyChanged after it.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Vehicle type (public.tipoveiculo), keyed by a text codigo.
    /// </summary>
    [global::System.Serializable()]
    public class TipoVeiculo : BaseTypes {
        
        private string _Codigo;
        
        private global::System.Nullable<int> _QuantidadeEixos;
        

        /// <summary>
        /// The key is a string the setter never checks, so a null or empty key reaches the object
        /// unchanged.
        /// </summary>
        [AtributoCampo(NomeCampo="codigo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Codigo {
            get { return _Codigo; }
            set { OnPropertyChanging("Codigo", _Codigo, value); _Codigo = value; OnPropertyChanged("Codigo"); }
        }

        /// <summary>
        /// Nullable to match Obrigatorio false: null stands for an absent count, while 0 is a
        /// stored zero.
        /// </summary>
        [AtributoCampo(NomeCampo="quantidadeeixos", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> QuantidadeEixos {
            get { return _QuantidadeEixos; }
            set { OnPropertyChanging("QuantidadeEixos", _QuantidadeEixos, value); _QuantidadeEixos = value; OnPropertyChanged("QuantidadeEixos"); }
        }
    }
}
