/*
 * Holds one row of a lot's per-document table as a serializable object whose properties map one to
 * one onto columns through AtributoCampo, which gives each its column name, SQL type, DbType,
 * whether it is part of the key and whether it is required. Every setter follows the same order:
 * it calls OnPropertyChanging with the property name, the value still in the field and the new
 * value, then stores the new value, then calls OnPropertyChanged with the name. Because of that
 * order, the first hook can still see the old state. The nested eSituacao names codes that the
 * Situacao property holds as plain nullable ints.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// A document of a lot of electronic documents (public.documentoeletronicolote_documento),
    /// keyed by the lot and its sequencia in it, with what SEFAZ answered for it and the XML of the
    /// document and of its protocol. Its situacao: 1 waiting, 3 authorised, 4 denied, 5 rejected.
    /// </summary>
    [global::System.Serializable()]
    public class DocumentoEletronicoLote_Documento : BaseTypes {
        
        /// <summary>
        /// Backing fields hold the raw values. A getter only returns its field, and only the
        /// property setters raise the change hooks, so any code that writes a field directly skips
        /// both hooks.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private string _Uf;
        
        private int _TipoDocumento;
        
        /// <summary>
        /// _NumeroLote is a long to match the int8 column, while the other numeric key parts are
        /// int4 and so are plain ints.
        /// </summary>
        private long _NumeroLote;
        
        private int _Sequencia;
        
        private int _FilialDocumento;
        
        private int _UnidadeDocumento;
        
        private string _CnpjCpfCodigoEmissorDocumento;
        
        /// <summary>
        /// Nullable fields back the columns marked Obrigatorio=false, so null here means the column
        /// had no value. Every column marked required is numeric and uses a plain value type, which
        /// reads 0 until it is set, never null.
        /// </summary>
        private global::System.Nullable<int> _DiferenciadorNumeroDocumento;
        
        private global::System.Nullable<int> _SerieDocumento;
        
        private int _NumeroSequenciaDocumento;
        
        private global::System.Nullable<System.DateTime> _DtEmissaoDocumento;
        
        private string _ChaveAcesso;
        
        /// <summary>
        /// _Situacao is a nullable int rather than eSituacao, so any number the column holds is
        /// kept as it is, including 2, which has no enum member.
        /// </summary>
        private global::System.Nullable<int> _Situacao;
        
        private global::System.Nullable<int> _SituacaoInterna;
        
        private global::System.Nullable<int> _CodigoStatus;
        
        private string _Motivo;
        
        private string _NumeroProtocolo;
        
        private global::System.Nullable<System.DateTime> _DtProcessamento;
        
        private string _DigestValueEnvio;
        
        /// <summary>
        /// _TipoProcessamento is a nullable short to match the int2 column.
        /// </summary>
        private global::System.Nullable<short> _TipoProcessamento;
        
        private string _Observacao;
        
        /// <summary>
        /// The two XML fields map to text columns, so a loaded document and its protocol are each
        /// held whole as one string.
        /// </summary>
        private string _XmlDocumento;
        
        private string _XmlProtocolo;
        

        /// <summary>
        /// The six properties with PrimaryKey=true (Grupo, Empresa, Uf, TipoDocumento, NumeroLote
        /// and Sequencia) together form the key, so two objects with the same six values describe
        /// the same row.
        /// </summary>
        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // The setter never compares value with the current field, so assigning the number
            // already held still raises both OnPropertyChanging and OnPropertyChanged.
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        /// <summary>
        /// Uf is the only string among the key parts, so it is matched by string value, and null
        /// and an empty string are different values for it.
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
        /// NumeroLote is a long like ArgumentContainter.DadosLote.NumeroLote, so a lot number taken
        /// from there fits here without narrowing.
        /// </summary>
        [AtributoCampo(NomeCampo="numerolote", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long NumeroLote {
            get { return _NumeroLote; }
            set { OnPropertyChanging("NumeroLote", _NumeroLote, value); _NumeroLote = value; OnPropertyChanged("NumeroLote"); }
        }

        /// <summary>
        /// Sequencia is the last key part: once the first five parts are fixed, each value picks
        /// one document of that lot.
        /// </summary>
        [AtributoCampo(NomeCampo="sequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        /// <summary>
        /// FilialDocumento and the properties after it are not key parts.
        /// Columns.DocumentoEletronicoLote_Documento reaches this column and the unidadedocumento
        /// and seriedocumento columns through AtributoEnum, because its Filial, Unidade and Serie
        /// members do not match these property names.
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

        /// <summary>
        /// DiferenciadorNumeroDocumento is nullable because its column is not required, so null and
        /// 0 are distinct values a caller must tell apart.
        /// </summary>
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

        /// <summary>
        /// NumeroSequenciaDocumento backs a required int4 column, so it is a plain int that reads 0
        /// until it is set.
        /// </summary>
        [AtributoCampo(NomeCampo="numerosequenciadocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int NumeroSequenciaDocumento {
            get { return _NumeroSequenciaDocumento; }
            set { OnPropertyChanging("NumeroSequenciaDocumento", _NumeroSequenciaDocumento, value); _NumeroSequenciaDocumento = value; OnPropertyChanged("NumeroSequenciaDocumento"); }
        }

        /// <summary>
        /// DtEmissaoDocumento maps to a timestamp column. Nothing in this class sets or checks
        /// DateTimeKind, so the value is kept exactly as assigned.
        /// </summary>
        [AtributoCampo(NomeCampo="dtemissaodocumento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtEmissaoDocumento {
            get { return _DtEmissaoDocumento; }
            set { OnPropertyChanging("DtEmissaoDocumento", _DtEmissaoDocumento, value); _DtEmissaoDocumento = value; OnPropertyChanged("DtEmissaoDocumento"); }
        }

        /// <summary>
        /// ChaveAcesso's column name is its property name in lower case, which is why
        /// Columns.DocumentoEletronicoLote_Documento.ChaveAcesso needs no AtributoEnum.
        /// </summary>
        [AtributoCampo(NomeCampo="chaveacesso", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ChaveAcesso {
            get { return _ChaveAcesso; }
            set { OnPropertyChanging("ChaveAcesso", _ChaveAcesso, value); _ChaveAcesso = value; OnPropertyChanged("ChaveAcesso"); }
        }

        /// <summary>
        /// To test a state, cast the enum member: Situacao == (int)eSituacao.AUTORIZADO is true
        /// only when the field holds 3. A null Situacao makes that comparison false rather than
        /// throwing.
        /// </summary>
        [AtributoCampo(NomeCampo="situacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Situacao {
            get { return _Situacao; }
            set { OnPropertyChanging("Situacao", _Situacao, value); _Situacao = value; OnPropertyChanged("Situacao"); }
        }

        /// <summary>
        /// SituacaoInterna is a separate nullable int with no enum in this class.
        /// Columns.DocumentoEletronicoLote_Documento lists it as member 7.
        /// </summary>
        [AtributoCampo(NomeCampo="situacaointerna", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> SituacaoInterna {
            get { return _SituacaoInterna; }
            set { OnPropertyChanging("SituacaoInterna", _SituacaoInterna, value); _SituacaoInterna = value; OnPropertyChanged("SituacaoInterna"); }
        }

        /// <summary>
        /// CodigoStatus, Motivo, NumeroProtocolo and DtProcessamento are independent nullable
        /// values, and nothing in this class keeps them consistent with Situacao or with each
        /// other.
        /// </summary>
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
        /// NumeroProtocolo is a string, so any leading zeros are kept exactly as assigned.
        /// </summary>
        [AtributoCampo(NomeCampo="numeroprotocolo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroProtocolo {
            get { return _NumeroProtocolo; }
            set { OnPropertyChanging("NumeroProtocolo", _NumeroProtocolo, value); _NumeroProtocolo = value; OnPropertyChanged("NumeroProtocolo"); }
        }

        [AtributoCampo(NomeCampo="dtprocessamento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtProcessamento {
            get { return _DtProcessamento; }
            set { OnPropertyChanging("DtProcessamento", _DtProcessamento, value); _DtProcessamento = value; OnPropertyChanged("DtProcessamento"); }
        }

        /// <summary>
        /// DigestValueEnvio is kept as a varchar string, with no decoding here.
        /// </summary>
        [AtributoCampo(NomeCampo="digestvalueenvio", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string DigestValueEnvio {
            get { return _DigestValueEnvio; }
            set { OnPropertyChanging("DigestValueEnvio", _DigestValueEnvio, value); _DigestValueEnvio = value; OnPropertyChanged("DigestValueEnvio"); }
        }

        [AtributoCampo(NomeCampo="tipoprocessamento", TipoSql="int2", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int16)]
        public global::System.Nullable<short> TipoProcessamento {
            get { return _TipoProcessamento; }
            set { OnPropertyChanging("TipoProcessamento", _TipoProcessamento, value); _TipoProcessamento = value; OnPropertyChanged("TipoProcessamento"); }
        }

        /// <summary>
        /// Observacao, XmlDocumento and XmlProtocolo are the only text columns of this class; the
        /// other strings are varchar.
        /// </summary>
        [AtributoCampo(NomeCampo="observacao", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Observacao {
            get { return _Observacao; }
            set { OnPropertyChanging("Observacao", _Observacao, value); _Observacao = value; OnPropertyChanged("Observacao"); }
        }

        [AtributoCampo(NomeCampo="xmldocumento", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlDocumento {
            get { return _XmlDocumento; }
            set { OnPropertyChanging("XmlDocumento", _XmlDocumento, value); _XmlDocumento = value; OnPropertyChanged("XmlDocumento"); }
        }

        [AtributoCampo(NomeCampo="xmlprotocolo", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlProtocolo {
            get { return _XmlProtocolo; }
            set { OnPropertyChanging("XmlProtocolo", _XmlProtocolo, value); _XmlProtocolo = value; OnPropertyChanged("XmlProtocolo"); }
        }

        /// <summary>
        /// Members are numbered explicitly and there is no 2. Converting back with
        /// (eSituacao)Situacao.Value yields an unnamed value when the field holds 2, and throws
        /// InvalidOperationException when Situacao is null.
        /// </summary>
        public enum eSituacao
        {
            AGUARDANDO = 1,
            AUTORIZADO = 3,
            DENEGADO = 4,
            REJEITADO = 5,
        }
    }
}
