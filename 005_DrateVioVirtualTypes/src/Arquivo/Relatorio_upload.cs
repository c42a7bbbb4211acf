/*
 * Holds one stored file as a serializable object. Each row carries its idRelatorio, a sequence
 * number, a description, the raw bytes, an Ativo flag, an inclusion timestamp and a user code.
 * Each setter brackets its assignment between OnPropertyChanging and OnPropertyChanged, and the
 * attributes map every property to a column.
 */
namespace DrateVio.Virtual.Types.Arquivo {
    using System;
    using System.Data;
    
    
    [global::System.Serializable()]
    public class Relatorio_upload : BaseTypes {
        
        /// <summary>
        /// Starts at 65, the same number as ValorPadrao=65 in the attribute. Keep the initializer
        /// and the attribute in step.
        /// </summary>
        private long _id = 65;
        
        private long _idRelatorio;
        
        private int _Sequencia;
        
        private string _Descricao;
        
        /// <summary>
        /// The setter stores the caller's array reference and the getter returns it unchanged.
        /// Changing the array's contents afterwards therefore changes this object's data without
        /// passing through the setter, and so without raising OnPropertyChanging or
        /// OnPropertyChanged.
        /// </summary>
        private byte[] _ConteudoArquivo;
        
        /// <summary>
        /// Starts at 2 to match ValorPadrao=2 in its attribute.
        /// </summary>
        private int _Ativo = 2;
        
        /// <summary>
        /// Required and non-nullable, so an unset value reads default(DateTime) rather than null.
        /// </summary>
        private System.DateTime _DtInc;
        
        private int _CodigoUsuario;

        [AtributoCampo(NomeCampo="id", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=65, DbType=System.Data.DbType.Int64)]
        public long id {
            get { return _id; }
            set { OnPropertyChanging("id", _id, value); _id = value; OnPropertyChanged("id"); }
        }

        [AtributoCampo(NomeCampo="idrelatorio", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long idRelatorio {
            get { return _idRelatorio; }
            set { OnPropertyChanging("idRelatorio", _idRelatorio, value); _idRelatorio = value; OnPropertyChanged("idRelatorio"); }
        }

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="descricao", TipoSql="varchar", TamanhoSql=255, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Descricao {
            get { return _Descricao; }
            set { OnPropertyChanging("Descricao", _Descricao, value); _Descricao = value; OnPropertyChanged("Descricao"); }
        }

        [AtributoCampo(NomeCampo="conteudoarquivo", TipoSql="bytea", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Binary)]
        public byte[] ConteudoArquivo {
            get { return _ConteudoArquivo; }
            set { OnPropertyChanging("ConteudoArquivo", _ConteudoArquivo, value); _ConteudoArquivo = value; OnPropertyChanged("ConteudoArquivo"); }
        }

        [AtributoCampo(NomeCampo="ativo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=2, DbType=System.Data.DbType.Int32)]
        public int Ativo {
            get { return _Ativo; }
            set { OnPropertyChanging("Ativo", _Ativo, value); _Ativo = value; OnPropertyChanged("Ativo"); }
        }

        [AtributoCampo(NomeCampo="dtinc", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public System.DateTime DtInc {
            get { return _DtInc; }
            set { OnPropertyChanging("DtInc", _DtInc, value); _DtInc = value; OnPropertyChanged("DtInc"); }
        }

        [AtributoCampo(NomeCampo="codigousuario", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int CodigoUsuario {
            get { return _CodigoUsuario; }
            set { OnPropertyChanging("CodigoUsuario", _CodigoUsuario, value); _CodigoUsuario = value; OnPropertyChanged("CodigoUsuario"); }
        }
    }
}
