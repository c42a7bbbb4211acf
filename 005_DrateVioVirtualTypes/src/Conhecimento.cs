/*
 * Holds one conhecimento row as a serializable object, with a seven-column integer key followed by
 * optional CT-e columns and the parties to the freight. Each AtributoCampo attribute gives the
 * column name, SQL type, DbType and the key and required flags, and the C# types follow them:
 * required int4 is int, optional int4 is Nullable<int>, int8 is long, timestamp is
 * Nullable<DateTime>, and varchar or text is string. Every setter calls OnPropertyChanging with
 * the old and new value, stores it, then calls OnPropertyChanged. The nested eTomadorServico enum
 * gives names to the values 0 to 4.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Freight bill (public.conhecimento), keyed by grupo, empresa, filial, unidade, diferenciadornumero,
    /// serie and numero. The other columns are the ones the print listing reads or filters on.
    /// </summary>
    [global::System.Serializable()]
    public class Conhecimento : BaseTypes {
        
        /// <summary>
        /// Grupo, Empresa, Filial and Unidade open the key in the same order as in the other keyed
        /// tables here; as plain ints they read 0 until set.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        /// <summary>
        /// DiferenciadorNumero, Serie and Numero complete the key, so only all seven columns
        /// together identify a bill, and the same Numero may recur under another Serie or
        /// DiferenciadorNumero.
        /// </summary>
        private int _DiferenciadorNumero;
        
        private int _Serie;
        
        private int _Numero;
        
        /// <summary>
        /// The payer's document is kept as text of up to 20 characters, the same width as the key
        /// CnpjCpfCodigo in Cadastro_Vinculo_WMS.
        /// </summary>
        private string _CnpjCpfCodigoPagadorFrete;
        
        /// <summary>
        /// Optional integer columns use Nullable&lt;int&gt;, so null, not 0, marks a bill without
        /// that value.
        /// </summary>
        private global::System.Nullable<int> _CodigoUsuario;
        
        /// <summary>
        /// EmissaoEletronica is required and therefore a plain int; a new object reports 0 here
        /// until it is set.
        /// </summary>
        private int _EmissaoEletronica;
        
        /// <summary>
        /// Both timestamps are nullable, so an unset date stays null instead of DateTime.MinValue.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtEmissao;
        
        private global::System.Nullable<System.DateTime> _DtCancelamento;
        
        private global::System.Nullable<int> _ConhecimentoImpressaAutomatica;
        
        /// <summary>
        /// The access key, the issuer UF and the protocol number of the CT-e are all strings, so
        /// any leading zeros in them are kept.
        /// </summary>
        private string _ChaveAcessoCTe;
        
        /// <summary>
        /// AmbienteEmissaoCTe and SituacaoCTe are optional codes kept as Nullable&lt;int&gt;; this
        /// class gives no names for their values.
        /// </summary>
        private global::System.Nullable<int> _AmbienteEmissaoCTe;
        
        private string _UfEmissorCTe;
        
        /// <summary>
        /// NumeroLoteCTe maps an int8 column and is the only long in this class; a value above
        /// 2,147,483,647 fits here but would overflow an int.
        /// </summary>
        private global::System.Nullable<long> _NumeroLoteCTe;
        
        private global::System.Nullable<int> _SituacaoCTe;
        
        /// <summary>
        /// TomadorServico holds a raw int, not eTomadorServico, so a value from the enum must be
        /// cast: (int)eTomadorServico.RECEBEDOR stores 2, and reading it back needs the opposite
        /// cast after a null check.
        /// </summary>
        private global::System.Nullable<int> _TomadorServico;
        
        private string _CnpjCpfCodigoTomadorServico;
        
        /// <summary>
        /// Remetente, Destinatario, Expedidor, Recebedor and Consignatario are all optional varchar
        /// columns, each null until set and written independently of the others.
        /// </summary>
        private string _Remetente;
        
        private string _Destinatario;
        
        private string _Expedidor;
        
        private string _Recebedor;
        
        private string _Consignatario;
        
        private string _NumeroProtocoloCTe;
        

        /// <summary>
        /// NomeCampo is the lower-case column name; PrimaryKey=true together with Obrigatorio=true
        /// puts Grupo in the key, and DbType.Int32 must agree with int4 and the C# int.
        /// </summary>
        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // The old value is handed to OnPropertyChanging before _Grupo is overwritten; swapping
            // the two steps would pass the new value twice. There is no equality test, so
            // reassigning the same number still notifies.
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        [AtributoCampo(NomeCampo="filial", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Filial {
            get { return _Filial; }
            set { OnPropertyChanging("Filial", _Filial, value); _Filial = value; OnPropertyChanged("Filial"); }
        }

        [AtributoCampo(NomeCampo="unidade", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Unidade {
            get { return _Unidade; }
            set { OnPropertyChanging("Unidade", _Unidade, value); _Unidade = value; OnPropertyChanged("Unidade"); }
        }

        [AtributoCampo(NomeCampo="diferenciadornumero", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int DiferenciadorNumero {
            get { return _DiferenciadorNumero; }
            set { OnPropertyChanging("DiferenciadorNumero", _DiferenciadorNumero, value); _DiferenciadorNumero = value; OnPropertyChanged("DiferenciadorNumero"); }
        }

        [AtributoCampo(NomeCampo="serie", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Serie {
            get { return _Serie; }
            set { OnPropertyChanging("Serie", _Serie, value); _Serie = value; OnPropertyChanged("Serie"); }
        }

        [AtributoCampo(NomeCampo="numero", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Numero {
            get { return _Numero; }
            set { OnPropertyChanging("Numero", _Numero, value); _Numero = value; OnPropertyChanged("Numero"); }
        }

        /// <summary>
        /// TamanhoSql=20 is the only declared length in this class; every other string column here
        /// has 0.
        /// </summary>
        [AtributoCampo(NomeCampo="cnpjcpfcodigopagadorfrete", TipoSql="varchar", TamanhoSql=20, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigoPagadorFrete {
            get { return _CnpjCpfCodigoPagadorFrete; }
            set { OnPropertyChanging("CnpjCpfCodigoPagadorFrete", _CnpjCpfCodigoPagadorFrete, value); _CnpjCpfCodigoPagadorFrete = value; OnPropertyChanged("CnpjCpfCodigoPagadorFrete"); }
        }

        [AtributoCampo(NomeCampo="codigousuario", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> CodigoUsuario {
            get { return _CodigoUsuario; }
            set { OnPropertyChanging("CodigoUsuario", _CodigoUsuario, value); _CodigoUsuario = value; OnPropertyChanged("CodigoUsuario"); }
        }

        /// <summary>
        /// Obrigatorio=true with PrimaryKey=false: the column is required but outside the key.
        /// </summary>
        [AtributoCampo(NomeCampo="emissaoeletronica", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int EmissaoEletronica {
            get { return _EmissaoEletronica; }
            set { OnPropertyChanging("EmissaoEletronica", _EmissaoEletronica, value); _EmissaoEletronica = value; OnPropertyChanged("EmissaoEletronica"); }
        }

        [AtributoCampo(NomeCampo="dtemissao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtEmissao {
            get { return _DtEmissao; }
            set { OnPropertyChanging("DtEmissao", _DtEmissao, value); _DtEmissao = value; OnPropertyChanged("DtEmissao"); }
        }

        /// <summary>
        /// DtCancelamento is a nullable DateTime, so test HasValue rather than comparing with a
        /// default date.
        /// </summary>
        [AtributoCampo(NomeCampo="dtcancelamento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtCancelamento {
            get { return _DtCancelamento; }
            set { OnPropertyChanging("DtCancelamento", _DtCancelamento, value); _DtCancelamento = value; OnPropertyChanged("DtCancelamento"); }
        }

        /// <summary>
        /// This is an optional int4 like the other codes here, so it may be null, while
        /// EmissaoEletronica never is.
        /// </summary>
        [AtributoCampo(NomeCampo="conhecimentoimpressaautomatica", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> ConhecimentoImpressaAutomatica {
            get { return _ConhecimentoImpressaAutomatica; }
            set { OnPropertyChanging("ConhecimentoImpressaAutomatica", _ConhecimentoImpressaAutomatica, value); _ConhecimentoImpressaAutomatica = value; OnPropertyChanged("ConhecimentoImpressaAutomatica"); }
        }

        [AtributoCampo(NomeCampo="chaveacessocte", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ChaveAcessoCTe {
            get { return _ChaveAcessoCTe; }
            set { OnPropertyChanging("ChaveAcessoCTe", _ChaveAcessoCTe, value); _ChaveAcessoCTe = value; OnPropertyChanged("ChaveAcessoCTe"); }
        }

        [AtributoCampo(NomeCampo="ambienteemissaocte", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> AmbienteEmissaoCTe {
            get { return _AmbienteEmissaoCTe; }
            set { OnPropertyChanging("AmbienteEmissaoCTe", _AmbienteEmissaoCTe, value); _AmbienteEmissaoCTe = value; OnPropertyChanged("AmbienteEmissaoCTe"); }
        }

        [AtributoCampo(NomeCampo="ufemissorcte", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string UfEmissorCTe {
            get { return _UfEmissorCTe; }
            set { OnPropertyChanging("UfEmissorCTe", _UfEmissorCTe, value); _UfEmissorCTe = value; OnPropertyChanged("UfEmissorCTe"); }
        }

        /// <summary>
        /// int8 maps to DbType.Int64 and to a nullable long; the three must change together.
        /// </summary>
        [AtributoCampo(NomeCampo="numerolotecte", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> NumeroLoteCTe {
            get { return _NumeroLoteCTe; }
            set { OnPropertyChanging("NumeroLoteCTe", _NumeroLoteCTe, value); _NumeroLoteCTe = value; OnPropertyChanged("NumeroLoteCTe"); }
        }

        [AtributoCampo(NomeCampo="situacaocte", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> SituacaoCTe {
            get { return _SituacaoCTe; }
            set { OnPropertyChanging("SituacaoCTe", _SituacaoCTe, value); _SituacaoCTe = value; OnPropertyChanged("SituacaoCTe"); }
        }

        /// <summary>
        /// The attribute declares int4 and Int32, which matches the enum's default underlying int
        /// type.
        /// </summary>
        [AtributoCampo(NomeCampo="tomadorservico", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> TomadorServico {
            get { return _TomadorServico; }
            set { OnPropertyChanging("TomadorServico", _TomadorServico, value); _TomadorServico = value; OnPropertyChanged("TomadorServico"); }
        }

        [AtributoCampo(NomeCampo="cnpjcpfcodigotomadorservico", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigoTomadorServico {
            get { return _CnpjCpfCodigoTomadorServico; }
            set { OnPropertyChanging("CnpjCpfCodigoTomadorServico", _CnpjCpfCodigoTomadorServico, value); _CnpjCpfCodigoTomadorServico = value; OnPropertyChanged("CnpjCpfCodigoTomadorServico"); }
        }

        [AtributoCampo(NomeCampo="remetente", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Remetente {
            get { return _Remetente; }
            set { OnPropertyChanging("Remetente", _Remetente, value); _Remetente = value; OnPropertyChanged("Remetente"); }
        }

        [AtributoCampo(NomeCampo="destinatario", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Destinatario {
            get { return _Destinatario; }
            set { OnPropertyChanging("Destinatario", _Destinatario, value); _Destinatario = value; OnPropertyChanged("Destinatario"); }
        }

        [AtributoCampo(NomeCampo="expedidor", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Expedidor {
            get { return _Expedidor; }
            set { OnPropertyChanging("Expedidor", _Expedidor, value); _Expedidor = value; OnPropertyChanged("Expedidor"); }
        }

        [AtributoCampo(NomeCampo="recebedor", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Recebedor {
            get { return _Recebedor; }
            set { OnPropertyChanging("Recebedor", _Recebedor, value); _Recebedor = value; OnPropertyChanged("Recebedor"); }
        }

        [AtributoCampo(NomeCampo="consignatario", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Consignatario {
            get { return _Consignatario; }
            set { OnPropertyChanging("Consignatario", _Consignatario, value); _Consignatario = value; OnPropertyChanged("Consignatario"); }
        }

        /// <summary>
        /// Each member is numbered explicitly from 0 to 4, so reordering them does not change the
        /// stored codes, and a new member needs the next free number.
        /// </summary>
        public enum eTomadorServico
        {
            REMETENTE = 0,
            EXPEDIDOR = 1,
            RECEBEDOR = 2,
            DESTINATARIO = 3,
            CONSIGNATARIO = 4,
        }

        /// <summary>
        /// Kept as a string, unlike NumeroProtocolo in DocumentoEletronicoCancelamento, which is a
        /// nullable long on an int8 column.
        /// </summary>
        [AtributoCampo(NomeCampo="numeroprotocolocte", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroProtocoloCTe {
            get { return _NumeroProtocoloCTe; }
            set { OnPropertyChanging("NumeroProtocoloCTe", _NumeroProtocoloCTe, value); _NumeroProtocoloCTe = value; OnPropertyChanged("NumeroProtocoloCTe"); }
        }
    }
}
