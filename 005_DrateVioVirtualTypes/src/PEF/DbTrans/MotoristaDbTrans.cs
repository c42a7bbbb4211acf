/*
 * Carries a driver's registration data for the Rodocred interface as a bindable row: one string
 * key and two optional strings. Each setter raises OnPropertyChanging with the old and new value
 * before the write and OnPropertyChanged after it.
 */
namespace DrateVio.Virtual.Types.PEF.DbTrans {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// A driver (public.cadastro, keyed by the CPF in codigo) as Rodocred registers it: name and
    /// driving licence number.
    /// </summary>
    [global::System.Serializable()]
    public class MotoristaDbTrans : BaseTypes {
        
        /// <summary>
        /// Codigo is the only required column. RazaoSocial and NumeroCNH may stay null, so readers
        /// of this object must allow for a missing name or licence number.
        /// </summary>
        private string _Codigo;
        
        private string _RazaoSocial;
        
        private string _NumeroCNH;
        

        [AtributoCampo(NomeCampo="codigo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Codigo {
            get { return _Codigo; }
            set { OnPropertyChanging("Codigo", _Codigo, value); _Codigo = value; OnPropertyChanged("Codigo"); }
        }

        [AtributoCampo(NomeCampo="razaosocial", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RazaoSocial {
            get { return _RazaoSocial; }
            set { OnPropertyChanging("RazaoSocial", _RazaoSocial, value); _RazaoSocial = value; OnPropertyChanged("RazaoSocial"); }
        }

        [AtributoCampo(NomeCampo="numerocnh", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroCNH {
            get { return _NumeroCNH; }
            set { OnPropertyChanging("NumeroCNH", _NumeroCNH, value); _NumeroCNH = value; OnPropertyChanged("NumeroCNH"); }
        }
    }
}
