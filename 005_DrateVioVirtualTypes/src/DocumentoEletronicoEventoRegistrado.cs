/*
 * Each instance holds one registered-event row for an electronic document as a serializable
 * object, with AtributoCampo column metadata on every property. Only sequencia is marked as key.
 * The document an event refers to is described by a loose set of optional fields (type, group,
 * company, branch, unit, issuer id, number differentiator, series, sequence number and state),
 * with no key attribute tying them together. Request data sits beside the lot number, status and
 * response fields (date, protocol, status code, reason). Each setter brackets its assignment with
 * OnPropertyChanging and OnPropertyChanged.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// An event registered for an electronic document (cancellation, correction letter, ...)
    /// (public.documentoeletronicoeventoregistrado), keyed by sequencia; numerolote is the lot it
    /// was sent in. Its situacaoevento: 1 waiting, 3 registered (authorised), 5 rejected.
    /// </summary>
    [global::System.Serializable()]
    public class DocumentoEletronicoEventoRegistrado : BaseTypes {
        
        /// <summary>
        /// A long, matching the int8 column. As the sole key it is the only thing that tells two
        /// rows apart: nothing in these attributes stops two rows from describing the same document
        /// with the same SequenciaEvento.
        /// </summary>
        private long _Sequencia;
        
        /// <summary>
        /// Every document-identifying field is Nullable with Obrigatorio=false, so an instance can
        /// exist with none of them set. Readers must check HasValue before using .Value, which
        /// throws InvalidOperationException when the field is null.
        /// </summary>
        private global::System.Nullable<int> _TipoDocumento;
        
        private global::System.Nullable<int> _GrupoDocumento;
        
        private global::System.Nullable<int> _EmpresaDocumento;
        
        private global::System.Nullable<int> _FilialDocumento;
        
        private global::System.Nullable<int> _UnidadeDocumento;
        
        /// <summary>
        /// Kept as a string, unlike the numeric identity fields beside it, so leading zeros and
        /// non-digit characters survive exactly as assigned.
        /// </summary>
        private string _CnpjCpfCodigoEmissorDocumento;
        
        private global::System.Nullable<int> _DiferenciadorNumeroDocumento;
        
        private global::System.Nullable<int> _SerieDocumento;
        
        private global::System.Nullable<int> _NumeroSequenciaDocumento;
        
        /// <summary>
        /// Also a string and optional; it is the counterpart of the uf key column in
        /// DocumentoEletronicoLote.
        /// </summary>
        private string _UfEmissorDocumento;
        
        /// <summary>
        /// Required and non-nullable, unlike most fields around it; a new instance holds 0 here
        /// until assigned.
        /// </summary>
        private int _AmbienteEmissao;
        
        private global::System.Nullable<int> _DocumentoEletronicoEvento;
        
        /// <summary>
        /// SequenciaEvento is a required int, while the event type in DocumentoEletronicoEvento is
        /// optional. An instance can therefore carry a sequence number with no event type set.
        /// </summary>
        private int _SequenciaEvento;
        
        private string _IDEvento;
        
        /// <summary>
        /// Descricao is the only field here mapped to a text column; every other string in this
        /// class uses varchar.
        /// </summary>
        private string _Descricao;
        
        private global::System.Nullable<int> _CodigoUsuario;
        
        /// <summary>
        /// Nullable long, matching DocumentoEletronicoLote.NumeroLote. That class keys a lot on
        /// grupo, empresa, uf, tipodocumento and numerolote together, so this number alone does not
        /// single out one lot row.
        /// </summary>
        private global::System.Nullable<long> _NumeroLote;
        
        /// <summary>
        /// Held as int? rather than as eSituacaoEvento, so comparisons need a cast: SituacaoEvento
        /// == (int)eSituacaoEvento.AUTORIZADO compares against 3. A null value equals none of the
        /// members.
        /// </summary>
        private global::System.Nullable<int> _SituacaoEvento;
        
        /// <summary>
        /// DtEvento, NumeroProtocolo, CodigoStatus and Motivo are all optional. They stay null on
        /// an instance until something assigns them, so an event can exist with none of them
        /// filled.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtEvento;
        
        private string _NumeroProtocolo;
        
        /// <summary>
        /// Numeric status code, kept separately from the Motivo text that follows. One can be set
        /// without the other.
        /// </summary>
        private global::System.Nullable<int> _CodigoStatus;
        
        private string _Motivo;
        

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            // Same bracketing as every setter in the class: OnPropertyChanging with the old and
            // new values, then the assignment, then OnPropertyChanged. No equality test skips the
            // calls when the value is unchanged.
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        [AtributoCampo(NomeCampo="grupodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> GrupoDocumento {
            get { return _GrupoDocumento; }
            set { OnPropertyChanging("GrupoDocumento", _GrupoDocumento, value); _GrupoDocumento = value; OnPropertyChanged("GrupoDocumento"); }
        }

        [AtributoCampo(NomeCampo="empresadocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> EmpresaDocumento {
            get { return _EmpresaDocumento; }
            set { OnPropertyChanging("EmpresaDocumento", _EmpresaDocumento, value); _EmpresaDocumento = value; OnPropertyChanged("EmpresaDocumento"); }
        }

        [AtributoCampo(NomeCampo="filialdocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> FilialDocumento {
            get { return _FilialDocumento; }
            set { OnPropertyChanging("FilialDocumento", _FilialDocumento, value); _FilialDocumento = value; OnPropertyChanged("FilialDocumento"); }
        }

        [AtributoCampo(NomeCampo="unidadedocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> UnidadeDocumento {
            get { return _UnidadeDocumento; }
            set { OnPropertyChanging("UnidadeDocumento", _UnidadeDocumento, value); _UnidadeDocumento = value; OnPropertyChanged("UnidadeDocumento"); }
        }

        [AtributoCampo(NomeCampo="cnpjcpfcodigoemissordocumento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigoEmissorDocumento {
            get { return _CnpjCpfCodigoEmissorDocumento; }
            set { OnPropertyChanging("CnpjCpfCodigoEmissorDocumento", _CnpjCpfCodigoEmissorDocumento, value); _CnpjCpfCodigoEmissorDocumento = value; OnPropertyChanged("CnpjCpfCodigoEmissorDocumento"); }
        }

        [AtributoCampo(NomeCampo="diferenciadornumerodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> DiferenciadorNumeroDocumento {
            get { return _DiferenciadorNumeroDocumento; }
            set { OnPropertyChanging("DiferenciadorNumeroDocumento", _DiferenciadorNumeroDocumento, value); _DiferenciadorNumeroDocumento = value; OnPropertyChanged("DiferenciadorNumeroDocumento"); }
        }

        [AtributoCampo(NomeCampo="seriedocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> SerieDocumento {
            get { return _SerieDocumento; }
            set { OnPropertyChanging("SerieDocumento", _SerieDocumento, value); _SerieDocumento = value; OnPropertyChanged("SerieDocumento"); }
        }

        [AtributoCampo(NomeCampo="numerosequenciadocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> NumeroSequenciaDocumento {
            get { return _NumeroSequenciaDocumento; }
            set { OnPropertyChanging("NumeroSequenciaDocumento", _NumeroSequenciaDocumento, value); _NumeroSequenciaDocumento = value; OnPropertyChanged("NumeroSequenciaDocumento"); }
        }

        [AtributoCampo(NomeCampo="ufemissordocumento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string UfEmissorDocumento {
            get { return _UfEmissorDocumento; }
            set { OnPropertyChanging("UfEmissorDocumento", _UfEmissorDocumento, value); _UfEmissorDocumento = value; OnPropertyChanged("UfEmissorDocumento"); }
        }

        [AtributoCampo(NomeCampo="ambienteemissao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int AmbienteEmissao {
            get { return _AmbienteEmissao; }
            set { OnPropertyChanging("AmbienteEmissao", _AmbienteEmissao, value); _AmbienteEmissao = value; OnPropertyChanged("AmbienteEmissao"); }
        }

        [AtributoCampo(NomeCampo="documentoeletronicoevento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> DocumentoEletronicoEvento {
            get { return _DocumentoEletronicoEvento; }
            set { OnPropertyChanging("DocumentoEletronicoEvento", _DocumentoEletronicoEvento, value); _DocumentoEletronicoEvento = value; OnPropertyChanged("DocumentoEletronicoEvento"); }
        }

        [AtributoCampo(NomeCampo="sequenciaevento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int SequenciaEvento {
            get { return _SequenciaEvento; }
            set { OnPropertyChanging("SequenciaEvento", _SequenciaEvento, value); _SequenciaEvento = value; OnPropertyChanged("SequenciaEvento"); }
        }

        [AtributoCampo(NomeCampo="idevento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string IDEvento {
            get { return _IDEvento; }
            // IDEvento is a free string with no key or required flag, so the attributes do not
            // make it unique.
            set { OnPropertyChanging("IDEvento", _IDEvento, value); _IDEvento = value; OnPropertyChanged("IDEvento"); }
        }

        [AtributoCampo(NomeCampo="descricao", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Descricao {
            get { return _Descricao; }
            set { OnPropertyChanging("Descricao", _Descricao, value); _Descricao = value; OnPropertyChanged("Descricao"); }
        }

        [AtributoCampo(NomeCampo="codigousuario", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> CodigoUsuario {
            get { return _CodigoUsuario; }
            set { OnPropertyChanging("CodigoUsuario", _CodigoUsuario, value); _CodigoUsuario = value; OnPropertyChanged("CodigoUsuario"); }
        }

        [AtributoCampo(NomeCampo="numerolote", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> NumeroLote {
            get { return _NumeroLote; }
            set { OnPropertyChanging("NumeroLote", _NumeroLote, value); _NumeroLote = value; OnPropertyChanged("NumeroLote"); }
        }

        [AtributoCampo(NomeCampo="situacaoevento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> SituacaoEvento {
            get { return _SituacaoEvento; }
            // Setting SituacaoEvento accepts any int, including values with no eSituacaoEvento
            // member; nothing in this setter checks the range.
            set { OnPropertyChanging("SituacaoEvento", _SituacaoEvento, value); _SituacaoEvento = value; OnPropertyChanged("SituacaoEvento"); }
        }

        [AtributoCampo(NomeCampo="dtevento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtEvento {
            get { return _DtEvento; }
            set { OnPropertyChanging("DtEvento", _DtEvento, value); _DtEvento = value; OnPropertyChanged("DtEvento"); }
        }

        [AtributoCampo(NomeCampo="numeroprotocolo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroProtocolo {
            get { return _NumeroProtocolo; }
            set { OnPropertyChanging("NumeroProtocolo", _NumeroProtocolo, value); _NumeroProtocolo = value; OnPropertyChanged("NumeroProtocolo"); }
        }

        [AtributoCampo(NomeCampo="codigostatus", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> CodigoStatus {
            get { return _CodigoStatus; }
            set { OnPropertyChanging("CodigoStatus", _CodigoStatus, value); _CodigoStatus = value; OnPropertyChanged("CodigoStatus"); }
        }

        [AtributoCampo(NomeCampo="motivo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Motivo {
            get { return _Motivo; }
            set { OnPropertyChanging("Motivo", _Motivo, value); _Motivo = value; OnPropertyChanged("Motivo"); }
        }

        /// <summary>
        /// The member values are not consecutive: 2 and 4 have no member. Casting a stored 2 to
        /// this enum yields an unnamed value instead of failing, and Enum.IsDefined returns false
        /// for it.
        /// </summary>
        public enum eSituacaoEvento
        {
            /// <summary>
            /// These numbers must match what is stored in situacaoevento; renumbering a member
            /// changes how existing rows compare.
            /// </summary>
            AGUARDANDO = 1,
            AUTORIZADO = 3,
            REJEITADO = 5,
        }
    }
}
