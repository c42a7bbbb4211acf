namespace DrateVio.Virtual.Services.WS.PEF.DbTrans
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponse {
    
        private ManterViagemResponseRetornoMensagem retornoMensagemField;
    
        private string numeroViagemField;
    
        private ManterViagemResponseCIOT cIOTField;
    
        private ManterViagemResponsePedidoValePedagio pedidoValePedagioField;
    
        private ManterViagemResponseResumoFinanceiro resumoFinanceiroField;
    
        private ManterViagemResponseSituacaoViagem situacaoViagemField;
    
        private bool situacaoViagemFieldSpecified;

        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem[] detalheProgramacaoViagemField;

        public ManterViagemResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }    
    
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }    
    
        public ManterViagemResponseCIOT CIOT {
            get {
                return this.cIOTField;
            }
            set {
                this.cIOTField = value;
            }
        }
    
        public ManterViagemResponsePedidoValePedagio PedidoValePedagio {
            get {
                return this.pedidoValePedagioField;
            }
            set {
                this.pedidoValePedagioField = value;
            }
        }
    
        public ManterViagemResponseResumoFinanceiro ResumoFinanceiro {
            get {
                return this.resumoFinanceiroField;
            }
            set {
                this.resumoFinanceiroField = value;
            }
        }

        public ManterViagemResponseSituacaoViagem SituacaoViagem {
            get {
                return this.situacaoViagemField;
            }
            set {
                this.situacaoViagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SituacaoViagemSpecified {
            get {
                return this.situacaoViagemFieldSpecified;
            }
            set {
                this.situacaoViagemFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("OperacaoViagem", IsNullable=false)]
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem[] DetalheProgramacaoViagem {
            get {
                return this.detalheProgramacaoViagemField;
            }
            set {
                this.detalheProgramacaoViagemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ManterViagemResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public ManterViagemResponseRetornoMensagemStatusRetorno StatusRetorno {
            get {
                return this.statusRetornoField;
            }
            set {
                this.statusRetornoField = value;
            }
        }
        
        public ExcecaoType Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponseCIOT {
        
        private string codigoOperacaoTransporteField;
        
        private string codigoOperacaoTransporteDVField;
        
        public string CodigoOperacaoTransporte {
            get {
                return this.codigoOperacaoTransporteField;
            }
            set {
                this.codigoOperacaoTransporteField = value;
            }
        }
        
        public string CodigoOperacaoTransporteDV {
            get {
                return this.codigoOperacaoTransporteDVField;
            }
            set {
                this.codigoOperacaoTransporteDVField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponsePedidoValePedagio {
        
        private string numeroPedidoValePedagioField;

        private string numeroComprovanteField;
        
        private string numeroComprovanteFormatadoField;
        
        private int quantidadeCuponsField;
        
        private string senhaField;
        
        private int iDLocalImpressaoField;
        
        private string localImpressaoField;
        
        private ModalidadeImpressaoType modalidadeLocalImpressaoField;
        
        public string NumeroPedidoValePedagio {
            get {
                return this.numeroPedidoValePedagioField;
            }
            set {
                this.numeroPedidoValePedagioField = value;
            }
        }

        public string NumeroComprovante {
            get {
                return this.numeroComprovanteField;
            }
            set {
                this.numeroComprovanteField = value;
            }
        }
        
        public string NumeroComprovanteFormatado {
            get {
                return this.numeroComprovanteFormatadoField;
            }
            set {
                this.numeroComprovanteFormatadoField = value;
            }
        }
        
        public int QuantidadeCupons {
            get {
                return this.quantidadeCuponsField;
            }
            set {
                this.quantidadeCuponsField = value;
            }
        }
        
        public string Senha {
            get {
                return this.senhaField;
            }
            set {
                this.senhaField = value;
            }
        }
        
        public int IDLocalImpressao {
            get {
                return this.iDLocalImpressaoField;
            }
            set {
                this.iDLocalImpressaoField = value;
            }
        }
        
        public string LocalImpressao {
            get {
                return this.localImpressaoField;
            }
            set {
                this.localImpressaoField = value;
            }
        }
        
        public ModalidadeImpressaoType ModalidadeLocalImpressao {
            get {
                return this.modalidadeLocalImpressaoField;
            }
            set {
                this.modalidadeLocalImpressaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponseResumoFinanceiro {
        
        private decimal totalFreteField;

        private decimal totalFreteLiquidoField;
        
        private decimal totalAbastecimentoField;
        
        private decimal totalPedagioField;
        
        private decimal totalImpostosRetidosField;
        
        private decimal totalAdministrativasField;
        
        private decimal totalViagemField;
        
        private decimal totalCustosViagemField;
        
        private bool totalCustosViagemFieldSpecified;
        
        public decimal TotalFrete {
            get {
                return this.totalFreteField;
            }
            set {
                this.totalFreteField = value;
            }
        }
        
        public decimal TotalFreteLiquido {
            get {
                return this.totalFreteLiquidoField;
            }
            set {
                this.totalFreteLiquidoField = value;
            }
        }
        
        public decimal TotalAbastecimento {
            get {
                return this.totalAbastecimentoField;
            }
            set {
                this.totalAbastecimentoField = value;
            }
        }
        
        public decimal TotalPedagio {
            get {
                return this.totalPedagioField;
            }
            set {
                this.totalPedagioField = value;
            }
        }
        
        public decimal TotalImpostosRetidos {
            get {
                return this.totalImpostosRetidosField;
            }
            set {
                this.totalImpostosRetidosField = value;
            }
        }
        
        public decimal TotalAdministrativas {
            get {
                return this.totalAdministrativasField;
            }
            set {
                this.totalAdministrativasField = value;
            }
        }
        
        public decimal TotalViagem {
            get {
                return this.totalViagemField;
            }
            set {
                this.totalViagemField = value;
            }
        }
        
        public decimal TotalCustosViagem {
            get {
                return this.totalCustosViagemField;
            }
            set {
                this.totalCustosViagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalCustosViagemSpecified {
            get {
                return this.totalCustosViagemFieldSpecified;
            }
            set {
                this.totalCustosViagemFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem {
        
        private int iDOperacaoViagemField;
        
        private bool iDOperacaoViagemFieldSpecified;
        
        private string codigoOperacaoField;
        
        private string condicaoLiberacaoOperacaoField;
        
        private System.DateTime dataOperacaoField;

        private bool dataOperacaoFieldSpecified;
        
        private string localRealizacaoField;
        
        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEstabelecimento estabelecimentoField;
        
        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemFilialEmpresa filialEmpresaField;
        
        private string cidadeField;
        
        private Estado estadoField;
        
        private bool estadoFieldSpecified;
        
        private string situacaoOperacaoField;

        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacao[] eventoOperacaoField;
        
        public int IDOperacaoViagem {
            get {
                return this.iDOperacaoViagemField;
            }
            set {
                this.iDOperacaoViagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDOperacaoViagemSpecified {
            get {
                return this.iDOperacaoViagemFieldSpecified;
            }
            set {
                this.iDOperacaoViagemFieldSpecified = value;
            }
        }
        
        public string CodigoOperacao {
            get {
                return this.codigoOperacaoField;
            }
            set {
                this.codigoOperacaoField = value;
            }
        }
        
        public string CondicaoLiberacaoOperacao {
            get {
                return this.condicaoLiberacaoOperacaoField;
            }
            set {
                this.condicaoLiberacaoOperacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataOperacao {
            get {
                return this.dataOperacaoField;
            }
            set {
                this.dataOperacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataOperacaoSpecified {
            get {
                return this.dataOperacaoFieldSpecified;
            }
            set {
                this.dataOperacaoFieldSpecified = value;
            }
        }
        
        public string LocalRealizacao {
            get {
                return this.localRealizacaoField;
            }
            set {
                this.localRealizacaoField = value;
            }
        }
        
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEstabelecimento Estabelecimento {
            get {
                return this.estabelecimentoField;
            }
            set {
                this.estabelecimentoField = value;
            }
        }
        
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemFilialEmpresa FilialEmpresa {
            get {
                return this.filialEmpresaField;
            }
            set {
                this.filialEmpresaField = value;
            }
        }
        
        public string Cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
            }
        }
        
        public Estado Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstadoSpecified {
            get {
                return this.estadoFieldSpecified;
            }
            set {
                this.estadoFieldSpecified = value;
            }
        }
        
        public string SituacaoOperacao {
            get {
                return this.situacaoOperacaoField;
            }
            set {
                this.situacaoOperacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EventoOperacao")]
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacao[] EventoOperacao {
            get {
                return this.eventoOperacaoField;
            }
            set {
                this.eventoOperacaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEstabelecimento {
        
        private int iDEstabelecimentoField;
        
        private string cNPJEstabelecimentoField;
        
        private string nomeEstabelecimentoField;
        
        public int IDEstabelecimento {
            get {
                return this.iDEstabelecimentoField;
            }
            set {
                this.iDEstabelecimentoField = value;
            }
        }
        
        public string CNPJEstabelecimento {
            get {
                return this.cNPJEstabelecimentoField;
            }
            set {
                this.cNPJEstabelecimentoField = value;
            }
        }
        
        public string NomeEstabelecimento {
            get {
                return this.nomeEstabelecimentoField;
            }
            set {
                this.nomeEstabelecimentoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemFilialEmpresa {
        
        private string iDFilialField;
        
        private string cNPJFilialField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string IDFilial {
            get {
                return this.iDFilialField;
            }
            set {
                this.iDFilialField = value;
            }
        }
        
        public string CNPJFilial {
            get {
                return this.cNPJFilialField;
            }
            set {
                this.cNPJFilialField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacao {
        
        private string codigoEventoOperacaoField;
        
        private decimal valorEventoField;
        
        private bool valorEventoFieldSpecified;
        
        private decimal quantidadeEventoField;
        
        private bool quantidadeEventoFieldSpecified;
        
        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacaoCombustivel combustivelField;
        
        private bool combustivelFieldSpecified;
        
        private System.DateTime dataEventoField;

        private bool dataEventoFieldSpecified;

        public string CodigoEventoOperacao {
            get {
                return this.codigoEventoOperacaoField;
            }
            set {
                this.codigoEventoOperacaoField = value;
            }
        }
        
        public decimal ValorEvento {
            get {
                return this.valorEventoField;
            }
            set {
                this.valorEventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorEventoSpecified {
            get {
                return this.valorEventoFieldSpecified;
            }
            set {
                this.valorEventoFieldSpecified = value;
            }
        }
        
        public decimal QuantidadeEvento {
            get {
                return this.quantidadeEventoField;
            }
            set {
                this.quantidadeEventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantidadeEventoSpecified {
            get {
                return this.quantidadeEventoFieldSpecified;
            }
            set {
                this.quantidadeEventoFieldSpecified = value;
            }
        }
        
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacaoCombustivel Combustivel {
            get {
                return this.combustivelField;
            }
            set {
                this.combustivelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CombustivelSpecified {
            get {
                return this.combustivelFieldSpecified;
            }
            set {
                this.combustivelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataEvento {
            get {
                return this.dataEventoField;
            }
            set {
                this.dataEventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataEventoSpecified {
            get {
                return this.dataEventoFieldSpecified;
            }
            set {
                this.dataEventoFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharRotaRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private int codigoRotaField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public int IdClienteResponsavel {
            get {
                return this.idClienteResponsavelField;
            }
            set {
                this.idClienteResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified {
            get {
                return this.idClienteResponsavelFieldSpecified;
            }
            set {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }
        
        public int CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharRotaResponse {

        private DetalharRotaResponseRetornoMensagem retornoMensagemField;

        private DetalharRotaResponseRota rotaField;

        public DetalharRotaResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }

        public DetalharRotaResponseRota Rota {
            get {
                return this.rotaField;
            }
            set {
                this.rotaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharRotaResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private DetalharRotaResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;

        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public DetalharRotaResponseRetornoMensagemStatusRetorno StatusRetorno {
            get {
                return this.statusRetornoField;
            }
            set {
                this.statusRetornoField = value;
            }
        }
        
        public ExcecaoType Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharRotaResponseRota {
        
        private int codigoRotaField;
        
        private string nomeRotaField;
        
        private string descricaoRotaField;
        
        private DetalharRotaResponseRotaOrigemRota origemRotaField;
        
        private DetalharRotaResponseRotaDestinoRota destinoRotaField;
        
        private decimal distanciaTotalField;
        
        private bool distanciaTotalFieldSpecified;
        
        private decimal tempoTotalField;
        
        private bool tempoTotalFieldSpecified;
        
        private ArrayOfDetalharRotaResponseRotaPontoPassagemPontoPassagem[] listaPontoPassagemField;
        
        private ArrayOfEstabelecimentoEstabelecimento[] listaEstabelecimentosRotaField;
        
        private PracaType[] listaPracasRotaField;
        
        public int CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
            }
        }
        
        public string NomeRota {
            get {
                return this.nomeRotaField;
            }
            set {
                this.nomeRotaField = value;
            }
        }
        
        public string DescricaoRota {
            get {
                return this.descricaoRotaField;
            }
            set {
                this.descricaoRotaField = value;
            }
        }
        
        public DetalharRotaResponseRotaOrigemRota OrigemRota {
            get {
                return this.origemRotaField;
            }
            set {
                this.origemRotaField = value;
            }
        }
        
        public DetalharRotaResponseRotaDestinoRota DestinoRota {
            get {
                return this.destinoRotaField;
            }
            set {
                this.destinoRotaField = value;
            }
        }
        
        public decimal DistanciaTotal {
            get {
                return this.distanciaTotalField;
            }
            set {
                this.distanciaTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanciaTotalSpecified {
            get {
                return this.distanciaTotalFieldSpecified;
            }
            set {
                this.distanciaTotalFieldSpecified = value;
            }
        }
        
        public decimal TempoTotal {
            get {
                return this.tempoTotalField;
            }
            set {
                this.tempoTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TempoTotalSpecified {
            get {
                return this.tempoTotalFieldSpecified;
            }
            set {
                this.tempoTotalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PontoPassagem", IsNullable=false)]
        public ArrayOfDetalharRotaResponseRotaPontoPassagemPontoPassagem[] ListaPontoPassagem {
            get {
                return this.listaPontoPassagemField;
            }
            set {
                this.listaPontoPassagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Estabelecimento", IsNullable=false)]
        public ArrayOfEstabelecimentoEstabelecimento[] ListaEstabelecimentosRota {
            get {
                return this.listaEstabelecimentosRotaField;
            }
            set {
                this.listaEstabelecimentosRotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Praca", IsNullable=false)]
        public PracaType[] ListaPracasRota {
            get {
                return this.listaPracasRotaField;
            }
            set {
                this.listaPracasRotaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharRotaResponseRotaOrigemRota {
        
        private Estado uFOrigemField;
        
        private bool uFOrigemFieldSpecified;
        
        private string localidadeOrigemField;
        
        private string codigoIBGEOrigemField;
        
        public Estado UFOrigem {
            get {
                return this.uFOrigemField;
            }
            set {
                this.uFOrigemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UFOrigemSpecified {
            get {
                return this.uFOrigemFieldSpecified;
            }
            set {
                this.uFOrigemFieldSpecified = value;
            }
        }
        
        public string LocalidadeOrigem {
            get {
                return this.localidadeOrigemField;
            }
            set {
                this.localidadeOrigemField = value;
            }
        }
        
        public string CodigoIBGEOrigem {
            get {
                return this.codigoIBGEOrigemField;
            }
            set {
                this.codigoIBGEOrigemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharRotaResponseRotaDestinoRota {
        
        private Estado uFDestinoField;

        private bool uFDestinoFieldSpecified;
        
        private string localidadeDestinoField;
        
        private string codigoIBGEDestinoField;
        
        public Estado UFDestino {
            get {
                return this.uFDestinoField;
            }
            set {
                this.uFDestinoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UFDestinoSpecified {
            get {
                return this.uFDestinoFieldSpecified;
            }
            set {
                this.uFDestinoFieldSpecified = value;
            }
        }
        
        public string LocalidadeDestino {
            get {
                return this.localidadeDestinoField;
            }
            set {
                this.localidadeDestinoField = value;
            }
        }
        
        public string CodigoIBGEDestino {
            get {
                return this.codigoIBGEDestinoField;
            }
            set {
                this.codigoIBGEDestinoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfDetalharRotaResponseRotaPontoPassagemPontoPassagem {
        
        private string sequenciaField;
        
        private Estado ufField;
        
        private string localidadeField;
        
        private string tipoPontoPassagemField;
        
        private string nomePontoPassagemField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Sequencia {
            get {
                return this.sequenciaField;
            }
            set {
                this.sequenciaField = value;
            }
        }
        
        public Estado UF {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
        
        public string Localidade {
            get {
                return this.localidadeField;
            }
            set {
                this.localidadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string TipoPontoPassagem {
            get {
                return this.tipoPontoPassagemField;
            }
            set {
                this.tipoPontoPassagemField = value;
            }
        }
        
        public string NomePontoPassagem {
            get {
                return this.nomePontoPassagemField;
            }
            set {
                this.nomePontoPassagemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfEstabelecimentoEstabelecimento {
        
        private int iDEstabelecimentoField;
        
        private string cNPJEstabelecimentoField;
        
        private string nomeEstabelecimentoField;
        
        public int IDEstabelecimento {
            get {
                return this.iDEstabelecimentoField;
            }
            set {
                this.iDEstabelecimentoField = value;
            }
        }
        
        public string CNPJEstabelecimento {
            get {
                return this.cNPJEstabelecimentoField;
            }
            set {
                this.cNPJEstabelecimentoField = value;
            }
        }
        
        public string NomeEstabelecimento {
            get {
                return this.nomeEstabelecimentoField;
            }
            set {
                this.nomeEstabelecimentoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class CancelarViagemRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private string numeroViagemField;

        private string motivoCancelamentoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public int IdClienteResponsavel {
            get {
                return this.idClienteResponsavelField;
            }
            set {
                this.idClienteResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified {
            get {
                return this.idClienteResponsavelFieldSpecified;
            }
            set {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }
        
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        public string MotivoCancelamento {
            get {
                return this.motivoCancelamentoField;
            }
            set {
                this.motivoCancelamentoField = value;
            }
        }
    }
}
