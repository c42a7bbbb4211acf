namespace DrateVio.Virtual.Services.WS.Averbacao.ATMWebSvr20 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    // AT&M's Averba service, version 2.0: the same RPC/encoded binding as ATMWebSvr (urn:ATMWebSvr),
    // whose averbaCTe answers the structured Retorno (the endorsement and the codes of the answer)
    // instead of a text. Only the operation and types the callers use.
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ATMWebSvrBinding", Namespace="urn:ATMWebSvr")]
    public partial class ATMWebSvr : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ATMWebSvr() {
            this.Url = "http://webserver.averba.com.br/20/index.soap";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ATMWebSvr#averbaCTe", RequestNamespace="urn:ATMWebSvr", ResponseNamespace="urn:ATMWebSvr")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Retorno averbaCTe(string usuario, string senha, string codatm, string xmlCTe) {
            object[] results = this.Invoke("averbaCTe", new object[] {
                        usuario,
                        senha,
                        codatm,
                        xmlCTe});
            return ((Retorno)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:ATMWebSvr")]
    public partial class Retorno {
        
        private Averbado averbadoField;
        
        private ErroProcesso[] errosField;
        
        /// <remarks/>
        public Averbado Averbado {
            get {
                return this.averbadoField;
            }
            set {
                this.averbadoField = value;
            }
        }
        
        /// <remarks/>
        public ErroProcesso[] Erros {
            get {
                return this.errosField;
            }
            set {
                this.errosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:ATMWebSvr")]
    public partial class Averbado {
        
        private System.DateTime dhAverbacaoField;
        
        private string protocoloField;
        
        private DadosSeguro[] dadosSeguroField;
        
        /// <remarks/>
        public System.DateTime dhAverbacao {
            get {
                return this.dhAverbacaoField;
            }
            set {
                this.dhAverbacaoField = value;
            }
        }
        
        /// <remarks/>
        public string Protocolo {
            get {
                return this.protocoloField;
            }
            set {
                this.protocoloField = value;
            }
        }
        
        /// <remarks/>
        public DadosSeguro[] DadosSeguro {
            get {
                return this.dadosSeguroField;
            }
            set {
                this.dadosSeguroField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:ATMWebSvr")]
    public partial class DadosSeguro {
        
        private string numeroAverbacaoField;
        
        /// <remarks/>
        public string NumeroAverbacao {
            get {
                return this.numeroAverbacaoField;
            }
            set {
                this.numeroAverbacaoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:ATMWebSvr")]
    public partial class ErroProcesso {
        
        private string codigoField;
        
        private string descricaoField;
        
        /// <remarks/>
        public string Codigo {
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
    }
}
