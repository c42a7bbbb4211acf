/*
 * Holds one row of report metadata as a serializable object: author, document type, names, file
 * name and extension, timestamps, paper type and orientation. Most columns are required,
 * non-nullable value types. The key and EdiExportacao fields start at the same values their
 * attributes list as ValorPadrao. Each setter raises OnPropertyChanging before the assignment and
 * OnPropertyChanged after it, as the other classes here do.
 */
namespace DrateVio.Virtual.Types.Arquivo {
    using System;
    using System.Data;
    
    
    [global::System.Serializable()]
    public class Relatorio : BaseTypes {
        
        /// <summary>
        /// The key field starts at 43, the same number as ValorPadrao=43 in its attribute. A new
        /// instance therefore carries that key value until one is assigned, and the two numbers
        /// must be kept equal.
        /// </summary>
        private long _id = 43;
        
        private int _autor;
        
        /// <summary>
        /// Required int with ValorPadrao=0. With no initializer, the field's implicit 0 already
        /// matches that default.
        /// </summary>
        private int _TipoDocumento;
        
        private string _NomeRelatorio;
        
        private string _Descricao;
        
        private string _solicitante;
        
        /// <summary>
        /// Starts at 2 to match ValorPadrao=2 in its attribute. An unassigned instance carries 2.
        /// </summary>
        private int _EdiExportacao = 2;
        
        private string _NomeArquivo;
        
        private string _ExtensaoArquivo;
        
        /// <summary>
        /// A non-nullable DateTime marked Obrigatorio=true. Until it is assigned it holds
        /// default(DateTime), not null, so an unset value cannot be told apart from an explicit one
        /// by a null check.
        /// </summary>
        private System.DateTime _DtInc;
        
        private global::System.Nullable<System.DateTime> _DtAlt;
        
        private global::System.Nullable<int> _TipoPapelImpressora;
        
        private int _Orientacao;

        [AtributoCampo(NomeCampo="id", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=43, DbType=System.Data.DbType.Int64)]
        public long id {
            get { return _id; }
            set { OnPropertyChanging("id", _id, value); _id = value; OnPropertyChanged("id"); }
        }

        [AtributoCampo(NomeCampo="autor", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int autor {
            get { return _autor; }
            set { OnPropertyChanging("autor", _autor, value); _autor = value; OnPropertyChanged("autor"); }
        }

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=0, DbType=System.Data.DbType.Int32)]
        public int TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        [AtributoCampo(NomeCampo="nomerelatorio", TipoSql="varchar", TamanhoSql=255, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeRelatorio {
            get { return _NomeRelatorio; }
            set { OnPropertyChanging("NomeRelatorio", _NomeRelatorio, value); _NomeRelatorio = value; OnPropertyChanged("NomeRelatorio"); }
        }

        [AtributoCampo(NomeCampo="descricao", TipoSql="varchar", TamanhoSql=255, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Descricao {
            get { return _Descricao; }
            set { OnPropertyChanging("Descricao", _Descricao, value); _Descricao = value; OnPropertyChanged("Descricao"); }
        }

        /// <summary>
        /// solicitante, NomeArquivo and ExtensaoArquivo declare varchar with TamanhoSql=0, while
        /// NomeRelatorio and Descricao declare 255. The setters store any string unchanged.
        /// </summary>
        [AtributoCampo(NomeCampo="solicitante", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string solicitante {
            get { return _solicitante; }
            set { OnPropertyChanging("solicitante", _solicitante, value); _solicitante = value; OnPropertyChanged("solicitante"); }
        }

        [AtributoCampo(NomeCampo="ediexportacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=2, DbType=System.Data.DbType.Int32)]
        public int EdiExportacao {
            get { return _EdiExportacao; }
            set { OnPropertyChanging("EdiExportacao", _EdiExportacao, value); _EdiExportacao = value; OnPropertyChanged("EdiExportacao"); }
        }

        [AtributoCampo(NomeCampo="nomearquivo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeArquivo {
            get { return _NomeArquivo; }
            set { OnPropertyChanging("NomeArquivo", _NomeArquivo, value); _NomeArquivo = value; OnPropertyChanged("NomeArquivo"); }
        }

        [AtributoCampo(NomeCampo="extensaoarquivo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ExtensaoArquivo {
            get { return _ExtensaoArquivo; }
            set { OnPropertyChanging("ExtensaoArquivo", _ExtensaoArquivo, value); _ExtensaoArquivo = value; OnPropertyChanged("ExtensaoArquivo"); }
        }

        [AtributoCampo(NomeCampo="dtinc", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public System.DateTime DtInc {
            get { return _DtInc; }
            set { OnPropertyChanging("DtInc", _DtInc, value); _DtInc = value; OnPropertyChanged("DtInc"); }
        }

        [AtributoCampo(NomeCampo="dtalt", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtAlt {
            get { return _DtAlt; }
            set { OnPropertyChanging("DtAlt", _DtAlt, value); _DtAlt = value; OnPropertyChanged("DtAlt"); }
        }

        [AtributoCampo(NomeCampo="tipopapelimpressora", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> TipoPapelImpressora {
            get { return _TipoPapelImpressora; }
            set { OnPropertyChanging("TipoPapelImpressora", _TipoPapelImpressora, value); _TipoPapelImpressora = value; OnPropertyChanged("TipoPapelImpressora"); }
        }

        [AtributoCampo(NomeCampo="orientacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Orientacao {
            get { return _Orientacao; }
            // Passes the property Orientacao as the old value instead of the field. The getter
            // returns _Orientacao, so the value passed is the same one the other setters pass.
            set { OnPropertyChanging("Orientacao", Orientacao, value); _Orientacao = value; OnPropertyChanged("Orientacao"); }
        }
    }
}
