/*
 * Holds one row of the number-range void table as a serializable object. A single int8 sequencia
 * identifies the row. Group, company, state and document type describe which range was voided, and
 * the sent and returned XML are kept as plain strings. Every setter reports the name, old value
 * and new value to OnPropertyChanging before storing, and then calls OnPropertyChanged. Because
 * Grupo, Empresa and TipoDocumento are plain ints, an unset instance carries 0 in them rather than
 * null.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// The XML of a number-range void (inutilização) and SEFAZ's answer
    /// (public.xmldocumentoeletronicoinutilizacao), keyed by sequencia.
    /// </summary>
    [global::System.Serializable()]
    public class XmlDocumentoEletronicoInutilizacao : BaseTypes {
        
        /// <summary>
        /// Backing field for sequencia, the sole primary key. Grupo, Empresa, Uf and TipoDocumento
        /// are not part of the key, so several rows may share them.
        /// </summary>
        private long _Sequencia;
        
        /// <summary>
        /// Non-nullable int with Obrigatorio=true. A default instance reads 0 until it is set, and
        /// nothing here rejects that.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// Uf is the only descriptive column marked Obrigatorio=false, so it may stay null.
        /// </summary>
        private string _Uf;
        
        private int _TipoDocumento;
        
        private string _XmlEnvio;
        
        private string _XmlRetorno;
        
        /// <summary>
        /// Named like the cancellation column, with the same nullable timestamp type mapped to
        /// dtcancelamento.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtCancelamento;
        

        /// <summary>
        /// int8 maps to long. For example, a sequencia of 3000000000 fits here but would overflow
        /// an int.
        /// </summary>
        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        [AtributoCampo(NomeCampo="uf", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Uf {
            get { return _Uf; }
            set { OnPropertyChanging("Uf", _Uf, value); _Uf = value; OnPropertyChanged("Uf"); }
        }

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        [AtributoCampo(NomeCampo="xmlenvio", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlEnvio {
            get { return _XmlEnvio; }
            // Old and new XML are both handed to OnPropertyChanging, so a large string is passed
            // twice per write.
            set { OnPropertyChanging("XmlEnvio", _XmlEnvio, value); _XmlEnvio = value; OnPropertyChanged("XmlEnvio"); }
        }

        [AtributoCampo(NomeCampo="xmlretorno", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlRetorno {
            get { return _XmlRetorno; }
            set { OnPropertyChanging("XmlRetorno", _XmlRetorno, value); _XmlRetorno = value; OnPropertyChanged("XmlRetorno"); }
        }

        /// <summary>
        /// Nullable, so an unset time is stored as null and never as a default date.
        /// </summary>
        [AtributoCampo(NomeCampo="dtcancelamento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtCancelamento {
            get { return _DtCancelamento; }
            set { OnPropertyChanging("DtCancelamento", _DtCancelamento, value); _DtCancelamento = value; OnPropertyChanged("DtCancelamento"); }
        }
    }
}
