/*
 * Holds one stored-PDF row as a serializable BaseTypes object. Only Sequencia is a key and only it
 * is obligatory. The seven document columns are all nullable, so a row can exist without pointing
 * at any document; when it does point at one, all seven are needed together to name it. Setters
 * raise OnPropertyChanging with the old and new values before storing, and OnPropertyChanged
 * after.
 */
namespace DrateVio.Virtual.Types.Arquivo {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Stored PDF (arquivo.pdf), keyed by sequencia. A row that belongs to a document names it
    /// by grupo, empresa, filial, unidade, diferenciadornumero, serie and numerosequencia.
    /// </summary>
    [global::System.Serializable()]
    public class PDF : BaseTypes {
        
        /// <summary>
        /// Held as long to match int8; narrowing it to int would lose values above 2,147,483,647.
        /// </summary>
        private long _Sequencia;
        
        /// <summary>
        /// Each document column is Nullable&lt;int&gt;, so HasValue tells whether the row carries
        /// that part of a document reference; a part holding 0 is a real value, distinct from null.
        /// </summary>
        private global::System.Nullable<int> _Grupo;
        
        private global::System.Nullable<int> _Empresa;
        
        private global::System.Nullable<int> _Filial;
        
        private global::System.Nullable<int> _Unidade;
        
        private global::System.Nullable<int> _DiferenciadorNumero;
        
        /// <summary>
        /// Serie is part of the document reference here but not of the key, so nothing in this
        /// class stops two rows from naming the same document.
        /// </summary>
        private global::System.Nullable<int> _Serie;
        
        private global::System.Nullable<int> _NumeroSequencia;
        

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            // No check is made that Sequencia is positive; zero or negative values are stored and
            // announced unchanged.
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Grupo {
            get { return _Grupo; }
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        [AtributoCampo(NomeCampo="filial", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Filial {
            get { return _Filial; }
            set { OnPropertyChanging("Filial", _Filial, value); _Filial = value; OnPropertyChanged("Filial"); }
        }

        [AtributoCampo(NomeCampo="unidade", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Unidade {
            get { return _Unidade; }
            set { OnPropertyChanging("Unidade", _Unidade, value); _Unidade = value; OnPropertyChanged("Unidade"); }
        }

        [AtributoCampo(NomeCampo="diferenciadornumero", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> DiferenciadorNumero {
            get { return _DiferenciadorNumero; }
            set { OnPropertyChanging("DiferenciadorNumero", _DiferenciadorNumero, value); _DiferenciadorNumero = value; OnPropertyChanged("DiferenciadorNumero"); }
        }

        [AtributoCampo(NomeCampo="serie", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Serie {
            get { return _Serie; }
            set { OnPropertyChanging("Serie", _Serie, value); _Serie = value; OnPropertyChanged("Serie"); }
        }

        [AtributoCampo(NomeCampo="numerosequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> NumeroSequencia {
            get { return _NumeroSequencia; }
            // The setter passes the Nullable<int> values as given, so changing from a number to
            // null is announced like any other change.
            set { OnPropertyChanging("NumeroSequencia", _NumeroSequencia, value); _NumeroSequencia = value; OnPropertyChanged("NumeroSequencia"); }
        }
    }
}
