namespace DrateVio.Virtual.Services.WS.SolriRa.Opentech {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrProduto {
        
        private int cdprodField;
        
        private decimal valorField;
        
        /// <remarks/>
        public int cdprod {
            get {
                return this.cdprodField;
            }
            set {
                this.cdprodField = value;
            }
        }
        
        /// <remarks/>
        public decimal valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
    }
}
