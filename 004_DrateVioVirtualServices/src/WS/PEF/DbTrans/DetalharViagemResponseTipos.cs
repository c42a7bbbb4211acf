namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseDadosViagemForo {
        public Estado Estado { get; set; }

        public string Cidade { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseCIOT {
        public string CodigoOperacaoTransporte { get; set; }

        public string CodigoOperacaoTransporteDV { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseTransportador {
        public string CNPJCPFTransportador { get; set; }

        public string RNTRC { get; set; }

        public string NomeTransportador { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseRotaViagem {
        [System.Xml.Serialization.XmlElementAttribute("CodigoRota")]
        public int[] CodigoRota { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("OrigemDestinoRota")]
        public DetalharViagemResponseRotaViagemOrigemDestinoRota[] OrigemDestinoRota { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseRotaViagemOrigemDestinoRota {
        public string CodigoIBGEOrigem { get; set; }

        public string CodigoIBGEDestino { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseVeiculosViagem {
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
    public partial class DetalharViagemResponseValoresViagem {
        public decimal ValorDespesas { get; set; }

        public decimal ValorFrete { get; set; }

        public decimal ValorCombustivel { get; set; }

        public decimal PesoCarga { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PesoCargaSpecified { get; set; }

        public DetalharViagemResponseValoresViagemUnidadeMedidaPeso UnidadeMedidaPeso { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnidadeMedidaPesoSpecified { get; set; }

        public decimal ValorFreteTonelada { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorFreteToneladaSpecified { get; set; }

        public decimal ValorCarga { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCargaSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum DetalharViagemResponseValoresViagemUnidadeMedidaPeso {
        KG,

        TO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseImpostosViagem {
        public decimal ValorTotalImpostos { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Impostos")]
        public DetalharViagemResponseImpostosViagemImpostos[] Impostos { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseImpostosViagemImpostos {
        public DetalharViagemResponseImpostosViagemImpostosCodigoImposto CodigoImposto { get; set; }

        public decimal BaseCalculoImposto { get; set; }

        public decimal PercentualImposto { get; set; }

        public decimal ValorImposto { get; set; }

        public bool RetencaoImposto { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum DetalharViagemResponseImpostosViagemImpostosCodigoImposto {
        IRRF,

        INSS,

        SESTSENAT,

        ISS,

        ICMS,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseDadosBancarios {
        public string CodigoBanco { get; set; }

        public string NumeroAgencia { get; set; }

        public string DvAgencia { get; set; }

        public string NumeroConta { get; set; }

        public string DVConta { get; set; }

        public string InformacoesPagamento { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseClausulasViagem {
        public string CodigoClausula { get; set; }

        public string DescricaoClausula { get; set; }
    }
}
