namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ArrayOfConsultarRotasResponseRotaRota {
        
        private int codigoRotaField;
        
        private string nomeRotaField;
        
        private string descricaoRotaField;
        
        private ArrayOfConsultarRotasResponseRotaRotaOrigemRota origemRotaField;
        
        private ArrayOfConsultarRotasResponseRotaRotaDestinoRota destinoRotaField;
        
        private decimal distanciaTotalField;
        
        private bool distanciaTotalFieldSpecified;
        
        private decimal tempoTotalField;
        
        private bool tempoTotalFieldSpecified;
        
        public int CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
            }
        }
        
        public string NomeRota {
            get {
                return this.nomeRotaField;
            }
            set {
                this.nomeRotaField = value;
            }
        }
        
        public string DescricaoRota {
            get {
                return this.descricaoRotaField;
            }
            set {
                this.descricaoRotaField = value;
            }
        }
        
        public ArrayOfConsultarRotasResponseRotaRotaOrigemRota OrigemRota {
            get {
                return this.origemRotaField;
            }
            set {
                this.origemRotaField = value;
            }
        }
        
        public ArrayOfConsultarRotasResponseRotaRotaDestinoRota DestinoRota {
            get {
                return this.destinoRotaField;
            }
            set {
                this.destinoRotaField = value;
            }
        }
        
        public decimal DistanciaTotal {
            get {
                return this.distanciaTotalField;
            }
            set {
                this.distanciaTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanciaTotalSpecified {
            get {
                return this.distanciaTotalFieldSpecified;
            }
            set {
                this.distanciaTotalFieldSpecified = value;
            }
        }
        
        public decimal TempoTotal {
            get {
                return this.tempoTotalField;
            }
            set {
                this.tempoTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TempoTotalSpecified {
            get {
                return this.tempoTotalFieldSpecified;
            }
            set {
                this.tempoTotalFieldSpecified = value;
            }
        }
    }
}
