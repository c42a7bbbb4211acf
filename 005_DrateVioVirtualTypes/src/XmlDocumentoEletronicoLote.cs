/*
 * Holds one row of the lot XML table as a serializable object. Five columns together form the
 * primary key: grupo, empresa, uf, tipodocumento and numerolote. The text sent for the lot is kept
 * beside two separate answer texts, one for the send step and one for the processing step, so each
 * stage can be stored when it arrives. Every setter calls OnPropertyChanging with the name, old
 * value and new value before storing, and then OnPropertyChanged. Lote_Documento rows repeat the
 * same five key columns to point back at a lot.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// The XML sent for a lot and SEFAZ's answers (public.xmldocumentoeletronicolote), keyed as the
    /// lot.
    /// </summary>
    [global::System.Serializable()]
    public class XmlDocumentoEletronicoLote : BaseTypes {
        
        /// <summary>
        /// First of five key fields. A row is identified only by the whole set, so changing any one
        /// of them refers to a different lot.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// Uf is flagged PrimaryKey=true and Obrigatorio=false. The attribute keeps both flags
        /// exactly as written.
        /// </summary>
        private string _Uf;
        
        private int _TipoDocumento;
        
        /// <summary>
        /// long matches the int8 column. numerolote is the last key part, so two lots with equal
        /// group, company, state and type differ only by it.
        /// </summary>
        private long _NumeroLote;
        
        /// <summary>
        /// Outgoing lot XML, stored whole in a text column.
        /// </summary>
        private string _XmlEnvio;
        
        /// <summary>
        /// Answer to the send step. Kept separate from XmlRetornoProcessamento so one can be filled
        /// while the other is still null.
        /// </summary>
        private string _XmlRetornoEnvio;
        
        /// <summary>
        /// Answer to the processing step, kept apart from the send answer.
        /// </summary>
        private string _XmlRetornoProcessamento;
        
        /// <summary>
        /// Nullable timestamp for dtinc. It stays null unless a caller sets it, since nothing here
        /// fills it in.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtInc;
        

        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        [AtributoCampo(NomeCampo="uf", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Uf {
            get { return _Uf; }
            set { OnPropertyChanging("Uf", _Uf, value); _Uf = value; OnPropertyChanged("Uf"); }
        }

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        /// <summary>
        /// Mapped with DbType.Int64, in line with the long property type.
        /// </summary>
        [AtributoCampo(NomeCampo="numerolote", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long NumeroLote {
            get { return _NumeroLote; }
            set { OnPropertyChanging("NumeroLote", _NumeroLote, value); _NumeroLote = value; OnPropertyChanged("NumeroLote"); }
        }

        [AtributoCampo(NomeCampo="xmlenvio", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlEnvio {
            get { return _XmlEnvio; }
            set { OnPropertyChanging("XmlEnvio", _XmlEnvio, value); _XmlEnvio = value; OnPropertyChanged("XmlEnvio"); }
        }

        [AtributoCampo(NomeCampo="xmlretornoenvio", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlRetornoEnvio {
            get { return _XmlRetornoEnvio; }
            set { OnPropertyChanging("XmlRetornoEnvio", _XmlRetornoEnvio, value); _XmlRetornoEnvio = value; OnPropertyChanged("XmlRetornoEnvio"); }
        }

        [AtributoCampo(NomeCampo="xmlretornoprocessamento", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlRetornoProcessamento {
            get { return _XmlRetornoProcessamento; }
            set { OnPropertyChanging("XmlRetornoProcessamento", _XmlRetornoProcessamento, value); _XmlRetornoProcessamento = value; OnPropertyChanged("XmlRetornoProcessamento"); }
        }

        [AtributoCampo(NomeCampo="dtinc", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtInc {
            get { return _DtInc; }
            set { OnPropertyChanging("DtInc", _DtInc, value); _DtInc = value; OnPropertyChanged("DtInc"); }
        }
    }
}
