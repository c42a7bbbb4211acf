namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ArrayOfListaViagensViagemViagemTransportador {
        
        private string cNPJCPFTransportadorField;
        
        private string rNTRCField;
        
        private string nomeTransportadorField;
        
        public string CNPJCPFTransportador {
            get {
                return this.cNPJCPFTransportadorField;
            }
            set {
                this.cNPJCPFTransportadorField = value;
            }
        }
        
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        public string NomeTransportador {
            get {
                return this.nomeTransportadorField;
            }
            set {
                this.nomeTransportadorField = value;
            }
        }
    }
}
