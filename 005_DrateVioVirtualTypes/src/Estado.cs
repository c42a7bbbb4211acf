/*
 * Holds one state row as a serializable object, mapped column by column through AtributoCampo,
 * with pais and sigla as the two-part key. Each setter calls OnPropertyChanging with the old and
 * new value, stores the new value, then calls OnPropertyChanged.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// A state (public.estado), keyed by pais and sigla, with its IBGE code (the cUF of the
    /// electronic documents).
    /// </summary>
    [global::System.Serializable()]
    public class Estado : BaseTypes {
        
        /// <summary>
        /// All four fields are strings or nullable values, so every property of a new Estado reads
        /// null.
        /// </summary>
        private string _Pais;
        
        private string _Sigla;
        
        private string _Descricao;
        
        private global::System.Nullable<int> _CodigoIBGE;
        

        [AtributoCampo(NomeCampo="pais", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Pais {
            get { return _Pais; }
            set { OnPropertyChanging("Pais", _Pais, value); _Pais = value; OnPropertyChanged("Pais"); }
        }

        /// <summary>
        /// Since the key is pais together with sigla, the same sigla under two different pais
        /// values gives two distinct rows.
        /// </summary>
        [AtributoCampo(NomeCampo="sigla", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Sigla {
            get { return _Sigla; }
            set { OnPropertyChanging("Sigla", _Sigla, value); _Sigla = value; OnPropertyChanged("Sigla"); }
        }

        [AtributoCampo(NomeCampo="descricao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Descricao {
            get { return _Descricao; }
            set { OnPropertyChanging("Descricao", _Descricao, value); _Descricao = value; OnPropertyChanged("Descricao"); }
        }

        /// <summary>
        /// CodigoIBGE is nullable, so a caller must check HasValue, because .Value throws
        /// InvalidOperationException when the column is empty.
        /// </summary>
        [AtributoCampo(NomeCampo="codigoibge", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> CodigoIBGE {
            get { return _CodigoIBGE; }
            set { OnPropertyChanging("CodigoIBGE", _CodigoIBGE, value); _CodigoIBGE = value; OnPropertyChanged("CodigoIBGE"); }
        }
    }
}
