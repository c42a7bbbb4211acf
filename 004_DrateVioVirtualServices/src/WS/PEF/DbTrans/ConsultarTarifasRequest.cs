namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarTarifasRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private int codigoRotaField;
        
        private string qtdeEixosField;
        
        private TipoRodagemType tipoRodagemField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public int IdClienteResponsavel {
            get {
                return this.idClienteResponsavelField;
            }
            set {
                this.idClienteResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified {
            get {
                return this.idClienteResponsavelFieldSpecified;
            }
            set {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }
        
        public int CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string QtdeEixos {
            get {
                return this.qtdeEixosField;
            }
            set {
                this.qtdeEixosField = value;
            }
        }
        
        public TipoRodagemType TipoRodagem {
            get {
                return this.tipoRodagemField;
            }
            set {
                this.tipoRodagemField = value;
            }
        }
    }
}
