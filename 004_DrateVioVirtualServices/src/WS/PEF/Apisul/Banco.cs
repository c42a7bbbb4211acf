namespace DrateVio.Virtual.Services.WS.PEF.Apisul {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Banco : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private int idBancoTranportadoraField;
        
        private int idUsuarioAlteracaoField;
        
        private string nomeField;
        
        private string numeroField;
        
        private string agenciaField;
        
        private string agenciaDvField;
        
        private string contaField;
        
        private string contaDvField;
        
        private string codigoConvenioField;
        
        private TipoConta tipoContaField;
        
        private bool principalField;
        
        private bool pagamentoCartaoField;
        
        private bool pagamentoTransferenciaField;
        
        private bool pagamentoValePedagioField;
        
        private bool alteravelField;
        
        private Transportadora transportadoraField;
        
        private Parceiro parceiroField;
        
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
        public int IdBancoTranportadora {
            get {
                return this.idBancoTranportadoraField;
            }
            set {
                this.idBancoTranportadoraField = value;
                this.RaisePropertyChanged("IdBancoTranportadora");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int IdUsuarioAlteracao {
            get {
                return this.idUsuarioAlteracaoField;
            }
            set {
                this.idUsuarioAlteracaoField = value;
                this.RaisePropertyChanged("IdUsuarioAlteracao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
                this.RaisePropertyChanged("Nome");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
                this.RaisePropertyChanged("Numero");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Agencia {
            get {
                return this.agenciaField;
            }
            set {
                this.agenciaField = value;
                this.RaisePropertyChanged("Agencia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string AgenciaDv {
            get {
                return this.agenciaDvField;
            }
            set {
                this.agenciaDvField = value;
                this.RaisePropertyChanged("AgenciaDv");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Conta {
            get {
                return this.contaField;
            }
            set {
                this.contaField = value;
                this.RaisePropertyChanged("Conta");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ContaDv {
            get {
                return this.contaDvField;
            }
            set {
                this.contaDvField = value;
                this.RaisePropertyChanged("ContaDv");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CodigoConvenio {
            get {
                return this.codigoConvenioField;
            }
            set {
                this.codigoConvenioField = value;
                this.RaisePropertyChanged("CodigoConvenio");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public TipoConta TipoConta {
            get {
                return this.tipoContaField;
            }
            set {
                this.tipoContaField = value;
                this.RaisePropertyChanged("TipoConta");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool Principal {
            get {
                return this.principalField;
            }
            set {
                this.principalField = value;
                this.RaisePropertyChanged("Principal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool PagamentoCartao {
            get {
                return this.pagamentoCartaoField;
            }
            set {
                this.pagamentoCartaoField = value;
                this.RaisePropertyChanged("PagamentoCartao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool PagamentoTransferencia {
            get {
                return this.pagamentoTransferenciaField;
            }
            set {
                this.pagamentoTransferenciaField = value;
                this.RaisePropertyChanged("PagamentoTransferencia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool PagamentoValePedagio {
            get {
                return this.pagamentoValePedagioField;
            }
            set {
                this.pagamentoValePedagioField = value;
                this.RaisePropertyChanged("PagamentoValePedagio");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool Alteravel {
            get {
                return this.alteravelField;
            }
            set {
                this.alteravelField = value;
                this.RaisePropertyChanged("Alteravel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public Transportadora Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
                this.RaisePropertyChanged("Transportadora");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public Parceiro Parceiro {
            get {
                return this.parceiroField;
            }
            set {
                this.parceiroField = value;
                this.RaisePropertyChanged("Parceiro");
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
