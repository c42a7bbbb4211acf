namespace DrateVio.Virtual.Services.WS.SolriRa.ApisulConsultas {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class LocalizaCargaTransponderResponseAPISUL_VIAGENSVIAGEM {
        
        private string cD_CLIENTEField;
        
        private string dS_TIPO_SERVICOField;
        
        private string nM_TRANSPORTADORAField;
        
        private string dS_TRANSPONDERField;
        
        private string dT_ENTRADA_ALVOField;
        
        private string dT_SAIDA_ALVOField;
        
        private string nU_LAT_TRANSPONDERField;
        
        private string nU_LONG_TRANSPONDERField;
        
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
        public string DS_TIPO_SERVICO {
            get {
                return this.dS_TIPO_SERVICOField;
            }
            set {
                this.dS_TIPO_SERVICOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NM_TRANSPORTADORA {
            get {
                return this.nM_TRANSPORTADORAField;
            }
            set {
                this.nM_TRANSPORTADORAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_TRANSPONDER {
            get {
                return this.dS_TRANSPONDERField;
            }
            set {
                this.dS_TRANSPONDERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DT_ENTRADA_ALVO {
            get {
                return this.dT_ENTRADA_ALVOField;
            }
            set {
                this.dT_ENTRADA_ALVOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DT_SAIDA_ALVO {
            get {
                return this.dT_SAIDA_ALVOField;
            }
            set {
                this.dT_SAIDA_ALVOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_LAT_TRANSPONDER {
            get {
                return this.nU_LAT_TRANSPONDERField;
            }
            set {
                this.nU_LAT_TRANSPONDERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_LONG_TRANSPONDER {
            get {
                return this.nU_LONG_TRANSPONDERField;
            }
            set {
                this.nU_LONG_TRANSPONDERField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class LocalizaCargaTransponderResponseAPISUL_VIAGENSERROS {
        
        private LocalizaCargaTransponderResponseAPISUL_VIAGENSERROSEVENTO[] eVENTOField;
        
        private decimal quantidadeField;

        private bool quantidadeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EVENTO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public LocalizaCargaTransponderResponseAPISUL_VIAGENSERROSEVENTO[] EVENTO {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class LocalizaCargaTransponderResponseAPISUL_VIAGENSERROSEVENTO {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGA {
        
        private GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGAPONTOS_ENTREGA pONTOS_ENTREGAField;
        
        private GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGAERROS eRROSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGAPONTOS_ENTREGA PONTOS_ENTREGA {
            get {
                return this.pONTOS_ENTREGAField;
            }
            set {
                this.pONTOS_ENTREGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGAERROS ERROS {
            get {
                return this.eRROSField;
            }
            set {
                this.eRROSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGAPONTOS_ENTREGA {
        
        private GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGAPONTOS_ENTREGAPONTO_ENTREGA[] pONTO_ENTREGAField;
        
        private string quantidadeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PONTO_ENTREGA", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGAPONTOS_ENTREGAPONTO_ENTREGA[] PONTO_ENTREGA {
            get {
                return this.pONTO_ENTREGAField;
            }
            set {
                this.pONTO_ENTREGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Quantidade {
            get {
                return this.quantidadeField;
            }
            set {
                this.quantidadeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGAPONTOS_ENTREGAPONTO_ENTREGA {
        
        private decimal cD_PONTO_ENTREGAField;
        
        private string dS_PONTO_ENTREGAField;
        
        private string dS_CIDADEField;
        
        private string dS_UFField;
        
        private string dS_PAISField;
        
        private string nU_LATITUDEField;
        
        private string nU_LONGITUDEField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal CD_PONTO_ENTREGA {
            get {
                return this.cD_PONTO_ENTREGAField;
            }
            set {
                this.cD_PONTO_ENTREGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PONTO_ENTREGA {
            get {
                return this.dS_PONTO_ENTREGAField;
            }
            set {
                this.dS_PONTO_ENTREGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_CIDADE {
            get {
                return this.dS_CIDADEField;
            }
            set {
                this.dS_CIDADEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_UF {
            get {
                return this.dS_UFField;
            }
            set {
                this.dS_UFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PAIS {
            get {
                return this.dS_PAISField;
            }
            set {
                this.dS_PAISField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_LATITUDE {
            get {
                return this.nU_LATITUDEField;
            }
            set {
                this.nU_LATITUDEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_LONGITUDE {
            get {
                return this.nU_LONGITUDEField;
            }
            set {
                this.nU_LONGITUDEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGAERROS {
        
        private GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGAERROSEVENTO[] eVENTOField;
        
        private decimal quantidadeField;

        private bool quantidadeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EVENTO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGAERROSEVENTO[] EVENTO {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class GetPontoEntregaApelidoResponseAPISUL_PONTOSENTREGAERROSEVENTO {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class LocalizaCargaNfCompletoVIAGENS1 {
        
        private LocalizaCargaNfCompletoVIAGENS1VIAGEM[] vIAGEMField;
        
        private LocalizaCargaNfCompletoVIAGENS1ERROS eRROSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VIAGEM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LocalizaCargaNfCompletoVIAGENS1VIAGEM[] VIAGEM {
            get {
                return this.vIAGEMField;
            }
            set {
                this.vIAGEMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LocalizaCargaNfCompletoVIAGENS1ERROS ERROS {
            get {
                return this.eRROSField;
            }
            set {
                this.eRROSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class LocalizaCargaNfCompletoVIAGENS1VIAGEM {
        
        private string cD_CLIENTEField;
        
        private string nU_CNPJField;
        
        private string nU_NOTA_FISCALField;
        
        private string dS_PLACA_CAVALOField;
        
        private string dS_PLACA_CARRETAField;
        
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
        public string NU_CNPJ {
            get {
                return this.nU_CNPJField;
            }
            set {
                this.nU_CNPJField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_NOTA_FISCAL {
            get {
                return this.nU_NOTA_FISCALField;
            }
            set {
                this.nU_NOTA_FISCALField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class LocalizaCargaNfCompletoVIAGENS1ERROS {
        
        private LocalizaCargaNfCompletoVIAGENS1ERROSEVENTO[] eVENTOField;
        
        private decimal quantidadeField;

        private bool quantidadeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EVENTO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public LocalizaCargaNfCompletoVIAGENS1ERROSEVENTO[] EVENTO {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class LocalizaCargaNfCompletoVIAGENS1ERROSEVENTO {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class LocalizaCargaNfCompletoResponseVIAGENS {
        
        private LocalizaCargaNfCompletoResponseVIAGENSVIAGEM[] vIAGEMField;
        
        private LocalizaCargaNfCompletoResponseVIAGENSERROS eRROSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VIAGEM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LocalizaCargaNfCompletoResponseVIAGENSVIAGEM[] VIAGEM {
            get {
                return this.vIAGEMField;
            }
            set {
                this.vIAGEMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LocalizaCargaNfCompletoResponseVIAGENSERROS ERROS {
            get {
                return this.eRROSField;
            }
            set {
                this.eRROSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class LocalizaCargaNfCompletoResponseVIAGENSVIAGEM {
        
        private string cD_CLIENTEField;
        
        private string nU_NOTA_FISCALField;
        
        private string dS_PLACA_VEICULOField;
        
        private string nM_MOTORISTAField;
        
        private string dS_FONE_MOTORISTAField;
        
        private string dT_ULTIMA_POSICAOField;
        
        private string dS_ULTIMA_REFERENCIAField;
        
        private string dS_ULTIMA_REFERENCIA_UFField;
        
        private string dT_ENTREGAField;
        
        private string dT_ENTREGA_PREVISTAField;
        
        private string dS_ULTIMO_PCField;
        
        private string dT_ULTIMO_PCField;
        
        private string nM_ULTIMA_CIDADEField;
        
        private string cD_RESULTADOField;
        
        private string dS_MENSAGEMField;
        
        private string dT_INICIO_VIAGEMField;
        
        private string dS_TIPO_SERVICOField;
        
        private string dS_STATUSField;
        
        private string nM_TRANSPORTADORAField;
        
        private string dS_PLACA_CARRETAField;
        
        private string dS_TRANSPONDERField;
        
        private string dT_ENTRADA_ALVOField;
        
        private string dT_SAIDA_ALVOField;
        
        private string nU_LAT_TRANSPONDERField;
        
        private string nU_LONG_TRANSPONDERField;
        
        private string nU_LATITUDEField;
        
        private string nU_LONGITUDEField;
        
        private string nU_VELOCIDADEField;
        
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
        public string NU_NOTA_FISCAL {
            get {
                return this.nU_NOTA_FISCALField;
            }
            set {
                this.nU_NOTA_FISCALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_PLACA_VEICULO {
            get {
                return this.dS_PLACA_VEICULOField;
            }
            set {
                this.dS_PLACA_VEICULOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NM_MOTORISTA {
            get {
                return this.nM_MOTORISTAField;
            }
            set {
                this.nM_MOTORISTAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_FONE_MOTORISTA {
            get {
                return this.dS_FONE_MOTORISTAField;
            }
            set {
                this.dS_FONE_MOTORISTAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DT_ULTIMA_POSICAO {
            get {
                return this.dT_ULTIMA_POSICAOField;
            }
            set {
                this.dT_ULTIMA_POSICAOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_ULTIMA_REFERENCIA {
            get {
                return this.dS_ULTIMA_REFERENCIAField;
            }
            set {
                this.dS_ULTIMA_REFERENCIAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_ULTIMA_REFERENCIA_UF {
            get {
                return this.dS_ULTIMA_REFERENCIA_UFField;
            }
            set {
                this.dS_ULTIMA_REFERENCIA_UFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DT_ENTREGA {
            get {
                return this.dT_ENTREGAField;
            }
            set {
                this.dT_ENTREGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DT_ENTREGA_PREVISTA {
            get {
                return this.dT_ENTREGA_PREVISTAField;
            }
            set {
                this.dT_ENTREGA_PREVISTAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_ULTIMO_PC {
            get {
                return this.dS_ULTIMO_PCField;
            }
            set {
                this.dS_ULTIMO_PCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DT_ULTIMO_PC {
            get {
                return this.dT_ULTIMO_PCField;
            }
            set {
                this.dT_ULTIMO_PCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NM_ULTIMA_CIDADE {
            get {
                return this.nM_ULTIMA_CIDADEField;
            }
            set {
                this.nM_ULTIMA_CIDADEField = value;
            }
        }
        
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
        public string DT_INICIO_VIAGEM {
            get {
                return this.dT_INICIO_VIAGEMField;
            }
            set {
                this.dT_INICIO_VIAGEMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_TIPO_SERVICO {
            get {
                return this.dS_TIPO_SERVICOField;
            }
            set {
                this.dS_TIPO_SERVICOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_STATUS {
            get {
                return this.dS_STATUSField;
            }
            set {
                this.dS_STATUSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NM_TRANSPORTADORA {
            get {
                return this.nM_TRANSPORTADORAField;
            }
            set {
                this.nM_TRANSPORTADORAField = value;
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
        public string DS_TRANSPONDER {
            get {
                return this.dS_TRANSPONDERField;
            }
            set {
                this.dS_TRANSPONDERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DT_ENTRADA_ALVO {
            get {
                return this.dT_ENTRADA_ALVOField;
            }
            set {
                this.dT_ENTRADA_ALVOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DT_SAIDA_ALVO {
            get {
                return this.dT_SAIDA_ALVOField;
            }
            set {
                this.dT_SAIDA_ALVOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_LAT_TRANSPONDER {
            get {
                return this.nU_LAT_TRANSPONDERField;
            }
            set {
                this.nU_LAT_TRANSPONDERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_LONG_TRANSPONDER {
            get {
                return this.nU_LONG_TRANSPONDERField;
            }
            set {
                this.nU_LONG_TRANSPONDERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_LATITUDE {
            get {
                return this.nU_LATITUDEField;
            }
            set {
                this.nU_LATITUDEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_LONGITUDE {
            get {
                return this.nU_LONGITUDEField;
            }
            set {
                this.nU_LONGITUDEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_VELOCIDADE {
            get {
                return this.nU_VELOCIDADEField;
            }
            set {
                this.nU_VELOCIDADEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    public partial class LocalizaCargaNfCompletoResponseVIAGENSERROS {
        
        private LocalizaCargaNfCompletoResponseVIAGENSERROSEVENTO[] eVENTOField;
        
        private decimal quantidadeField;

        private bool quantidadeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EVENTO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public LocalizaCargaNfCompletoResponseVIAGENSERROSEVENTO[] EVENTO {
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
}
