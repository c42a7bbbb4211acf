/*
 * Holds one documentoeletronicocancelamento row: a five-column key, a second group of properties
 * that identify the cancelled document, the request data (environment, justification, user and
 * sent XML) and the answer fields. Each AtributoCampo attribute declares the column's name, SQL
 * type, DbType and the key and required flags. The C# types follow them, with Nullable types for
 * the optional numbers and dates. Setters call OnPropertyChanging with the old and new value
 * before storing and OnPropertyChanged after, with no check for an unchanged value.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// The cancellation of an electronic document (public.documentoeletronicocancelamento), keyed
    /// by grupo, empresa, uf, tipodocumento and sequencia, with SEFAZ's answer.
    /// </summary>
    [global::System.Serializable()]
    public class DocumentoEletronicoCancelamento : BaseTypes {
        
        /// <summary>
        /// Unlike the other keyed tables here, filial and unidade are not in the key;
        /// FilialDocumento and UnidadeDocumento below are ordinary required columns.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// Uf is the only string in the key, so on a new object it is null while the integer parts
        /// of the key are 0.
        /// </summary>
        private string _Uf;
        
        private int _TipoDocumento;
        
        /// <summary>
        /// Sequencia is int8 and a plain long, unlike the int4 sequencia of ContaAPagar, so it can
        /// go past 2,147,483,647.
        /// </summary>
        private long _Sequencia;
        
        /// <summary>
        /// FilialDocumento through NumeroSequenciaDocumento describe the cancelled document; all
        /// are required ints except the emitter's CnpjCpfCodigoEmissorDocumento string and the
        /// nullable DiferenciadorNumeroDocumento.
        /// </summary>
        private int _FilialDocumento;
        
        private int _UnidadeDocumento;
        
        private string _CnpjCpfCodigoEmissorDocumento;
        
        /// <summary>
        /// This is nullable here, while Conhecimento has DiferenciadorNumero as a required key int,
        /// so copying from Conhecimento converts implicitly, but copying back needs a null check
        /// and .Value.
        /// </summary>
        private global::System.Nullable<int> _DiferenciadorNumeroDocumento;
        
        private int _SerieDocumento;
        
        private int _NumeroSequenciaDocumento;
        
        /// <summary>
        /// AmbienteEmissao is required and a plain int, so it is 0 until set; this class defines no
        /// names for its codes.
        /// </summary>
        private int _AmbienteEmissao;
        
        /// <summary>
        /// Justificativa maps an optional text column, so null is allowed.
        /// </summary>
        private string _Justificativa;
        
        /// <summary>
        /// Usuario is required and non-nullable, unlike UsuarioMarcacao in ContaAPagar.
        /// </summary>
        private int _Usuario;
        
        /// <summary>
        /// The processing time, protocol number and status code are all nullable, so a cancellation
        /// can exist with none of them set.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtProcessamento;
        
        /// <summary>
        /// NumeroProtocolo is int8 held as Nullable&lt;long&gt;; as a number it drops leading
        /// zeros, which a string column would keep.
        /// </summary>
        private global::System.Nullable<long> _NumeroProtocolo;
        
        /// <summary>
        /// The status code and its description are separate optional columns, and nothing here
        /// keeps them consistent.
        /// </summary>
        private global::System.Nullable<int> _CodigoStatusResposta;
        
        private string _DescricaoStatusResposta;
        
        /// <summary>
        /// XmlEnvio and XmlRetornoProcessamento map text columns and hold the XML as plain strings;
        /// nothing in this class parses or checks them.
        /// </summary>
        private string _XmlEnvio;
        
        private string _XmlRetornoProcessamento;
        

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

        /// <summary>
        /// This is a key attribute on a varchar column with DbType.String; the other key attributes
        /// in this class are int4 or int8.
        /// </summary>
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
        /// int8 is paired with DbType.Int64 and long; all three must change together, or the
        /// declared type and the property disagree.
        /// </summary>
        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        /// <summary>
        /// Obrigatorio=true but PrimaryKey=false: the column is required yet not part of the key.
        /// </summary>
        [AtributoCampo(NomeCampo="filialdocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int FilialDocumento {
            get { return _FilialDocumento; }
            set { OnPropertyChanging("FilialDocumento", _FilialDocumento, value); _FilialDocumento = value; OnPropertyChanged("FilialDocumento"); }
        }

        [AtributoCampo(NomeCampo="unidadedocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int UnidadeDocumento {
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

        [AtributoCampo(NomeCampo="seriedocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int SerieDocumento {
            get { return _SerieDocumento; }
            set { OnPropertyChanging("SerieDocumento", _SerieDocumento, value); _SerieDocumento = value; OnPropertyChanged("SerieDocumento"); }
        }

        [AtributoCampo(NomeCampo="numerosequenciadocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int NumeroSequenciaDocumento {
            get { return _NumeroSequenciaDocumento; }
            set { OnPropertyChanging("NumeroSequenciaDocumento", _NumeroSequenciaDocumento, value); _NumeroSequenciaDocumento = value; OnPropertyChanged("NumeroSequenciaDocumento"); }
        }

        [AtributoCampo(NomeCampo="ambienteemissao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int AmbienteEmissao {
            get { return _AmbienteEmissao; }
            set { OnPropertyChanging("AmbienteEmissao", _AmbienteEmissao, value); _AmbienteEmissao = value; OnPropertyChanged("AmbienteEmissao"); }
        }

        [AtributoCampo(NomeCampo="justificativa", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Justificativa {
            get { return _Justificativa; }
            set { OnPropertyChanging("Justificativa", _Justificativa, value); _Justificativa = value; OnPropertyChanged("Justificativa"); }
        }

        [AtributoCampo(NomeCampo="usuario", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Usuario {
            get { return _Usuario; }
            set { OnPropertyChanging("Usuario", _Usuario, value); _Usuario = value; OnPropertyChanged("Usuario"); }
        }

        /// <summary>
        /// timestamp maps to DbType.DateTime and Nullable&lt;DateTime&gt;; HasValue is false until
        /// a time is stored.
        /// </summary>
        [AtributoCampo(NomeCampo="dtprocessamento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtProcessamento {
            get { return _DtProcessamento; }
            set { OnPropertyChanging("DtProcessamento", _DtProcessamento, value); _DtProcessamento = value; OnPropertyChanged("DtProcessamento"); }
        }

        [AtributoCampo(NomeCampo="numeroprotocolo", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> NumeroProtocolo {
            get { return _NumeroProtocolo; }
            set { OnPropertyChanging("NumeroProtocolo", _NumeroProtocolo, value); _NumeroProtocolo = value; OnPropertyChanged("NumeroProtocolo"); }
        }

        /// <summary>
        /// CodigoStatusResposta == n is false for every n while the code is null, so a row without
        /// an answer matches no status.
        /// </summary>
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

        [AtributoCampo(NomeCampo="xmlenvio", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlEnvio {
            get { return _XmlEnvio; }
            set { OnPropertyChanging("XmlEnvio", _XmlEnvio, value); _XmlEnvio = value; OnPropertyChanged("XmlEnvio"); }
        }

        /// <summary>
        /// Assigning here also calls OnPropertyChanging with the previous XML string and then
        /// OnPropertyChanged, even when the same text is assigned again.
        /// </summary>
        [AtributoCampo(NomeCampo="xmlretornoprocessamento", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlRetornoProcessamento {
            get { return _XmlRetornoProcessamento; }
            set { OnPropertyChanging("XmlRetornoProcessamento", _XmlRetornoProcessamento, value); _XmlRetornoProcessamento = value; OnPropertyChanged("XmlRetornoProcessamento"); }
        }
    }
}
