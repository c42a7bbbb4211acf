/*
 * Holds one row of the cargo insurance endorsement table. A composite key of grupo, empresa and
 * sequencia identifies the row. Six required fields locate the document. Then come the event, the
 * send status and the insurer's reply. Each property maps to a column through AtributoCampo and
 * stores its value in a private field. Every setter calls OnPropertyChanging with the old and new
 * values before it assigns, then calls OnPropertyChanged. The administrator, document kind, event
 * and status are kept as plain ints rather than enum types, so any int can be stored. No range
 * checks are made here.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Cargo insurance endorsement record (public.averbacaoseguro), keyed by grupo, empresa and
    /// sequencia: the document to endorse (or whose endorsement to cancel) with the insurer, and
    /// the outcome of its sending.
    /// </summary>
    [global::System.Serializable()]
    public class AverbacaoSeguro : BaseTypes {
        
        /// <summary>
        /// The three key parts differ in width: Grupo and Empresa are int (int4), while Sequencia
        /// is long (int8).
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private long _Sequencia;
        
        /// <summary>
        /// Stored as a plain int, so an unset record reads as 0, whether or not 0 is a defined
        /// administrator number.
        /// </summary>
        private int _AdministradoraPEF;
        
        private int _TipoDocumento;
        
        private long _FilialDocumento;
        
        private long _UnidadeDocumento;
        
        private long _DiferenciadorNumeroDocumento;
        
        private long _SerieDocumento;
        
        private long _NumeroDocumento;
        
        private int _Evento;
        
        private int _Situacao;
        
        private string _Mensagem;
        
        private string _XmlEnvio;
        
        private string _XmlRetorno;
        
        private string _Protocolo;
        
        private global::System.Nullable<System.DateTime> _DtAverbacao;
        
        private string _NumeroAverbacao;
        

        /// <summary>
        /// PrimaryKey=true appears on Grupo, Empresa and Sequencia, so only the full triple
        /// identifies a row. For example, (1, 2, 10) and (1, 3, 10) are different rows.
        /// </summary>
        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // OnPropertyChanging is called while _Grupo still holds the old value, so it receives
            // both the old and the new value. OnPropertyChanged follows the assignment.
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        /// <summary>The administrator (insurer integration) the record goes to: the number of PEF.Enums.Adiministradora.</summary>
        [AtributoCampo(NomeCampo="administradorapef", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int AdministradoraPEF {
            get { return _AdministradoraPEF; }
            set { OnPropertyChanging("AdministradoraPEF", _AdministradoraPEF, value); _AdministradoraPEF = value; OnPropertyChanged("AdministradoraPEF"); }
        }

        /// <summary>The kind of document (the number of Averbacao.Enums.TipoDocumento).</summary>
        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        /// <summary>
        /// FilialDocumento, UnidadeDocumento, DiferenciadorNumeroDocumento, SerieDocumento and
        /// NumeroDocumento, together with TipoDocumento, locate the document. All of them are
        /// required non-nullable longs, so a part that was never set reads as 0 rather than null.
        /// </summary>
        [AtributoCampo(NomeCampo="filialdocumento", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long FilialDocumento {
            get { return _FilialDocumento; }
            set { OnPropertyChanging("FilialDocumento", _FilialDocumento, value); _FilialDocumento = value; OnPropertyChanged("FilialDocumento"); }
        }

        [AtributoCampo(NomeCampo="unidadedocumento", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long UnidadeDocumento {
            get { return _UnidadeDocumento; }
            set { OnPropertyChanging("UnidadeDocumento", _UnidadeDocumento, value); _UnidadeDocumento = value; OnPropertyChanged("UnidadeDocumento"); }
        }

        [AtributoCampo(NomeCampo="diferenciadornumerodocumento", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long DiferenciadorNumeroDocumento {
            get { return _DiferenciadorNumeroDocumento; }
            set { OnPropertyChanging("DiferenciadorNumeroDocumento", _DiferenciadorNumeroDocumento, value); _DiferenciadorNumeroDocumento = value; OnPropertyChanged("DiferenciadorNumeroDocumento"); }
        }

        [AtributoCampo(NomeCampo="seriedocumento", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long SerieDocumento {
            get { return _SerieDocumento; }
            set { OnPropertyChanging("SerieDocumento", _SerieDocumento, value); _SerieDocumento = value; OnPropertyChanged("SerieDocumento"); }
        }

        [AtributoCampo(NomeCampo="numerodocumento", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long NumeroDocumento {
            get { return _NumeroDocumento; }
            // NumeroDocumento is a long, so a document number is kept as a number and any leading
            // zeros are not stored.
            set { OnPropertyChanging("NumeroDocumento", _NumeroDocumento, value); _NumeroDocumento = value; OnPropertyChanged("NumeroDocumento"); }
        }

        /// <summary>Endorse (1) or cancel the endorsement (2): the number of Averbacao.Enums.Evento.</summary>
        [AtributoCampo(NomeCampo="eventoseguro", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Evento {
            // The property is named Evento but maps to the column eventoseguro. The hooks receive
            // "Evento".
            get { return _Evento; }
            set { OnPropertyChanging("Evento", _Evento, value); _Evento = value; OnPropertyChanged("Evento"); }
        }

        /// <summary>Where the record stands: the number of Averbacao.Enums.SituacaoEnvio.</summary>
        [AtributoCampo(NomeCampo="situacaoenvio", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Situacao {
            // The property is named Situacao but maps to the column situacaoenvio. The hooks
            // receive "Situacao".
            get { return _Situacao; }
            set { OnPropertyChanging("Situacao", _Situacao, value); _Situacao = value; OnPropertyChanged("Situacao"); }
        }

        /// <summary>The insurer's message (or why the file could not be made).</summary>
        [AtributoCampo(NomeCampo="mensagem", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Mensagem {
            // Mensagem is a text column with no size and is not required, so it may be null or of
            // any length.
            get { return _Mensagem; }
            set { OnPropertyChanging("Mensagem", _Mensagem, value); _Mensagem = value; OnPropertyChanged("Mensagem"); }
        }

        /// <summary>The document file sent and the insurer's answer as XML.</summary>
        [AtributoCampo(NomeCampo="xmlenvio", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlEnvio {
            get { return _XmlEnvio; }
            set { OnPropertyChanging("XmlEnvio", _XmlEnvio, value); _XmlEnvio = value; OnPropertyChanged("XmlEnvio"); }
        }

        [AtributoCampo(NomeCampo="xmlretorno", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlRetorno {
            // XmlRetorno is a text column like XmlEnvio. Both are kept as raw strings and nothing
            // in this class parses them.
            get { return _XmlRetorno; }
            set { OnPropertyChanging("XmlRetorno", _XmlRetorno, value); _XmlRetorno = value; OnPropertyChanged("XmlRetorno"); }
        }

        /// <summary>The endorsement's protocol, its date and the insurer's endorsement number.</summary>
        [AtributoCampo(NomeCampo="protocolo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Protocolo {
            get { return _Protocolo; }
            set { OnPropertyChanging("Protocolo", _Protocolo, value); _Protocolo = value; OnPropertyChanged("Protocolo"); }
        }

        [AtributoCampo(NomeCampo="dtaverbacao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtAverbacao {
            // Nullable, so a record without an endorsement date reads as null rather than
            // DateTime.MinValue.
            get { return _DtAverbacao; }
            set { OnPropertyChanging("DtAverbacao", _DtAverbacao, value); _DtAverbacao = value; OnPropertyChanged("DtAverbacao"); }
        }

        [AtributoCampo(NomeCampo="numeroaverbacao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroAverbacao {
            // The endorsement number is a string, so the insurer's value is stored character for
            // character, including any leading zeros or letters.
            get { return _NumeroAverbacao; }
            set { OnPropertyChanging("NumeroAverbacao", _NumeroAverbacao, value); _NumeroAverbacao = value; OnPropertyChanged("NumeroAverbacao"); }
        }
    }
}
