/*
 * Holds one row of the vehicle table as a settable object. Every property follows the same setter
 * sequence: OnPropertyChanging receives the property name, the current field value and the
 * incoming value, then the backing field is overwritten, then OnPropertyChanged receives the name.
 * Each property carries an AtributoCampo that pairs it with a lower-case column name, an SQL type
 * text and a System.Data.DbType, so the column facts sit on the property rather than on the field.
 * Only Placa is flagged PrimaryKey and Obrigatorio. Every other column is optional, which is why
 * the numeric ones use Nullable types instead of plain int or decimal.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Vehicle (public.veiculo), keyed by its plate.
    /// </summary>
    [global::System.Serializable()]
    public class Veiculo : BaseTypes {
        
        /// <summary>
        /// A new instance leaves this null until Placa is assigned, so the key stays unset until
        /// the caller supplies it.
        /// </summary>
        private string _Placa;
        
        private string _Proprietario;
        
        private string _NumeroChassi;
        
        private string _CodigoRENAVAM;
        
        /// <summary>
        /// Nullable so that an absent value stays null instead of collapsing to 0, which matches
        /// Obrigatorio=false on its column.
        /// </summary>
        private global::System.Nullable<int> _AnoFabricacao;
        
        private global::System.Nullable<int> _AnoModelo;
        
        /// <summary>
        /// The three decimal fields from here on are Nullable for the same reason, and their
        /// columns are recorded as numeric in the attribute.
        /// </summary>
        private global::System.Nullable<decimal> _CapacidadeCarga;
        
        private global::System.Nullable<decimal> _CapacidadeM3;
        
        private global::System.Nullable<decimal> _Tara;
        
        private string _PaisEmplacamento;
        
        private string _UfEmplacamento;
        
        private string _CidadeEmplacamento;
        
        private string _CorCabine;
        
        private string _MarcaVeiculo;
        
        private string _ModeloVeiculo;
        
        private string _TipoVeiculo;
        

        /// <summary>
        /// PrimaryKey=true makes placa the sole key column, so two Veiculo objects with the same
        /// Placa refer to the same row. TamanhoSql=0 here and on every varchar column of this class
        /// records no length.
        /// </summary>
        [AtributoCampo(NomeCampo="placa", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Placa {
            get { return _Placa; }
            // Order matters here: OnPropertyChanging reads the old value from _Placa before the
            // assignment overwrites it, and OnPropertyChanged runs only once the field holds the
            // new value. No equality check guards the calls, so assigning the same plate again
            // still makes both calls.
            set { OnPropertyChanging("Placa", _Placa, value); _Placa = value; OnPropertyChanged("Placa"); }
        }

        [AtributoCampo(NomeCampo="proprietario", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Proprietario {
            get { return _Proprietario; }
            set { OnPropertyChanging("Proprietario", _Proprietario, value); _Proprietario = value; OnPropertyChanged("Proprietario"); }
        }

        [AtributoCampo(NomeCampo="numerochassi", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroChassi {
            get { return _NumeroChassi; }
            set { OnPropertyChanging("NumeroChassi", _NumeroChassi, value); _NumeroChassi = value; OnPropertyChanged("NumeroChassi"); }
        }

        [AtributoCampo(NomeCampo="codigorenavam", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CodigoRENAVAM {
            get { return _CodigoRENAVAM; }
            set { OnPropertyChanging("CodigoRENAVAM", _CodigoRENAVAM, value); _CodigoRENAVAM = value; OnPropertyChanged("CodigoRENAVAM"); }
        }

        /// <summary>
        /// TipoSql int4 matches DbType.Int32 and the Nullable&lt;int&gt; property type, so a null
        /// assigned here is kept distinct from 0.
        /// </summary>
        [AtributoCampo(NomeCampo="anofabricacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> AnoFabricacao {
            get { return _AnoFabricacao; }
            set { OnPropertyChanging("AnoFabricacao", _AnoFabricacao, value); _AnoFabricacao = value; OnPropertyChanged("AnoFabricacao"); }
        }

        [AtributoCampo(NomeCampo="anomodelo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> AnoModelo {
            get { return _AnoModelo; }
            set { OnPropertyChanging("AnoModelo", _AnoModelo, value); _AnoModelo = value; OnPropertyChanged("AnoModelo"); }
        }

        /// <summary>
        /// The attribute records numeric with Decimais=0, while the property is
        /// Nullable&lt;decimal&gt;. The object therefore keeps any fractional digits a caller
        /// assigns; for example, 12.5 stays 12.5 in _CapacidadeCarga.
        /// </summary>
        [AtributoCampo(NomeCampo="capacidadecarga", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> CapacidadeCarga {
            get { return _CapacidadeCarga; }
            set { OnPropertyChanging("CapacidadeCarga", _CapacidadeCarga, value); _CapacidadeCarga = value; OnPropertyChanged("CapacidadeCarga"); }
        }

        [AtributoCampo(NomeCampo="capacidadem3", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> CapacidadeM3 {
            get { return _CapacidadeM3; }
            set { OnPropertyChanging("CapacidadeM3", _CapacidadeM3, value); _CapacidadeM3 = value; OnPropertyChanged("CapacidadeM3"); }
        }

        [AtributoCampo(NomeCampo="tara", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> Tara {
            get { return _Tara; }
            set { OnPropertyChanging("Tara", _Tara, value); _Tara = value; OnPropertyChanged("Tara"); }
        }

        /// <summary>
        /// PaisEmplacamento, UfEmplacamento and CidadeEmplacamento are three independent optional
        /// varchar columns. Nothing in this class checks that they agree with one another.
        /// </summary>
        [AtributoCampo(NomeCampo="paisemplacamento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string PaisEmplacamento {
            get { return _PaisEmplacamento; }
            set { OnPropertyChanging("PaisEmplacamento", _PaisEmplacamento, value); _PaisEmplacamento = value; OnPropertyChanged("PaisEmplacamento"); }
        }

        [AtributoCampo(NomeCampo="ufemplacamento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string UfEmplacamento {
            get { return _UfEmplacamento; }
            set { OnPropertyChanging("UfEmplacamento", _UfEmplacamento, value); _UfEmplacamento = value; OnPropertyChanged("UfEmplacamento"); }
        }

        [AtributoCampo(NomeCampo="cidadeemplacamento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CidadeEmplacamento {
            get { return _CidadeEmplacamento; }
            set { OnPropertyChanging("CidadeEmplacamento", _CidadeEmplacamento, value); _CidadeEmplacamento = value; OnPropertyChanged("CidadeEmplacamento"); }
        }

        [AtributoCampo(NomeCampo="corcabine", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CorCabine {
            get { return _CorCabine; }
            set { OnPropertyChanging("CorCabine", _CorCabine, value); _CorCabine = value; OnPropertyChanged("CorCabine"); }
        }

        [AtributoCampo(NomeCampo="marcaveiculo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string MarcaVeiculo {
            get { return _MarcaVeiculo; }
            set { OnPropertyChanging("MarcaVeiculo", _MarcaVeiculo, value); _MarcaVeiculo = value; OnPropertyChanged("MarcaVeiculo"); }
        }

        [AtributoCampo(NomeCampo="modeloveiculo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ModeloVeiculo {
            get { return _ModeloVeiculo; }
            set { OnPropertyChanging("ModeloVeiculo", _ModeloVeiculo, value); _ModeloVeiculo = value; OnPropertyChanged("ModeloVeiculo"); }
        }

        /// <summary>
        /// This is the last mapped column. A new column needs its own backing field, an
        /// AtributoCampo naming it, and a setter that passes a matching name string to both
        /// notification calls. That string literal, not the member name, is what the calls receive.
        /// </summary>
        [AtributoCampo(NomeCampo="tipoveiculo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string TipoVeiculo {
            get { return _TipoVeiculo; }
            set { OnPropertyChanging("TipoVeiculo", _TipoVeiculo, value); _TipoVeiculo = value; OnPropertyChanged("TipoVeiculo"); }
        }
    }
}
