namespace DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// Client of InvoiCy's (Migrate) reception service recepcao, as wsdl.exe writes it (SOAP 1.1,
    /// document/literal, wrapped: the element recepcao.Execute goes out and recepcao.ExecuteResponse
    /// comes back, both in the namespace InvoiCy; SOAPAction InvoiCyaction/ARECEPCAO.Execute). One
    /// operation, Execute: the envelope InvoiCy (the header with the partner key EmpPK and the
    /// document's MD5 EmpCK, and the documents in Dados, each an XML text) answered by Invoicyretorno
    /// (its messages, each with a code, a description and the documents of the reply). The callers
    /// (Services.NFSe.MIGRATE_*) set Url from the integrator's address for the environment.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="recepcaoSoapBinding", Namespace="InvoiCy")]
    public partial class recepcao : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public recepcao() {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("InvoiCyaction/ARECEPCAO.Execute", RequestElementName="recepcao.Execute", RequestNamespace="InvoiCy", ResponseElementName="recepcao.ExecuteResponse", ResponseNamespace="InvoiCy", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Invoicyretorno")]
        public Invoicyretorno Execute(InvoiCy Invoicyrecepcao) {
            object[] results = this.Invoke("Execute", new object[] {
                        Invoicyrecepcao});
            return ((Invoicyretorno)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="InvoiCy")]
    public partial class InvoiCy {
        
        private InvoiCyRecepcaoCabecalho cabecalhoField;
        
        private InvoiCyRecepcaoInformacoes informacoesField;
        
        private InvoiCyRecepcaoDadosItem[] dadosField;
        
        /// <remarks/>
        public InvoiCyRecepcaoCabecalho Cabecalho {
            get {
                return this.cabecalhoField;
            }
            set {
                this.cabecalhoField = value;
            }
        }
        
        /// <remarks/>
        public InvoiCyRecepcaoInformacoes Informacoes {
            get {
                return this.informacoesField;
            }
            set {
                this.informacoesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DadosItem", IsNullable=false)]
        public InvoiCyRecepcaoDadosItem[] Dados {
            get {
                return this.dadosField;
            }
            set {
                this.dadosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="InvoiCy")]
    public partial class InvoiCyRecepcaoCabecalho {
        
        private string empPKField;
        
        private string empCKField;
        
        private string empCOField;
        
        /// <remarks/>
        public string EmpPK {
            get {
                return this.empPKField;
            }
            set {
                this.empPKField = value;
            }
        }
        
        /// <remarks/>
        public string EmpCK {
            get {
                return this.empCKField;
            }
            set {
                this.empCKField = value;
            }
        }
        
        /// <remarks/>
        public string EmpCO {
            get {
                return this.empCOField;
            }
            set {
                this.empCOField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="InvoiCy")]
    public partial class InvoiCyRecepcaoInformacoes {
        
        private string textoField;
        
        /// <remarks/>
        public string Texto {
            get {
                return this.textoField;
            }
            set {
                this.textoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="InvoiCy")]
    public partial class InvoiCyRecepcaoDadosItem {
        
        private string documentoField;
        
        private string parametrosField;
        
        /// <remarks/>
        public string Documento {
            get {
                return this.documentoField;
            }
            set {
                this.documentoField = value;
            }
        }
        
        /// <remarks/>
        public string Parametros {
            get {
                return this.parametrosField;
            }
            set {
                this.parametrosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="InvoiCy")]
    public partial class Invoicyretorno {
        
        private InvoiCyRetornoMensagemItem[] mensagemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MensagemItem", IsNullable=false)]
        public InvoiCyRetornoMensagemItem[] Mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="InvoiCy")]
    public partial class InvoiCyRetornoMensagemItem {
        
        private int codigoField;
        
        private string descricaoField;
        
        private InvoiCyRetornoMensagemItemDocumentosItem[] documentosField;
        
        /// <remarks/>
        public int Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        /// <remarks/>
        public string Descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DocumentosItem", IsNullable=false)]
        public InvoiCyRetornoMensagemItemDocumentosItem[] Documentos {
            get {
                return this.documentosField;
            }
            set {
                this.documentosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="InvoiCy")]
    public partial class InvoiCyRetornoMensagemItemDocumentosItem {
        
        private string documentoField;
        
        /// <remarks/>
        public string Documento {
            get {
                return this.documentoField;
            }
            set {
                this.documentoField = value;
            }
        }
    }
}
