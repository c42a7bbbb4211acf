namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarRotasResponse {
        
        private ConsultarRotasResponseRetornoMensagem retornoMensagemField;
        
        private ArrayOfConsultarRotasResponseRotaRota[] listaRotasField;
        
        public ConsultarRotasResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Rota", IsNullable=false)]
        public ArrayOfConsultarRotasResponseRotaRota[] ListaRotas {
            get {
                return this.listaRotasField;
            }
            set {
                this.listaRotasField = value;
            }
        }
    }
}
