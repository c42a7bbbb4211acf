/*
 * Holds one outgoing invoice row: eight key columns plus the columns the class documents as read
 * or filtered by a print listing. Unlike the manifest types, the key includes a text column,
 * cnpjcpfcodigoemissor, declared with size 20, so two invoices with the same numbers but different
 * issuer values are different rows. EmissaoEletronica is the one non-key column that is
 * non-nullable and required, so it reads 0 until set, while the access key, environment, state,
 * lot, status and protocol columns are nullable and stay null until stored. Each setter passes
 * name, old and new value to OnPropertyChanging, assigns, then calls OnPropertyChanged.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Outgoing invoice (public.notafiscalsaida), keyed by grupo, empresa, filial, unidade,
    /// cnpjcpfcodigoemissor, diferenciadornumero, serie and numero. The other columns are the ones the
    /// print listing reads or filters on.
    /// </summary>
    [global::System.Serializable()]
    public class NotaFiscalSaida : BaseTypes {
        
        /// <summary>
        /// Seven of the eight key fields are int and start at 0; the eighth, the issuer string,
        /// starts as null.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        /// <summary>
        /// Issuer part of the key, text rather than int; its attribute marks it required with size
        /// 20, while a new instance holds null until it is set, and the setter accepts null or any
        /// length.
        /// </summary>
        private string _CnpjCpfCodigoEmissor;
        
        private int _DiferenciadorNumero;
        
        private int _Serie;
        
        private int _Numero;
        
        private global::System.Nullable<int> _CodigoUsuario;
        
        /// <summary>
        /// Non-nullable, required and outside the key: a new instance reads 0 here, which cannot be
        /// told apart from a stored 0.
        /// </summary>
        private int _EmissaoEletronica;
        
        /// <summary>
        /// Dates are Nullable&lt;DateTime&gt;; null marks an absent date, so test HasValue rather
        /// than comparing with DateTime.MinValue.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtEmissao;
        
        private global::System.Nullable<System.DateTime> _DtCancelamento;
        
        /// <summary>
        /// Nullable int rather than bool, so null, 0 and other numbers stay distinct; no meaning is
        /// given to them here.
        /// </summary>
        private global::System.Nullable<int> _NotaFiscalSaidaImpressaAutomatica;
        
        /// <summary>
        /// Unlike ChaveAcessoMDFe on ManifestoEletronico, whose column declares size 44, this
        /// varchar declares size 0.
        /// </summary>
        private string _ChaveAcessoNFe;
        
        private global::System.Nullable<int> _AmbienteEmissaoNFe;
        
        private string _UfEmissorNFe;
        
        /// <summary>
        /// The one 64-bit field, paired with int8 and DbType.Int64 in its attribute; the three
        /// change together.
        /// </summary>
        private global::System.Nullable<long> _NumeroLoteNFe;
        
        /// <summary>
        /// Nullable status code left uninterpreted by this class; null means no status stored.
        /// </summary>
        private global::System.Nullable<int> _SituacaoNFe;
        
        /// <summary>
        /// Separate from the key's CnpjCpfCodigoEmissor: the two strings are stored independently
        /// and nothing here keeps them equal or different.
        /// </summary>
        private string _CnpjCpfCodigo;
        
        private string _NaturezaOperacao;
        
        private string _CnpjCpfDestinatario;
        
        private string _NomeDestinatario;
        
        /// <summary>
        /// Nullable decimal, so a missing total reads null and stays distinct from 0m.
        /// </summary>
        private global::System.Nullable<decimal> _ValorTotal;
        
        private string _NumeroProtocoloNFe;
        

        /// <summary>
        /// The attributes of the eight key properties all carry PrimaryKey=true and
        /// Obrigatorio=true; every property after Numero carries PrimaryKey=false.
        /// </summary>
        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // OnPropertyChanging gets the old _Grupo and the incoming value before the field is
            // replaced; no equality check precedes it, so setting the same value still raises both
            // calls.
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

        /// <summary>
        /// TamanhoSql=20 is the only nonzero size declared in this class; every other column, text
        /// or not, gives 0.
        /// </summary>
        [AtributoCampo(NomeCampo="cnpjcpfcodigoemissor", TipoSql="varchar", TamanhoSql=20, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigoEmissor {
            get { return _CnpjCpfCodigoEmissor; }
            // Assigning this changes the key as much as changing Numero does, since the row is
            // identified by all eight parts together.
            set { OnPropertyChanging("CnpjCpfCodigoEmissor", _CnpjCpfCodigoEmissor, value); _CnpjCpfCodigoEmissor = value; OnPropertyChanged("CnpjCpfCodigoEmissor"); }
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

        [AtributoCampo(NomeCampo="codigousuario", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> CodigoUsuario {
            get { return _CodigoUsuario; }
            set { OnPropertyChanging("CodigoUsuario", _CodigoUsuario, value); _CodigoUsuario = value; OnPropertyChanged("CodigoUsuario"); }
        }

        /// <summary>
        /// The only attribute here with Obrigatorio=true and PrimaryKey=false, matching the
        /// non-nullable int it decorates.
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

        [AtributoCampo(NomeCampo="dtcancelamento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtCancelamento {
            get { return _DtCancelamento; }
            set { OnPropertyChanging("DtCancelamento", _DtCancelamento, value); _DtCancelamento = value; OnPropertyChanged("DtCancelamento"); }
        }

        [AtributoCampo(NomeCampo="notafiscalsaidaimpressaautomatica", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> NotaFiscalSaidaImpressaAutomatica {
            get { return _NotaFiscalSaidaImpressaAutomatica; }
            set { OnPropertyChanging("NotaFiscalSaidaImpressaAutomatica", _NotaFiscalSaidaImpressaAutomatica, value); _NotaFiscalSaidaImpressaAutomatica = value; OnPropertyChanged("NotaFiscalSaidaImpressaAutomatica"); }
        }

        [AtributoCampo(NomeCampo="chaveacessonfe", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ChaveAcessoNFe {
            get { return _ChaveAcessoNFe; }
            set { OnPropertyChanging("ChaveAcessoNFe", _ChaveAcessoNFe, value); _ChaveAcessoNFe = value; OnPropertyChanged("ChaveAcessoNFe"); }
        }

        [AtributoCampo(NomeCampo="ambienteemissaonfe", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> AmbienteEmissaoNFe {
            get { return _AmbienteEmissaoNFe; }
            set { OnPropertyChanging("AmbienteEmissaoNFe", _AmbienteEmissaoNFe, value); _AmbienteEmissaoNFe = value; OnPropertyChanged("AmbienteEmissaoNFe"); }
        }

        [AtributoCampo(NomeCampo="ufemissornfe", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string UfEmissorNFe {
            get { return _UfEmissorNFe; }
            set { OnPropertyChanging("UfEmissorNFe", _UfEmissorNFe, value); _UfEmissorNFe = value; OnPropertyChanged("UfEmissorNFe"); }
        }

        [AtributoCampo(NomeCampo="numerolotenfe", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> NumeroLoteNFe {
            get { return _NumeroLoteNFe; }
            set { OnPropertyChanging("NumeroLoteNFe", _NumeroLoteNFe, value); _NumeroLoteNFe = value; OnPropertyChanged("NumeroLoteNFe"); }
        }

        [AtributoCampo(NomeCampo="situacaonfe", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> SituacaoNFe {
            get { return _SituacaoNFe; }
            set { OnPropertyChanging("SituacaoNFe", _SituacaoNFe, value); _SituacaoNFe = value; OnPropertyChanged("SituacaoNFe"); }
        }

        [AtributoCampo(NomeCampo="cnpjcpfcodigo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigo {
            get { return _CnpjCpfCodigo; }
            set { OnPropertyChanging("CnpjCpfCodigo", _CnpjCpfCodigo, value); _CnpjCpfCodigo = value; OnPropertyChanged("CnpjCpfCodigo"); }
        }

        /// <summary>
        /// Property order here does not follow field order: NumeroProtocoloNFe comes before
        /// NaturezaOperacao as a property but last as a field, and nothing in this class depends on
        /// either order.
        /// </summary>
        [AtributoCampo(NomeCampo="numeroprotocolonfe", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroProtocoloNFe {
            get { return _NumeroProtocoloNFe; }
            set { OnPropertyChanging("NumeroProtocoloNFe", _NumeroProtocoloNFe, value); _NumeroProtocoloNFe = value; OnPropertyChanged("NumeroProtocoloNFe"); }
        }

        [AtributoCampo(NomeCampo="naturezaoperacao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NaturezaOperacao {
            get { return _NaturezaOperacao; }
            set { OnPropertyChanging("NaturezaOperacao", _NaturezaOperacao, value); _NaturezaOperacao = value; OnPropertyChanged("NaturezaOperacao"); }
        }

        /// <summary>
        /// CnpjCpfDestinatario and NomeDestinatario are independent nullable strings; neither
        /// setter checks the other or validates a format.
        /// </summary>
        [AtributoCampo(NomeCampo="cnpjcpfdestinatario", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfDestinatario {
            get { return _CnpjCpfDestinatario; }
            set { OnPropertyChanging("CnpjCpfDestinatario", _CnpjCpfDestinatario, value); _CnpjCpfDestinatario = value; OnPropertyChanged("CnpjCpfDestinatario"); }
        }

        [AtributoCampo(NomeCampo="nomedestinatario", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeDestinatario {
            get { return _NomeDestinatario; }
            set { OnPropertyChanging("NomeDestinatario", _NomeDestinatario, value); _NomeDestinatario = value; OnPropertyChanged("NomeDestinatario"); }
        }

        /// <summary>
        /// TipoSql numeric, DbType.Decimal and decimal? describe the same column; Decimais=0 is
        /// what the attribute records, and the setter stores the value without rounding.
        /// </summary>
        [AtributoCampo(NomeCampo="valortotal", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> ValorTotal {
            get { return _ValorTotal; }
            // As in every setter, the literal passed must match the property name exactly for
            // listeners keyed on it.
            set { OnPropertyChanging("ValorTotal", _ValorTotal, value); _ValorTotal = value; OnPropertyChanged("ValorTotal"); }
        }
    }
}
