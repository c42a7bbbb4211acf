/*
 * Holds one cidade_parametro row: three required string key properties and one optional integer,
 * each setter bracketing its store with OnPropertyChanging (old and new value) and
 * OnPropertyChanged.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// City settings (public.cidade_parametro), keyed by pais, uf and nome like Cidade.
    /// </summary>
    [global::System.Serializable()]
    public class Cidade_Parametro : BaseTypes {
        
        private string _Pais;
        
        private string _Uf;
        
        private string _Nome;
        
        /// <summary>
        /// Nullable&lt;int&gt; lets a city without a code keep null rather than 0, matching the
        /// optional int4 column.
        /// </summary>
        private global::System.Nullable<int> _CodigoIBGE;
        

        [AtributoCampo(NomeCampo="pais", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Pais {
            get { return _Pais; }
            set { OnPropertyChanging("Pais", _Pais, value); _Pais = value; OnPropertyChanged("Pais"); }
        }

        [AtributoCampo(NomeCampo="uf", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Uf {
            get { return _Uf; }
            set { OnPropertyChanging("Uf", _Uf, value); _Uf = value; OnPropertyChanged("Uf"); }
        }

        [AtributoCampo(NomeCampo="nome", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Nome {
            get { return _Nome; }
            set { OnPropertyChanging("Nome", _Nome, value); _Nome = value; OnPropertyChanged("Nome"); }
        }

        /// <summary>
        /// HasValue is false until a code is assigned, and reading .Value before that throws
        /// InvalidOperationException, so callers check HasValue or use GetValueOrDefault.
        /// </summary>
        [AtributoCampo(NomeCampo="codigoibge", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> CodigoIBGE {
            get { return _CodigoIBGE; }
            set { OnPropertyChanging("CodigoIBGE", _CodigoIBGE, value); _CodigoIBGE = value; OnPropertyChanged("CodigoIBGE"); }
        }
    }
}
