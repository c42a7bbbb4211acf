namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ArrayOfAPISUL_SetSMPNovoVIAGENSVIAGEMMOTORISTASMOTORISTAMOTORISTA {
        
        private string nU_CPF_MOTORISTAField;
        
        private string nU_TELEFONE_MOTORISTAField;
        
        private string dS_NOME_MOTORISTAField;
        
        private string dS_NEXTEL_MOTORISTAField;
        
        private string dS_APELIDO_MOTORISTAField;
        
        private string dS_PAIS_MOTORISTAField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CPF_MOTORISTA {
            get {
                return this.nU_CPF_MOTORISTAField;
            }
            set {
                this.nU_CPF_MOTORISTAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_TELEFONE_MOTORISTA {
            get {
                return this.nU_TELEFONE_MOTORISTAField;
            }
            set {
                this.nU_TELEFONE_MOTORISTAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_NOME_MOTORISTA {
            get {
                return this.dS_NOME_MOTORISTAField;
            }
            set {
                this.dS_NOME_MOTORISTAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_NEXTEL_MOTORISTA {
            get {
                return this.dS_NEXTEL_MOTORISTAField;
            }
            set {
                this.dS_NEXTEL_MOTORISTAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_APELIDO_MOTORISTA {
            get {
                return this.dS_APELIDO_MOTORISTAField;
            }
            set {
                this.dS_APELIDO_MOTORISTAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PAIS_MOTORISTA {
            get {
                return this.dS_PAIS_MOTORISTAField;
            }
            set {
                this.dS_PAIS_MOTORISTAField = value;
            }
        }
    }
}
