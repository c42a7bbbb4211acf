namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfListaViagensViagemViagemOrigemRota {
        public Estado UFOrigem { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UFOrigemSpecified { get; set; }

        public string LocalidadeOrigem { get; set; }

        public string CodigoIBGEOrigem { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfListaViagensViagemViagemDestinoRota {
        public Estado UFDestino { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UFDestinoSpecified { get; set; }

        public string LocalidadeDestino { get; set; }

        public string CodigoIBGEDestino { get; set; }
    }
}
