namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfAPISUL_RETORNOSetSMPNovoVIAGENSVIAGEMRETORNOSRETORNORETORNO {
        
        private string cD_RESULTADOField;
        
        private string dS_MENSAGEMField;
        
        private string dS_SALVOField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CD_RESULTADO {
            get {
                return this.cD_RESULTADOField;
            }
            set {
                this.cD_RESULTADOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_MENSAGEM {
            get {
                return this.dS_MENSAGEMField;
            }
            set {
                this.dS_MENSAGEMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_SALVO {
            get {
                return this.dS_SALVOField;
            }
            set {
                this.dS_SALVOField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetSMPNovoResultERROS {
        
        private SetSMPNovoResultERROSEVENTO[] eVENTOField;
        
        private decimal quantidadeField;
        
        private bool quantidadeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EVENTO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public SetSMPNovoResultERROSEVENTO[] EVENTO {
            get {
                return this.eVENTOField;
            }
            set {
                this.eVENTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Quantidade {
            get {
                return this.quantidadeField;
            }
            set {
                this.quantidadeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantidadeSpecified {
            get {
                return this.quantidadeFieldSpecified;
            }
            set {
                this.quantidadeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetSMPNovoResultERROSEVENTO {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetSMPNovoResultAVISOS {
        
        private SetSMPNovoResultAVISOSEVENTO[] eVENTOField;
        
        private decimal quantidadeField;
        
        private bool quantidadeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EVENTO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public SetSMPNovoResultAVISOSEVENTO[] EVENTO {
            get {
                return this.eVENTOField;
            }
            set {
                this.eVENTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Quantidade {
            get {
                return this.quantidadeField;
            }
            set {
                this.quantidadeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantidadeSpecified {
            get {
                return this.quantidadeFieldSpecified;
            }
            set {
                this.quantidadeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetSMPNovoResultAVISOSEVENTO {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class objPreSMPVIAGENSVIAGEM {
        
        private decimal cD_CLIENTEField;
        
        private decimal cD_TIPO_OPERACAOField;
        
        private bool cD_TIPO_OPERACAOFieldSpecified;
        
        private decimal nU_CNPJ_TRANSPORTADORAField;
        
        private string dS_DOC_CONTROLEField;
        
        private string dS_OBSERVACAOField;
        
        private string dS_PLACA_CAVALOField;
        
        private string dS_PLACA_CARRETAField;
        
        private objPreSMPVIAGENSVIAGEMDS_PERFIL_CAVALO dS_PERFIL_CAVALOField;
        
        private bool dS_PERFIL_CAVALOFieldSpecified;
        
        private string dS_APELIDO_LOCAL_SAIDAField;
        
        private string dS_CIDADE_SAIDAField;
        
        private string dS_UF_CIDADE_SAIDAField;
        
        private string dS_PAIS_CIDADE_SAIDAField;
        
        private string dS_LOCAL_SAIDAField;
        
        private decimal nU_CNPJ_SAIDAField;
        
        private bool nU_CNPJ_SAIDAFieldSpecified;
        
        private string dS_ENDERECO_SAIDAField;
        
        private decimal dS_ENDERECONUM_SAIDAField;
        
        private bool dS_ENDERECONUM_SAIDAFieldSpecified;
        
        private decimal nUM_LATITUDE_LOCAL_SAIDAField;
        
        private bool nUM_LATITUDE_LOCAL_SAIDAFieldSpecified;
        
        private decimal nUM_LONGITUDE_LOCAL_SAIDAField;
        
        private bool nUM_LONGITUDE_LOCAL_SAIDAFieldSpecified;
        
        private string dS_CEP_SAIDAField;
        
        private string dS_APELIDO_LOCAL_CHEGADAField;
        
        private string dS_CIDADE_CHEGADAField;
        
        private string dS_UF_CIDADE_CHEGADAField;
        
        private string dS_PAIS_CIDADE_CHEGADAField;
        
        private string dS_LOCAL_CHEGADAField;
        
        private decimal nU_CNPJ_CHEGADAField;
        
        private bool nU_CNPJ_CHEGADAFieldSpecified;
        
        private string dS_ENDERECO_CHEGADAField;
        
        private decimal dS_ENDERECONUM_CHEGADAField;
        
        private bool dS_ENDERECONUM_CHEGADAFieldSpecified;
        
        private decimal nUM_LATITUDE_LOCAL_CHEGADAField;
        
        private bool nUM_LATITUDE_LOCAL_CHEGADAFieldSpecified;
        
        private decimal nUM_LONGITUDE_LOCAL_CHEGADAField;
        
        private bool nUM_LONGITUDE_LOCAL_CHEGADAFieldSpecified;
        
        private string dS_CEP_CHEGADAField;
        
        private string dS_DATA_VIAGEMField;
        
        private string dS_HORA_VIAGEMField;
        
        private string dS_DATA_FIM_VIAGEMField;
        
        private string dS_HORA_FIM_VIAGEMField;
        
        private ArrayOfAPISUL_SetPreSMPVIAGENSVIAGEMCARGASCARGACARGA[] cARGASField;
        
        private ArrayOfAPISUL_SetPreSMPVIAGENSVIAGEMMOTORISTASMOTORISTAMOTORISTA[] mOTORISTASField;
        
        private ArrayOfAPISUL_SetPreSMPVIAGENSVIAGEMINFO_PREVISOESINFO_PREVISAOINFO_PREVISAO[] iNFO_PREVISOESField;
        
        private ArrayOfAPISUL_SetPreSMPVIAGENSVIAGEMINFO_REALIZADOSINFO_REALIZADOINFO_REALIZADO[] iNFO_REALIZADOSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal CD_CLIENTE {
            get {
                return this.cD_CLIENTEField;
            }
            set {
                this.cD_CLIENTEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal CD_TIPO_OPERACAO {
            get {
                return this.cD_TIPO_OPERACAOField;
            }
            set {
                this.cD_TIPO_OPERACAOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CD_TIPO_OPERACAOSpecified {
            get {
                return this.cD_TIPO_OPERACAOFieldSpecified;
            }
            set {
                this.cD_TIPO_OPERACAOFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal NU_CNPJ_TRANSPORTADORA {
            get {
                return this.nU_CNPJ_TRANSPORTADORAField;
            }
            set {
                this.nU_CNPJ_TRANSPORTADORAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_DOC_CONTROLE {
            get {
                return this.dS_DOC_CONTROLEField;
            }
            set {
                this.dS_DOC_CONTROLEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string DS_OBSERVACAO {
            get {
                return this.dS_OBSERVACAOField;
            }
            set {
                this.dS_OBSERVACAOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PLACA_CAVALO {
            get {
                return this.dS_PLACA_CAVALOField;
            }
            set {
                this.dS_PLACA_CAVALOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PLACA_CARRETA {
            get {
                return this.dS_PLACA_CARRETAField;
            }
            set {
                this.dS_PLACA_CARRETAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objPreSMPVIAGENSVIAGEMDS_PERFIL_CAVALO DS_PERFIL_CAVALO {
            get {
                return this.dS_PERFIL_CAVALOField;
            }
            set {
                this.dS_PERFIL_CAVALOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DS_PERFIL_CAVALOSpecified {
            get {
                return this.dS_PERFIL_CAVALOFieldSpecified;
            }
            set {
                this.dS_PERFIL_CAVALOFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_APELIDO_LOCAL_SAIDA {
            get {
                return this.dS_APELIDO_LOCAL_SAIDAField;
            }
            set {
                this.dS_APELIDO_LOCAL_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CIDADE_SAIDA {
            get {
                return this.dS_CIDADE_SAIDAField;
            }
            set {
                this.dS_CIDADE_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_UF_CIDADE_SAIDA {
            get {
                return this.dS_UF_CIDADE_SAIDAField;
            }
            set {
                this.dS_UF_CIDADE_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PAIS_CIDADE_SAIDA {
            get {
                return this.dS_PAIS_CIDADE_SAIDAField;
            }
            set {
                this.dS_PAIS_CIDADE_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_LOCAL_SAIDA {
            get {
                return this.dS_LOCAL_SAIDAField;
            }
            set {
                this.dS_LOCAL_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal NU_CNPJ_SAIDA {
            get {
                return this.nU_CNPJ_SAIDAField;
            }
            set {
                this.nU_CNPJ_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NU_CNPJ_SAIDASpecified {
            get {
                return this.nU_CNPJ_SAIDAFieldSpecified;
            }
            set {
                this.nU_CNPJ_SAIDAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_ENDERECO_SAIDA {
            get {
                return this.dS_ENDERECO_SAIDAField;
            }
            set {
                this.dS_ENDERECO_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal DS_ENDERECONUM_SAIDA {
            get {
                return this.dS_ENDERECONUM_SAIDAField;
            }
            set {
                this.dS_ENDERECONUM_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DS_ENDERECONUM_SAIDASpecified {
            get {
                return this.dS_ENDERECONUM_SAIDAFieldSpecified;
            }
            set {
                this.dS_ENDERECONUM_SAIDAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal NUM_LATITUDE_LOCAL_SAIDA {
            get {
                return this.nUM_LATITUDE_LOCAL_SAIDAField;
            }
            set {
                this.nUM_LATITUDE_LOCAL_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NUM_LATITUDE_LOCAL_SAIDASpecified {
            get {
                return this.nUM_LATITUDE_LOCAL_SAIDAFieldSpecified;
            }
            set {
                this.nUM_LATITUDE_LOCAL_SAIDAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal NUM_LONGITUDE_LOCAL_SAIDA {
            get {
                return this.nUM_LONGITUDE_LOCAL_SAIDAField;
            }
            set {
                this.nUM_LONGITUDE_LOCAL_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NUM_LONGITUDE_LOCAL_SAIDASpecified {
            get {
                return this.nUM_LONGITUDE_LOCAL_SAIDAFieldSpecified;
            }
            set {
                this.nUM_LONGITUDE_LOCAL_SAIDAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CEP_SAIDA {
            get {
                return this.dS_CEP_SAIDAField;
            }
            set {
                this.dS_CEP_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_APELIDO_LOCAL_CHEGADA {
            get {
                return this.dS_APELIDO_LOCAL_CHEGADAField;
            }
            set {
                this.dS_APELIDO_LOCAL_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CIDADE_CHEGADA {
            get {
                return this.dS_CIDADE_CHEGADAField;
            }
            set {
                this.dS_CIDADE_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_UF_CIDADE_CHEGADA {
            get {
                return this.dS_UF_CIDADE_CHEGADAField;
            }
            set {
                this.dS_UF_CIDADE_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string DS_PAIS_CIDADE_CHEGADA {
            get {
                return this.dS_PAIS_CIDADE_CHEGADAField;
            }
            set {
                this.dS_PAIS_CIDADE_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_LOCAL_CHEGADA {
            get {
                return this.dS_LOCAL_CHEGADAField;
            }
            set {
                this.dS_LOCAL_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal NU_CNPJ_CHEGADA {
            get {
                return this.nU_CNPJ_CHEGADAField;
            }
            set {
                this.nU_CNPJ_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NU_CNPJ_CHEGADASpecified {
            get {
                return this.nU_CNPJ_CHEGADAFieldSpecified;
            }
            set {
                this.nU_CNPJ_CHEGADAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_ENDERECO_CHEGADA {
            get {
                return this.dS_ENDERECO_CHEGADAField;
            }
            set {
                this.dS_ENDERECO_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal DS_ENDERECONUM_CHEGADA {
            get {
                return this.dS_ENDERECONUM_CHEGADAField;
            }
            set {
                this.dS_ENDERECONUM_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DS_ENDERECONUM_CHEGADASpecified {
            get {
                return this.dS_ENDERECONUM_CHEGADAFieldSpecified;
            }
            set {
                this.dS_ENDERECONUM_CHEGADAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal NUM_LATITUDE_LOCAL_CHEGADA {
            get {
                return this.nUM_LATITUDE_LOCAL_CHEGADAField;
            }
            set {
                this.nUM_LATITUDE_LOCAL_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NUM_LATITUDE_LOCAL_CHEGADASpecified {
            get {
                return this.nUM_LATITUDE_LOCAL_CHEGADAFieldSpecified;
            }
            set {
                this.nUM_LATITUDE_LOCAL_CHEGADAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal NUM_LONGITUDE_LOCAL_CHEGADA {
            get {
                return this.nUM_LONGITUDE_LOCAL_CHEGADAField;
            }
            set {
                this.nUM_LONGITUDE_LOCAL_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NUM_LONGITUDE_LOCAL_CHEGADASpecified {
            get {
                return this.nUM_LONGITUDE_LOCAL_CHEGADAFieldSpecified;
            }
            set {
                this.nUM_LONGITUDE_LOCAL_CHEGADAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CEP_CHEGADA {
            get {
                return this.dS_CEP_CHEGADAField;
            }
            set {
                this.dS_CEP_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_DATA_VIAGEM {
            get {
                return this.dS_DATA_VIAGEMField;
            }
            set {
                this.dS_DATA_VIAGEMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_HORA_VIAGEM {
            get {
                return this.dS_HORA_VIAGEMField;
            }
            set {
                this.dS_HORA_VIAGEMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_DATA_FIM_VIAGEM {
            get {
                return this.dS_DATA_FIM_VIAGEMField;
            }
            set {
                this.dS_DATA_FIM_VIAGEMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_HORA_FIM_VIAGEM {
            get {
                return this.dS_HORA_FIM_VIAGEMField;
            }
            set {
                this.dS_HORA_FIM_VIAGEMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CARGA", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ArrayOfAPISUL_SetPreSMPVIAGENSVIAGEMCARGASCARGACARGA[] CARGAS {
            get {
                return this.cARGASField;
            }
            set {
                this.cARGASField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MOTORISTA", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ArrayOfAPISUL_SetPreSMPVIAGENSVIAGEMMOTORISTASMOTORISTAMOTORISTA[] MOTORISTAS {
            get {
                return this.mOTORISTASField;
            }
            set {
                this.mOTORISTASField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("INFO_PREVISAO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ArrayOfAPISUL_SetPreSMPVIAGENSVIAGEMINFO_PREVISOESINFO_PREVISAOINFO_PREVISAO[] INFO_PREVISOES {
            get {
                return this.iNFO_PREVISOESField;
            }
            set {
                this.iNFO_PREVISOESField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("INFO_REALIZADO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ArrayOfAPISUL_SetPreSMPVIAGENSVIAGEMINFO_REALIZADOSINFO_REALIZADOINFO_REALIZADO[] INFO_REALIZADOS {
            get {
                return this.iNFO_REALIZADOSField;
            }
            set {
                this.iNFO_REALIZADOSField = value;
            }
        }
    }
}
