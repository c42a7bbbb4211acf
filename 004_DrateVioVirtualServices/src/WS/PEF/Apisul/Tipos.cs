// Data types of the Apisul PEF service (namespace http://tempuri.org/) that its other type
// files and the caller (PEF.Administradoras.Apisul) name and that were not yet here: the
// declaration's request, the cancellation's answer, the payment query, the CIOT the query
// answers with, the exception and the enums; Pagamento gains the payment's id.
namespace DrateVio.Virtual.Services.WS.PEF.Apisul {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DeclararOperacaoTransporteIntegrada : object, System.ComponentModel.INotifyPropertyChanged {

        private string codigoTransporadoraField;

        private string cnpjCpfContratanteField;

        private string cnpjCpfContratadoField;

        private string rntrcContratadoField;

        private string cpfMotoristaField;

        private System.DateTime dataInicioField;

        private System.DateTime dataFimField;

        private System.Nullable<decimal> pesoTotalViagemField;

        private decimal valorFreteField;

        private System.Nullable<decimal> valorCombustivelField;

        private decimal valorPedagioField;

        private System.Nullable<decimal> valorSestSenatField;

        private System.Nullable<decimal> valorIrrfField;

        private System.Nullable<decimal> valorInssField;

        private System.Nullable<decimal> valorIcmsIssqnField;

        private System.Nullable<decimal> valorImpostosField;

        private VeiculoWs[] veiculosField;

        private FavorecidoWs favorecidoField;

