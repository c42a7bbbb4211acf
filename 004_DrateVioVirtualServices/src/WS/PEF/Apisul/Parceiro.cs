namespace DrateVio.Virtual.Services.WS.PEF.Apisul {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Parceiro : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private int idUsuarioField;
        
        private int idTransportadoraField;
        
        private bool pagamentoValePedagioField;
        
        private bool pagamentoCartaoField;
        
        private bool pagamentoTransferenciaField;
        
        private bool statusField;
        
        private string nomeFantasiaField;
        
        private string razaoSocialField;
        
        private string cNPJField;
        
        private string ramoAtividadeField;
        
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
        public int IdUsuario {
            get {
                return this.idUsuarioField;
            }
            set {
                this.idUsuarioField = value;
                this.RaisePropertyChanged("IdUsuario");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int IdTransportadora {
            get {
                return this.idTransportadoraField;
            }
            set {
                this.idTransportadoraField = value;
                this.RaisePropertyChanged("IdTransportadora");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool PagamentoValePedagio {
            get {
                return this.pagamentoValePedagioField;
            }
            set {
                this.pagamentoValePedagioField = value;
                this.RaisePropertyChanged("PagamentoValePedagio");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool PagamentoCartao {
            get {
                return this.pagamentoCartaoField;
            }
            set {
                this.pagamentoCartaoField = value;
                this.RaisePropertyChanged("PagamentoCartao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool PagamentoTransferencia {
            get {
                return this.pagamentoTransferenciaField;
            }
            set {
                this.pagamentoTransferenciaField = value;
                this.RaisePropertyChanged("PagamentoTransferencia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string NomeFantasia {
            get {
                return this.nomeFantasiaField;
            }
            set {
                this.nomeFantasiaField = value;
                this.RaisePropertyChanged("NomeFantasia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string RazaoSocial {
            get {
                return this.razaoSocialField;
            }
            set {
                this.razaoSocialField = value;
                this.RaisePropertyChanged("RazaoSocial");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
                this.RaisePropertyChanged("CNPJ");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string RamoAtividade {
            get {
                return this.ramoAtividadeField;
            }
            set {
                this.ramoAtividadeField = value;
                this.RaisePropertyChanged("RamoAtividade");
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
