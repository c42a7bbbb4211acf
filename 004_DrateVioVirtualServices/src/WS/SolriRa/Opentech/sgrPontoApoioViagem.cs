namespace DrateVio.Virtual.Services.WS.SolriRa.Opentech {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrPontoApoioViagem {
        
        private int cdTrechoField;
        
        private int cdApoioField;
        
        private float vlDistanciaField;
        
        /// <remarks/>
        public int cdTrecho {
            get {
                return this.cdTrechoField;
            }
            set {
                this.cdTrechoField = value;
            }
        }
        
        /// <remarks/>
        public int cdApoio {
            get {
                return this.cdApoioField;
            }
            set {
                this.cdApoioField = value;
            }
        }
        
        /// <remarks/>
        public float vlDistancia {
            get {
                return this.vlDistanciaField;
            }
            set {
                this.vlDistanciaField = value;
            }
        }
    }
}