        private RotaWs[] rotasField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CodigoTransporadora {
            get { return this.codigoTransporadoraField; }
            set { this.codigoTransporadoraField = value; this.RaisePropertyChanged("CodigoTransporadora"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CnpjCpfContratante {
            get { return this.cnpjCpfContratanteField; }
            set { this.cnpjCpfContratanteField = value; this.RaisePropertyChanged("CnpjCpfContratante"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CnpjCpfContratado {
            get { return this.cnpjCpfContratadoField; }
            set { this.cnpjCpfContratadoField = value; this.RaisePropertyChanged("CnpjCpfContratado"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string RntrcContratado {
            get { return this.rntrcContratadoField; }
            set { this.rntrcContratadoField = value; this.RaisePropertyChanged("RntrcContratado"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CpfMotorista {
            get { return this.cpfMotoristaField; }
            set { this.cpfMotoristaField = value; this.RaisePropertyChanged("CpfMotorista"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime DataInicio {
            get { return this.dataInicioField; }
            set { this.dataInicioField = value; this.RaisePropertyChanged("DataInicio"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime DataFim {
            get { return this.dataFimField; }
            set { this.dataFimField = value; this.RaisePropertyChanged("DataFim"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<decimal> PesoTotalViagem {
            get { return this.pesoTotalViagemField; }
            set { this.pesoTotalViagemField = value; this.RaisePropertyChanged("PesoTotalViagem"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public decimal ValorFrete {
            get { return this.valorFreteField; }
            set { this.valorFreteField = value; this.RaisePropertyChanged("ValorFrete"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<decimal> ValorCombustivel {
            get { return this.valorCombustivelField; }
            set { this.valorCombustivelField = value; this.RaisePropertyChanged("ValorCombustivel"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal ValorPedagio {
            get { return this.valorPedagioField; }
            set { this.valorPedagioField = value; this.RaisePropertyChanged("ValorPedagio"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<decimal> ValorSestSenat {
            get { return this.valorSestSenatField; }
            set { this.valorSestSenatField = value; this.RaisePropertyChanged("ValorSestSenat"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<decimal> ValorIrrf {
            get { return this.valorIrrfField; }
            set { this.valorIrrfField = value; this.RaisePropertyChanged("ValorIrrf"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<decimal> ValorInss {
            get { return this.valorInssField; }
            set { this.valorInssField = value; this.RaisePropertyChanged("ValorInss"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<decimal> ValorIcmsIssqn {
            get { return this.valorIcmsIssqnField; }
            set { this.valorIcmsIssqnField = value; this.RaisePropertyChanged("ValorIcmsIssqn"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<decimal> ValorImpostos {
            get { return this.valorImpostosField; }
            set { this.valorImpostosField = value; this.RaisePropertyChanged("ValorImpostos"); }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        public VeiculoWs[] Veiculos {
            get { return this.veiculosField; }
            set { this.veiculosField = value; this.RaisePropertyChanged("Veiculos"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public FavorecidoWs Favorecido {
            get { return this.favorecidoField; }
            set { this.favorecidoField = value; this.RaisePropertyChanged("Favorecido"); }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=18)]
        public RotaWs[] Rotas {
            get { return this.rotasField; }
            set { this.rotasField = value; this.RaisePropertyChanged("Rotas"); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CancelarOperacaoTransporteRetorno : object, System.ComponentModel.INotifyPropertyChanged {

        private string numeroCiotField;

        private bool sucessoField;

        private Excecao excecaoField;

        private string protocoloCancelamentoField;

        private System.DateTime dataCancelamentoField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NumeroCiot {
            get { return this.numeroCiotField; }
            set { this.numeroCiotField = value; this.RaisePropertyChanged("NumeroCiot"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Sucesso {
            get { return this.sucessoField; }
            set { this.sucessoField = value; this.RaisePropertyChanged("Sucesso"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Excecao Excecao {
            get { return this.excecaoField; }
            set { this.excecaoField = value; this.RaisePropertyChanged("Excecao"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ProtocoloCancelamento {
            get { return this.protocoloCancelamentoField; }
            set { this.protocoloCancelamentoField = value; this.RaisePropertyChanged("ProtocoloCancelamento"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime DataCancelamento {
            get { return this.dataCancelamentoField; }
            set { this.dataCancelamentoField = value; this.RaisePropertyChanged("DataCancelamento"); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ConsultarPagamentoWs : object, System.ComponentModel.INotifyPropertyChanged {

        private string idPagamentoField;

        private string numeroCiotField;

        private string codigoTransporadoraField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IdPagamento {
            get { return this.idPagamentoField; }
            set { this.idPagamentoField = value; this.RaisePropertyChanged("IdPagamento"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string NumeroCiot {
            get { return this.numeroCiotField; }
            set { this.numeroCiotField = value; this.RaisePropertyChanged("NumeroCiot"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CodigoTransporadora {
            get { return this.codigoTransporadoraField; }
            set { this.codigoTransporadoraField = value; this.RaisePropertyChanged("CodigoTransporadora"); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ciot : object, System.ComponentModel.INotifyPropertyChanged {

        private Contratante contratanteField;

        private Tac tacField;

        private Viagem viagemField;

        private Pagamento[] pagamentosField;

        private System.DateTime dataDeclaracaoField;

        private string mensagemErroField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Contratante Contratante {
            get { return this.contratanteField; }
            set { this.contratanteField = value; this.RaisePropertyChanged("Contratante"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Tac Tac {
            get { return this.tacField; }
            set { this.tacField = value; this.RaisePropertyChanged("Tac"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Viagem Viagem {
            get { return this.viagemField; }
            set { this.viagemField = value; this.RaisePropertyChanged("Viagem"); }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public Pagamento[] Pagamentos {
            get { return this.pagamentosField; }
            set { this.pagamentosField = value; this.RaisePropertyChanged("Pagamentos"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime DataDeclaracao {
            get { return this.dataDeclaracaoField; }
            set { this.dataDeclaracaoField = value; this.RaisePropertyChanged("DataDeclaracao"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string MensagemErro {
            get { return this.mensagemErroField; }
            set { this.mensagemErroField = value; this.RaisePropertyChanged("MensagemErro"); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Excecao : object, System.ComponentModel.INotifyPropertyChanged {

        private string codigoField;

        private string mensagemField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Codigo {
            get { return this.codigoField; }
            set { this.codigoField = value; this.RaisePropertyChanged("Codigo"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Mensagem {
            get { return this.mensagemField; }
            set { this.mensagemField = value; this.RaisePropertyChanged("Mensagem"); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Contratante : object, System.ComponentModel.INotifyPropertyChanged {

        private int idField;

        private int idViagemField;

        private string cnpjCpfField;

        private string nomeField;

        private string rntrcField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
            get { return this.idField; }
            set { this.idField = value; this.RaisePropertyChanged("Id"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int IdViagem {
            get { return this.idViagemField; }
            set { this.idViagemField = value; this.RaisePropertyChanged("IdViagem"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CnpjCpf {
            get { return this.cnpjCpfField; }
            set { this.cnpjCpfField = value; this.RaisePropertyChanged("CnpjCpf"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Nome {
            get { return this.nomeField; }
            set { this.nomeField = value; this.RaisePropertyChanged("Nome"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Rntrc {
            get { return this.rntrcField; }
            set { this.rntrcField = value; this.RaisePropertyChanged("Rntrc"); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Rota : object, System.ComponentModel.INotifyPropertyChanged {

        private int idField;

        private int idViagemField;

        private string nomeField;

        private string descricaoField;

        private double distanciaField;

        private decimal pesoField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
            get { return this.idField; }
            set { this.idField = value; this.RaisePropertyChanged("Id"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int IdViagem {
            get { return this.idViagemField; }
            set { this.idViagemField = value; this.RaisePropertyChanged("IdViagem"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Nome {
            get { return this.nomeField; }
            set { this.nomeField = value; this.RaisePropertyChanged("Nome"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Descricao {
            get { return this.descricaoField; }
            set { this.descricaoField = value; this.RaisePropertyChanged("Descricao"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double Distancia {
            get { return this.distanciaField; }
            set { this.distanciaField = value; this.RaisePropertyChanged("Distancia"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal Peso {
            get { return this.pesoField; }
            set { this.pesoField = value; this.RaisePropertyChanged("Peso"); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Estado : object, System.ComponentModel.INotifyPropertyChanged {

        private int idField;

        private string nomeField;

        private string ufField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
            get { return this.idField; }
            set { this.idField = value; this.RaisePropertyChanged("Id"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Nome {
            get { return this.nomeField; }
            set { this.nomeField = value; this.RaisePropertyChanged("Nome"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Uf {
            get { return this.ufField; }
            set { this.ufField = value; this.RaisePropertyChanged("Uf"); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Cartao : object, System.ComponentModel.INotifyPropertyChanged {

        private int idField;

        private string numeroCartaoField;

        private string cPFField;

        private string nomeCompletoField;

        private string statusField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
            get { return this.idField; }
            set { this.idField = value; this.RaisePropertyChanged("Id"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string NumeroCartao {
            get { return this.numeroCartaoField; }
            set { this.numeroCartaoField = value; this.RaisePropertyChanged("NumeroCartao"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CPF {
            get { return this.cPFField; }
            set { this.cPFField = value; this.RaisePropertyChanged("CPF"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string NomeCompleto {
            get { return this.nomeCompletoField; }
            set { this.nomeCompletoField = value; this.RaisePropertyChanged("NomeCompleto"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Status {
            get { return this.statusField; }
            set { this.statusField = value; this.RaisePropertyChanged("Status"); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public partial class Pagamento {

        private string idPagamentoField;

        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string IdPagamento {
            get { return this.idPagamentoField; }
            set { this.idPagamentoField = value; this.RaisePropertyChanged("IdPagamento"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum StatusViagem {
        Pendente,

        Declarada,

        Encerrada,

        Cancelada,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum StatusPagamento {
        Pendente,

        Aprovado,

        Pago,

        Cancelado,

        Recusado,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum TipoPagamento {
        Adiantamento,

        Saldo,

        ValePedagio,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum FormaPagamento {
        Cartao,

        Transferencia,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum TipoConta {
        Corrente,

        Poupanca,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum TipoTac {
        Agregado,

        Independente,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum Origem {
        Sistema,

        WebService,
    }
}
