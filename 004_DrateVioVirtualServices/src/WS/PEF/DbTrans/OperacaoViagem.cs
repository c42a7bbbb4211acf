namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class RegistrarOperacaoViagemRequest {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public int IdClienteResponsavel { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified { get; set; }

        public string NumeroViagem { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("RegistroOperacao")]
        public RegistrarOperacaoViagemRequestRegistroOperacao[] RegistroOperacao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class RegistrarOperacaoViagemRequestRegistroOperacao {
        public int IDOperacaoViagem { get; set; }

        public string CodigoOperacao { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataRegistro { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataRegistroSpecified { get; set; }

        public decimal ValorOperacao { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorOperacaoSpecified { get; set; }

        public string ObservacaoRegistro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class RegistrarOperacaoViagemResponse {
        public RegistrarOperacaoViagemResponseRetornoMensagem RetornoMensagem { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("RegistroOperacaoRetorno")]
        public RegistrarOperacaoViagemResponseRegistroOperacaoRetorno[] RegistroOperacaoRetorno { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class RegistrarOperacaoViagemResponseRegistroOperacaoRetorno {
        public int IDOperacaoViagem { get; set; }

        public RegistrarOperacaoViagemResponseRegistroOperacaoRetornoStatusRetorno StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum RegistrarOperacaoViagemResponseRegistroOperacaoRetornoStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class RegistrarOperacaoViagemResponseRetornoMensagem {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public RegistrarOperacaoViagemResponseRetornoMensagemStatusRetorno StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum RegistrarOperacaoViagemResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterOperacaoViagemRequest {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public int IdClienteResponsavel { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified { get; set; }

        public TipoOperacaoType Operacao { get; set; }

        public string NumeroViagem { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("OperacaoViagem")]
        public ArrayOfOperacaoViagemOperacaoViagem[] OperacaoViagem { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterOperacaoViagemResponse {
        public ManterOperacaoViagemResponseRetornoMensagem RetornoMensagem { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("OperacaoViagemRetorno")]
        public ManterOperacaoViagemResponseOperacaoViagemRetorno[] OperacaoViagemRetorno { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterOperacaoViagemResponseOperacaoViagemRetorno {
        public int IDOperacaoViagem { get; set; }

        public string SituacaoOperacaoViagem { get; set; }

        public ManterOperacaoViagemResponseOperacaoViagemRetornoStatusRetorno StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterOperacaoViagemResponseOperacaoViagemRetornoStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterOperacaoViagemResponseRetornoMensagem {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public ManterOperacaoViagemResponseRetornoMensagemStatusRetorno StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterOperacaoViagemResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }
}
