namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarViagensRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private ConsultarViagensRequestPeriodoEmbarque periodoEmbarqueField;
        
        private ConsultarViagensRequestPeriodoEntrega periodoEntregaField;
        
        private string rNTRCField;
        
        private string numeroViagemField;
        
        private string cPFMotoristaField;
        
        private string placaVeiculoField;
        
        private ConsultarViagensRequestOrigemRota origemRotaField;
        
        private ConsultarViagensRequestDestinoRota destinoRotaField;
        
        private ConsultarViagensRequestSituacaoViagem situacaoViagemField;
        
        private string documentoRefField;
        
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
        
        public ConsultarViagensRequestPeriodoEmbarque PeriodoEmbarque {
            get {
                return this.periodoEmbarqueField;
            }
            set {
                this.periodoEmbarqueField = value;
            }
        }
        
        public ConsultarViagensRequestPeriodoEntrega PeriodoEntrega {
            get {
                return this.periodoEntregaField;
            }
            set {
                this.periodoEntregaField = value;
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
        
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        public string CPFMotorista {
            get {
                return this.cPFMotoristaField;
            }
            set {
                this.cPFMotoristaField = value;
            }
        }
        
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        public ConsultarViagensRequestOrigemRota OrigemRota {
            get {
                return this.origemRotaField;
            }
            set {
                this.origemRotaField = value;
            }
        }
        
        public ConsultarViagensRequestDestinoRota DestinoRota {
            get {
                return this.destinoRotaField;
            }
            set {
                this.destinoRotaField = value;
            }
        }
        
        public ConsultarViagensRequestSituacaoViagem SituacaoViagem {
            get {
                return this.situacaoViagemField;
            }
            set {
                this.situacaoViagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DocumentoRef {
            get {
                return this.documentoRefField;
            }
            set {
                this.documentoRefField = value;
            }
        }
    }
}
