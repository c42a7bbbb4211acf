namespace DrateVio.Virtual.Services.WS.PEF.Apisul {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Tac : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private int idViagemField;
        
        private string rntrcField;
        
        private string cnpjCpfField;
        
        private string nomeField;
        
        private string cnhField;
        
        private System.Nullable<System.DateTime> validadeRNTRCField;
        
        private TipoTac tipoTacField;
        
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
        public int IdViagem {
            get {
                return this.idViagemField;
            }
            set {
                this.idViagemField = value;
                this.RaisePropertyChanged("IdViagem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Rntrc {
            get {
                return this.rntrcField;
            }
            set {
                this.rntrcField = value;
                this.RaisePropertyChanged("Rntrc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CnpjCpf {
            get {
                return this.cnpjCpfField;
            }
            set {
                this.cnpjCpfField = value;
                this.RaisePropertyChanged("CnpjCpf");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
                this.RaisePropertyChanged("Nome");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Cnh {
            get {
                return this.cnhField;
            }
            set {
                this.cnhField = value;
                this.RaisePropertyChanged("Cnh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<System.DateTime> ValidadeRNTRC {
            get {
                return this.validadeRNTRCField;
            }
            set {
                this.validadeRNTRCField = value;
                this.RaisePropertyChanged("ValidadeRNTRC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TipoTac TipoTac {
            get {
                return this.tipoTacField;
            }
            set {
                this.tipoTacField = value;
                this.RaisePropertyChanged("TipoTac");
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
