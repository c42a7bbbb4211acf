namespace DrateVio.Virtual.Services.WS.BelreRen.Ctrc {
    
    
    /// <summary>
    /// The goods of an invoice of the payload (SEGMENTO02/SEGMENTO03): the invoice's number, the item's
    /// number, description, quantity, unit and value.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://steelmill.example/3.4.8-01/INT_fromVendorSystems_toErpSD_Ven")]
    public class DT_ErpSD_VendorTruckRECORDSETSEGMENTO01SEGMENTO02SEGMENTO03 {
        private string nFNUMField;
        
        private string iTMNUMField;
        
        private string mAKTXField;
        
        private string mENGEField;
        
        private string mEINSField;
        
        private string nETWRField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFNUM {
            get {
                return this.nFNUMField;
            }
            set {
                this.nFNUMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ITMNUM {
            get {
                return this.iTMNUMField;
            }
            set {
                this.iTMNUMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MAKTX {
            get {
                return this.mAKTXField;
            }
            set {
                this.mAKTXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MENGE {
            get {
                return this.mENGEField;
            }
            set {
                this.mENGEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MEINS {
            get {
                return this.mEINSField;
            }
            set {
                this.mEINSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NETWR {
            get {
                return this.nETWRField;
            }
            set {
                this.nETWRField = value;
            }
        }
    }
}
