/*
 * Maps one toll voucher row to an object keyed by six ints: grupo, empresa, filial, unidade,
 * diferenciadorsequencia and sequencia. The other fields hold the card (its value, its number
 * whole and in four parts, and a tag number), the vehicle and up to three trailers, origin and
 * destination, and route choices. They also hold the administrator and its trip id, the emission
 * and transmission times, and the internal and administrator situations. Every setter passes the
 * name and the old and new value to OnPropertyChanging, stores the value, then calls
 * OnPropertyChanged, with no validation or cross-field checks.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Toll voucher row of valepedagio, keyed by grupo, empresa, filial, unidade,
    /// diferenciadorsequencia and sequencia.
    /// </summary>
    [global::System.Serializable()]
    public class ValePedagio : BaseTypes {
        
        /// <summary>
        /// Key fields are non-nullable ints, so a new voucher starts with the key (0, 0, 0, 0, 0,
        /// 0) until each part is set.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private int _DiferenciadorSequencia;
        
        private int _Sequencia;
        
        /// <summary>
        /// Nullable decimal; null means no card value rather than zero.
        /// </summary>
        private global::System.Nullable<decimal> _ValorCartao;
        
        /// <summary>
        /// The four card-number parts and the whole NumeroCartao are stored separately. Nothing
        /// here joins the parts or splits the whole, so they can disagree.
        /// </summary>
        private string _NumeroCartaoParte1;
        
        private string _NumeroCartaoParte2;
        
        private string _NumeroCartaoParte3;
        
        private string _NumeroCartaoParte4;
        
        private string _NumeroCartao;
        
        private string _Veiculo;
        
        private string _Carreta1;
        
        private string _Carreta2;
        
        private string _Carreta3;
        
        /// <summary>
        /// Emission and transmission times are nullable DateTime values, and a new instance has
        /// both null.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtEmissao;
        
        private string _IDViagemAdministradora;
        
        private string _IDViagemInterno;
        
        /// <summary>
        /// Origin strings start null on a new instance, so a voucher can be built with no origin at
        /// all.
        /// </summary>
        private string _PaisOrigem;
        
        private string _UfOrigem;
        
        private string _CidadeOrigem;
        
        private string _PaisDestino;
        
        private string _UfDestino;
        
        private string _CidadeDestino;
        
        /// <summary>
        /// Nullable, so a voucher need not name a route.
        /// </summary>
        private global::System.Nullable<int> _Trajeto;
        
        /// <summary>
        /// A non-nullable int, so it starts at 0 on a new instance.
        /// </summary>
        private int _FormaPagamento;
        
        private string _NumeroTag;
        
        private global::System.Nullable<int> _IdaVolta;
        
        private global::System.Nullable<int> _Caminho;
        
        private global::System.Nullable<int> _Solucao;
        
        /// <summary>
        /// AdministradoraPEF and the administrator trip id are kept apart; a row can hold one
        /// without the other.
        /// </summary>
        private global::System.Nullable<int> _AdministradoraPEF;
        
        /// <summary>
        /// The transmission time field starts null, and nothing in the class sets it when other
        /// fields change.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtTransmissao;
        
        /// <summary>
        /// The two situation fields are independent; setting one never updates the other.
        /// </summary>
        private global::System.Nullable<int> _SituacaoInterno;
        
        /// <summary>
        /// Kept as text, unlike the nullable int SituacaoInterno, so the two situation codes are
        /// stored in different forms and nothing here relates them.
        /// </summary>
        private string _SituacaoAdministradora;
        

        /// <summary>
        /// First of six key columns, all required ints marked PrimaryKey.
        /// </summary>
        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // Reading _Grupo before the assignment is what lets OnPropertyChanging receive the
            // previous value; putting the store first would pass the new value in both arguments.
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

        /// <summary>
        /// Unidade is a plain int key part; no Unidade object or existence check is involved.
        /// </summary>
        [AtributoCampo(NomeCampo="unidade", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Unidade {
            get { return _Unidade; }
            set { OnPropertyChanging("Unidade", _Unidade, value); _Unidade = value; OnPropertyChanged("Unidade"); }
        }

        /// <summary>
        /// DiferenciadorSequencia sits before Sequencia in the key, so two vouchers of one unit can
        /// share a Sequencia when their DiferenciadorSequencia differs, for example (…, 1, 5) and
        /// (…, 2, 5).
        /// </summary>
        [AtributoCampo(NomeCampo="diferenciadorsequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int DiferenciadorSequencia {
            get { return _DiferenciadorSequencia; }
            set { OnPropertyChanging("DiferenciadorSequencia", _DiferenciadorSequencia, value); _DiferenciadorSequencia = value; OnPropertyChanged("DiferenciadorSequencia"); }
        }

        /// <summary>
        /// Last key part; any int is accepted, including 0 and negatives.
        /// </summary>
        [AtributoCampo(NomeCampo="sequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Sequencia {
            get { return _Sequencia; }
            // Like all setters here, this one notifies even if the key part is set to its current
            // value.
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        /// <summary>
        /// Value loaded on the toll card.
        /// </summary>
        [AtributoCampo(NomeCampo="valorcartao", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=2, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> ValorCartao {
            get { return _ValorCartao; }
            // Decimais is 2, but the setter does not round: setting 10.005m stores 10.005, not
            // 10.01 or 10.00.
            set { OnPropertyChanging("ValorCartao", _ValorCartao, value); _ValorCartao = value; OnPropertyChanged("ValorCartao"); }
        }

        /// <summary>
        /// Part 1 of the card number as a separate nullable string; setting it leaves NumeroCartao
        /// unchanged.
        /// </summary>
        [AtributoCampo(NomeCampo="numerocartaoparte1", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroCartaoParte1 {
            get { return _NumeroCartaoParte1; }
            set { OnPropertyChanging("NumeroCartaoParte1", _NumeroCartaoParte1, value); _NumeroCartaoParte1 = value; OnPropertyChanged("NumeroCartaoParte1"); }
        }

        [AtributoCampo(NomeCampo="numerocartaoparte2", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroCartaoParte2 {
            get { return _NumeroCartaoParte2; }
            set { OnPropertyChanging("NumeroCartaoParte2", _NumeroCartaoParte2, value); _NumeroCartaoParte2 = value; OnPropertyChanged("NumeroCartaoParte2"); }
        }

        [AtributoCampo(NomeCampo="numerocartaoparte3", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroCartaoParte3 {
            get { return _NumeroCartaoParte3; }
            // Each part setter notifies only for its own part, so a caller that updates all four
            // parts raises eight notifications.
            set { OnPropertyChanging("NumeroCartaoParte3", _NumeroCartaoParte3, value); _NumeroCartaoParte3 = value; OnPropertyChanged("NumeroCartaoParte3"); }
        }

        [AtributoCampo(NomeCampo="numerocartaoparte4", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroCartaoParte4 {
            get { return _NumeroCartaoParte4; }
            set { OnPropertyChanging("NumeroCartaoParte4", _NumeroCartaoParte4, value); _NumeroCartaoParte4 = value; OnPropertyChanged("NumeroCartaoParte4"); }
        }

        /// <summary>
        /// The full card number, independent of the four parts above; setting it does not update
        /// them.
        /// </summary>
        [AtributoCampo(NomeCampo="numerocartao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroCartao {
            get { return _NumeroCartao; }
            set { OnPropertyChanging("NumeroCartao", _NumeroCartao, value); _NumeroCartao = value; OnPropertyChanged("NumeroCartao"); }
        }

        /// <summary>
        /// Plate of the vehicle.
        /// </summary>
        [AtributoCampo(NomeCampo="veiculo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Veiculo {
            get { return _Veiculo; }
            // Stores the text as given; case, spacing and length are neither normalized nor
            // checked.
            set { OnPropertyChanging("Veiculo", _Veiculo, value); _Veiculo = value; OnPropertyChanged("Veiculo"); }
        }

        /// <summary>
        /// Carreta1 to Carreta3 are three separate optional strings, and nothing requires them to
        /// be filled in order, so Carreta2 may be set while Carreta1 is null.
        /// </summary>
        [AtributoCampo(NomeCampo="carreta1", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Carreta1 {
            get { return _Carreta1; }
            set { OnPropertyChanging("Carreta1", _Carreta1, value); _Carreta1 = value; OnPropertyChanged("Carreta1"); }
        }

        [AtributoCampo(NomeCampo="carreta2", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Carreta2 {
            get { return _Carreta2; }
            set { OnPropertyChanging("Carreta2", _Carreta2, value); _Carreta2 = value; OnPropertyChanged("Carreta2"); }
        }

        [AtributoCampo(NomeCampo="carreta3", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Carreta3 {
            get { return _Carreta3; }
            set { OnPropertyChanging("Carreta3", _Carreta3, value); _Carreta3 = value; OnPropertyChanged("Carreta3"); }
        }

        /// <summary>
        /// DtEmissao maps to a timestamp column; the setter stores the DateTime as given, Kind
        /// included, with no conversion.
        /// </summary>
        [AtributoCampo(NomeCampo="dtemissao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtEmissao {
            get { return _DtEmissao; }
            // Setting DtEmissao to null is allowed and raises the notifications like any other
            // change.
            set { OnPropertyChanging("DtEmissao", _DtEmissao, value); _DtEmissao = value; OnPropertyChanged("DtEmissao"); }
        }

        /// <summary>
        /// Trip id at the administrator; null until the voucher is sent.
        /// </summary>
        [AtributoCampo(NomeCampo="idviagemadministradora", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string IDViagemAdministradora {
            get { return _IDViagemAdministradora; }
            // The setter accepts any string, null included, and does not touch DtTransmissao or
            // AdministradoraPEF, which are set on their own.
            set { OnPropertyChanging("IDViagemAdministradora", _IDViagemAdministradora, value); _IDViagemAdministradora = value; OnPropertyChanged("IDViagemAdministradora"); }
        }

        /// <summary>
        /// Internal trip id, a string separate from the administrator's; the class does not derive
        /// one from the other.
        /// </summary>
        [AtributoCampo(NomeCampo="idviageminterno", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string IDViagemInterno {
            get { return _IDViagemInterno; }
            set { OnPropertyChanging("IDViagemInterno", _IDViagemInterno, value); _IDViagemInterno = value; OnPropertyChanged("IDViagemInterno"); }
        }

        /// <summary>
        /// Origin and destination each take three strings (country, state and city), and none is
        /// checked against the others or against a code list.
        /// </summary>
        [AtributoCampo(NomeCampo="paisorigem", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string PaisOrigem {
            get { return _PaisOrigem; }
            set { OnPropertyChanging("PaisOrigem", _PaisOrigem, value); _PaisOrigem = value; OnPropertyChanged("PaisOrigem"); }
        }

        [AtributoCampo(NomeCampo="uforigem", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string UfOrigem {
            get { return _UfOrigem; }
            set { OnPropertyChanging("UfOrigem", _UfOrigem, value); _UfOrigem = value; OnPropertyChanged("UfOrigem"); }
        }

        [AtributoCampo(NomeCampo="cidadeorigem", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CidadeOrigem {
            get { return _CidadeOrigem; }
            set { OnPropertyChanging("CidadeOrigem", _CidadeOrigem, value); _CidadeOrigem = value; OnPropertyChanged("CidadeOrigem"); }
        }

        /// <summary>
        /// Destination fields mirror the origin ones and are independent of them, so origin and
        /// destination may be equal.
        /// </summary>
        [AtributoCampo(NomeCampo="paisdestino", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string PaisDestino {
            get { return _PaisDestino; }
            set { OnPropertyChanging("PaisDestino", _PaisDestino, value); _PaisDestino = value; OnPropertyChanged("PaisDestino"); }
        }

        [AtributoCampo(NomeCampo="ufdestino", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string UfDestino {
            get { return _UfDestino; }
            set { OnPropertyChanging("UfDestino", _UfDestino, value); _UfDestino = value; OnPropertyChanged("UfDestino"); }
        }

        [AtributoCampo(NomeCampo="cidadedestino", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CidadeDestino {
            get { return _CidadeDestino; }
            set { OnPropertyChanging("CidadeDestino", _CidadeDestino, value); _CidadeDestino = value; OnPropertyChanged("CidadeDestino"); }
        }

        /// <summary>
        /// Here Trajeto is a nullable int column, not a key part as in Trajeto_Percurso; null means
        /// no route was recorded.
        /// </summary>
        [AtributoCampo(NomeCampo="trajeto", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Trajeto {
            get { return _Trajeto; }
            // Stores only the route number; no related Trajeto row is loaded or checked.
            set { OnPropertyChanging("Trajeto", _Trajeto, value); _Trajeto = value; OnPropertyChanged("Trajeto"); }
        }

        /// <summary>
        /// How the toll is paid; 2 is the card.
        /// </summary>
        [AtributoCampo(NomeCampo="formapagamento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int FormaPagamento {
            get { return _FormaPagamento; }
            // An int, so a new instance starts at 0, and the setter accepts any value.
            set { OnPropertyChanging("FormaPagamento", _FormaPagamento, value); _FormaPagamento = value; OnPropertyChanged("FormaPagamento"); }
        }

        /// <summary>
        /// Optional tag number, kept as text like the card number.
        /// </summary>
        [AtributoCampo(NomeCampo="numerotag", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroTag {
            get { return _NumeroTag; }
            set { OnPropertyChanging("NumeroTag", _NumeroTag, value); _NumeroTag = value; OnPropertyChanged("NumeroTag"); }
        }

        /// <summary>
        /// IdaVolta, Caminho and Solucao are nullable ints stored as given; this class gives no
        /// meaning to particular values.
        /// </summary>
        [AtributoCampo(NomeCampo="idavolta", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> IdaVolta {
            get { return _IdaVolta; }
            set { OnPropertyChanging("IdaVolta", _IdaVolta, value); _IdaVolta = value; OnPropertyChanged("IdaVolta"); }
        }

        [AtributoCampo(NomeCampo="caminho", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Caminho {
            get { return _Caminho; }
            set { OnPropertyChanging("Caminho", _Caminho, value); _Caminho = value; OnPropertyChanged("Caminho"); }
        }

        /// <summary>
        /// Solucao is set independently of Caminho, and nothing here checks that the pair belongs
        /// together.
        /// </summary>
        [AtributoCampo(NomeCampo="solucao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Solucao {
            get { return _Solucao; }
            set { OnPropertyChanging("Solucao", _Solucao, value); _Solucao = value; OnPropertyChanged("Solucao"); }
        }

        /// <summary>
        /// The administrator the voucher was sent to (the number of PEF.Enums.Adiministradora).
        /// </summary>
        [AtributoCampo(NomeCampo="administradorapef", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> AdministradoraPEF {
            get { return _AdministradoraPEF; }
            // Stored as a nullable int, so any number or null is accepted; the enum itself is not
            // referenced here.
            set { OnPropertyChanging("AdministradoraPEF", _AdministradoraPEF, value); _AdministradoraPEF = value; OnPropertyChanged("AdministradoraPEF"); }
        }

        /// <summary>
        /// The transmission time is separate from DtEmissao and nothing orders the two, so
        /// DtTransmissao may be earlier or null.
        /// </summary>
        [AtributoCampo(NomeCampo="dttransmissao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtTransmissao {
            get { return _DtTransmissao; }
            set { OnPropertyChanging("DtTransmissao", _DtTransmissao, value); _DtTransmissao = value; OnPropertyChanged("DtTransmissao"); }
        }

        /// <summary>
        /// The voucher's situation in the system (IntegracaoValePedagio.Enums.CodigoSituacaoDrateVio).
        /// </summary>
        [AtributoCampo(NomeCampo="situacaointerno", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> SituacaoInterno {
            get { return _SituacaoInterno; }
            // Stored as a nullable int; a change of situation goes through this setter and raises
            // both notifications like any other field.
            set { OnPropertyChanging("SituacaoInterno", _SituacaoInterno, value); _SituacaoInterno = value; OnPropertyChanged("SituacaoInterno"); }
        }

        /// <summary>
        /// The tolls' situation code at the administrator.
        /// </summary>
        [AtributoCampo(NomeCampo="situacaoadministradora", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SituacaoAdministradora {
            get { return _SituacaoAdministradora; }
            // The administrator's code stays a string and is stored verbatim, null included.
            set { OnPropertyChanging("SituacaoAdministradora", _SituacaoAdministradora, value); _SituacaoAdministradora = value; OnPropertyChanged("SituacaoAdministradora"); }
        }
    }
}
