namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarViagensResponse {
        
        private ConsultarViagensResponseRetornoMensagem retornoMensagemField;
        
        private ArrayOfListaViagensViagemViagem[] listaViagensField;
        
        public ConsultarViagensResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Viagem", IsNullable=false)]
        public ArrayOfListaViagensViagemViagem[] ListaViagens {
            get {
                return this.listaViagensField;
            }
            set {
                this.listaViagensField = value;
            }
        }
    }
}
