/*
 * Describes a stored report row with one int8 key, sequencia. Its nine data columns are
 * privadopublico, nomepasta, nome, arquivo, two file timestamps, dtinc, dtalt and versao. Only
 * privadopublico and the three non-nullable timestamps are marked required. Every setter calls
 * OnPropertyChanging with the name, old value and new value before the assignment and
 * OnPropertyChanged after it.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Report file kept in the database (public.relatorio), keyed by sequencia. The columns are
    /// the ones DAL.Relatorio.InsertQuery writes and SelectByDescription filters on.
    /// </summary>
    [global::System.Serializable()]
    public class Relatorio : BaseTypes {
        
        private long _Sequencia;
        
        /// <summary>
        /// PrivadoPublico is a required int4 column held as int; the attribute sets
        /// ValorPadrao=null, so an unset instance carries 0.
        /// </summary>
        private int _PrivadoPublico;
        
        private string _NomePasta;
        
        private string _Nome;
        
        /// <summary>
        /// Arquivo maps to a text column rather than varchar, the only one in this type; as a
        /// string it is null until assigned.
        /// </summary>
        private string _Arquivo;
        
        /// <summary>
        /// Both file timestamps are required and typed as non-nullable DateTime, so an unset one
        /// holds DateTime.MinValue rather than null.
        /// </summary>
        private System.DateTime _DtcriAcaoArquivo;
        
        private System.DateTime _DtmodificAcaoArquivo;
        
        /// <summary>
        /// DtInc is required and non-nullable, while DtAlt is an optional Nullable&lt;DateTime&gt;,
        /// so a row can carry null in DtAlt but always has some DtInc value.
        /// </summary>
        private System.DateTime _DtInc;
        
        private global::System.Nullable<System.DateTime> _DtAlt;
        
        /// <summary>
        /// Versao is an optional varchar held as a string, null when unset.
        /// </summary>
        private string _Versao;
        

        /// <summary>
        /// Sequencia is the whole key here, an int8 held as long, unlike the composite keys of the
        /// other types.
        /// </summary>
        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="privadopublico", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int PrivadoPublico {
            get { return _PrivadoPublico; }
            set { OnPropertyChanging("PrivadoPublico", _PrivadoPublico, value); _PrivadoPublico = value; OnPropertyChanged("PrivadoPublico"); }
        }

        [AtributoCampo(NomeCampo="nomepasta", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomePasta {
            get { return _NomePasta; }
            set { OnPropertyChanging("NomePasta", _NomePasta, value); _NomePasta = value; OnPropertyChanged("NomePasta"); }
        }

        [AtributoCampo(NomeCampo="nome", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Nome {
            get { return _Nome; }
            set { OnPropertyChanging("Nome", _Nome, value); _Nome = value; OnPropertyChanged("Nome"); }
        }

        [AtributoCampo(NomeCampo="arquivo", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Arquivo {
            get { return _Arquivo; }
            set { OnPropertyChanging("Arquivo", _Arquivo, value); _Arquivo = value; OnPropertyChanged("Arquivo"); }
        }

        /// <summary>
        /// NomeCampo gives the column name in lower case, dtcriacaoarquivo, which differs from the
        /// property name DtcriAcaoArquivo in letter case only.
        /// </summary>
        [AtributoCampo(NomeCampo="dtcriacaoarquivo", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public System.DateTime DtcriAcaoArquivo {
            get { return _DtcriAcaoArquivo; }
            set { OnPropertyChanging("DtcriAcaoArquivo", _DtcriAcaoArquivo, value); _DtcriAcaoArquivo = value; OnPropertyChanged("DtcriAcaoArquivo"); }
        }

        [AtributoCampo(NomeCampo="dtmodificacaoarquivo", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public System.DateTime DtmodificAcaoArquivo {
            get { return _DtmodificAcaoArquivo; }
            set { OnPropertyChanging("DtmodificAcaoArquivo", _DtmodificAcaoArquivo, value); _DtmodificAcaoArquivo = value; OnPropertyChanged("DtmodificAcaoArquivo"); }
        }

        [AtributoCampo(NomeCampo="dtinc", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public System.DateTime DtInc {
            get { return _DtInc; }
            set { OnPropertyChanging("DtInc", _DtInc, value); _DtInc = value; OnPropertyChanged("DtInc"); }
        }

        [AtributoCampo(NomeCampo="dtalt", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtAlt {
            get { return _DtAlt; }
            // Assigning null passes a null new value to OnPropertyChanging, while a plain DateTime
            // is converted to Nullable<DateTime> first.
            set { OnPropertyChanging("DtAlt", _DtAlt, value); _DtAlt = value; OnPropertyChanged("DtAlt"); }
        }

        [AtributoCampo(NomeCampo="versao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Versao {
            get { return _Versao; }
            set { OnPropertyChanging("Versao", _Versao, value); _Versao = value; OnPropertyChanged("Versao"); }
        }
    }
}
