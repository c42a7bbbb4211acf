/*
 * Holds one row of recipient responses to electronic invoices, keyed by a single long Sequencia.
 * Apart from the key, every column is optional: the numbers, dates and decimal value are Nullable
 * and the strings may be null, so as far as these mappings go a row needs only Sequencia. Each
 * setter calls OnPropertyChanging with the old and new value, stores the value, then calls
 * OnPropertyChanged. The calls fire even when the value is unchanged.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Recipient response to an electronic invoice (public.manifestacaodestinatario), keyed by
    /// sequencia.
    /// </summary>
    [global::System.Serializable()]
    public class ManifestacaoDestinatario : BaseTypes {
        
        /// <summary>
        /// Sequencia is the only key column. Unlike in Manifesto, Grupo, Empresa and Filial here
        /// are not part of the key and may be null.
        /// </summary>
        private long _Sequencia;
        
        /// <summary>
        /// ChaveAcesso is declared with TamanhoSql 44, the only non-zero size among these mappings.
        /// The setter stores any string as given, so the length is not checked in this class.
        /// </summary>
        private string _ChaveAcesso;
        
        /// <summary>
        /// TipoRegistro is a free varchar string, and this class defines no set of allowed values
        /// for it.
        /// </summary>
        private string _TipoRegistro;
        
        /// <summary>
        /// Grupo, Empresa and Filial are Nullable&lt;int&gt; here because their columns are
        /// optional, so null means no value, which is distinct from 0.
        /// </summary>
        private global::System.Nullable<int> _Grupo;
        
        private global::System.Nullable<int> _Empresa;
        
        private global::System.Nullable<int> _Filial;
        
        /// <summary>
        /// NSU is a nullable long mapped to int8, so values beyond the int range fit without loss.
        /// </summary>
        private global::System.Nullable<long> _NSU;
        
        private string _CnpjEmitente;
        
        private string _NomeEmitente;
        
        /// <summary>
        /// DtEmissao is nullable, so an unknown issue date is null rather than DateTime.MinValue.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtEmissao;
        
        /// <summary>
        /// ValorNFe maps to numeric as a nullable decimal. Null means no value was recorded, which
        /// is distinct from 0m.
        /// </summary>
        private global::System.Nullable<decimal> _ValorNFe;
        
        /// <summary>
        /// UsuarioDownload is a nullable int code, and this class does not tie it to any other row.
        /// </summary>
        private global::System.Nullable<int> _UsuarioDownload;
        
        /// <summary>
        /// XmlNFe maps to a text column with no declared size, so the whole document string is kept
        /// as one value.
        /// </summary>
        private string _XmlNFe;
        
        private string _SequencialEvento;
        

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="chaveacesso", TipoSql="varchar", TamanhoSql=44, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ChaveAcesso {
            get { return _ChaveAcesso; }
            set { OnPropertyChanging("ChaveAcesso", _ChaveAcesso, value); _ChaveAcesso = value; OnPropertyChanged("ChaveAcesso"); }
        }

        [AtributoCampo(NomeCampo="tiporegistro", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string TipoRegistro {
            get { return _TipoRegistro; }
            set { OnPropertyChanging("TipoRegistro", _TipoRegistro, value); _TipoRegistro = value; OnPropertyChanged("TipoRegistro"); }
        }

        /// <summary>
        /// SequencialEvento is held as a string, so ordinal string ordering in .NET puts "10"
        /// before "9".
        /// </summary>
        [AtributoCampo(NomeCampo="sequencialevento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SequencialEvento {
            get { return _SequencialEvento; }
            set { OnPropertyChanging("SequencialEvento", _SequencialEvento, value); _SequencialEvento = value; OnPropertyChanged("SequencialEvento"); }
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

        [AtributoCampo(NomeCampo="nsu", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> NSU {
            get { return _NSU; }
            set { OnPropertyChanging("NSU", _NSU, value); _NSU = value; OnPropertyChanged("NSU"); }
        }

        [AtributoCampo(NomeCampo="cnpjemitente", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjEmitente {
            get { return _CnpjEmitente; }
            set { OnPropertyChanging("CnpjEmitente", _CnpjEmitente, value); _CnpjEmitente = value; OnPropertyChanged("CnpjEmitente"); }
        }

        [AtributoCampo(NomeCampo="nomeemitente", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeEmitente {
            get { return _NomeEmitente; }
            set { OnPropertyChanging("NomeEmitente", _NomeEmitente, value); _NomeEmitente = value; OnPropertyChanged("NomeEmitente"); }
        }

        [AtributoCampo(NomeCampo="dtemissao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtEmissao {
            get { return _DtEmissao; }
            set { OnPropertyChanging("DtEmissao", _DtEmissao, value); _DtEmissao = value; OnPropertyChanged("DtEmissao"); }
        }

        [AtributoCampo(NomeCampo="valornfe", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> ValorNFe {
            get { return _ValorNFe; }
            set { OnPropertyChanging("ValorNFe", _ValorNFe, value); _ValorNFe = value; OnPropertyChanged("ValorNFe"); }
        }

        [AtributoCampo(NomeCampo="usuariodownload", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> UsuarioDownload {
            get { return _UsuarioDownload; }
            set { OnPropertyChanging("UsuarioDownload", _UsuarioDownload, value); _UsuarioDownload = value; OnPropertyChanged("UsuarioDownload"); }
        }

        [AtributoCampo(NomeCampo="xmlnfe", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlNFe {
            get { return _XmlNFe; }
            set { OnPropertyChanging("XmlNFe", _XmlNFe, value); _XmlNFe = value; OnPropertyChanged("XmlNFe"); }
        }
    }
}
