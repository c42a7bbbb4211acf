namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarTarifasResponseListaTarifas {
        
        private int qtdeCuponsField;
        
        private decimal valorTarifaPedagioField;
        
        public int QtdeCupons {
            get {
                return this.qtdeCuponsField;
            }
            set {
                this.qtdeCuponsField = value;
            }
        }
        
        public decimal ValorTarifaPedagio {
            get {
                return this.valorTarifaPedagioField;
            }
            set {
                this.valorTarifaPedagioField = value;
            }
        }
    }
}
