namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class AutenticarClienteRequest {
        public int IdClienteRodocred { get; set; }

        public string LoginIntegracao { get; set; }

        public string ChaveAutenticacao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class AutenticarClienteResponse {
        public AutenticarClienteResponseRetornoMensagem RetornoMensagem { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class AutenticarClienteResponseRetornoMensagem {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public AutenticarClienteResponseRetornoMensagemStatusRetorno StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum AutenticarClienteResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }
}
