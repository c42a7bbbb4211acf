namespace DrateVio.Virtual.Services.WS.PEF.Apisul {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Viagem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private int numeroManifestoField;
        
        private int idUsuarioField;
        
        private int idTransportadoraField;
        
        private int idUsuarioAlteracaoField;
        
        private int tipoViagemField;
        
        private string cPFMotoristaField;
        
        private string nomeMotoristaField;
        
        private string senhaField;
        
        private StatusViagem statusField;
        
        private decimal pesoTotalField;
        
        private Origem origemEnumField;
        
        private string numeroCiotField;
        
        private string protocoloAutorizacaoField;
        
        private string protocoloEncerramentoField;
        
        private string protocoloCancelamentoField;
        
        private string motivoCancelamentoField;
        
        private string rNTRCField;
        
        private string placaVeiculoField;
        
        private string documentoField;
        
        private string numeroCTRCField;
        
        private string nomeUsuarioField;
        
        private string condicoesField;
        
        private System.DateTime dataInicioField;
        
        private System.DateTime dataFimField;
        
        private System.DateTime dataInclusaoField;
        
        private System.Nullable<System.DateTime> dataInicioRelatorioField;
        
        private System.Nullable<System.DateTime> dataFimRelatorioField;
        
        private System.Nullable<System.DateTime> dataAlteracaoField;
        
        private System.Nullable<System.DateTime> dataEncerramentoField;
        
        private System.Nullable<System.DateTime> dataCancelamentoField;
        
        private System.Nullable<System.DateTime> dataPagamentoField;
        
        private int quantidadeParcelaField;
        
        private decimal valorFreteField;
        
        private decimal valorPedagioField;
        
        private decimal valorCombustivelField;
        
        private decimal valorSestSenatField;
        
        private decimal valorIrrfField;
        
        private decimal valorInssField;
        
        private decimal valorIcmsIssqnField;
        
        private decimal valorImpostosField;
        
        private bool pagamentoFinalizadoField;
        
        private bool pagamentoValePedagioField;
        
        private bool pagamentoCartaoField;
        
        private bool pagamentoTransferenciaField;
        
        private Rota[] rotasField;
        
        private Contratante destinatarioField;
        
        private Contratante consignatarioField;
        
        private decimal fretePagoField;
        
        private decimal combustivelPagoField;
        
        private decimal pedagioPagoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int NumeroManifesto {
            get {
                return this.numeroManifestoField;
            }
            set {
                this.numeroManifestoField = value;
                this.RaisePropertyChanged("NumeroManifesto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int IdUsuario {
            get {
                return this.idUsuarioField;
            }
            set {
                this.idUsuarioField = value;
                this.RaisePropertyChanged("IdUsuario");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int IdTransportadora {
            get {
                return this.idTransportadoraField;
            }
            set {
                this.idTransportadoraField = value;
                this.RaisePropertyChanged("IdTransportadora");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int IdUsuarioAlteracao {
            get {
                return this.idUsuarioAlteracaoField;
            }
            set {
                this.idUsuarioAlteracaoField = value;
                this.RaisePropertyChanged("IdUsuarioAlteracao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int TipoViagem {
            get {
                return this.tipoViagemField;
            }
            set {
                this.tipoViagemField = value;
                this.RaisePropertyChanged("TipoViagem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CPFMotorista {
            get {
                return this.cPFMotoristaField;
            }
            set {
                this.cPFMotoristaField = value;
                this.RaisePropertyChanged("CPFMotorista");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string NomeMotorista {
            get {
                return this.nomeMotoristaField;
            }
            set {
                this.nomeMotoristaField = value;
                this.RaisePropertyChanged("NomeMotorista");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Senha {
            get {
                return this.senhaField;
            }
            set {
                this.senhaField = value;
                this.RaisePropertyChanged("Senha");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public StatusViagem Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal PesoTotal {
            get {
                return this.pesoTotalField;
            }
            set {
                this.pesoTotalField = value;
                this.RaisePropertyChanged("PesoTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public Origem OrigemEnum {
            get {
                return this.origemEnumField;
            }
            set {
                this.origemEnumField = value;
                this.RaisePropertyChanged("OrigemEnum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string NumeroCiot {
            get {
                return this.numeroCiotField;
            }
            set {
                this.numeroCiotField = value;
                this.RaisePropertyChanged("NumeroCiot");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string ProtocoloAutorizacao {
            get {
                return this.protocoloAutorizacaoField;
            }
            set {
                this.protocoloAutorizacaoField = value;
                this.RaisePropertyChanged("ProtocoloAutorizacao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string ProtocoloEncerramento {
            get {
                return this.protocoloEncerramentoField;
            }
            set {
                this.protocoloEncerramentoField = value;
                this.RaisePropertyChanged("ProtocoloEncerramento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ProtocoloCancelamento {
            get {
                return this.protocoloCancelamentoField;
            }
            set {
                this.protocoloCancelamentoField = value;
                this.RaisePropertyChanged("ProtocoloCancelamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string MotivoCancelamento {
            get {
                return this.motivoCancelamentoField;
            }
            set {
                this.motivoCancelamentoField = value;
                this.RaisePropertyChanged("MotivoCancelamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
                this.RaisePropertyChanged("RNTRC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
                this.RaisePropertyChanged("PlacaVeiculo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string Documento {
            get {
                return this.documentoField;
            }
            set {
                this.documentoField = value;
                this.RaisePropertyChanged("Documento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string NumeroCTRC {
            get {
                return this.numeroCTRCField;
            }
            set {
                this.numeroCTRCField = value;
                this.RaisePropertyChanged("NumeroCTRC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string NomeUsuario {
            get {
                return this.nomeUsuarioField;
            }
            set {
                this.nomeUsuarioField = value;
                this.RaisePropertyChanged("NomeUsuario");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string Condicoes {
            get {
                return this.condicoesField;
            }
            set {
                this.condicoesField = value;
                this.RaisePropertyChanged("Condicoes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public System.DateTime DataInicio {
            get {
                return this.dataInicioField;
            }
            set {
                this.dataInicioField = value;
                this.RaisePropertyChanged("DataInicio");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public System.DateTime DataFim {
            get {
                return this.dataFimField;
            }
            set {
                this.dataFimField = value;
                this.RaisePropertyChanged("DataFim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public System.DateTime DataInclusao {
            get {
                return this.dataInclusaoField;
            }
            set {
                this.dataInclusaoField = value;
                this.RaisePropertyChanged("DataInclusao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<System.DateTime> DataInicioRelatorio {
            get {
                return this.dataInicioRelatorioField;
            }
            set {
                this.dataInicioRelatorioField = value;
                this.RaisePropertyChanged("DataInicioRelatorio");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<System.DateTime> DataFimRelatorio {
            get {
                return this.dataFimRelatorioField;
            }
            set {
                this.dataFimRelatorioField = value;
                this.RaisePropertyChanged("DataFimRelatorio");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<System.DateTime> DataAlteracao {
            get {
                return this.dataAlteracaoField;
            }
            set {
                this.dataAlteracaoField = value;
                this.RaisePropertyChanged("DataAlteracao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<System.DateTime> DataEncerramento {
            get {
                return this.dataEncerramentoField;
            }
            set {
                this.dataEncerramentoField = value;
                this.RaisePropertyChanged("DataEncerramento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<System.DateTime> DataCancelamento {
            get {
                return this.dataCancelamentoField;
            }
            set {
                this.dataCancelamentoField = value;
                this.RaisePropertyChanged("DataCancelamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<System.DateTime> DataPagamento {
            get {
                return this.dataPagamentoField;
            }
            set {
                this.dataPagamentoField = value;
                this.RaisePropertyChanged("DataPagamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public int QuantidadeParcela {
            get {
                return this.quantidadeParcelaField;
            }
            set {
                this.quantidadeParcelaField = value;
                this.RaisePropertyChanged("QuantidadeParcela");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public decimal ValorFrete {
            get {
                return this.valorFreteField;
            }
            set {
                this.valorFreteField = value;
                this.RaisePropertyChanged("ValorFrete");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public decimal ValorPedagio {
            get {
                return this.valorPedagioField;
            }
            set {
                this.valorPedagioField = value;
                this.RaisePropertyChanged("ValorPedagio");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public decimal ValorCombustivel {
            get {
                return this.valorCombustivelField;
            }
            set {
                this.valorCombustivelField = value;
                this.RaisePropertyChanged("ValorCombustivel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public decimal ValorSestSenat {
            get {
                return this.valorSestSenatField;
            }
            set {
                this.valorSestSenatField = value;
                this.RaisePropertyChanged("ValorSestSenat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public decimal ValorIrrf {
            get {
                return this.valorIrrfField;
            }
            set {
                this.valorIrrfField = value;
                this.RaisePropertyChanged("ValorIrrf");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public decimal ValorInss {
            get {
                return this.valorInssField;
            }
            set {
                this.valorInssField = value;
                this.RaisePropertyChanged("ValorInss");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public decimal valorIcmsIssqn {
            get {
                return this.valorIcmsIssqnField;
            }
            set {
                this.valorIcmsIssqnField = value;
                this.RaisePropertyChanged("valorIcmsIssqn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public decimal ValorImpostos {
            get {
                return this.valorImpostosField;
            }
            set {
                this.valorImpostosField = value;
                this.RaisePropertyChanged("ValorImpostos");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public bool PagamentoFinalizado {
            get {
                return this.pagamentoFinalizadoField;
            }
            set {
                this.pagamentoFinalizadoField = value;
                this.RaisePropertyChanged("PagamentoFinalizado");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public bool PagamentoValePedagio {
            get {
                return this.pagamentoValePedagioField;
            }
            set {
                this.pagamentoValePedagioField = value;
                this.RaisePropertyChanged("PagamentoValePedagio");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public bool PagamentoCartao {
            get {
                return this.pagamentoCartaoField;
            }
            set {
                this.pagamentoCartaoField = value;
                this.RaisePropertyChanged("PagamentoCartao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public bool PagamentoTransferencia {
            get {
                return this.pagamentoTransferenciaField;
            }
            set {
                this.pagamentoTransferenciaField = value;
                this.RaisePropertyChanged("PagamentoTransferencia");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=45)]
        public Rota[] Rotas {
            get {
                return this.rotasField;
            }
            set {
                this.rotasField = value;
                this.RaisePropertyChanged("Rotas");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public Contratante Destinatario {
            get {
                return this.destinatarioField;
            }
            set {
                this.destinatarioField = value;
                this.RaisePropertyChanged("Destinatario");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public Contratante Consignatario {
            get {
                return this.consignatarioField;
            }
            set {
                this.consignatarioField = value;
                this.RaisePropertyChanged("Consignatario");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public decimal FretePago {
            get {
                return this.fretePagoField;
            }
            set {
                this.fretePagoField = value;
                this.RaisePropertyChanged("FretePago");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public decimal CombustivelPago {
            get {
                return this.combustivelPagoField;
            }
            set {
                this.combustivelPagoField = value;
                this.RaisePropertyChanged("CombustivelPago");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public decimal PedagioPago {
            get {
                return this.pedagioPagoField;
            }
            set {
                this.pedagioPagoField = value;
                this.RaisePropertyChanged("PedagioPago");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
