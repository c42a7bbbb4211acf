namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class objSMPVIAGEM {
        
        private objSMPVIAGEMFL_OPERACAO fL_OPERACAOField;
        
        private decimal nU_SMPField;
        
        private decimal nU_ANOField;
        
        private System.Nullable<decimal> cD_CLIENTEField;
        
        private System.Nullable<decimal> cD_TIPO_OPERACAOField;
        
        private string dS_SOLICITANTEField;
        
        private decimal cD_TRANSPORTADORAField;
        
        private string nU_CNPJ_TRANSPORTADORAField;
        
        private objSMPVIAGEMFL_SERVICO_MONITORAMENTO fL_SERVICO_MONITORAMENTOField;
        
        private objSMPVIAGEMFL_SERVICO_MULTIROTAS fL_SERVICO_MULTIROTASField;
        
        private objSMPVIAGEMFL_SERVICO_TRANSPONDER fL_SERVICO_TRANSPONDERField;
        
        private objSMPVIAGEMFL_SERVICO_TELEMONITORAMENTO fL_SERVICO_TELEMONITORAMENTOField;
        
        private decimal mINUTO_TELEMONITORAMENTOField;
        
        private string dS_DOC_CONTROLEField;
        
        private string dS_MANIFESTOField;
        
        private string dS_OBSERVACAOField;
        
        private string dS_PLACA_CAVALOField;
        
        private System.Nullable<objSMPVIAGEMFL_ENVIO_ALVOS> fL_ENVIO_ALVOSField;
        
        private objSMPVIAGEMDS_PERFIL_CAVALO dS_PERFIL_CAVALOField;
        
        private string dS_PLACA_CARRETAField;
        
        private string dS_PLACA_BITREMField;
        
        private System.Nullable<decimal> cD_FABRICANTE_RASTREADORField;
        
        private string dS_NU_RASTREADORField;
        
        private string dS_CIDADE_SAIDAField;
        
        private string nU_CODIGO_IBGE_CIDADE_SAIDAField;
        
        private string dS_UF_CIDADE_SAIDAField;
        
        private string dS_PAIS_CIDADE_SAIDAField;
        
        private string dS_CEP_SAIDAField;
        
        private string dS_LOCAL_SAIDAField;
        
        private string nU_CNPJ_SAIDAField;
        
        private string dS_APELIDO_LOCAL_SAIDAField;
        
        private string dS_ENDERECO_SAIDAField;
        
        private string dS_ENDERECONUM_SAIDAField;
        
        private string nUM_LATITUDE_LOCAL_SAIDAField;
        
        private string nUM_LONGITUDE_LOCAL_SAIDAField;
        
        private string dS_APELIDO_LOCAL_CHEGADAField;
        
        private string dS_CIDADE_CHEGADAField;
        
        private string nU_CODIGO_IBGE_CIDADE_CHEGADAField;
        
        private string dS_UF_CIDADE_CHEGADAField;
        
        private string dS_PAIS_CIDADE_CHEGADAField;
        
        private string dS_LOCAL_CHEGADAField;
        
        private string dS_CEP_CHEGADAField;
        
        private string nU_CNPJ_CHEGADAField;
        
        private string dS_ENDERECO_CHEGADAField;
        
        private string dS_ENDERECONUM_CHEGADAField;
        
        private string nUM_LATITUDE_LOCAL_CHEGADAField;
        
        private string nUM_LONGITUDE_LOCAL_CHEGADAField;
        
        private string dS_TIPO_ROTAField;
        
        private string dS_VIA_ROTAField;
        
        private string dS_APELIDO_ROTA_CLIENTEField;
        
        private string dS_DATA_VIAGEMField;
        
        private string dS_HORA_VIAGEMField;
        
        private string dS_DATA_FIM_VIAGEMField;
        
        private string dS_HORA_FIM_VIAGEMField;
        
        private string cD_PONTO_SAIDAField;
        
        private string cD_PONTO_CHEGADAField;
        
        private ArrayOfAPISUL_SetSMPNovoVIAGENSVIAGEMMOTORISTASMOTORISTAMOTORISTA[] mOTORISTASField;
        
        private ArrayOfAPISUL_SetSMPNovoVIAGENSVIAGEMCARGASCARGACARGA[] cARGASField;
        
        private ArrayOfAPISUL_SetSMPNovoVIAGENSVIAGEMPASSAGENS_PARADASPASSAGEM_PARADAPASSAGEM_PARADA[] pASSAGENS_PARADASField;
        
        private ArrayOfAPISUL_SetSMPNovoLocalizadoresLocalizadorLOCALIZADOR[] lOCALIZADORESField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objSMPVIAGEMFL_OPERACAO FL_OPERACAO {
            get {
                return this.fL_OPERACAOField;
            }
            set {
                this.fL_OPERACAOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal NU_SMP {
            get {
                return this.nU_SMPField;
            }
            set {
                this.nU_SMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal NU_ANO {
            get {
                return this.nU_ANOField;
            }
            set {
                this.nU_ANOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<decimal> CD_CLIENTE {
            get {
                return this.cD_CLIENTEField;
            }
            set {
                this.cD_CLIENTEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<decimal> CD_TIPO_OPERACAO {
            get {
                return this.cD_TIPO_OPERACAOField;
            }
            set {
                this.cD_TIPO_OPERACAOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_SOLICITANTE {
            get {
                return this.dS_SOLICITANTEField;
            }
            set {
                this.dS_SOLICITANTEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal CD_TRANSPORTADORA {
            get {
                return this.cD_TRANSPORTADORAField;
            }
            set {
                this.cD_TRANSPORTADORAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_TRANSPORTADORA {
            get {
                return this.nU_CNPJ_TRANSPORTADORAField;
            }
            set {
                this.nU_CNPJ_TRANSPORTADORAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objSMPVIAGEMFL_SERVICO_MONITORAMENTO FL_SERVICO_MONITORAMENTO {
            get {
                return this.fL_SERVICO_MONITORAMENTOField;
            }
            set {
                this.fL_SERVICO_MONITORAMENTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objSMPVIAGEMFL_SERVICO_MULTIROTAS FL_SERVICO_MULTIROTAS {
            get {
                return this.fL_SERVICO_MULTIROTASField;
            }
            set {
                this.fL_SERVICO_MULTIROTASField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objSMPVIAGEMFL_SERVICO_TRANSPONDER FL_SERVICO_TRANSPONDER {
            get {
                return this.fL_SERVICO_TRANSPONDERField;
            }
            set {
                this.fL_SERVICO_TRANSPONDERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objSMPVIAGEMFL_SERVICO_TELEMONITORAMENTO FL_SERVICO_TELEMONITORAMENTO {
            get {
                return this.fL_SERVICO_TELEMONITORAMENTOField;
            }
            set {
                this.fL_SERVICO_TELEMONITORAMENTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal MINUTO_TELEMONITORAMENTO {
            get {
                return this.mINUTO_TELEMONITORAMENTOField;
            }
            set {
                this.mINUTO_TELEMONITORAMENTOField = value;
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
        public string DS_MANIFESTO {
            get {
                return this.dS_MANIFESTOField;
            }
            set {
                this.dS_MANIFESTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<objSMPVIAGEMFL_ENVIO_ALVOS> FL_ENVIO_ALVOS {
            get {
                return this.fL_ENVIO_ALVOSField;
            }
            set {
                this.fL_ENVIO_ALVOSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objSMPVIAGEMDS_PERFIL_CAVALO DS_PERFIL_CAVALO {
            get {
                return this.dS_PERFIL_CAVALOField;
            }
            set {
                this.dS_PERFIL_CAVALOField = value;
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
        public string DS_PLACA_BITREM {
            get {
                return this.dS_PLACA_BITREMField;
            }
            set {
                this.dS_PLACA_BITREMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<decimal> CD_FABRICANTE_RASTREADOR {
            get {
                return this.cD_FABRICANTE_RASTREADORField;
            }
            set {
                this.cD_FABRICANTE_RASTREADORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_NU_RASTREADOR {
            get {
                return this.dS_NU_RASTREADORField;
            }
            set {
                this.dS_NU_RASTREADORField = value;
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
        public string NU_CODIGO_IBGE_CIDADE_SAIDA {
            get {
                return this.nU_CODIGO_IBGE_CIDADE_SAIDAField;
            }
            set {
                this.nU_CODIGO_IBGE_CIDADE_SAIDAField = value;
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
        public string NU_CNPJ_SAIDA {
            get {
                return this.nU_CNPJ_SAIDAField;
            }
            set {
                this.nU_CNPJ_SAIDAField = value;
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
        public string DS_ENDERECONUM_SAIDA {
            get {
                return this.dS_ENDERECONUM_SAIDAField;
            }
            set {
                this.dS_ENDERECONUM_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NUM_LATITUDE_LOCAL_SAIDA {
            get {
                return this.nUM_LATITUDE_LOCAL_SAIDAField;
            }
            set {
                this.nUM_LATITUDE_LOCAL_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NUM_LONGITUDE_LOCAL_SAIDA {
            get {
                return this.nUM_LONGITUDE_LOCAL_SAIDAField;
            }
            set {
                this.nUM_LONGITUDE_LOCAL_SAIDAField = value;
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
        public string NU_CODIGO_IBGE_CIDADE_CHEGADA {
            get {
                return this.nU_CODIGO_IBGE_CIDADE_CHEGADAField;
            }
            set {
                this.nU_CODIGO_IBGE_CIDADE_CHEGADAField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        public string NU_CNPJ_CHEGADA {
            get {
                return this.nU_CNPJ_CHEGADAField;
            }
            set {
                this.nU_CNPJ_CHEGADAField = value;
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
        public string NUM_LATITUDE_LOCAL_CHEGADA {
            get {
                return this.nUM_LATITUDE_LOCAL_CHEGADAField;
            }
            set {
                this.nUM_LATITUDE_LOCAL_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NUM_LONGITUDE_LOCAL_CHEGADA {
            get {
                return this.nUM_LONGITUDE_LOCAL_CHEGADAField;
            }
            set {
                this.nUM_LONGITUDE_LOCAL_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_TIPO_ROTA {
            get {
                return this.dS_TIPO_ROTAField;
            }
            set {
                this.dS_TIPO_ROTAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_VIA_ROTA {
            get {
                return this.dS_VIA_ROTAField;
            }
            set {
                this.dS_VIA_ROTAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_APELIDO_ROTA_CLIENTE {
            get {
                return this.dS_APELIDO_ROTA_CLIENTEField;
            }
            set {
                this.dS_APELIDO_ROTA_CLIENTEField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CD_PONTO_SAIDA {
            get {
                return this.cD_PONTO_SAIDAField;
            }
            set {
                this.cD_PONTO_SAIDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CD_PONTO_CHEGADA {
            get {
                return this.cD_PONTO_CHEGADAField;
            }
            set {
                this.cD_PONTO_CHEGADAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MOTORISTA", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ArrayOfAPISUL_SetSMPNovoVIAGENSVIAGEMMOTORISTASMOTORISTAMOTORISTA[] MOTORISTAS {
            get {
                return this.mOTORISTASField;
            }
            set {
                this.mOTORISTASField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CARGA", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ArrayOfAPISUL_SetSMPNovoVIAGENSVIAGEMCARGASCARGACARGA[] CARGAS {
            get {
                return this.cARGASField;
            }
            set {
                this.cARGASField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PASSAGEM_PARADA", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ArrayOfAPISUL_SetSMPNovoVIAGENSVIAGEMPASSAGENS_PARADASPASSAGEM_PARADAPASSAGEM_PARADA[] PASSAGENS_PARADAS {
            get {
                return this.pASSAGENS_PARADASField;
            }
            set {
                this.pASSAGENS_PARADASField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LOCALIZADOR", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ArrayOfAPISUL_SetSMPNovoLocalizadoresLocalizadorLOCALIZADOR[] LOCALIZADORES {
            get {
                return this.lOCALIZADORESField;
            }
            set {
                this.lOCALIZADORESField = value;
            }
        }
    }
}
