/*
 * Holds one service invoice as a mutable record, its columns declared through AtributoCampo
 * attributes, with the NFS-e state kept beside the invoice's own fields. The eight PrimaryKey
 * properties identify the row. The required ints EmissaoEletronica, Integradora, SituacaoNFSe and
 * AmbienteEmissaoNFSe always carry a value, while dates, user, NFS-e number and code, taker data
 * and amounts may be null. Every setter gives OnPropertyChanging the property name with old and
 * new value, stores the value, then calls OnPropertyChanged, so BaseTypes sees each change in that
 * order. The class holds no logic: it has no status transitions, no checks and no computed
 * amounts.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Service invoice (public.notafiscalservico), keyed by grupo, empresa, filial, unidade, cnpjcpfcodigo,
    /// diferenciadornumero, serie and numero. The other columns are the ones the print listing reads or
    /// filters on, and the NFS-e's: its integrator, situation, environment, number and verification
    /// code, and what its RPS says (the taker, the service, its value and ISS rate).
    /// </summary>
    [global::System.Serializable()]
    public class NotaFiscalServico : BaseTypes {
        
        /// <summary>
        /// Backing fields form the serialized state of this Serializable type. Non-nullable ints
        /// read 0 and strings and Nullable fields read null on a new instance.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private string _CnpjCpfCodigo;
        
        private int _DiferenciadorNumero;
        
        private int _Serie;
        
        private int _Numero;
        
        /// <summary>
        /// _CodigoUsuario is Nullable&lt;int&gt;, so a row with no user reads null rather than 0.
        /// </summary>
        private global::System.Nullable<int> _CodigoUsuario;
        
        /// <summary>
        /// These required int fields default to 0 on a fresh object, and the class assigns no
        /// meaning to 0 or any other value in them.
        /// </summary>
        private int _EmissaoEletronica;
        
        private global::System.Nullable<System.DateTime> _DtEmissao;
        
        private global::System.Nullable<System.DateTime> _DtCancelamento;
        
        private global::System.Nullable<int> _NotaFiscalServicoImpressaAutomatica;
        
        private int _Integradora;
        
        private int _SituacaoNFSe;
        
        private int _AmbienteEmissaoNFSe;
        
        private string _NumeroNFSe;
        
        private string _CodigoVerificacaoNFSe;
        
        private string _CnpjCpfTomador;
        
        private string _NomeTomador;
        
        private string _CodigoServico;
        
        private string _Discriminacao;
        
        /// <summary>
        /// The two amounts are Nullable&lt;decimal&gt;, so an unset value stays null, and C# lifted
        /// arithmetic then yields null. For example, ValorServico 1000 times a null AliquotaISS
        /// gives null, not 0.
        /// </summary>
        private global::System.Nullable<decimal> _ValorServico;
        
        private global::System.Nullable<decimal> _AliquotaISS;
        

        /// <summary>
        /// The int key columns are PrimaryKey=true and Obrigatorio=true, and they read 0 until set.
        /// </summary>
        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // The notification sequence matters: OnPropertyChanging must see the old value, so it
            // is called before the field changes. No equality test guards it, so an unchanged
            // assignment still notifies.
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
        /// TamanhoSql=20 declares a 20-character column, but the setter neither trims nor checks,
        /// so a 21-character string is held as given. This is the one string key column, and
        /// Obrigatorio=true does not stop null from being assigned here.
        /// </summary>
        [AtributoCampo(NomeCampo="cnpjcpfcodigo", TipoSql="varchar", TamanhoSql=20, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigo {
            get { return _CnpjCpfCodigo; }
            set { OnPropertyChanging("CnpjCpfCodigo", _CnpjCpfCodigo, value); _CnpjCpfCodigo = value; OnPropertyChanged("CnpjCpfCodigo"); }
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
        /// EmissaoEletronica is a required int rather than a bool, and nothing in this class reads
        /// or interprets its values.
        /// </summary>
        [AtributoCampo(NomeCampo="emissaoeletronica", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int EmissaoEletronica {
            get { return _EmissaoEletronica; }
            set { OnPropertyChanging("EmissaoEletronica", _EmissaoEletronica, value); _EmissaoEletronica = value; OnPropertyChanged("EmissaoEletronica"); }
        }

        /// <summary>
        /// Emission and cancellation dates are nullable timestamps. The class does not tie
        /// DtCancelamento to any SituacaoNFSe value, so keeping the two consistent rests with the
        /// code that sets them.
        /// </summary>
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

        /// <summary>
        /// An optional int, where null and 0 are different states that HasValue tells apart.
        /// </summary>
        [AtributoCampo(NomeCampo="notafiscalservicoimpressaautomatica", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> NotaFiscalServicoImpressaAutomatica {
            get { return _NotaFiscalServicoImpressaAutomatica; }
            set { OnPropertyChanging("NotaFiscalServicoImpressaAutomatica", _NotaFiscalServicoImpressaAutomatica, value); _NotaFiscalServicoImpressaAutomatica = value; OnPropertyChanged("NotaFiscalServicoImpressaAutomatica"); }
        }

        /// <summary>
        /// Integradora, SituacaoNFSe and AmbienteEmissaoNFSe are required and non-nullable, so a
        /// record never assigned them still reports 0 for each.
        /// </summary>
        [AtributoCampo(NomeCampo="integradora", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Integradora {
            get { return _Integradora; }
            set { OnPropertyChanging("Integradora", _Integradora, value); _Integradora = value; OnPropertyChanged("Integradora"); }
        }

        [AtributoCampo(NomeCampo="situacaonfse", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int SituacaoNFSe {
            get { return _SituacaoNFSe; }
            set { OnPropertyChanging("SituacaoNFSe", _SituacaoNFSe, value); _SituacaoNFSe = value; OnPropertyChanged("SituacaoNFSe"); }
        }

        [AtributoCampo(NomeCampo="ambienteemissaonfse", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int AmbienteEmissaoNFSe {
            get { return _AmbienteEmissaoNFSe; }
            set { OnPropertyChanging("AmbienteEmissaoNFSe", _AmbienteEmissaoNFSe, value); _AmbienteEmissaoNFSe = value; OnPropertyChanged("AmbienteEmissaoNFSe"); }
        }

        /// <summary>
        /// NumeroNFSe is a string, unlike the int Numero, so a value such as "000123" keeps its
        /// leading zeros.
        /// </summary>
        [AtributoCampo(NomeCampo="numeronfse", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroNFSe {
            get { return _NumeroNFSe; }
            set { OnPropertyChanging("NumeroNFSe", _NumeroNFSe, value); _NumeroNFSe = value; OnPropertyChanged("NumeroNFSe"); }
        }

        [AtributoCampo(NomeCampo="codigoverificacaonfse", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CodigoVerificacaoNFSe {
            get { return _CodigoVerificacaoNFSe; }
            set { OnPropertyChanging("CodigoVerificacaoNFSe", _CodigoVerificacaoNFSe, value); _CodigoVerificacaoNFSe = value; OnPropertyChanged("CodigoVerificacaoNFSe"); }
        }

        /// <summary>
        /// The taker fields are optional strings with no declared size, and the setters accept null
        /// or any length.
        /// </summary>
        [AtributoCampo(NomeCampo="cnpjcpftomador", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfTomador {
            get { return _CnpjCpfTomador; }
            set { OnPropertyChanging("CnpjCpfTomador", _CnpjCpfTomador, value); _CnpjCpfTomador = value; OnPropertyChanged("CnpjCpfTomador"); }
        }

        [AtributoCampo(NomeCampo="nometomador", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeTomador {
            get { return _NomeTomador; }
            set { OnPropertyChanging("NomeTomador", _NomeTomador, value); _NomeTomador = value; OnPropertyChanged("NomeTomador"); }
        }

        [AtributoCampo(NomeCampo="codigoservico", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CodigoServico {
            get { return _CodigoServico; }
            set { OnPropertyChanging("CodigoServico", _CodigoServico, value); _CodigoServico = value; OnPropertyChanged("CodigoServico"); }
        }

        /// <summary>
        /// Discriminacao declares TamanhoSql=0, so the attribute sets no length for it, and the
        /// setter takes text of any length.
        /// </summary>
        [AtributoCampo(NomeCampo="discriminacao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Discriminacao {
            get { return _Discriminacao; }
            set { OnPropertyChanging("Discriminacao", _Discriminacao, value); _Discriminacao = value; OnPropertyChanged("Discriminacao"); }
        }

        /// <summary>
        /// Decimais=2 is declared only on ValorServico and AliquotaISS. The setter does not round,
        /// so 12.345 stays 12.345 in the object.
        /// </summary>
        [AtributoCampo(NomeCampo="valorservico", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=2, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> ValorServico {
            get { return _ValorServico; }
            set { OnPropertyChanging("ValorServico", _ValorServico, value); _ValorServico = value; OnPropertyChanged("ValorServico"); }
        }

        /// <summary>
        /// AliquotaISS is stored as given, and nothing here multiplies it by ValorServico, so this
        /// record never holds a computed ISS amount.
        /// </summary>
        [AtributoCampo(NomeCampo="aliquotaiss", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=2, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> AliquotaISS {
            get { return _AliquotaISS; }
            set { OnPropertyChanging("AliquotaISS", _AliquotaISS, value); _AliquotaISS = value; OnPropertyChanged("AliquotaISS"); }
        }
    }
}
