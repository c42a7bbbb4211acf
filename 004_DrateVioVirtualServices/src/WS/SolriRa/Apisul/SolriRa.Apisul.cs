namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfAPISUL_SetSMPNovoVIAGENSVIAGEMCARGASCARGACARGA {
        
        private string cD_PONTO_CARGAField;
        
        private string cD_PONTO_DESCARGAField;
        
        private System.Nullable<decimal> cD_PROJETO_CARGAField;
        
        private string dS_PROJETO_CARGAField;
        
        private string dS_MERCADORIA_CARGAField;
        
        private string dS_DOCUMENTO_CARGAField;
        
        private decimal nU_VALOR_CARGAField;
        
        private decimal nU_PESO_CARGAField;
        
        private string dS_REMETENTEField;
        
        private string nU_CNPJ_REMETENTEField;
        
        private string nU_TEMPO_CARGAField;
        
        private string dS_CIDADE_CARGAField;
        
        private string nU_CODIGO_IBGE_CIDADE_CARGAField;
        
        private string dS_UF_CIDADE_CARGAField;
        
        private string dS_PAIS_CIDADE_CARGAField;
        
        private string dS_CEP_CARGAField;
        
        private string dS_LOCAL_CARGAField;
        
        private string nU_CNPJ_CARGAField;
        
        private string dS_APELIDO_LOCAL_CARGAField;
        
        private string dS_ENDERECO_CHEGADAField;
        
        private string dS_ENDERECONUM_CHEGADAField;
        
        private string jANELA_HORA_INI_CARGAField;
        
        private string jANELA_HORA_FIM_CARGAField;
        
        private string jANELA_DATA_INI_CARGAField;
        
        private string jANELA_DATA_FIM_CARGAField;
        
        private string jANELA_OBS_CARGAField;
        
        private string nU_TEMPO_DESCARGAField;
        
        private string dS_CIDADE_DESCARGAField;
        
        private string nU_CODIGO_IBGE_CIDADE_DESCARGAField;
        
        private string dS_UF_CIDADE_DESCARGAField;
        
        private string dS_PAIS_CIDADE_DESCARGAField;
        
        private string dS_CEP_DESCARGAField;
        
        private string dS_APELIDO_LOCAL_DESCARGAField;
        
        private string dS_LOCAL_DESCARGAField;
        
        private string nU_CNPJ_DESCARGAField;
        
        private string dS_ENDERECO_DESCARGAField;
        
        private string dS_ENDERECONUM_DESCARGAField;
        
        private string nUM_LATITUDE_LOCAL_DESCARGAField;
        
        private string nUM_LONGITUDE_LOCAL_DESCARGAField;
        
        private string dS_ENDERECO_CARGAField;
        
        private string dS_ENDERECONUM_CARGAField;
        
        private string nUM_LATITUDE_LOCAL_CARGAField;
        
        private string nUM_LONGITUDE_LOCAL_CARGAField;
        
        private string jANELA_HORA_INI_DESCARGAField;
        
        private string jANELA_HORA_FIM_DESCARGAField;
        
        private string jANELA_DATA_INI_DESCARGAField;
        
        private string jANELA_DATA_FIM_DESCARGAField;
        
        private string jANELA_OBS_DESCARGAField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CD_PONTO_CARGA {
            get {
                return this.cD_PONTO_CARGAField;
            }
            set {
                this.cD_PONTO_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CD_PONTO_DESCARGA {
            get {
                return this.cD_PONTO_DESCARGAField;
            }
            set {
                this.cD_PONTO_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<decimal> CD_PROJETO_CARGA {
            get {
                return this.cD_PROJETO_CARGAField;
            }
            set {
                this.cD_PROJETO_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PROJETO_CARGA {
            get {
                return this.dS_PROJETO_CARGAField;
            }
            set {
                this.dS_PROJETO_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_MERCADORIA_CARGA {
            get {
                return this.dS_MERCADORIA_CARGAField;
            }
            set {
                this.dS_MERCADORIA_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_DOCUMENTO_CARGA {
            get {
                return this.dS_DOCUMENTO_CARGAField;
            }
            set {
                this.dS_DOCUMENTO_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal NU_VALOR_CARGA {
            get {
                return this.nU_VALOR_CARGAField;
            }
            set {
                this.nU_VALOR_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal NU_PESO_CARGA {
            get {
                return this.nU_PESO_CARGAField;
            }
            set {
                this.nU_PESO_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_REMETENTE {
            get {
                return this.dS_REMETENTEField;
            }
            set {
                this.dS_REMETENTEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_REMETENTE {
            get {
                return this.nU_CNPJ_REMETENTEField;
            }
            set {
                this.nU_CNPJ_REMETENTEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_TEMPO_CARGA {
            get {
                return this.nU_TEMPO_CARGAField;
            }
            set {
                this.nU_TEMPO_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CIDADE_CARGA {
            get {
                return this.dS_CIDADE_CARGAField;
            }
            set {
                this.dS_CIDADE_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CODIGO_IBGE_CIDADE_CARGA {
            get {
                return this.nU_CODIGO_IBGE_CIDADE_CARGAField;
            }
            set {
                this.nU_CODIGO_IBGE_CIDADE_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_UF_CIDADE_CARGA {
            get {
                return this.dS_UF_CIDADE_CARGAField;
            }
            set {
                this.dS_UF_CIDADE_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PAIS_CIDADE_CARGA {
            get {
                return this.dS_PAIS_CIDADE_CARGAField;
            }
            set {
                this.dS_PAIS_CIDADE_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CEP_CARGA {
            get {
                return this.dS_CEP_CARGAField;
            }
            set {
                this.dS_CEP_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_LOCAL_CARGA {
            get {
                return this.dS_LOCAL_CARGAField;
            }
            set {
                this.dS_LOCAL_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_CARGA {
            get {
                return this.nU_CNPJ_CARGAField;
            }
            set {
                this.nU_CNPJ_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_APELIDO_LOCAL_CARGA {
            get {
                return this.dS_APELIDO_LOCAL_CARGAField;
            }
            set {
                this.dS_APELIDO_LOCAL_CARGAField = value;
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
        public string DS_ENDERECONUM_CHEGADA {
            get {
                return this.dS_ENDERECONUM_CHEGADAField;
            }
            set {
                this.dS_ENDERECONUM_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JANELA_HORA_INI_CARGA {
            get {
                return this.jANELA_HORA_INI_CARGAField;
            }
            set {
                this.jANELA_HORA_INI_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JANELA_HORA_FIM_CARGA {
            get {
                return this.jANELA_HORA_FIM_CARGAField;
            }
            set {
                this.jANELA_HORA_FIM_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JANELA_DATA_INI_CARGA {
            get {
                return this.jANELA_DATA_INI_CARGAField;
            }
            set {
                this.jANELA_DATA_INI_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JANELA_DATA_FIM_CARGA {
            get {
                return this.jANELA_DATA_FIM_CARGAField;
            }
            set {
                this.jANELA_DATA_FIM_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JANELA_OBS_CARGA {
            get {
                return this.jANELA_OBS_CARGAField;
            }
            set {
                this.jANELA_OBS_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_TEMPO_DESCARGA {
            get {
                return this.nU_TEMPO_DESCARGAField;
            }
            set {
                this.nU_TEMPO_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CIDADE_DESCARGA {
            get {
                return this.dS_CIDADE_DESCARGAField;
            }
            set {
                this.dS_CIDADE_DESCARGAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CODIGO_IBGE_CIDADE_DESCARGA {
            get {
                return this.nU_CODIGO_IBGE_CIDADE_DESCARGAField;
            }
            set {
                this.nU_CODIGO_IBGE_CIDADE_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_UF_CIDADE_DESCARGA {
            get {
                return this.dS_UF_CIDADE_DESCARGAField;
            }
            set {
                this.dS_UF_CIDADE_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PAIS_CIDADE_DESCARGA {
            get {
                return this.dS_PAIS_CIDADE_DESCARGAField;
            }
            set {
                this.dS_PAIS_CIDADE_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CEP_DESCARGA {
            get {
                return this.dS_CEP_DESCARGAField;
            }
            set {
                this.dS_CEP_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_APELIDO_LOCAL_DESCARGA {
            get {
                return this.dS_APELIDO_LOCAL_DESCARGAField;
            }
            set {
                this.dS_APELIDO_LOCAL_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_LOCAL_DESCARGA {
            get {
                return this.dS_LOCAL_DESCARGAField;
            }
            set {
                this.dS_LOCAL_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_DESCARGA {
            get {
                return this.nU_CNPJ_DESCARGAField;
            }
            set {
                this.nU_CNPJ_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_ENDERECO_DESCARGA {
            get {
                return this.dS_ENDERECO_DESCARGAField;
            }
            set {
                this.dS_ENDERECO_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_ENDERECONUM_DESCARGA {
            get {
                return this.dS_ENDERECONUM_DESCARGAField;
            }
            set {
                this.dS_ENDERECONUM_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NUM_LATITUDE_LOCAL_DESCARGA {
            get {
                return this.nUM_LATITUDE_LOCAL_DESCARGAField;
            }
            set {
                this.nUM_LATITUDE_LOCAL_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NUM_LONGITUDE_LOCAL_DESCARGA {
            get {
                return this.nUM_LONGITUDE_LOCAL_DESCARGAField;
            }
            set {
                this.nUM_LONGITUDE_LOCAL_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_ENDERECO_CARGA {
            get {
                return this.dS_ENDERECO_CARGAField;
            }
            set {
                this.dS_ENDERECO_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_ENDERECONUM_CARGA {
            get {
                return this.dS_ENDERECONUM_CARGAField;
            }
            set {
                this.dS_ENDERECONUM_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NUM_LATITUDE_LOCAL_CARGA {
            get {
                return this.nUM_LATITUDE_LOCAL_CARGAField;
            }
            set {
                this.nUM_LATITUDE_LOCAL_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NUM_LONGITUDE_LOCAL_CARGA {
            get {
                return this.nUM_LONGITUDE_LOCAL_CARGAField;
            }
            set {
                this.nUM_LONGITUDE_LOCAL_CARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JANELA_HORA_INI_DESCARGA {
            get {
                return this.jANELA_HORA_INI_DESCARGAField;
            }
            set {
                this.jANELA_HORA_INI_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JANELA_HORA_FIM_DESCARGA {
            get {
                return this.jANELA_HORA_FIM_DESCARGAField;
            }
            set {
                this.jANELA_HORA_FIM_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JANELA_DATA_INI_DESCARGA {
            get {
                return this.jANELA_DATA_INI_DESCARGAField;
            }
            set {
                this.jANELA_DATA_INI_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JANELA_DATA_FIM_DESCARGA {
            get {
                return this.jANELA_DATA_FIM_DESCARGAField;
            }
            set {
                this.jANELA_DATA_FIM_DESCARGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JANELA_OBS_DESCARGA {
            get {
                return this.jANELA_OBS_DESCARGAField;
            }
            set {
                this.jANELA_OBS_DESCARGAField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfAPISUL_SetSMPNovoVIAGENSVIAGEMPASSAGENS_PARADASPASSAGEM_PARADAPASSAGEM_PARADA {
        
        private string dS_CIDADE_PONTOField;
        
        private string nU_CODIGO_IBGE_CIDADE_PONTOField;
        
        private string dS_UF_CIDADE_PONTOField;
        
        private string dS_PAIS_CIDADE_PONTOField;
        
        private string dS_CEP_PONTOField;
        
        private string nU_CNPJ_PONTOField;
        
        private string dS_LOCAL_PONTOField;
        
        private string dS_APELIDO_LOCAL_PONTOField;
        
        private string dS_ENDERECO_PONTOField;
        
        private string dS_ENDERECONUM_PONTOField;
        
        private string nUM_LATITUDE_LOCAL_PONTOField;
        
        private string nUM_LONGITUDE_LOCAL_PONTOField;
        
        private ArrayOfAPISUL_SetSMPNovoVIAGENSVIAGEMPASSAGENS_PARADASPASSAGEM_PARADAPASSAGEM_PARADADS_EVENTO_PONTO dS_EVENTO_PONTOField;
        
        private string cD_FINALIDADE_PARADAField;
        
        private string dS_TEMPO_PARADAField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CIDADE_PONTO {
            get {
                return this.dS_CIDADE_PONTOField;
            }
            set {
                this.dS_CIDADE_PONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CODIGO_IBGE_CIDADE_PONTO {
            get {
                return this.nU_CODIGO_IBGE_CIDADE_PONTOField;
            }
            set {
                this.nU_CODIGO_IBGE_CIDADE_PONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_UF_CIDADE_PONTO {
            get {
                return this.dS_UF_CIDADE_PONTOField;
            }
            set {
                this.dS_UF_CIDADE_PONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PAIS_CIDADE_PONTO {
            get {
                return this.dS_PAIS_CIDADE_PONTOField;
            }
            set {
                this.dS_PAIS_CIDADE_PONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CEP_PONTO {
            get {
                return this.dS_CEP_PONTOField;
            }
            set {
                this.dS_CEP_PONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_PONTO {
            get {
                return this.nU_CNPJ_PONTOField;
            }
            set {
                this.nU_CNPJ_PONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_LOCAL_PONTO {
            get {
                return this.dS_LOCAL_PONTOField;
            }
            set {
                this.dS_LOCAL_PONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_APELIDO_LOCAL_PONTO {
            get {
                return this.dS_APELIDO_LOCAL_PONTOField;
            }
            set {
                this.dS_APELIDO_LOCAL_PONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_ENDERECO_PONTO {
            get {
                return this.dS_ENDERECO_PONTOField;
            }
            set {
                this.dS_ENDERECO_PONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_ENDERECONUM_PONTO {
            get {
                return this.dS_ENDERECONUM_PONTOField;
            }
            set {
                this.dS_ENDERECONUM_PONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NUM_LATITUDE_LOCAL_PONTO {
            get {
                return this.nUM_LATITUDE_LOCAL_PONTOField;
            }
            set {
                this.nUM_LATITUDE_LOCAL_PONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NUM_LONGITUDE_LOCAL_PONTO {
            get {
                return this.nUM_LONGITUDE_LOCAL_PONTOField;
            }
            set {
                this.nUM_LONGITUDE_LOCAL_PONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ArrayOfAPISUL_SetSMPNovoVIAGENSVIAGEMPASSAGENS_PARADASPASSAGEM_PARADAPASSAGEM_PARADADS_EVENTO_PONTO DS_EVENTO_PONTO {
            get {
                return this.dS_EVENTO_PONTOField;
            }
            set {
                this.dS_EVENTO_PONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CD_FINALIDADE_PARADA {
            get {
                return this.cD_FINALIDADE_PARADAField;
            }
            set {
                this.cD_FINALIDADE_PARADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_TEMPO_PARADA {
            get {
                return this.dS_TEMPO_PARADAField;
            }
            set {
                this.dS_TEMPO_PARADAField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfAPISUL_SetSMPNovoLocalizadoresLocalizadorLOCALIZADOR {
        
        private string nU_LOCALIZADORField;
        
        private decimal cD_FABRICANTEField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_LOCALIZADOR {
            get {
                return this.nU_LOCALIZADORField;
            }
            set {
                this.nU_LOCALIZADORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal CD_FABRICANTE {
            get {
                return this.cD_FABRICANTEField;
            }
            set {
                this.cD_FABRICANTEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetSMPNovoResult {
        
        private SetSMPNovoResultVIAGEM[] vIAGENSField;
        
        private SetSMPNovoResultERROS eRROSField;
        
        private SetSMPNovoResultAVISOS aVISOSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("VIAGEM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public SetSMPNovoResultVIAGEM[] VIAGENS {
            get {
                return this.vIAGENSField;
            }
            set {
                this.vIAGENSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SetSMPNovoResultERROS ERROS {
            get {
                return this.eRROSField;
            }
            set {
                this.eRROSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SetSMPNovoResultAVISOS AVISOS {
            get {
                return this.aVISOSField;
            }
            set {
                this.aVISOSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetSMPNovoResultVIAGEM {
        
        private string nU_POSICAO_VIAGEMField;
        
        private string cD_CLIENTEField;
        
        private string dS_DOC_CONTROLEField;
        
        private string nU_SMPField;
        
        private string nU_ANO_SMPField;
        
        private ArrayOfAPISUL_RETORNOSetSMPNovoVIAGENSVIAGEMRETORNOSRETORNORETORNO[] rETORNOSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_POSICAO_VIAGEM {
            get {
                return this.nU_POSICAO_VIAGEMField;
            }
            set {
                this.nU_POSICAO_VIAGEMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CD_CLIENTE {
            get {
                return this.cD_CLIENTEField;
            }
            set {
                this.cD_CLIENTEField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_SMP {
            get {
                return this.nU_SMPField;
            }
            set {
                this.nU_SMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_ANO_SMP {
            get {
                return this.nU_ANO_SMPField;
            }
            set {
                this.nU_ANO_SMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RETORNO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ArrayOfAPISUL_RETORNOSetSMPNovoVIAGENSVIAGEMRETORNOSRETORNORETORNO[] RETORNOS {
            get {
                return this.rETORNOSField;
            }
            set {
                this.rETORNOSField = value;
            }
        }
    }
}
