// Types and enums of the Rodocred schema (namespace https://ws.rodocred.com.br/) that the
// data-type files of this folder name: the integration identification, the exception, the states,
// the trip, operation and wheel types, and the anonymous enums of their elements.
namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class IdentificacaoIntegracaoType {
        public int IdClienteRodocred { get; set; }

        public string TokenAutenticacao { get; set; }

        public long NumeroTransacao { get; set; }

        public string VersaoServico { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ExcecaoType {
        public string CodigoExcecao { get; set; }

        public ExcecaoTypeTipoExcecao TipoExcecao { get; set; }

        public string MensagemExcecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ExcecaoTypeTipoExcecao {
        Validacao,

        Negocio,

        Sistema,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum StatusRetornoType {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum Estado {
        AC,

        AL,

        AM,

        AP,

        BA,

        CE,

        DF,

        ES,

        GO,

        MA,

        MG,

        MS,

        MT,

        PA,

        PB,

        PE,

        PI,

        PR,

        RJ,

        RN,

        RO,

        RR,

        RS,

        SC,

        SE,

        SP,

        TO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum TipoViagemType {
        Padrao,

        TACAgregado,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum TipoOperacaoType {
        Inclusao,

        Alteracao,

        Exclusao,

        Consulta,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum TipoRodagemType {
        Simples,

        Dupla,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum ModalidadeImpressaoType {
        Cliente,

        PontoVenda,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class MotoristaViagemType {
        public string CPFMotorista { get; set; }

        public string NomeMotorista { get; set; }

        public string NumeroCNH { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ValePedagioViagemType {
        public bool SolicitarValePedagio { get; set; }

        public decimal ValorValePedagio { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorValePedagioSpecified { get; set; }

        public int IDLocalImpressao { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDLocalImpressaoSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class EnvolvidosTransporteViagemType {
        public string CNPJCPFContratante { get; set; }

        public string CNPJCPFRemetente { get; set; }

        public string CNPJCPFDestinatario { get; set; }

        public string CNPJCPFConsignatario { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class PracaType {
        public string NomePraca { get; set; }

        public string Localidade { get; set; }

        public Estado UF { get; set; }

        public decimal ValorTarifa { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/", IncludeInSchema=false)]
    public enum ItemChoiceType {
        CNPJFilial,

        IDFilial,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum CancelarViagemResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ConsultarClausulasResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ConsultarRotasResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ConsultarTarifasResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ConsultarViagensResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum DetalharRotaResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum DetalharViagemResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterViagemResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum RetificarViagemResponseRetornoMensagemStatusRetorno {
        OK,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ArrayOfListaViagensViagemViagemSituacaoViagem {
        EmAberto,

        Agendada,

        Programada,

        EmAndamento,

        Cancelada,

        Encerrada,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum CancelarViagemResponseSituacaoViagem {
        EmAberto,

        Agendada,

        Programada,

        EmAndamento,

        Cancelada,

        Encerrada,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterViagemResponseSituacaoViagem {
        EmAberto,

        Agendada,

        Programada,

        EmAndamento,

        Cancelada,

        Encerrada,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum RetificarViagemResponseSituacaoViagem {
        EmAberto,

        Agendada,

        Programada,

        EmAndamento,

        Cancelada,

        Encerrada,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ArrayOfOperacaoViagemOperacaoViagemEventoOperacaoCombustivel {
        Diesel,

        DieselS10,

        Arla32,

        Gasolina,

        Etanol,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacaoCombustivel {
        Diesel,

        DieselS10,

        Arla32,

        Gasolina,

        Etanol,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ArrayOfDocumentosViagemDocumentoDocumentoDocumentoRequerido {
        S,

        N,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterViagemRequestImpostosViagemImpostosCodigoImposto {
        IRRF,

        INSS,

        SESTSENAT,

        ISS,

        ICMS,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterViagemRequestValoresViagemUnidadeMedidaPeso {
        KG,

        TO,
    }
}
