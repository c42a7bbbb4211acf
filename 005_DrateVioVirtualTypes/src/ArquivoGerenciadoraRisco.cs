/*
 * Keeps one exchange with a risk manager as a serializable BaseTypes object. It records which
 * document the exchange concerns, what kind of file and operation it was, the text sent and the
 * text received, and when the row was made. Sequencia is the sole key, so nothing in the key stops
 * several exchanges for the same document and operation from existing as separate rows. The seven
 * DocumentoOrigem columns repeat the document key field by field under their own column names. As
 * in the other row types, each setter calls OnPropertyChanging with the old and new values, stores
 * the value, then calls OnPropertyChanged.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Request and answer exchanged with a risk manager about a trip document
    /// (public.arquivogerenciadorarisco), keyed by its own sequence: the document (its origin
    /// key), the operation (1 the trip, 2 a tracker, 3 a vehicle, 5 a cancellation) and the two
    /// files as XML text.
    /// </summary>
    [global::System.Serializable()]
    public class ArquivoGerenciadoraRisco : BaseTypes {
        
        /// <summary>
        /// Sequencia maps to int8 and is held as long; it is the only column marked PrimaryKey.
        /// </summary>
        private long _Sequencia;
        
        /// <summary>
        /// The origin-document fields are all non-nullable ints, so a new object names grupo 0,
        /// empresa 0 and so on until each is assigned; none of them has a null state.
        /// </summary>
        private int _GrupoDocumentoOrigem;
        
        private int _EmpresaDocumentoOrigem;
        
        private int _FilialDocumentoOrigem;
        
        private int _UnidadeDocumentoOrigem;
        
        private int _DiferenciadorNumeroDocumentoOrigem;
        
        private int _SerieDocumentoOrigem;
        
        private int _NumeroSequenciaDocumentoOrigem;
        
        /// <summary>
        /// TipoArquivo and Operacao are separate obligatory ints; the setters take any number and
        /// do not check it against the listed operations.
        /// </summary>
        private int _TipoArquivo;
        
        private int _Operacao;
        
        private string _ArquivoEnvio;
        
        private string _ArquivoRetorno;
        
        /// <summary>
        /// DtInc is a non-nullable DateTime, so an object that never had it set carries
        /// default(DateTime), which is midnight of 1 January of year 1. The class never fills it in
        /// by itself.
        /// </summary>
        private System.DateTime _DtInc;

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            // The setter has no equality test, so reassigning the same Sequencia still raises both
            // notifications.
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="grupodocumentoorigem", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int GrupoDocumentoOrigem {
            get { return _GrupoDocumentoOrigem; }
            set { OnPropertyChanging("GrupoDocumentoOrigem", _GrupoDocumentoOrigem, value); _GrupoDocumentoOrigem = value; OnPropertyChanged("GrupoDocumentoOrigem"); }
        }

        [AtributoCampo(NomeCampo="empresadocumentoorigem", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int EmpresaDocumentoOrigem {
            get { return _EmpresaDocumentoOrigem; }
            set { OnPropertyChanging("EmpresaDocumentoOrigem", _EmpresaDocumentoOrigem, value); _EmpresaDocumentoOrigem = value; OnPropertyChanged("EmpresaDocumentoOrigem"); }
        }

        [AtributoCampo(NomeCampo="filialdocumentoorigem", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int FilialDocumentoOrigem {
            get { return _FilialDocumentoOrigem; }
            set { OnPropertyChanging("FilialDocumentoOrigem", _FilialDocumentoOrigem, value); _FilialDocumentoOrigem = value; OnPropertyChanged("FilialDocumentoOrigem"); }
        }

        [AtributoCampo(NomeCampo="unidadedocumentoorigem", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int UnidadeDocumentoOrigem {
            get { return _UnidadeDocumentoOrigem; }
            set { OnPropertyChanging("UnidadeDocumentoOrigem", _UnidadeDocumentoOrigem, value); _UnidadeDocumentoOrigem = value; OnPropertyChanged("UnidadeDocumentoOrigem"); }
        }

        [AtributoCampo(NomeCampo="diferenciadornumerodocumentoorigem", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int DiferenciadorNumeroDocumentoOrigem {
            get { return _DiferenciadorNumeroDocumentoOrigem; }
            set { OnPropertyChanging("DiferenciadorNumeroDocumentoOrigem", _DiferenciadorNumeroDocumentoOrigem, value); _DiferenciadorNumeroDocumentoOrigem = value; OnPropertyChanged("DiferenciadorNumeroDocumentoOrigem"); }
        }

        [AtributoCampo(NomeCampo="seriedocumentoorigem", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int SerieDocumentoOrigem {
            get { return _SerieDocumentoOrigem; }
            set { OnPropertyChanging("SerieDocumentoOrigem", _SerieDocumentoOrigem, value); _SerieDocumentoOrigem = value; OnPropertyChanged("SerieDocumentoOrigem"); }
        }

        /// <summary>
        /// NumeroSequenciaDocumentoOrigem is the last of the seven reference columns; together with
        /// the six above, it names one document.
        /// </summary>
        [AtributoCampo(NomeCampo="numerosequenciadocumentoorigem", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int NumeroSequenciaDocumentoOrigem {
            get { return _NumeroSequenciaDocumentoOrigem; }
            set { OnPropertyChanging("NumeroSequenciaDocumentoOrigem", _NumeroSequenciaDocumentoOrigem, value); _NumeroSequenciaDocumentoOrigem = value; OnPropertyChanged("NumeroSequenciaDocumentoOrigem"); }
        }

        [AtributoCampo(NomeCampo="tipoarquivo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoArquivo {
            get { return _TipoArquivo; }
            set { OnPropertyChanging("TipoArquivo", _TipoArquivo, value); _TipoArquivo = value; OnPropertyChanged("TipoArquivo"); }
        }

        [AtributoCampo(NomeCampo="operacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Operacao {
            get { return _Operacao; }
            set { OnPropertyChanging("Operacao", _Operacao, value); _Operacao = value; OnPropertyChanged("Operacao"); }
        }

        /// <summary>
        /// Both files map to text columns with no declared length, so a large XML request or answer
        /// is stored whole. The property keeps it as one string and does not parse it.
        /// </summary>
        [AtributoCampo(NomeCampo="arquivoenvio", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ArquivoEnvio {
            get { return _ArquivoEnvio; }
            set { OnPropertyChanging("ArquivoEnvio", _ArquivoEnvio, value); _ArquivoEnvio = value; OnPropertyChanged("ArquivoEnvio"); }
        }

        [AtributoCampo(NomeCampo="arquivoretorno", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ArquivoRetorno {
            get { return _ArquivoRetorno; }
            // ArquivoRetorno may be null on an object whose ArquivoEnvio is set; nothing in this
            // class ties the two together.
            set { OnPropertyChanging("ArquivoRetorno", _ArquivoRetorno, value); _ArquivoRetorno = value; OnPropertyChanged("ArquivoRetorno"); }
        }

        [AtributoCampo(NomeCampo="dtinc", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public System.DateTime DtInc {
            get { return _DtInc; }
            // The setter stores the DateTime with its Kind unchanged; no conversion to another
            // time zone happens here.
            set { OnPropertyChanging("DtInc", _DtInc, value); _DtInc = value; OnPropertyChanged("DtInc"); }
        }
    }
}
