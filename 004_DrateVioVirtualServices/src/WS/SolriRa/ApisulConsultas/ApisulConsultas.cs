namespace DrateVio.Virtual.Services.WS.SolriRa.ApisulConsultas {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class getPlanoViagemResultPLANO_VIAGEM_LOGISTICO {
        
        private string nU_SMPField;
        
        private string nU_ANO_SMPField;
        
        private string dS_DOC_CONTROLEField;
        
        private string dS_CLIENTEField;
        
        private string dS_TRANSPORTADORAField;
        
        private string dS_ROTAField;
        
        private string dT_HORA_INICIO_VIAGEMField;
        
        private string dT_HORA_FIM_VIAGEMField;
        
        private ArrayOfRETORNO_GET_PLANO_VIAGEMPLANO_VIAGEM_LOGISTICOMOTORISTASMOTORISTAMOTORISTA[] mOTORISTASField;
        
        private getPlanoViagemResultPLANO_VIAGEM_LOGISTICOVEICULOS[] vEICULOSField;
        
        private ArrayOfRETORNO_GET_PLANO_VIAGEMPLANO_VIAGEM_LOGISTICOCARGASCARGACARGA[] cARGASField;
        
        private getPlanoViagemResultPLANO_VIAGEM_LOGISTICOORIGEM[] oRIGEMField;
        
        private getPlanoViagemResultPLANO_VIAGEM_LOGISTICODESTINO[] dESTINOField;
        
        private ArrayOfRETORNO_GET_PLANO_VIAGEMPLANO_VIAGEM_LOGISTICOPLANO_EVENTOSPLANO_EVENTOPLANO_EVENTO[] pLANO_EVENTOSField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_SMP {
            get {
                return this.nU_SMPField;
            }
            set {
                this.nU_SMPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_ANO_SMP {
            get {
                return this.nU_ANO_SMPField;
            }
            set {
                this.nU_ANO_SMPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_DOC_CONTROLE {
            get {
                return this.dS_DOC_CONTROLEField;
            }
            set {
                this.dS_DOC_CONTROLEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CLIENTE {
            get {
                return this.dS_CLIENTEField;
            }
            set {
                this.dS_CLIENTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_TRANSPORTADORA {
            get {
                return this.dS_TRANSPORTADORAField;
            }
            set {
                this.dS_TRANSPORTADORAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_ROTA {
            get {
                return this.dS_ROTAField;
            }
            set {
                this.dS_ROTAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DT_HORA_INICIO_VIAGEM {
            get {
                return this.dT_HORA_INICIO_VIAGEMField;
            }
            set {
                this.dT_HORA_INICIO_VIAGEMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DT_HORA_FIM_VIAGEM {
            get {
                return this.dT_HORA_FIM_VIAGEMField;
            }
            set {
                this.dT_HORA_FIM_VIAGEMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MOTORISTA", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ArrayOfRETORNO_GET_PLANO_VIAGEMPLANO_VIAGEM_LOGISTICOMOTORISTASMOTORISTAMOTORISTA[] MOTORISTAS {
            get {
                return this.mOTORISTASField;
            }
            set {
                this.mOTORISTASField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VEICULOS", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public getPlanoViagemResultPLANO_VIAGEM_LOGISTICOVEICULOS[] VEICULOS {
            get {
                return this.vEICULOSField;
            }
            set {
                this.vEICULOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CARGA", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ArrayOfRETORNO_GET_PLANO_VIAGEMPLANO_VIAGEM_LOGISTICOCARGASCARGACARGA[] CARGAS {
            get {
                return this.cARGASField;
            }
            set {
                this.cARGASField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ORIGEM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public getPlanoViagemResultPLANO_VIAGEM_LOGISTICOORIGEM[] ORIGEM {
            get {
                return this.oRIGEMField;
            }
            set {
                this.oRIGEMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DESTINO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public getPlanoViagemResultPLANO_VIAGEM_LOGISTICODESTINO[] DESTINO {
            get {
                return this.dESTINOField;
            }
            set {
                this.dESTINOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PLANO_EVENTO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ArrayOfRETORNO_GET_PLANO_VIAGEMPLANO_VIAGEM_LOGISTICOPLANO_EVENTOSPLANO_EVENTOPLANO_EVENTO[] PLANO_EVENTOS {
            get {
                return this.pLANO_EVENTOSField;
            }
            set {
                this.pLANO_EVENTOSField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfRETORNO_GET_PLANO_VIAGEMPLANO_VIAGEM_LOGISTICOMOTORISTASMOTORISTAMOTORISTA {
        
        private string dS_NOME_MOTORISTAField;
        
        private string nU_CPF_MOTORISTAField;
        
        private string dS_TIPO_MOTORISTAField;
        
        private string nU_TELEFONE_MOTORISTAField;
        
        private string dS_NEXTEL_MOTORISTAField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_NOME_MOTORISTA {
            get {
                return this.dS_NOME_MOTORISTAField;
            }
            set {
                this.dS_NOME_MOTORISTAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CPF_MOTORISTA {
            get {
                return this.nU_CPF_MOTORISTAField;
            }
            set {
                this.nU_CPF_MOTORISTAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_TIPO_MOTORISTA {
            get {
                return this.dS_TIPO_MOTORISTAField;
            }
            set {
                this.dS_TIPO_MOTORISTAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_TELEFONE_MOTORISTA {
            get {
                return this.nU_TELEFONE_MOTORISTAField;
            }
            set {
                this.nU_TELEFONE_MOTORISTAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_NEXTEL_MOTORISTA {
            get {
                return this.dS_NEXTEL_MOTORISTAField;
            }
            set {
                this.dS_NEXTEL_MOTORISTAField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class getPlanoViagemResultPLANO_VIAGEM_LOGISTICOVEICULOS {
        
        private string dS_PLACA_CAVALOField;
        
        private string dS_PERFIL_CAVALOField;
        
        private ArrayOfRETORNO_GET_PLANO_VIAGEMPLANO_VIAGEM_LOGISTICOVEICULOSCARRETASCARRETACARRETA[] cARRETASField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PLACA_CAVALO {
            get {
                return this.dS_PLACA_CAVALOField;
            }
            set {
                this.dS_PLACA_CAVALOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PERFIL_CAVALO {
            get {
                return this.dS_PERFIL_CAVALOField;
            }
            set {
                this.dS_PERFIL_CAVALOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CARRETA", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ArrayOfRETORNO_GET_PLANO_VIAGEMPLANO_VIAGEM_LOGISTICOVEICULOSCARRETASCARRETACARRETA[] CARRETAS {
            get {
                return this.cARRETASField;
            }
            set {
                this.cARRETASField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfRETORNO_GET_PLANO_VIAGEMPLANO_VIAGEM_LOGISTICOVEICULOSCARRETASCARRETACARRETA {
        
        private string dS_PLACA_CARRETAField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PLACA_CARRETA {
            get {
                return this.dS_PLACA_CARRETAField;
            }
            set {
                this.dS_PLACA_CARRETAField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfRETORNO_GET_PLANO_VIAGEMPLANO_VIAGEM_LOGISTICOCARGASCARGACARGA {
        
        private string dS_PROJETOField;
        
        private string dS_MERCADORIAField;
        
        private string nU_VALORField;
        
        private string dS_DOCUMENTO_NFField;
        
        private string dS_REMETENTEField;
        
        private string nU_CNPJ_REMETENTEField;
        
        private string dS_LOCAL_CARGAField;
        
        private string nU_CNPJ_LOCAL_CARGAField;
        
        private string dS_CIDADE_CARGAField;
        
        private string dS_UF_CARGAField;
        
        private string dS_PAIS_CARGAField;
        
        private string nU_TEMPO_CARGAField;
        
        private string dS_LOCAL_DESCARGAField;
        
        private string nU_CNPJ_LOCAL_DESCARGAField;
        
        private string dS_CIDADE_DESCARGAField;
        
        private string dS_UF_DESCARGAField;
        
        private string dS_PAIS_DESCARGAField;
        
        private string nU_TEMPO_DESCARGAField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PROJETO {
            get {
                return this.dS_PROJETOField;
            }
            set {
                this.dS_PROJETOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_MERCADORIA {
            get {
                return this.dS_MERCADORIAField;
            }
            set {
                this.dS_MERCADORIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_VALOR {
            get {
                return this.nU_VALORField;
            }
            set {
                this.nU_VALORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_DOCUMENTO_NF {
            get {
                return this.dS_DOCUMENTO_NFField;
            }
            set {
                this.dS_DOCUMENTO_NFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_REMETENTE {
            get {
                return this.dS_REMETENTEField;
            }
            set {
                this.dS_REMETENTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_REMETENTE {
            get {
                return this.nU_CNPJ_REMETENTEField;
            }
            set {
                this.nU_CNPJ_REMETENTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_LOCAL_CARGA {
            get {
                return this.dS_LOCAL_CARGAField;
            }
            set {
                this.dS_LOCAL_CARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_LOCAL_CARGA {
            get {
                return this.nU_CNPJ_LOCAL_CARGAField;
            }
            set {
                this.nU_CNPJ_LOCAL_CARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CIDADE_CARGA {
            get {
                return this.dS_CIDADE_CARGAField;
            }
            set {
                this.dS_CIDADE_CARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_UF_CARGA {
            get {
                return this.dS_UF_CARGAField;
            }
            set {
                this.dS_UF_CARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PAIS_CARGA {
            get {
                return this.dS_PAIS_CARGAField;
            }
            set {
                this.dS_PAIS_CARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_TEMPO_CARGA {
            get {
                return this.nU_TEMPO_CARGAField;
            }
            set {
                this.nU_TEMPO_CARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_LOCAL_DESCARGA {
            get {
                return this.dS_LOCAL_DESCARGAField;
            }
            set {
                this.dS_LOCAL_DESCARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_LOCAL_DESCARGA {
            get {
                return this.nU_CNPJ_LOCAL_DESCARGAField;
            }
            set {
                this.nU_CNPJ_LOCAL_DESCARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CIDADE_DESCARGA {
            get {
                return this.dS_CIDADE_DESCARGAField;
            }
            set {
                this.dS_CIDADE_DESCARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_UF_DESCARGA {
            get {
                return this.dS_UF_DESCARGAField;
            }
            set {
                this.dS_UF_DESCARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PAIS_DESCARGA {
            get {
                return this.dS_PAIS_DESCARGAField;
            }
            set {
                this.dS_PAIS_DESCARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_TEMPO_DESCARGA {
            get {
                return this.nU_TEMPO_DESCARGAField;
            }
            set {
                this.nU_TEMPO_DESCARGAField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class getPlanoViagemResultPLANO_VIAGEM_LOGISTICOORIGEM {
        
        private string dS_LOCAL_ORIGEMField;
        
        private string nU_CNPJ_ORIGEMField;
        
        private string dS_CIDADE_ORIGEMField;
        
        private string dS_UF_ORIGEMField;
        
        private string dS_PAIS_ORIGEMField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_LOCAL_ORIGEM {
            get {
                return this.dS_LOCAL_ORIGEMField;
            }
            set {
                this.dS_LOCAL_ORIGEMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_ORIGEM {
            get {
                return this.nU_CNPJ_ORIGEMField;
            }
            set {
                this.nU_CNPJ_ORIGEMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CIDADE_ORIGEM {
            get {
                return this.dS_CIDADE_ORIGEMField;
            }
            set {
                this.dS_CIDADE_ORIGEMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_UF_ORIGEM {
            get {
                return this.dS_UF_ORIGEMField;
            }
            set {
                this.dS_UF_ORIGEMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PAIS_ORIGEM {
            get {
                return this.dS_PAIS_ORIGEMField;
            }
            set {
                this.dS_PAIS_ORIGEMField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class getPlanoViagemResultPLANO_VIAGEM_LOGISTICODESTINO {
        
        private string dS_LOCAL_DESTINOField;
        
        private string nU_CNPJ_DESTINOField;
        
        private string dS_CIDADE_DESTINOField;
        
        private string dS_UF_DESTINOField;
        
        private string dS_PAIS_DESTINOField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_LOCAL_DESTINO {
            get {
                return this.dS_LOCAL_DESTINOField;
            }
            set {
                this.dS_LOCAL_DESTINOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_DESTINO {
            get {
                return this.nU_CNPJ_DESTINOField;
            }
            set {
                this.nU_CNPJ_DESTINOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CIDADE_DESTINO {
            get {
                return this.dS_CIDADE_DESTINOField;
            }
            set {
                this.dS_CIDADE_DESTINOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_UF_DESTINO {
            get {
                return this.dS_UF_DESTINOField;
            }
            set {
                this.dS_UF_DESTINOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PAIS_DESTINO {
            get {
                return this.dS_PAIS_DESTINOField;
            }
            set {
                this.dS_PAIS_DESTINOField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfRETORNO_GET_PLANO_VIAGEMPLANO_VIAGEM_LOGISTICOPLANO_EVENTOSPLANO_EVENTOPLANO_EVENTO {
        
        private string dS_EVENTOField;
        
        private string dS_TEMPO_PARADAField;
        
        private string dT_HORA_INICIO_EVENTOField;
        
        private string dT_HORA_FIM_EVENTOField;
        
        private string dS_LOCAL_EVENTOField;
        
        private string nU_CNPJ_LOCAL_EVENTOField;
        
        private string dS_CIDADE_EVENTOField;
        
        private string dS_UF_EVENTOField;
        
        private string dS_PAIS_EVENTOField;
        
        private string nU_DISTANCIA_ACUMULADOField;
        
        private string dS_TEMPO_ACUMULADOField;
        
        private string dS_DETALHEField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_EVENTO {
            get {
                return this.dS_EVENTOField;
            }
            set {
                this.dS_EVENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_TEMPO_PARADA {
            get {
                return this.dS_TEMPO_PARADAField;
            }
            set {
                this.dS_TEMPO_PARADAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DT_HORA_INICIO_EVENTO {
            get {
                return this.dT_HORA_INICIO_EVENTOField;
            }
            set {
                this.dT_HORA_INICIO_EVENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DT_HORA_FIM_EVENTO {
            get {
                return this.dT_HORA_FIM_EVENTOField;
            }
            set {
                this.dT_HORA_FIM_EVENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_LOCAL_EVENTO {
            get {
                return this.dS_LOCAL_EVENTOField;
            }
            set {
                this.dS_LOCAL_EVENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_LOCAL_EVENTO {
            get {
                return this.nU_CNPJ_LOCAL_EVENTOField;
            }
            set {
                this.nU_CNPJ_LOCAL_EVENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CIDADE_EVENTO {
            get {
                return this.dS_CIDADE_EVENTOField;
            }
            set {
                this.dS_CIDADE_EVENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_UF_EVENTO {
            get {
                return this.dS_UF_EVENTOField;
            }
            set {
                this.dS_UF_EVENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PAIS_EVENTO {
            get {
                return this.dS_PAIS_EVENTOField;
            }
            set {
                this.dS_PAIS_EVENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_DISTANCIA_ACUMULADO {
            get {
                return this.nU_DISTANCIA_ACUMULADOField;
            }
            set {
                this.nU_DISTANCIA_ACUMULADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_TEMPO_ACUMULADO {
            get {
                return this.dS_TEMPO_ACUMULADOField;
            }
            set {
                this.dS_TEMPO_ACUMULADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_DETALHE {
            get {
                return this.dS_DETALHEField;
            }
            set {
                this.dS_DETALHEField = value;
            }
        }
    }
}
