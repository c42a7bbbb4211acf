/*
 * Holds, as a serializable object, one row tying a single document to a lot together with the XML
 * of SEFAZ's answer about it. The primary key has eight columns. The first five repeat the lot key
 * of XmlDocumentoEletronicoLote, and filialdocumento, unidadedocumento and
 * numerosequenciadocumento pick the document within that lot. The remaining columns describe the
 * document and are all optional apart from sequencia. Every setter calls OnPropertyChanging with
 * the name, old value and new value, stores the value, then calls OnPropertyChanged. Because most
 * key fields are plain ints, an unset instance reads 0 in them, which would look like a real key
 * value.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// The XML of SEFAZ's answers about one document of a lot (status queries)
    /// (public.xmldocumentoeletronicolote_documento), keyed by the lot and the document (branch,
    /// unit, number), with its sequencia in the lot.
    /// </summary>
    [global::System.Serializable()]
    public class XmlDocumentoEletronicoLote_Documento : BaseTypes {
        
        /// <summary>
        /// First of the five lot key fields, matching grupo, empresa, uf, tipodocumento and
        /// numerolote in the lot table, so the pair of rows can be joined on them.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private string _Uf;
        
        private int _TipoDocumento;
        
        /// <summary>
        /// long for the int8 lot number, the same type as XmlDocumentoEletronicoLote.NumeroLote.
        /// </summary>
        private long _NumeroLote;
        
        /// <summary>
        /// From here the key names the document itself. Two rows of the same lot differ only
        /// through these three fields.
        /// </summary>
        private int _FilialDocumento;
        
        private int _UnidadeDocumento;
        
        /// <summary>
        /// int4 key part, unlike NumeroLote and Sequencia, which are int8.
        /// </summary>
        private int _NumeroSequenciaDocumento;
        
        /// <summary>
        /// Sequencia is required but not a key, so rows are looked up by the eight key columns and
        /// not by this number.
        /// </summary>
        private long _Sequencia;
        
        /// <summary>
        /// Issuer identifier kept as a varchar with no size given, so its digits are held as text.
        /// </summary>
        private string _CnpjCpfCodigoEmissorDocumento;
        
        /// <summary>
        /// The property spelling differs from its column diferenciadornumerodocumento. The mapping
        /// goes by NomeCampo, so renaming the property alone leaves the column unchanged.
        /// </summary>
        private global::System.Nullable<int> _DIferencIDorNumeroDocumento;
        
        /// <summary>
        /// Nullable int. A missing serie stays null instead of becoming 0.
        /// </summary>
        private global::System.Nullable<int> _SerieDocumento;
        
        /// <summary>
        /// Nullable timestamp for the document's issue time, empty when not given.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtEmissaoDocumento;
        
        /// <summary>
        /// Whole XML answer for this document, stored as text without parsing.
        /// </summary>
        private string _XmlDocumento;
        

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

        [AtributoCampo(NomeCampo="numerolote", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long NumeroLote {
            get { return _NumeroLote; }
            set { OnPropertyChanging("NumeroLote", _NumeroLote, value); _NumeroLote = value; OnPropertyChanged("NumeroLote"); }
        }

        [AtributoCampo(NomeCampo="filialdocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int FilialDocumento {
            get { return _FilialDocumento; }
            set { OnPropertyChanging("FilialDocumento", _FilialDocumento, value); _FilialDocumento = value; OnPropertyChanged("FilialDocumento"); }
        }

        [AtributoCampo(NomeCampo="unidadedocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int UnidadeDocumento {
            get { return _UnidadeDocumento; }
            set { OnPropertyChanging("UnidadeDocumento", _UnidadeDocumento, value); _UnidadeDocumento = value; OnPropertyChanged("UnidadeDocumento"); }
        }

        /// <summary>
        /// Third document key part. Document-side key fields carry Obrigatorio=true, while uf in
        /// the lot part carries false.
        /// </summary>
        [AtributoCampo(NomeCampo="numerosequenciadocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int NumeroSequenciaDocumento {
            get { return _NumeroSequenciaDocumento; }
            set { OnPropertyChanging("NumeroSequenciaDocumento", _NumeroSequenciaDocumento, value); _NumeroSequenciaDocumento = value; OnPropertyChanged("NumeroSequenciaDocumento"); }
        }

        /// <summary>
        /// Setting Sequencia does not touch any key field, so changing it leaves the row identity
        /// as it was.
        /// </summary>
        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        /// <summary>
        /// Writes of optional fields follow the same call order as key fields.
        /// </summary>
        [AtributoCampo(NomeCampo="cnpjcpfcodigoemissordocumento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigoEmissorDocumento {
            get { return _CnpjCpfCodigoEmissorDocumento; }
            set { OnPropertyChanging("CnpjCpfCodigoEmissorDocumento", _CnpjCpfCodigoEmissorDocumento, value); _CnpjCpfCodigoEmissorDocumento = value; OnPropertyChanged("CnpjCpfCodigoEmissorDocumento"); }
        }

        [AtributoCampo(NomeCampo="diferenciadornumerodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> DIferencIDorNumeroDocumento {
            get { return _DIferencIDorNumeroDocumento; }
            set { OnPropertyChanging("DIferencIDorNumeroDocumento", _DIferencIDorNumeroDocumento, value); _DIferencIDorNumeroDocumento = value; OnPropertyChanged("DIferencIDorNumeroDocumento"); }
        }

        [AtributoCampo(NomeCampo="seriedocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> SerieDocumento {
            get { return _SerieDocumento; }
            set { OnPropertyChanging("SerieDocumento", _SerieDocumento, value); _SerieDocumento = value; OnPropertyChanged("SerieDocumento"); }
        }

        [AtributoCampo(NomeCampo="dtemissaodocumento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtEmissaoDocumento {
            get { return _DtEmissaoDocumento; }
            set { OnPropertyChanging("DtEmissaoDocumento", _DtEmissaoDocumento, value); _DtEmissaoDocumento = value; OnPropertyChanged("DtEmissaoDocumento"); }
        }

        [AtributoCampo(NomeCampo="xmldocumento", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlDocumento {
            get { return _XmlDocumento; }
            set { OnPropertyChanging("XmlDocumento", _XmlDocumento, value); _XmlDocumento = value; OnPropertyChanged("XmlDocumento"); }
        }
    }
}
