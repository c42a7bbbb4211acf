namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarViagensRequestPeriodoEntrega {
        
        private System.DateTime dataInicialEntregaField;
        
        private System.DateTime dataFinalEntregaField;
        
        public System.DateTime DataInicialEntrega {
            get {
                return this.dataInicialEntregaField;
            }
            set {
                this.dataInicialEntregaField = value;
            }
        }
        
        public System.DateTime DataFinalEntrega {
            get {
                return this.dataFinalEntregaField;
            }
            set {
                this.dataFinalEntregaField = value;
            }
        }
    }
}
