/*
 * Each instance holds one row of the electronic-document batch table as a serializable object,
 * with AtributoCampo column metadata on every property. The fields fall into three groups. First
 * comes the five-part key. Next comes the lot's own record: inclusion and change dates, user,
 * branch, unit, environment, contingency data, layout version and closed flag. Last come the
 * exchange results: a code and description for the send, another pair for the response, the
 * receipt number and the average response time. Every setter calls OnPropertyChanging with the old
 * and new values, assigns, then calls OnPropertyChanged.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Batch of electronic documents sent to SEFAZ (public.documentoeletronicolote), keyed by
    /// grupo, empresa, uf, tipodocumento and numerolote. Its situacao: 1 waiting to be sent, 2 sent
    /// and waiting for the processing (it has a receipt), 3 processed, 5 rejected.
    /// </summary>
    [global::System.Serializable()]
    public class DocumentoEletronicoLote : BaseTypes {
        
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// Uf is the only key part that is a reference type. It is null on a new instance, while
        /// the int and long key parts start at 0.
        /// </summary>
        private string _Uf;
        
        private int _TipoDocumento;
        
        /// <summary>
        /// The int8 key part, typed long like DocumentoEletronicoEventoRegistrado.NumeroLote.
        /// Uniqueness comes from the whole five-column key, so the same number may appear again
        /// under another grupo, empresa, uf or tipodocumento.
        /// </summary>
        private long _NumeroLote;
        
        /// <summary>
        /// DtInc is required and non-nullable, while DtAlt, DtEnvio and DtResposta are Nullable. A
        /// new instance therefore has DtInc equal to DateTime.MinValue until assigned, and the
        /// other three report HasValue false.
        /// </summary>
        private System.DateTime _DtInc;
        
        private global::System.Nullable<System.DateTime> _DtAlt;
        
        private global::System.Nullable<System.DateTime> _DtEnvio;
        
        private global::System.Nullable<System.DateTime> _DtResposta;
        
        private global::System.Nullable<int> _Usuario;
        
        /// <summary>
        /// Filial and Unidade are required but are not key columns. They describe the lot without
        /// taking part in its identity, so two lots cannot be told apart by branch alone.
        /// </summary>
        private int _Filial;
        
        private int _Unidade;
        
        /// <summary>
        /// Situacao is an int? and this class declares no enum for it. Its values are compared as
        /// plain ints, and null equals none of them.
        /// </summary>
        private global::System.Nullable<int> _Situacao;
        
        private int _AmbienteEmissao;
        
        /// <summary>
        /// The property name differs from its column: AtributoCampo maps it to contingencia. Code
        /// working by column name must use that name, not the property's.
        /// </summary>
        private global::System.Nullable<int> _ContingenciaDocumentoEletronico;
        
        /// <summary>
        /// The envio pair (code and description) and the resposta pair further down are separate
        /// fields. Recording one status leaves the other untouched, and both can be present on the
        /// same lot.
        /// </summary>
        private global::System.Nullable<int> _CodigoStatusEnvio;
        
        private string _DescricaoStatusEnvio;
        
        /// <summary>
        /// A nullable long matching the int8 column. HasValue false means no receipt number is
        /// stored on the object.
        /// </summary>
        private global::System.Nullable<long> _NumeroReciboEntrega;
        
        /// <summary>
        /// A nullable int; the attribute gives no unit, only the int4 type.
        /// </summary>
        private global::System.Nullable<int> _TempoMedioResposta;
        
        private global::System.Nullable<int> _CodigoStatusResposta;
        
        private string _DescricaoStatusResposta;
        
        /// <summary>
        /// VersaoLayout is an optional varchar with no default value in its attribute, so it stays
        /// null until assigned.
        /// </summary>
        private string _VersaoLayout;
        
        /// <summary>
        /// ModalidadeContingencia and ContingenciaDocumentoEletronico are separate optional ints;
        /// either can be set without the other.
        /// </summary>
        private global::System.Nullable<int> _ModalidadeContingencia;
        
        /// <summary>
        /// LoteFechado is a nullable int, not a bool. Any check must compare it against a specific
        /// number and decide separately how to treat null.
        /// </summary>
        private global::System.Nullable<int> _LoteFechado;
        

        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // Setter pattern repeated throughout the class: the changing hook receives the old
            // value because the field is assigned only after it returns. If it throws, the field
            // keeps its old value. The changed hook runs last, even when the new value equals the
            // old one.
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
            // Assigning null here is accepted by the setter, even though uf is a key part; no
            // check in the property prevents it.
            set { OnPropertyChanging("Uf", _Uf, value); _Uf = value; OnPropertyChanged("Uf"); }
        }

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        [AtributoCampo(NomeCampo="numerolote", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long NumeroLote {
            get { return _NumeroLote; }
            // Changing NumeroLote on an existing instance changes its key values on the object;
            // the setter runs the same hooks as any other property and does nothing further.
            set { OnPropertyChanging("NumeroLote", _NumeroLote, value); _NumeroLote = value; OnPropertyChanged("NumeroLote"); }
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

        [AtributoCampo(NomeCampo="dtenvio", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtEnvio {
            get { return _DtEnvio; }
            set { OnPropertyChanging("DtEnvio", _DtEnvio, value); _DtEnvio = value; OnPropertyChanged("DtEnvio"); }
        }

        [AtributoCampo(NomeCampo="dtresposta", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtResposta {
            get { return _DtResposta; }
            set { OnPropertyChanging("DtResposta", _DtResposta, value); _DtResposta = value; OnPropertyChanged("DtResposta"); }
        }

        [AtributoCampo(NomeCampo="usuario", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Usuario {
            get { return _Usuario; }
            set { OnPropertyChanging("Usuario", _Usuario, value); _Usuario = value; OnPropertyChanged("Usuario"); }
        }

        [AtributoCampo(NomeCampo="filial", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Filial {
            get { return _Filial; }
            set { OnPropertyChanging("Filial", _Filial, value); _Filial = value; OnPropertyChanged("Filial"); }
        }

        [AtributoCampo(NomeCampo="unidade", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Unidade {
            get { return _Unidade; }
            set { OnPropertyChanging("Unidade", _Unidade, value); _Unidade = value; OnPropertyChanged("Unidade"); }
        }

        [AtributoCampo(NomeCampo="situacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Situacao {
            get { return _Situacao; }
            set { OnPropertyChanging("Situacao", _Situacao, value); _Situacao = value; OnPropertyChanged("Situacao"); }
        }

        [AtributoCampo(NomeCampo="ambienteemissao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int AmbienteEmissao {
            get { return _AmbienteEmissao; }
            set { OnPropertyChanging("AmbienteEmissao", _AmbienteEmissao, value); _AmbienteEmissao = value; OnPropertyChanged("AmbienteEmissao"); }
        }

        [AtributoCampo(NomeCampo="contingencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> ContingenciaDocumentoEletronico {
            get { return _ContingenciaDocumentoEletronico; }
            set { OnPropertyChanging("ContingenciaDocumentoEletronico", _ContingenciaDocumentoEletronico, value); _ContingenciaDocumentoEletronico = value; OnPropertyChanged("ContingenciaDocumentoEletronico"); }
        }

        [AtributoCampo(NomeCampo="codigostatusenvio", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> CodigoStatusEnvio {
            get { return _CodigoStatusEnvio; }
            set { OnPropertyChanging("CodigoStatusEnvio", _CodigoStatusEnvio, value); _CodigoStatusEnvio = value; OnPropertyChanged("CodigoStatusEnvio"); }
        }

        [AtributoCampo(NomeCampo="descricaostatusenvio", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string DescricaoStatusEnvio {
            get { return _DescricaoStatusEnvio; }
            set { OnPropertyChanging("DescricaoStatusEnvio", _DescricaoStatusEnvio, value); _DescricaoStatusEnvio = value; OnPropertyChanged("DescricaoStatusEnvio"); }
        }

        [AtributoCampo(NomeCampo="numeroreciboentrega", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> NumeroReciboEntrega {
            get { return _NumeroReciboEntrega; }
            set { OnPropertyChanging("NumeroReciboEntrega", _NumeroReciboEntrega, value); _NumeroReciboEntrega = value; OnPropertyChanged("NumeroReciboEntrega"); }
        }

        [AtributoCampo(NomeCampo="tempomedioresposta", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> TempoMedioResposta {
            get { return _TempoMedioResposta; }
            set { OnPropertyChanging("TempoMedioResposta", _TempoMedioResposta, value); _TempoMedioResposta = value; OnPropertyChanged("TempoMedioResposta"); }
        }

        [AtributoCampo(NomeCampo="codigostatusresposta", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> CodigoStatusResposta {
            get { return _CodigoStatusResposta; }
            set { OnPropertyChanging("CodigoStatusResposta", _CodigoStatusResposta, value); _CodigoStatusResposta = value; OnPropertyChanged("CodigoStatusResposta"); }
        }

        [AtributoCampo(NomeCampo="descricaostatusresposta", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string DescricaoStatusResposta {
            get { return _DescricaoStatusResposta; }
            set { OnPropertyChanging("DescricaoStatusResposta", _DescricaoStatusResposta, value); _DescricaoStatusResposta = value; OnPropertyChanged("DescricaoStatusResposta"); }
        }

        [AtributoCampo(NomeCampo="versaolayout", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string VersaoLayout {
            get { return _VersaoLayout; }
            set { OnPropertyChanging("VersaoLayout", _VersaoLayout, value); _VersaoLayout = value; OnPropertyChanged("VersaoLayout"); }
        }

        [AtributoCampo(NomeCampo="modalidadecontingencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> ModalidadeContingencia {
            get { return _ModalidadeContingencia; }
            set { OnPropertyChanging("ModalidadeContingencia", _ModalidadeContingencia, value); _ModalidadeContingencia = value; OnPropertyChanged("ModalidadeContingencia"); }
        }

        [AtributoCampo(NomeCampo="lotefechado", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> LoteFechado {
            get { return _LoteFechado; }
            // Last property of the class; it follows the same changing, assign, changed order as
            // every other setter.
            set { OnPropertyChanging("LoteFechado", _LoteFechado, value); _LoteFechado = value; OnPropertyChanged("LoteFechado"); }
        }
    }
}
