namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarTarifasResponse {
        
        private ConsultarTarifasResponseRetornoMensagem retornoMensagemField;
        
        private ConsultarTarifasResponseListaTarifas listaTarifasField;
        
        public ConsultarTarifasResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public ConsultarTarifasResponseListaTarifas ListaTarifas {
            get {
                return this.listaTarifasField;
            }
            set {
                this.listaTarifasField = value;
            }
        }
    }
}
