namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterTransportadorRequest {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public int IdClienteResponsavel { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified { get; set; }

        public TipoOperacaoType Operacao { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Transportador")]
        public ManterTransportadorRequestTransportador[] Transportador { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterTransportadorRequestTransportador {
        public string CNPJCPFTransportador { get; set; }

        public string RNTRC { get; set; }

        public string NomeTransportador { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterTransportadorResponse {
        public ManterTransportadorResponseRetornoMensagem RetornoMensagem { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("TranportadorRetorno")]
        public ManterTransportadorResponseTransportadorRetorno[] TranportadorRetorno { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterTransportadorResponseTransportadorRetorno {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CNPJCPF { get; set; }

        public ManterTransportadorResponseTransportadorRetornoStatusRetorno StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterTransportadorResponseTransportadorRetornoStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterTransportadorResponseRetornoMensagem {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public ManterTransportadorResponseRetornoMensagemStatusRetorno StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterTransportadorResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterMotoristaRequest {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public int IdClienteResponsavel { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified { get; set; }

        public TipoOperacaoType Operacao { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Motorista")]
        public MotoristaViagemType[] Motorista { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterMotoristaResponse {
        public ManterMotoristaResponseRetornoMensagem RetornoMensagem { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Retorno", IsNullable=false)]
        public ManterMotoristaResponseMotoristasRetorno[] Motoristas { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterMotoristaResponseMotoristasRetorno {
        public string CPFMotorista { get; set; }

        public ManterMotoristaResponseMotoristasRetornoStatusRetorno StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterMotoristaResponseMotoristasRetornoStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterMotoristaResponseRetornoMensagem {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public ManterMotoristaResponseRetornoMensagemStatusRetorno StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterMotoristaResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterVeiculoRequest {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public int IdClienteResponsavel { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified { get; set; }

        public TipoOperacaoType Operacao { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Veiculo")]
        public ManterVeiculoRequestVeiculo[] Veiculo { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterVeiculoRequestVeiculo {
        public string PlacaVeiculo { get; set; }

        public int TipoVeiculo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string QtdeEixos { get; set; }

        public TipoRodagemType TipoRodagem { get; set; }

        public string RNTRC { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CNPJCPF { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterVeiculoResponse {
        public ManterVeiculoResponseRetornoMensagem RetornoMensagem { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Retorno", IsNullable=false)]
        public ManterVeiculoResponseVeiculosRetorno[] Veiculos { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterVeiculoResponseVeiculosRetorno {
        public string PlacaVeiculo { get; set; }

        public ManterVeiculoResponseVeiculosRetornoStatusRetorno StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterVeiculoResponseVeiculosRetornoStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterVeiculoResponseRetornoMensagem {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public ManterVeiculoResponseRetornoMensagemStatusRetorno StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterVeiculoResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }
}
