namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarViagensRequestSituacaoViagem {
        
        private bool emAbertoField;
        
        private bool agendadaField;
        
        private bool programadaField;
        
        private bool emAndamentoField;
        
        private bool canceladaField;
        
        private bool encerradaField;
        
        public ConsultarViagensRequestSituacaoViagem() {
            this.emAbertoField = true;
            this.agendadaField = true;
            this.programadaField = true;
            this.emAndamentoField = true;
            this.canceladaField = true;
            this.encerradaField = true;
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EmAberto {
            get {
                return this.emAbertoField;
            }
            set {
                this.emAbertoField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Agendada {
            get {
                return this.agendadaField;
            }
            set {
                this.agendadaField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Programada {
            get {
                return this.programadaField;
            }
            set {
                this.programadaField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EmAndamento {
            get {
                return this.emAndamentoField;
            }
            set {
                this.emAndamentoField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Cancelada {
            get {
                return this.canceladaField;
            }
            set {
                this.canceladaField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Encerrada {
            get {
                return this.encerradaField;
            }
            set {
                this.encerradaField = value;
            }
        }
    }
}
