/*
 * Carries a vehicle's registration data for the Rodocred interface as a bindable row keyed by a
 * plate string. Apart from the plate, every column is optional, so the three numeric columns use
 * Nullable<int> and read back as null, not 0, when the row has no value. Setters notify before and
 * after each write, as in the other row types.
 */
namespace DrateVio.Virtual.Types.PEF.DbTrans {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// A vehicle (public.veiculo, keyed by its plate) as Rodocred registers it: its owner
    /// (CNPJ/CPF), Rodocred's code of its type, its axles and its wheels (tiporodagem 1 single,
    /// 2 dual).
    /// </summary>
    [global::System.Serializable()]
    public class VeiculoDbTrans : BaseTypes {
        
        /// <summary>
        /// Placa is a varchar key with TamanhoSql 0, so no length or format is enforced here. The
        /// plate must be set before the row has a key.
        /// </summary>
        private string _Placa;
        
        /// <summary>
        /// Holds the owner's document as text, so leading zeros in a CNPJ or CPF are kept.
        /// </summary>
        private string _Proprietario;
        
        private global::System.Nullable<int> _TipoVeiculoDbTrans;
        
        private global::System.Nullable<int> _QuantidadeEixos;
        
        private global::System.Nullable<int> _TipoRodagem;
        

        [AtributoCampo(NomeCampo="placa", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Placa {
            get { return _Placa; }
            set { OnPropertyChanging("Placa", _Placa, value); _Placa = value; OnPropertyChanged("Placa"); }
        }

        [AtributoCampo(NomeCampo="proprietario", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Proprietario {
            get { return _Proprietario; }
            set { OnPropertyChanging("Proprietario", _Proprietario, value); _Proprietario = value; OnPropertyChanged("Proprietario"); }
        }

        [AtributoCampo(NomeCampo="tipoveiculodbtrans", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> TipoVeiculoDbTrans {
            get { return _TipoVeiculoDbTrans; }
            set { OnPropertyChanging("TipoVeiculoDbTrans", _TipoVeiculoDbTrans, value); _TipoVeiculoDbTrans = value; OnPropertyChanged("TipoVeiculoDbTrans"); }
        }

        [AtributoCampo(NomeCampo="quantidadeeixos", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> QuantidadeEixos {
            get { return _QuantidadeEixos; }
            set { OnPropertyChanging("QuantidadeEixos", _QuantidadeEixos, value); _QuantidadeEixos = value; OnPropertyChanged("QuantidadeEixos"); }
        }

        /// <summary>
        /// The property's comment gives a meaning only to 1 and 2. The setter accepts any int or
        /// null without checking.
        /// </summary>
        [AtributoCampo(NomeCampo="tiporodagem", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> TipoRodagem {
            get { return _TipoRodagem; }
            set { OnPropertyChanging("TipoRodagem", _TipoRodagem, value); _TipoRodagem = value; OnPropertyChanged("TipoRodagem"); }
        }
    }
}
