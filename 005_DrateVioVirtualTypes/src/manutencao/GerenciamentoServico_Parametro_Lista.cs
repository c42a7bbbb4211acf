/*
 * Holds one allowed value of a service parameter as a serializable object. Each row has its own
 * int8 sequencia key. codigoservico and nomeparametro point at the parameter the value belongs to,
 * using the same column names and the same 60-character limit as GerenciamentoServico_Parametro.
 * Every setter calls OnPropertyChanging with the name, old value and new value, stores the value,
 * then calls OnPropertyChanged.
 */
namespace DrateVio.Virtual.Types.manutencao {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// One value of a list parameter of a service.
    /// </summary>
    [global::System.Serializable()]
    public class GerenciamentoServico_Parametro_Lista : BaseTypes {
        
        private long _Sequencia;
        
        private int _CodigoServico;
        
        private string _NomeParametro;
        
        private string _ValorParametro;
        
        /// <summary>
        /// Only key column. Since the service code and name are not part of the key, one parameter
        /// can have any number of value rows, including repeated values.
        /// </summary>
        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="codigoservico", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int CodigoServico {
            get { return _CodigoServico; }
            set { OnPropertyChanging("CodigoServico", _CodigoServico, value); _CodigoServico = value; OnPropertyChanged("CodigoServico"); }
        }

        /// <summary>
        /// Same size as the name key in the parameter table, so the two name fields can match.
        /// </summary>
        [AtributoCampo(NomeCampo="nomeparametro", TipoSql="varchar", TamanhoSql=60, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeParametro {
            get { return _NomeParametro; }
            set { OnPropertyChanging("NomeParametro", _NomeParametro, value); _NomeParametro = value; OnPropertyChanged("NomeParametro"); }
        }

        /// <summary>
        /// Optional text, so a list entry may be null.
        /// </summary>
        [AtributoCampo(NomeCampo="valorparametro", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ValorParametro {
            get { return _ValorParametro; }
            set { OnPropertyChanging("ValorParametro", _ValorParametro, value); _ValorParametro = value; OnPropertyChanged("ValorParametro"); }
        }
    }
}
