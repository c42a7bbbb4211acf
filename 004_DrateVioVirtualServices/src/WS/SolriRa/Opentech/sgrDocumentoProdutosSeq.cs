namespace DrateVio.Virtual.Services.WS.SolriRa.Opentech {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrDocumentoProdutosSeq {
        
        private string nrDocField;
        
        private int tpDocField;
        
        private decimal valorDocField;
        
        private int tpOperacaoField;
        
        private System.DateTime dtPrevistaField;

        private string dtPrevistaSaidaField;
        
        private int cdCidField;
        
        private string dsRuaField;
        
        private string nrRuaField;

        private string complementoRuaField;

        private string dsBairroField;
        
        private string nrCepField;
        
        private string nrFone1Field;
        
        private string nrFone2Field;
        
        private int cdEmbarcadorField;

        private string nrCnpjCpfEmitenteField;

        private string nrCnpjCpfEmitenteSequenciaField;

        private float latitudeField;
        
        private float longitudeField;
        
        private string dsNomeField;
        
        private int qtVolumesField;
        
        private int qtPecasField;
        
        private string nrLacreSIFField;
        
        private string nrLacreArmadorField;
        
        private string dsNavioField;
        
        private string dsSiglaOrigField;
        
        private string dsSiglaDestField;
        
        private int flRegiaoField;
        
        private string nrControleCliente1Field;
        
        private string nrControleCliente2Field;
        
        private string nrControleCliente3Field;
        
        private sgrProduto[] produtosField;
        
        /// <remarks/>
        public string nrDoc {
            get {
                return this.nrDocField;
            }
            set {
                this.nrDocField = value;
            }
        }
        
        /// <remarks/>
        public int tpDoc {
            get {
                return this.tpDocField;
            }
            set {
                this.tpDocField = value;
            }
        }
        
        /// <remarks/>
        public decimal valorDoc {
            get {
                return this.valorDocField;
            }
            set {
                this.valorDocField = value;
            }
        }
        
        /// <remarks/>
        public int tpOperacao {
            get {
                return this.tpOperacaoField;
            }
            set {
                this.tpOperacaoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime dtPrevista {
            get {
                return this.dtPrevistaField;
            }
            set {
                this.dtPrevistaField = value;
            }
        }
        
        /// <remarks/>
        public string dtPrevistaSaida {
            get {
                return this.dtPrevistaSaidaField;
            }
            set {
                this.dtPrevistaSaidaField = value;
            }
        }
        
        /// <remarks/>
        public int cdCid {
            get {
                return this.cdCidField;
            }
            set {
                this.cdCidField = value;
            }
        }
        
        /// <remarks/>
        public string dsRua {
            get {
                return this.dsRuaField;
            }
            set {
                this.dsRuaField = value;
            }
        }
        
        /// <remarks/>
        public string nrRua {
            get {
                return this.nrRuaField;
            }
            set {
                this.nrRuaField = value;
            }
        }
        
        /// <remarks/>
        public string complementoRua {
            get {
                return this.complementoRuaField;
            }
            set {
                this.complementoRuaField = value;
            }
        }
        
        /// <remarks/>
        public string dsBairro {
            get {
                return this.dsBairroField;
            }
            set {
                this.dsBairroField = value;
            }
        }
        
        /// <remarks/>
        public string nrCep {
            get {
                return this.nrCepField;
            }
            set {
                this.nrCepField = value;
            }
        }
        
        /// <remarks/>
        public string nrFone1 {
            get {
                return this.nrFone1Field;
            }
            set {
                this.nrFone1Field = value;
            }
        }
        
        /// <remarks/>
        public string nrFone2 {
            get {
                return this.nrFone2Field;
            }
            set {
                this.nrFone2Field = value;
            }
        }
        
        /// <remarks/>
        public int cdEmbarcador {
            get {
                return this.cdEmbarcadorField;
            }
            set {
                this.cdEmbarcadorField = value;
            }
        }
        
        /// <remarks/>
        public string nrCnpjCpfEmitente {
            get {
                return this.nrCnpjCpfEmitenteField;
            }
            set {
                this.nrCnpjCpfEmitenteField = value;
            }
        }
        
        /// <remarks/>
        public string nrCnpjCpfEmitenteSequencia {
            get {
                return this.nrCnpjCpfEmitenteSequenciaField;
            }
            set {
                this.nrCnpjCpfEmitenteSequenciaField = value;
            }
        }

        /// <remarks/>
        public float Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        public float Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        public string dsNome {
            get {
                return this.dsNomeField;
            }
            set {
                this.dsNomeField = value;
            }
        }
        
        /// <remarks/>
        public int qtVolumes {
            get {
                return this.qtVolumesField;
            }
            set {
                this.qtVolumesField = value;
            }
        }
        
        /// <remarks/>
        public int qtPecas {
            get {
                return this.qtPecasField;
            }
            set {
                this.qtPecasField = value;
            }
        }
        
        /// <remarks/>
        public string nrLacreSIF {
            get {
                return this.nrLacreSIFField;
            }
            set {
                this.nrLacreSIFField = value;
            }
        }
        
        /// <remarks/>
        public string nrLacreArmador {
            get {
                return this.nrLacreArmadorField;
            }
            set {
                this.nrLacreArmadorField = value;
            }
        }
        
        /// <remarks/>
        public string dsNavio {
            get {
                return this.dsNavioField;
            }
            set {
                this.dsNavioField = value;
            }
        }
        
        /// <remarks/>
        public string dsSiglaOrig {
            get {
                return this.dsSiglaOrigField;
            }
            set {
                this.dsSiglaOrigField = value;
            }
        }
        
        /// <remarks/>
        public string dsSiglaDest {
            get {
                return this.dsSiglaDestField;
            }
            set {
                this.dsSiglaDestField = value;
            }
        }
        
        /// <remarks/>
        public int flRegiao {
            get {
                return this.flRegiaoField;
            }
            set {
                this.flRegiaoField = value;
            }
        }
        
        /// <remarks/>
        public string nrControleCliente1 {
            get {
                return this.nrControleCliente1Field;
            }
            set {
                this.nrControleCliente1Field = value;
            }
        }
        
        /// <remarks/>
        public string nrControleCliente2 {
            get {
                return this.nrControleCliente2Field;
            }
            set {
                this.nrControleCliente2Field = value;
            }
        }
        
        /// <remarks/>
        public string nrControleCliente3 {
            get {
                return this.nrControleCliente3Field;
            }
            set {
                this.nrControleCliente3Field = value;
            }
        }
        
        /// <remarks/>
        public sgrProduto[] produtos {
            get {
                return this.produtosField;
            }
            set {
                this.produtosField = value;
            }
        }
    }
}
