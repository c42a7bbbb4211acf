/*
 * Holds one name/value pair row as a serializable object. Its idFilaImpressao column is required
 * and its idFilaImpressaoDocumento column is optional. Each setter raises OnPropertyChanging
 * before the assignment and OnPropertyChanged after it, and the AtributoCampo attributes describe
 * the column mapping.
 */
namespace DrateVio.Virtual.Types.Arquivo {
    using System;
    using System.Data;
    
    
    [global::System.Serializable()]
    public class FilaImpressao_Parametro : BaseTypes {
        
        private long _id;
        
        /// <summary>
        /// A required non-nullable long. Unlike the nullable idFilaImpressaoDocumento, it reads 0
        /// rather than null until it is assigned.
        /// </summary>
        private long _idFilaImpressao;
        
        private global::System.Nullable<long> _idFilaImpressaoDocumento;
        
        /// <summary>
        /// Nome and Valor map to unbounded "text" columns marked Obrigatorio=true. They are still
        /// plain strings with no initializer, so both are null until set, and neither setter
        /// rejects null.
        /// </summary>
        private string _Nome;
        
        private string _Valor;

        [AtributoCampo(NomeCampo="id", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long id {
            get { return _id; }
            set { OnPropertyChanging("id", _id, value); _id = value; OnPropertyChanged("id"); }
        }

        [AtributoCampo(NomeCampo="idfilaimpressao", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long idFilaImpressao {
            get { return _idFilaImpressao; }
            set { OnPropertyChanging("idFilaImpressao", _idFilaImpressao, value); _idFilaImpressao = value; OnPropertyChanged("idFilaImpressao"); }
        }

        [AtributoCampo(NomeCampo="idfilaimpressaodocumento", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> idFilaImpressaoDocumento {
            get { return _idFilaImpressaoDocumento; }
            set { OnPropertyChanging("idFilaImpressaoDocumento", _idFilaImpressaoDocumento, value); _idFilaImpressaoDocumento = value; OnPropertyChanged("idFilaImpressaoDocumento"); }
        }

        [AtributoCampo(NomeCampo="nome", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Nome {
            get { return _Nome; }
            set { OnPropertyChanging("Nome", _Nome, value); _Nome = value; OnPropertyChanged("Nome"); }
        }

        [AtributoCampo(NomeCampo="valor", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Valor {
            get { return _Valor; }
            set { OnPropertyChanging("Valor", _Valor, value); _Valor = value; OnPropertyChanged("Valor"); }
        }
    }
}
