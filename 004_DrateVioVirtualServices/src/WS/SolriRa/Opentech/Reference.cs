namespace DrateVio.Virtual.Services.WS.SolriRa.Opentech {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrDocumento {
        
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
        
        private float latitudeField;
        
        private float longitudeField;
        
        private string dsNomeField;
        
        private int qtVolumesField;
        
        private int qtPecasField;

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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrDestinatariosCliente {
        
        private string strFlTipoPessoaField;
        
        private string strnrCGCCPFField;
        
        private string strRazaoSocialField;
        
        private string strNomeDestinatarioField;

        private int cdCidadeField;
        
        private string strEnderecoField;
        
        private string cdNrRuaField;
        
        private string strComplementoEnderecoField;
        
        private string strBairroField;
        
        private string strCEPField;
        
        private string strFoneField;
        
        private string strEmailField;
        
        private string strObservacoesField;
        
        private double vlLatField;
        
        private double vlLongField;
        
        private int cdPaisField;
        
        private System.DateTime dtHoraInicioJanelaField;
        
        private System.DateTime dtHoraFimJanelaField;

        private int cdTipoDestinatarioField;
        
        private string strSiglaField;

        /// <remarks/>
        public string strFlTipoPessoa {
            get {
                return this.strFlTipoPessoaField;
            }
            set {
                this.strFlTipoPessoaField = value;
            }
        }
        
        /// <remarks/>
        public string strnrCGCCPF {
            get {
                return this.strnrCGCCPFField;
            }
            set {
                this.strnrCGCCPFField = value;
            }
        }
        
        /// <remarks/>
        public string strRazaoSocial {
            get {
                return this.strRazaoSocialField;
            }
            set {
                this.strRazaoSocialField = value;
            }
        }
        
        /// <remarks/>
        public string strNomeDestinatario {
            get {
                return this.strNomeDestinatarioField;
            }
            set {
                this.strNomeDestinatarioField = value;
            }
        }
        
        /// <remarks/>
        public int cdCidade {
            get {
                return this.cdCidadeField;
            }
            set {
                this.cdCidadeField = value;
            }
        }
        
        /// <remarks/>
        public string strEndereco {
            get {
                return this.strEnderecoField;
            }
            set {
                this.strEnderecoField = value;
            }
        }
        
        /// <remarks/>
        public string cdNrRua {
            get {
                return this.cdNrRuaField;
            }
            set {
                this.cdNrRuaField = value;
            }
        }
        
        /// <remarks/>
        public string strComplementoEndereco {
            get {
                return this.strComplementoEnderecoField;
            }
            set {
                this.strComplementoEnderecoField = value;
            }
        }
        
        /// <remarks/>
        public string strBairro {
            get {
                return this.strBairroField;
            }
            set {
                this.strBairroField = value;
            }
        }
        
        /// <remarks/>
        public string strCEP {
            get {
                return this.strCEPField;
            }
            set {
                this.strCEPField = value;
            }
        }
        
        /// <remarks/>
        public string strFone {
            get {
                return this.strFoneField;
            }
            set {
                this.strFoneField = value;
            }
        }
        
        /// <remarks/>
        public string strEmail {
            get {
                return this.strEmailField;
            }
            set {
                this.strEmailField = value;
            }
        }
        
        /// <remarks/>
        public string strObservacoes {
            get {
                return this.strObservacoesField;
            }
            set {
                this.strObservacoesField = value;
            }
        }
        
        /// <remarks/>
        public double vlLat {
            get {
                return this.vlLatField;
            }
            set {
                this.vlLatField = value;
            }
        }
        
        /// <remarks/>
        public double vlLong {
            get {
                return this.vlLongField;
            }
            set {
                this.vlLongField = value;
            }
        }
        
        /// <remarks/>
        public int cdPais {
            get {
                return this.cdPaisField;
            }
            set {
                this.cdPaisField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime dtHoraInicioJanela {
            get {
                return this.dtHoraInicioJanelaField;
            }
            set {
                this.dtHoraInicioJanelaField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime dtHoraFimJanela {
            get {
                return this.dtHoraFimJanelaField;
            }
            set {
                this.dtHoraFimJanelaField = value;
            }
        }

        /// <remarks/>
        public int cdTipoDestinatario {
            get {
                return this.cdTipoDestinatarioField;
            }
            set {
                this.cdTipoDestinatarioField = value;
            }
        }
        
        /// <remarks/>
        public string strSigla {
            get {
                return this.strSiglaField;
            }
            set {
                this.strSiglaField = value;
            }
        }
    }
}
