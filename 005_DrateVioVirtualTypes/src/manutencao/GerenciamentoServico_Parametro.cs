/*
 * Holds one parameter of a service as a serializable object. The key combines codigoservico, the
 * same column as in GerenciamentoServico, with a parameter name of up to 60 characters. The value
 * is always kept as text, whatever its format, while FormatoParametro, Lista and Visivel are
 * required ints stored next to it. Every setter calls OnPropertyChanging with the name, old value
 * and new value before storing, and OnPropertyChanged after. List values for a parameter live in
 * GerenciamentoServico_Parametro_Lista under the same service code and name.
 */
namespace DrateVio.Virtual.Types.manutencao {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// One parameter of a service, keyed by service code and parameter name; the value is kept as text.
    /// </summary>
    [global::System.Serializable()]
    public class GerenciamentoServico_Parametro : BaseTypes {
        
        /// <summary>
        /// First half of the key. One service can have many parameters, but only one per name.
        /// </summary>
        private int _CodigoServico;
        
        /// <summary>
        /// Second half of the key. It must be set before the row has a full key, since it starts as
        /// null.
        /// </summary>
        private string _NomeParametro;
        
        private string _DescricaoParametro;
        
        /// <summary>
        /// Required int4 column. Its values are not given any meaning here, and a default instance
        /// reads 0.
        /// </summary>
        private int _FormatoParametro;
        
        /// <summary>
        /// Text column. Any conversion to the type named by FormatoParametro has to happen outside
        /// this class.
        /// </summary>
        private string _ValorParametro;
        
        /// <summary>
        /// Required int stored as int4. Nothing here links it to the list table.
        /// </summary>
        private int _Lista;
        
        /// <summary>
        /// Another required int column. An unset instance carries 0.
        /// </summary>
        private int _Visivel;
        
        [AtributoCampo(NomeCampo="codigoservico", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int CodigoServico {
            get { return _CodigoServico; }
            set { OnPropertyChanging("CodigoServico", _CodigoServico, value); _CodigoServico = value; OnPropertyChanged("CodigoServico"); }
        }

        [AtributoCampo(NomeCampo="nomeparametro", TipoSql="varchar", TamanhoSql=60, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeParametro {
            get { return _NomeParametro; }
            set { OnPropertyChanging("NomeParametro", _NomeParametro, value); _NomeParametro = value; OnPropertyChanged("NomeParametro"); }
        }

        [AtributoCampo(NomeCampo="descricaoparametro", TipoSql="varchar", TamanhoSql=255, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string DescricaoParametro {
            get { return _DescricaoParametro; }
            set { OnPropertyChanging("DescricaoParametro", _DescricaoParametro, value); _DescricaoParametro = value; OnPropertyChanged("DescricaoParametro"); }
        }

        [AtributoCampo(NomeCampo="formatoparametro", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int FormatoParametro {
            get { return _FormatoParametro; }
            set { OnPropertyChanging("FormatoParametro", _FormatoParametro, value); _FormatoParametro = value; OnPropertyChanged("FormatoParametro"); }
        }

        [AtributoCampo(NomeCampo="valorparametro", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ValorParametro {
            get { return _ValorParametro; }
            set { OnPropertyChanging("ValorParametro", _ValorParametro, value); _ValorParametro = value; OnPropertyChanged("ValorParametro"); }
        }

        [AtributoCampo(NomeCampo="lista", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Lista {
            get { return _Lista; }
            set { OnPropertyChanging("Lista", _Lista, value); _Lista = value; OnPropertyChanged("Lista"); }
        }

        [AtributoCampo(NomeCampo="visivel", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Visivel {
            get { return _Visivel; }
            set { OnPropertyChanging("Visivel", _Visivel, value); _Visivel = value; OnPropertyChanged("Visivel"); }
        }
    }
}
