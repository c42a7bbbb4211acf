/*
 * Holds one log entry of a service as a serializable object, keyed by an int8 sequencia. Service
 * code, time and log type are required, while the routine, message, context and computer are
 * optional text. The document fields are all nullable, so an entry not tied to a document leaves
 * them null rather than 0. Every setter calls OnPropertyChanging with the name, old value and new
 * value, stores the value, then calls OnPropertyChanged. Unlike the lot document table, these
 * fields are not a key, so several entries may name the same document.
 */
namespace DrateVio.Virtual.Types.manutencao {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// One log line of a service, with the document it refers to when there is one.
    /// </summary>
    [global::System.Serializable()]
    public class LogServico : BaseTypes {
        
        /// <summary>
        /// Sole key of the log row. Entries are told apart only by this number.
        /// </summary>
        private long _Sequencia;
        
        /// <summary>
        /// Plain int with Obrigatorio=true. An entry built without it reads 0, not null.
        /// </summary>
        private int _CodigoServico;
        
        /// <summary>
        /// Non-nullable DateTime. Unless set, it holds DateTime.MinValue, since it cannot be null.
        /// </summary>
        private System.DateTime _DataHora;
        
        /// <summary>
        /// Required int4 column. Its values are not interpreted here.
        /// </summary>
        private int _TipoLog;
        
        /// <summary>
        /// Limited to 255 characters by the attribute. The setter does not enforce that limit.
        /// </summary>
        private string _Rotina;
        
        private string _Mensagem;
        
        /// <summary>
        /// Mensagem and Contexto are unbounded text columns, so long payloads fit. Rotina and
        /// Computador are capped at 255.
        /// </summary>
        private string _Contexto;
        
        /// <summary>
        /// Start of the optional document fields. Each is Nullable so that null marks the absence
        /// of a document.
        /// </summary>
        private global::System.Nullable<int> _TipoDocumento;
        
        private global::System.Nullable<int> _Grupo;
        
        private global::System.Nullable<int> _Empresa;
        
        private global::System.Nullable<int> _Filial;
        
        private global::System.Nullable<int> _Unidade;
        
        /// <summary>
        /// The property is spelled DiferenciadorNumero here, unlike DIferencIDorNumeroDocumento in
        /// the lot document type. Each maps to its own column through NomeCampo.
        /// </summary>
        private global::System.Nullable<int> _DiferenciadorNumero;
        
        private global::System.Nullable<int> _Serie;
        
        private global::System.Nullable<int> _NumeroSequencia;
        
        /// <summary>
        /// Kept as text of at most 20 characters, because TamanhoSql=20 here, whereas the lot
        /// document type leaves its size at 0.
        /// </summary>
        private string _CnpjCpfCodigoEmissor;
        
        /// <summary>
        /// Nullable issue time for the referenced document.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtEmissao;
        
        /// <summary>
        /// Optional varchar(255) column computador.
        /// </summary>
        private string _Computador;
        
        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="codigoservico", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int CodigoServico {
            get { return _CodigoServico; }
            set { OnPropertyChanging("CodigoServico", _CodigoServico, value); _CodigoServico = value; OnPropertyChanged("CodigoServico"); }
        }

        /// <summary>
        /// Mapped as a required timestamp. The property type has no null, so it matches
        /// Obrigatorio=true.
        /// </summary>
        [AtributoCampo(NomeCampo="datahora", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public System.DateTime DataHora {
            get { return _DataHora; }
            set { OnPropertyChanging("DataHora", _DataHora, value); _DataHora = value; OnPropertyChanged("DataHora"); }
        }

        [AtributoCampo(NomeCampo="tipolog", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoLog {
            get { return _TipoLog; }
            set { OnPropertyChanging("TipoLog", _TipoLog, value); _TipoLog = value; OnPropertyChanged("TipoLog"); }
        }

        [AtributoCampo(NomeCampo="rotina", TipoSql="varchar", TamanhoSql=255, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Rotina {
            get { return _Rotina; }
            set { OnPropertyChanging("Rotina", _Rotina, value); _Rotina = value; OnPropertyChanged("Rotina"); }
        }

        [AtributoCampo(NomeCampo="mensagem", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Mensagem {
            get { return _Mensagem; }
            set { OnPropertyChanging("Mensagem", _Mensagem, value); _Mensagem = value; OnPropertyChanged("Mensagem"); }
        }

        [AtributoCampo(NomeCampo="contexto", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Contexto {
            get { return _Contexto; }
            set { OnPropertyChanging("Contexto", _Contexto, value); _Contexto = value; OnPropertyChanged("Contexto"); }
        }

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Grupo {
            get { return _Grupo; }
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        [AtributoCampo(NomeCampo="filial", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Filial {
            get { return _Filial; }
            set { OnPropertyChanging("Filial", _Filial, value); _Filial = value; OnPropertyChanged("Filial"); }
        }

        [AtributoCampo(NomeCampo="unidade", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Unidade {
            get { return _Unidade; }
            set { OnPropertyChanging("Unidade", _Unidade, value); _Unidade = value; OnPropertyChanged("Unidade"); }
        }

        [AtributoCampo(NomeCampo="diferenciadornumero", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> DiferenciadorNumero {
            get { return _DiferenciadorNumero; }
            set { OnPropertyChanging("DiferenciadorNumero", _DiferenciadorNumero, value); _DiferenciadorNumero = value; OnPropertyChanged("DiferenciadorNumero"); }
        }

        [AtributoCampo(NomeCampo="serie", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Serie {
            get { return _Serie; }
            set { OnPropertyChanging("Serie", _Serie, value); _Serie = value; OnPropertyChanged("Serie"); }
        }

        [AtributoCampo(NomeCampo="numerosequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> NumeroSequencia {
            get { return _NumeroSequencia; }
            set { OnPropertyChanging("NumeroSequencia", _NumeroSequencia, value); _NumeroSequencia = value; OnPropertyChanged("NumeroSequencia"); }
        }

        /// <summary>
        /// Identifier of the issuer, not a number. Leading zeros are kept because it is a string.
        /// </summary>
        [AtributoCampo(NomeCampo="cnpjcpfcodigoemissor", TipoSql="varchar", TamanhoSql=20, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigoEmissor {
            get { return _CnpjCpfCodigoEmissor; }
            set { OnPropertyChanging("CnpjCpfCodigoEmissor", _CnpjCpfCodigoEmissor, value); _CnpjCpfCodigoEmissor = value; OnPropertyChanged("CnpjCpfCodigoEmissor"); }
        }

        [AtributoCampo(NomeCampo="dtemissao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtEmissao {
            get { return _DtEmissao; }
            set { OnPropertyChanging("DtEmissao", _DtEmissao, value); _DtEmissao = value; OnPropertyChanged("DtEmissao"); }
        }

        [AtributoCampo(NomeCampo="computador", TipoSql="varchar", TamanhoSql=255, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Computador {
            get { return _Computador; }
            // Last setter. It follows the same call order as the others, with no check of length
            // or of null.
            set { OnPropertyChanging("Computador", _Computador, value); _Computador = value; OnPropertyChanged("Computador"); }
        }
    }
}
