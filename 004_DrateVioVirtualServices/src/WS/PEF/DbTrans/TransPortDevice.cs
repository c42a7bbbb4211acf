namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class CancelarViagemResponse {
        
        private CancelarViagemResponseRetornoMensagem retornoMensagemField;
        
        private string numeroViagemField;
        
        private CancelarViagemResponseSituacaoViagem situacaoViagemField;
        
        private bool situacaoViagemFieldSpecified;
        
        public CancelarViagemResponseRetornoMensagem RetornoMensagem {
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
        
        public CancelarViagemResponseSituacaoViagem SituacaoViagem {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class CancelarViagemResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private CancelarViagemResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public CancelarViagemResponseRetornoMensagemStatusRetorno StatusRetorno {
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
    public partial class ConsultarClausulasRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private TipoViagemType tipoViagemField;
        
        private string codigoClausulaField;
        
        private string descricaoClausulaField;
        
        private string possuiRegraCalculoField;
        
        private string codigoRegraCalculoField;
        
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
        
        public TipoViagemType TipoViagem {
            get {
                return this.tipoViagemField;
            }
            set {
                this.tipoViagemField = value;
            }
        }
        
        public string CodigoClausula {
            get {
                return this.codigoClausulaField;
            }
            set {
                this.codigoClausulaField = value;
            }
        }
        
        public string DescricaoClausula {
            get {
                return this.descricaoClausulaField;
            }
            set {
                this.descricaoClausulaField = value;
            }
        }
        
        public string PossuiRegraCalculo {
            get {
                return this.possuiRegraCalculoField;
            }
            set {
                this.possuiRegraCalculoField = value;
            }
        }
        
        public string CodigoRegraCalculo {
            get {
                return this.codigoRegraCalculoField;
            }
            set {
                this.codigoRegraCalculoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarClausulasResponse {
        
        private ConsultarClausulasResponseRetornoMensagem retornoMensagemField;
        
        private ArrayOfClausulasClausulas[] listaClausulasField;
        
        public ConsultarClausulasResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Clausulas", IsNullable=false)]
        public ArrayOfClausulasClausulas[] ListaClausulas {
            get {
                return this.listaClausulasField;
            }
            set {
                this.listaClausulasField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarClausulasResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ConsultarClausulasResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public ConsultarClausulasResponseRetornoMensagemStatusRetorno StatusRetorno {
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
    public partial class ArrayOfClausulasClausulas {
        
        private TipoViagemType tipoViagemField;
        
        private string codigoClausulaField;
        
        private string descricaoClausulaField;
        
        private string possuiRegraCalculoField;
        
        private string codigoRegraCalculoField;
        
        private string descricaoRegraCalculoField;
        
        public TipoViagemType TipoViagem {
            get {
                return this.tipoViagemField;
            }
            set {
                this.tipoViagemField = value;
            }
        }
        
        public string CodigoClausula {
            get {
                return this.codigoClausulaField;
            }
            set {
                this.codigoClausulaField = value;
            }
        }
        
        public string DescricaoClausula {
            get {
                return this.descricaoClausulaField;
            }
            set {
                this.descricaoClausulaField = value;
            }
        }
        
        public string PossuiRegraCalculo {
            get {
                return this.possuiRegraCalculoField;
            }
            set {
                this.possuiRegraCalculoField = value;
            }
        }
        
        public string CodigoRegraCalculo {
            get {
                return this.codigoRegraCalculoField;
            }
            set {
                this.codigoRegraCalculoField = value;
            }
        }
        
        public string DescricaoRegraCalculo {
            get {
                return this.descricaoRegraCalculoField;
            }
            set {
                this.descricaoRegraCalculoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class RetificarViagemRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private string numeroViagemField;
        
        private System.DateTime embarqueField;
        
        private bool embarqueFieldSpecified;
        
        private System.DateTime previsaoEntregaField;
        
        private bool previsaoEntregaFieldSpecified;
        
        private System.DateTime dataVigenciaField;
        
        private bool dataVigenciaFieldSpecified;
        
        private decimal pesoCargaField;
        
        private bool pesoCargaFieldSpecified;
        
        private RetificarViagemRequestVeiculosViagem[] veiculosViagemField;
        
        private ArrayOfDocumentosViagemDocumentoDocumento[] documentosViagemField;
        
        private MotoristaViagemType[] motoristaViagemField;
        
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
        
        public System.DateTime Embarque {
            get {
                return this.embarqueField;
            }
            set {
                this.embarqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmbarqueSpecified {
            get {
                return this.embarqueFieldSpecified;
            }
            set {
                this.embarqueFieldSpecified = value;
            }
        }
        
        public System.DateTime PrevisaoEntrega {
            get {
                return this.previsaoEntregaField;
            }
            set {
                this.previsaoEntregaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrevisaoEntregaSpecified {
            get {
                return this.previsaoEntregaFieldSpecified;
            }
            set {
                this.previsaoEntregaFieldSpecified = value;
            }
        }
        
        public System.DateTime DataVigencia {
            get {
                return this.dataVigenciaField;
            }
            set {
                this.dataVigenciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataVigenciaSpecified {
            get {
                return this.dataVigenciaFieldSpecified;
            }
            set {
                this.dataVigenciaFieldSpecified = value;
            }
        }
        
        public decimal PesoCarga {
            get {
                return this.pesoCargaField;
            }
            set {
                this.pesoCargaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PesoCargaSpecified {
            get {
                return this.pesoCargaFieldSpecified;
            }
            set {
                this.pesoCargaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VeiculosViagem")]
        public RetificarViagemRequestVeiculosViagem[] VeiculosViagem {
            get {
                return this.veiculosViagemField;
            }
            set {
                this.veiculosViagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Documento", IsNullable=false)]
        public ArrayOfDocumentosViagemDocumentoDocumento[] DocumentosViagem {
            get {
                return this.documentosViagemField;
            }
            set {
                this.documentosViagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MotoristaViagem")]
        public MotoristaViagemType[] MotoristaViagem {
            get {
                return this.motoristaViagemField;
            }
            set {
                this.motoristaViagemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class RetificarViagemRequestVeiculosViagem {
        
        private string placaVeiculoField;
        
        private int tipoVeiculoField;
        
        private string qtdeEixosField;
        
        private TipoRodagemType tipoRodagemField;
        
        private string rNTRCField;
        
        private string cNPJCPFField;
        
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        public int TipoVeiculo {
            get {
                return this.tipoVeiculoField;
            }
            set {
                this.tipoVeiculoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string QtdeEixos {
            get {
                return this.qtdeEixosField;
            }
            set {
                this.qtdeEixosField = value;
            }
        }
        
        public TipoRodagemType TipoRodagem {
            get {
                return this.tipoRodagemField;
            }
            set {
                this.tipoRodagemField = value;
            }
        }
        
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CNPJCPF {
            get {
                return this.cNPJCPFField;
            }
            set {
                this.cNPJCPFField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class RetificarViagemResponse {
        
        private RetificarViagemResponseRetornoMensagem retornoMensagemField;
        
        private string numeroViagemField;
        
        private RetificarViagemResponseCIOT cIOTField;
        
        private RetificarViagemResponseSituacaoViagem situacaoViagemField;
        
        private bool situacaoViagemFieldSpecified;
        
        private RetificarViagemResponseTranportadorRetorno tranportadorRetornoField;
        
        private RetificarViagemResponseVeiculos[] veiculosField;
        
        public RetificarViagemResponseRetornoMensagem RetornoMensagem {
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
        
        public RetificarViagemResponseCIOT CIOT {
            get {
                return this.cIOTField;
            }
            set {
                this.cIOTField = value;
            }
        }
        
        public RetificarViagemResponseSituacaoViagem SituacaoViagem {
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
        
        public RetificarViagemResponseTranportadorRetorno TranportadorRetorno {
            get {
                return this.tranportadorRetornoField;
            }
            set {
                this.tranportadorRetornoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Veiculos")]
        public RetificarViagemResponseVeiculos[] Veiculos {
            get {
                return this.veiculosField;
            }
            set {
                this.veiculosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class RetificarViagemResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private RetificarViagemResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public RetificarViagemResponseRetornoMensagemStatusRetorno StatusRetorno {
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
    public partial class RetificarViagemResponseCIOT {
        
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
    public partial class RetificarViagemResponseTranportadorRetorno {
        
        private string rNTRCTransportadorField;
        
        private string cNPJCPFField;
        
        private bool situcaoTransportadorANTTField;
        
        private bool situcaoTransportadorANTTFieldSpecified;
        
        private StatusRetornoType statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public string RNTRCTransportador {
            get {
                return this.rNTRCTransportadorField;
            }
            set {
                this.rNTRCTransportadorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CNPJCPF {
            get {
                return this.cNPJCPFField;
            }
            set {
                this.cNPJCPFField = value;
            }
        }
        
        public bool SitucaoTransportadorANTT {
            get {
                return this.situcaoTransportadorANTTField;
            }
            set {
                this.situcaoTransportadorANTTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SitucaoTransportadorANTTSpecified {
            get {
                return this.situcaoTransportadorANTTFieldSpecified;
            }
            set {
                this.situcaoTransportadorANTTFieldSpecified = value;
            }
        }
        
        public StatusRetornoType StatusRetorno {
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
    public partial class RetificarViagemResponseVeiculos {
        
        private string placaVeiculoField;
        
        private bool situacaoFrotaANTTField;
        
        private bool situacaoFrotaANTTFieldSpecified;
        
        private StatusRetornoType statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        public bool SituacaoFrotaANTT {
            get {
                return this.situacaoFrotaANTTField;
            }
            set {
                this.situacaoFrotaANTTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SituacaoFrotaANTTSpecified {
            get {
                return this.situacaoFrotaANTTFieldSpecified;
            }
            set {
                this.situacaoFrotaANTTFieldSpecified = value;
            }
        }
        
        public StatusRetornoType StatusRetorno {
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
    public partial class DetalharViagemRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private string numeroViagemField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponse {
        
        private DetalharViagemResponseRetornoMensagem retornoMensagemField;
        
        private TipoViagemType tipoViagemField;
        
        private DetalharViagemResponseDadosViagem dadosViagemField;
        
        private DetalharViagemResponseCIOT cIOTField;
        
        private DetalharViagemResponseTransportador transportadorField;
        
        private DetalharViagemResponseRotaViagem rotaViagemField;
        
        private DetalharViagemResponseVeiculosViagem[] veiculosViagemField;
        
        private ValePedagioViagemType valePedagioViagemField;
        
        private MotoristaViagemType[] motoristaViagemField;
        
        private EnvolvidosTransporteViagemType envolvidosTransporteViagemField;
        
        private DetalharViagemResponseValoresViagem valoresViagemField;
        
        private DetalharViagemResponseImpostosViagem impostosViagemField;
        
        private DetalharViagemResponseDadosBancarios dadosBancariosField;
        
        private ArrayOfDocumentosViagemDocumentoDocumento[] documentosViagemField;
        
        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem[] detalheProgramacaoViagemField;
        
        private DetalharViagemResponseClausulasViagem[] clausulasViagemField;
        
        public DetalharViagemResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public TipoViagemType TipoViagem {
            get {
                return this.tipoViagemField;
            }
            set {
                this.tipoViagemField = value;
            }
        }
        
        public DetalharViagemResponseDadosViagem DadosViagem {
            get {
                return this.dadosViagemField;
            }
            set {
                this.dadosViagemField = value;
            }
        }
        
        public DetalharViagemResponseCIOT CIOT {
            get {
                return this.cIOTField;
            }
            set {
                this.cIOTField = value;
            }
        }
        
        public DetalharViagemResponseTransportador Transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
            }
        }
        
        public DetalharViagemResponseRotaViagem RotaViagem {
            get {
                return this.rotaViagemField;
            }
            set {
                this.rotaViagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VeiculosViagem")]
        public DetalharViagemResponseVeiculosViagem[] VeiculosViagem {
            get {
                return this.veiculosViagemField;
            }
            set {
                this.veiculosViagemField = value;
            }
        }
        
        public ValePedagioViagemType ValePedagioViagem {
            get {
                return this.valePedagioViagemField;
            }
            set {
                this.valePedagioViagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MotoristaViagem")]
        public MotoristaViagemType[] MotoristaViagem {
            get {
                return this.motoristaViagemField;
            }
            set {
                this.motoristaViagemField = value;
            }
        }
        
        public EnvolvidosTransporteViagemType EnvolvidosTransporteViagem {
            get {
                return this.envolvidosTransporteViagemField;
            }
            set {
                this.envolvidosTransporteViagemField = value;
            }
        }
        
        public DetalharViagemResponseValoresViagem ValoresViagem {
            get {
                return this.valoresViagemField;
            }
            set {
                this.valoresViagemField = value;
            }
        }
        
        public DetalharViagemResponseImpostosViagem ImpostosViagem {
            get {
                return this.impostosViagemField;
            }
            set {
                this.impostosViagemField = value;
            }
        }
        
        public DetalharViagemResponseDadosBancarios DadosBancarios {
            get {
                return this.dadosBancariosField;
            }
            set {
                this.dadosBancariosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Documento", IsNullable=false)]
        public ArrayOfDocumentosViagemDocumentoDocumento[] DocumentosViagem {
            get {
                return this.documentosViagemField;
            }
            set {
                this.documentosViagemField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("ClausulasViagem")]
        public DetalharViagemResponseClausulasViagem[] ClausulasViagem {
            get {
                return this.clausulasViagemField;
            }
            set {
                this.clausulasViagemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private DetalharViagemResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public DetalharViagemResponseRetornoMensagemStatusRetorno StatusRetorno {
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
    public partial class DetalharViagemResponseDadosViagem {
        
        private string numeroViagemField;
        
        private System.DateTime embarqueField;
        
        private System.DateTime previsaoEntregaField;
        
        private DetalharViagemResponseDadosViagemForo foroField;
        
        private string documentoRefField;
        
        private System.DateTime dataVigenciaField;
        
        private string numeroViagemContratacaoField;
        
        private string centrodeCustoField;
        
        private string observacaoField;
        
        private bool gerarCIOTField;
        
        private bool semTransporteCargaField;
        
        public DetalharViagemResponseDadosViagem() {
            this.gerarCIOTField = true;
            this.semTransporteCargaField = false;
        }
        
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        public System.DateTime Embarque {
            get {
                return this.embarqueField;
            }
            set {
                this.embarqueField = value;
            }
        }
        
        public System.DateTime PrevisaoEntrega {
            get {
                return this.previsaoEntregaField;
            }
            set {
                this.previsaoEntregaField = value;
            }
        }
        
        public DetalharViagemResponseDadosViagemForo Foro {
            get {
                return this.foroField;
            }
            set {
                this.foroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DocumentoRef {
            get {
                return this.documentoRefField;
            }
            set {
                this.documentoRefField = value;
            }
        }
        
        public System.DateTime DataVigencia {
            get {
                return this.dataVigenciaField;
            }
            set {
                this.dataVigenciaField = value;
            }
        }
        
        public string NumeroViagemContratacao {
            get {
                return this.numeroViagemContratacaoField;
            }
            set {
                this.numeroViagemContratacaoField = value;
            }
        }
        
        public string CentrodeCusto {
            get {
                return this.centrodeCustoField;
            }
            set {
                this.centrodeCustoField = value;
            }
        }
        
        public string Observacao {
            get {
                return this.observacaoField;
            }
            set {
                this.observacaoField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool GerarCIOT {
            get {
                return this.gerarCIOTField;
            }
            set {
                this.gerarCIOTField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SemTransporteCarga {
            get {
                return this.semTransporteCargaField;
            }
            set {
                this.semTransporteCargaField = value;
            }
        }
    }
}
