namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// Apisul's SMP service (trip requests of the risk manager), as wsdl.exe writes its client, with
    /// the operations the callers use: SetSMPNovo (a trip, objSMP), CancelSMP (objCancel),
    /// SetTecnologia (a tracker) and SetVeiculo (a vehicle), each with the LOGIN header (client
    /// code, user, password). The address is the risk manager's (LoginWS.URL); the default is the
    /// setting of this machine.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ApisulIntegracaoOBJSoap", Namespace="http://wseapisul.apisul.com.br")]
    public partial class ApisulIntegracaoOBJ : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private LOGIN lOGINValueField;
        
        /// <remarks/>
        public ApisulIntegracaoOBJ() {
            this.Url = global::DrateVio.Virtual.Services.Properties.Settings.Default.Services_WS_SolriRa_Homologacao_Apisul_ApisulIntegracaoOBJ;
        }
        
        /// <remarks/>
        public LOGIN LOGINValue {
            get {
                return this.lOGINValueField;
            }
            set {
                this.lOGINValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/SetSMPNovo", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SetSMPNovoResult SetSMPNovo(string pcd_cliente, objSMP objSMP) {
            object[] results = this.Invoke("SetSMPNovo", new object[] {
                        pcd_cliente,
                        objSMP});
            return ((SetSMPNovoResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/CancelSMP", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CancelSMPResult CancelSMP(string pcd_cliente, objCancel objCancel) {
            object[] results = this.Invoke("CancelSMP", new object[] {
                        pcd_cliente,
                        objCancel});
            return ((CancelSMPResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/SetTecnologia", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SetTecnologiaResult SetTecnologia(objSetTecnologia objSetTecnologia) {
            object[] results = this.Invoke("SetTecnologia", new object[] {
                        objSetTecnologia});
            return ((SetTecnologiaResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LOGINValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wseapisul.apisul.com.br/SetVeiculo", RequestNamespace="http://wseapisul.apisul.com.br", ResponseNamespace="http://wseapisul.apisul.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SetVeiculoResult SetVeiculo(objSetVeiculo objSetVeiculo) {
            object[] results = this.Invoke("SetVeiculo", new object[] {
                        objSetVeiculo});
            return ((SetVeiculoResult)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wseapisul.apisul.com.br")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://wseapisul.apisul.com.br", IsNullable=false)]
    public partial class LOGIN : System.Web.Services.Protocols.SoapHeader {
        
        private decimal cD_CLIENTEField;
        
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
        
        private string dS_USUARIOField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_USUARIO {
            get {
                return this.dS_USUARIOField;
            }
            set {
                this.dS_USUARIOField = value;
            }
        }
        
        private string dS_SENHAField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DS_SENHA {
            get {
                return this.dS_SENHAField;
            }
            set {
                this.dS_SENHAField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class objSMP {
        
        private objSMPVIAGEM[] vIAGENSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("VIAGEM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public objSMPVIAGEM[] VIAGENS {
            get {
                return this.vIAGENSField;
            }
            set {
                this.vIAGENSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class objCancel {
        
        private objCancelVIAGEM[] vIAGENSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("VIAGEM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public objCancelVIAGEM[] VIAGENS {
            get {
                return this.vIAGENSField;
            }
            set {
                this.vIAGENSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class objCancelVIAGEM {
        
        private decimal nU_SMPField;
        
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
        
        private decimal nU_ANOField;
        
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
        
        private string dS_DOC_CONTROLEField;
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class objSetTecnologia {
        
        private objSetTecnologiaTECNOLOGIA tECNOLOGIAField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objSetTecnologiaTECNOLOGIA TECNOLOGIA {
            get {
                return this.tECNOLOGIAField;
            }
            set {
                this.tECNOLOGIAField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class objSetTecnologiaTECNOLOGIA {
        
        private decimal cD_FABRICANTEField;
        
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
        
        private string nU_IDENTIFICADORField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NU_IDENTIFICADOR {
            get {
                return this.nU_IDENTIFICADORField;
            }
            set {
                this.nU_IDENTIFICADORField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class objSetVeiculo {
        
        private objSetVeiculoVEICULO vEICULOField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objSetVeiculoVEICULO VEICULO {
            get {
                return this.vEICULOField;
            }
            set {
                this.vEICULOField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class objSetVeiculoVEICULO {
        
        private decimal cD_CIDADEField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal CD_CIDADE {
            get {
                return this.cD_CIDADEField;
            }
            set {
                this.cD_CIDADEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class CancelSMPResult {
        
        private CancelSMPResultVIAGEM[] vIAGENSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("VIAGEM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public CancelSMPResultVIAGEM[] VIAGENS {
            get {
                return this.vIAGENSField;
            }
            set {
                this.vIAGENSField = value;
            }
        }
        
        private CancelSMPResultERROS eRROSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CancelSMPResultERROS ERROS {
            get {
                return this.eRROSField;
            }
            set {
                this.eRROSField = value;
            }
        }
        
        private CancelSMPResultAVISOS aVISOSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CancelSMPResultAVISOS AVISOS {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CancelSMPResultVIAGEM {
        
        private string nU_SMPField;
        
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
        
        private string nU_ANO_SMPField;
        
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
        
        private string dS_DOC_CONTROLEField;
        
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
        
        private CancelSMPResultVIAGEMRETORNO[] rETORNOSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RETORNO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public CancelSMPResultVIAGEMRETORNO[] RETORNOS {
            get {
                return this.rETORNOSField;
            }
            set {
                this.rETORNOSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CancelSMPResultVIAGEMRETORNO {
        
        private string cD_RESULTADOField;
        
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
        
        private string dS_MENSAGEMField;
        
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
        
        private string dS_SALVOField;
        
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
    public partial class CancelSMPResultERROS {
        
        private CancelSMPResultERROSEVENTO[] eVENTOField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EVENTO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public CancelSMPResultERROSEVENTO[] EVENTO {
            get {
                return this.eVENTOField;
            }
            set {
                this.eVENTOField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CancelSMPResultERROSEVENTO {
        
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
    public partial class CancelSMPResultAVISOS {
        
        private CancelSMPResultAVISOSEVENTO[] eVENTOField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EVENTO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public CancelSMPResultAVISOSEVENTO[] EVENTO {
            get {
                return this.eVENTOField;
            }
            set {
                this.eVENTOField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CancelSMPResultAVISOSEVENTO {
        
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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SetTecnologiaResult {
        
        private SetTecnologiaResultERROS eRROSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SetTecnologiaResultERROS ERROS {
            get {
                return this.eRROSField;
            }
            set {
                this.eRROSField = value;
            }
        }
        
        private SetTecnologiaResultAVISOS aVISOSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SetTecnologiaResultAVISOS AVISOS {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetTecnologiaResultERROS {
        
        private SetTecnologiaResultERROSEVENTO[] eVENTOField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EVENTO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public SetTecnologiaResultERROSEVENTO[] EVENTO {
            get {
                return this.eVENTOField;
            }
            set {
                this.eVENTOField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetTecnologiaResultERROSEVENTO {
        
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
    public partial class SetTecnologiaResultAVISOS {
        
        private SetTecnologiaResultAVISOSEVENTO[] eVENTOField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EVENTO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public SetTecnologiaResultAVISOSEVENTO[] EVENTO {
            get {
                return this.eVENTOField;
            }
            set {
                this.eVENTOField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetTecnologiaResultAVISOSEVENTO {
        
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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SetVeiculoResult {
        
        private SetVeiculoResultERROS eRROSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SetVeiculoResultERROS ERROS {
            get {
                return this.eRROSField;
            }
            set {
                this.eRROSField = value;
            }
        }
        
        private SetVeiculoResultAVISOS aVISOSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SetVeiculoResultAVISOS AVISOS {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetVeiculoResultERROS {
        
        private SetVeiculoResultERROSEVENTO[] eVENTOField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EVENTO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public SetVeiculoResultERROSEVENTO[] EVENTO {
            get {
                return this.eVENTOField;
            }
            set {
                this.eVENTOField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetVeiculoResultERROSEVENTO {
        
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
    public partial class SetVeiculoResultAVISOS {
        
        private SetVeiculoResultAVISOSEVENTO[] eVENTOField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EVENTO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public SetVeiculoResultAVISOSEVENTO[] EVENTO {
            get {
                return this.eVENTOField;
            }
            set {
                this.eVENTOField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetVeiculoResultAVISOSEVENTO {
        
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
    public partial class SetPreSMPResultVIAGENSVIAGEM {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetCargaResult {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetLocalizadorResult {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetPontoGeoResult {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetPontoInboundResult {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SetPontoEntregaResult {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfAPISUL_SetPreSMPVIAGENSVIAGEMCARGASCARGACARGA {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfAPISUL_SetPreSMPVIAGENSVIAGEMMOTORISTASMOTORISTAMOTORISTA {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfAPISUL_SetPreSMPVIAGENSVIAGEMINFO_PREVISOESINFO_PREVISAOINFO_PREVISAO {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfAPISUL_SetPreSMPVIAGENSVIAGEMINFO_REALIZADOSINFO_REALIZADOINFO_REALIZADO {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum objSMPVIAGEMFL_SERVICO_MONITORAMENTO {
        
        /// <remarks/>
        S,
        
        /// <remarks/>
        N
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum objSMPVIAGEMFL_SERVICO_MULTIROTAS {
        
        /// <remarks/>
        S,
        
        /// <remarks/>
        N
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum objSMPVIAGEMFL_SERVICO_TRANSPONDER {
        
        /// <remarks/>
        S,
        
        /// <remarks/>
        N
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum objSMPVIAGEMFL_SERVICO_TELEMONITORAMENTO {
        
        /// <remarks/>
        S,
        
        /// <remarks/>
        N
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum objSMPVIAGEMFL_ENVIO_ALVOS {
        
        /// <remarks/>
        S,
        
        /// <remarks/>
        N
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum objSMPVIAGEMFL_OPERACAO {
        
        /// <remarks/>
        I,
        
        /// <remarks/>
        A
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum objSMPVIAGEMDS_PERFIL_CAVALO {
        
        /// <remarks/>
        FROTA,
        
        /// <remarks/>
        AGREGADO,
        
        /// <remarks/>
        TERCEIRO
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum objPreSMPVIAGENSVIAGEMDS_PERFIL_CAVALO {
        
        /// <remarks/>
        FROTA,
        
        /// <remarks/>
        AGREGADO,
        
        /// <remarks/>
        TERCEIRO
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ArrayOfAPISUL_SetSMPNovoVIAGENSVIAGEMPASSAGENS_PARADASPASSAGEM_PARADAPASSAGEM_PARADADS_EVENTO_PONTO {
        
        /// <remarks/>
        PASSAGEM,
        
        /// <remarks/>
        PARADA
    }
}
