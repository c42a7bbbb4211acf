/*
 * Stores one exchange with the risk manager as two text bodies, the request sent and the answer
 * received. The key is a long sequence plus an operation number, and the row also holds creation
 * and change timestamps. Setters call OnPropertyChanging before and OnPropertyChanged after each
 * assignment.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Request and answer exchanged with the risk manager for one operation of a risk record
    /// (public.gerenciamentorisco_xml), keyed by the record's sequence plus the operation number.
    /// </summary>
    [global::System.Serializable()]
    public class GerenciamentoRisco_Xml : BaseTypes {
        
        /// <summary>
        /// int8 maps to long, so the sequence may exceed the int range. One sequence can own
        /// several rows, one per Operacao.
        /// </summary>
        private long _Sequencia;
        
        private int _Operacao;
        
        /// <summary>
        /// Both bodies are text columns held as nullable strings, so a row may carry a request
        /// while its answer is still null.
        /// </summary>
        private string _XmlEnvio;
        
        private string _XmlRetorno;
        
        /// <summary>
        /// Required, but a plain DateTime: if never set it holds DateTime.MinValue, which is not
        /// null and would be saved as that value.
        /// </summary>
        private System.DateTime _DtInc;
        
        /// <summary>
        /// Nullable, so a row with no change time has no DtAlt; compare it with DtInc only when
        /// HasValue is true.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtAlt;

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="operacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Operacao {
            get { return _Operacao; }
            set { OnPropertyChanging("Operacao", _Operacao, value); _Operacao = value; OnPropertyChanged("Operacao"); }
        }

        [AtributoCampo(NomeCampo="xmlenvio", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlEnvio {
            get { return _XmlEnvio; }
            set { OnPropertyChanging("XmlEnvio", _XmlEnvio, value); _XmlEnvio = value; OnPropertyChanged("XmlEnvio"); }
        }

        [AtributoCampo(NomeCampo="xmlretorno", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlRetorno {
            get { return _XmlRetorno; }
            set { OnPropertyChanging("XmlRetorno", _XmlRetorno, value); _XmlRetorno = value; OnPropertyChanged("XmlRetorno"); }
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
    }
}
