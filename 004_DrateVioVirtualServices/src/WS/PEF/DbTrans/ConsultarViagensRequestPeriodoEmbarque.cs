namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarViagensRequestPeriodoEmbarque {
        
        private System.DateTime dataInicialEmbarqueField;
        
        private System.DateTime dataFinalEmbarqueField;
        
        public System.DateTime DataInicialEmbarque {
            get {
                return this.dataInicialEmbarqueField;
            }
            set {
                this.dataInicialEmbarqueField = value;
            }
        }
        
        public System.DateTime DataFinalEmbarque {
            get {
                return this.dataFinalEmbarqueField;
            }
            set {
                this.dataFinalEmbarqueField = value;
            }
        }
    }
}
