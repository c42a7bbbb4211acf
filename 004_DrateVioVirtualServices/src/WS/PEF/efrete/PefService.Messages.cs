//------------------------------------------------------------------------------
// Messages of PefService (PefService.cs): the Request and Response bases, Excecao and each operation's
// request and response, as wsdl.exe writes them for the document/literal service, with the members
// that PefService.cs and its callers (PEF/Administradoras/EFrete*.cs) use.
//------------------------------------------------------------------------------

namespace DrateVio.Virtual.Services.WS.PEF.efrete {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbonarQuebraDeFreteRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarOperacaoTransporteRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarPagamentoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarValeFreteRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarViagemRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlterarDataLiberacaoPagamentoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlterarEntregaDocumentacaoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelarOperacaoTransporteRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelarPagamentoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarDownloadDocumentoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DownloadDocumentoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EncerrarOperacaoTransporteRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterOperacaoTransporteParaImpressaoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterOperacaoTransportePdfRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterOperacaoTransporteRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterOperacoesTransporteAgrupadasPdfRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterTransacoesRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterVinculoParaTransporteRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrarPagamentoQuitacaoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrarPagamentoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrarQuantidadeDaMercadoriaNoDesembarqueRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetificarOperacaoTransporteRequest))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Request {
        
        private string tokenField;
        
        private string integradorField;
        
        private int versaoField;
        
        /// <remarks/>
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        /// <remarks/>
        public string Integrador {
            get {
                return this.integradorField;
            }
            set {
                this.integradorField = value;
            }
        }
        
        /// <remarks/>
        public int Versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbonarQuebraDeFreteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarOperacaoTransporteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarPagamentoResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarValeFreteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarViagemResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlterarDataLiberacaoPagamentoResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlterarEntregaDocumentacaoResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelarOperacaoTransporteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelarPagamentoResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarDownloadDocumentoResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DownloadDocumentoResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EncerrarOperacaoTransporteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterOperacaoTransporteParaImpressaoResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterOperacaoTransportePdfResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterOperacaoTransporteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterOperacoesTransporteAgrupadasPdfResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterTransacoesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterVinculoParaTransporteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrarPagamentoQuitacaoResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrarPagamentoResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrarQuantidadeDaMercadoriaNoDesembarqueResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetificarOperacaoTransporteResponse))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Response {
        
        private bool sucessoField;
        
        private Excecao excecaoField;
        
        /// <remarks/>
        public bool Sucesso {
            get {
                return this.sucessoField;
            }
            set {
                this.sucessoField = value;
            }
        }
        
        /// <remarks/>
        public Excecao Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Excecao {
        
        private int codigoField;
        
        private string mensagemField;
        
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
        public string Mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AdicionarOperacaoTransporteRequest : Request {
        
        private TipoViagem tipoViagemField;
        
        private bool emissaoGratuitaField;
        
        private bool bloquearNaoEquiparadoField;
        
        private long matrizCNPJField;
        
        private System.Nullable<long> filialCNPJField;
        
        private string idOperacaoClienteField;
        
        private System.Nullable<System.DateTime> dataInicioViagemField;
        
        private System.Nullable<System.DateTime> dataFimViagemField;
        
        private System.Nullable<int> codigoNCMNaturezaCargaField;
        
        private System.Nullable<decimal> pesoCargaField;
        
        private Viagem[] viagensField;
        
        private Impostos impostosField;
        
        private Pagamento[] pagamentosField;
        
        private Contratante contratanteField;
        
        private Contratado contratadoField;
        
        private Motorista motoristaField;
        
        private Subcontratante subcontratanteField;
        
        private Consignatario consignatarioField;
        
        private Destinatario destinatarioField;
        
        private TomadorServico tomadorServicoField;
        
        private Veiculo[] veiculosField;
        
        private string observacoesAoTransportadorField;
        
        private string observacoesAoCredenciadoField;
        
        private System.Nullable<int> quantidadeSaquesField;
        
        private System.Nullable<decimal> valorSaquesField;
        
        private System.Nullable<int> quantidadeTransferenciasField;
        
        private System.Nullable<decimal> valorTransferenciasField;
        
        /// <remarks/>
        public TipoViagem TipoViagem {
            get {
                return this.tipoViagemField;
            }
            set {
                this.tipoViagemField = value;
            }
        }
        
        /// <remarks/>
        public bool EmissaoGratuita {
            get {
                return this.emissaoGratuitaField;
            }
            set {
                this.emissaoGratuitaField = value;
            }
        }
        
        /// <remarks/>
        public bool BloquearNaoEquiparado {
            get {
                return this.bloquearNaoEquiparadoField;
            }
            set {
                this.bloquearNaoEquiparadoField = value;
            }
        }
        
        /// <remarks/>
        public long MatrizCNPJ {
            get {
                return this.matrizCNPJField;
            }
            set {
                this.matrizCNPJField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> FilialCNPJ {
            get {
                return this.filialCNPJField;
            }
            set {
                this.filialCNPJField = value;
            }
        }
        
        /// <remarks/>
        public string IdOperacaoCliente {
            get {
                return this.idOperacaoClienteField;
            }
            set {
                this.idOperacaoClienteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataInicioViagem {
            get {
                return this.dataInicioViagemField;
            }
            set {
                this.dataInicioViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataFimViagem {
            get {
                return this.dataFimViagemField;
            }
            set {
                this.dataFimViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CodigoNCMNaturezaCarga {
            get {
                return this.codigoNCMNaturezaCargaField;
            }
            set {
                this.codigoNCMNaturezaCargaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PesoCarga {
            get {
                return this.pesoCargaField;
            }
            set {
                this.pesoCargaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Viagem", IsNullable=false)]
        public Viagem[] Viagens {
            get {
                return this.viagensField;
            }
            set {
                this.viagensField = value;
            }
        }
        
        /// <remarks/>
        public Impostos Impostos {
            get {
                return this.impostosField;
            }
            set {
                this.impostosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Pagamento", IsNullable=false)]
        public Pagamento[] Pagamentos {
            get {
                return this.pagamentosField;
            }
            set {
                this.pagamentosField = value;
            }
        }
        
        /// <remarks/>
        public Contratante Contratante {
            get {
                return this.contratanteField;
            }
            set {
                this.contratanteField = value;
            }
        }
        
        /// <remarks/>
        public Contratado Contratado {
            get {
                return this.contratadoField;
            }
            set {
                this.contratadoField = value;
            }
        }
        
        /// <remarks/>
        public Motorista Motorista {
            get {
                return this.motoristaField;
            }
            set {
                this.motoristaField = value;
            }
        }
        
        /// <remarks/>
        public Subcontratante Subcontratante {
            get {
                return this.subcontratanteField;
            }
            set {
                this.subcontratanteField = value;
            }
        }
        
        /// <remarks/>
        public Consignatario Consignatario {
            get {
                return this.consignatarioField;
            }
            set {
                this.consignatarioField = value;
            }
        }
        
        /// <remarks/>
        public Destinatario Destinatario {
            get {
                return this.destinatarioField;
            }
            set {
                this.destinatarioField = value;
            }
        }
        
        /// <remarks/>
        public TomadorServico TomadorServico {
            get {
                return this.tomadorServicoField;
            }
            set {
                this.tomadorServicoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Veiculo", IsNullable=false)]
        public Veiculo[] Veiculos {
            get {
                return this.veiculosField;
            }
            set {
                this.veiculosField = value;
            }
        }
        
        /// <remarks/>
        public string ObservacoesAoTransportador {
            get {
                return this.observacoesAoTransportadorField;
            }
            set {
                this.observacoesAoTransportadorField = value;
            }
        }
        
        /// <remarks/>
        public string ObservacoesAoCredenciado {
            get {
                return this.observacoesAoCredenciadoField;
            }
            set {
                this.observacoesAoCredenciadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QuantidadeSaques {
            get {
                return this.quantidadeSaquesField;
            }
            set {
                this.quantidadeSaquesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorSaques {
            get {
                return this.valorSaquesField;
            }
            set {
                this.valorSaquesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QuantidadeTransferencias {
            get {
                return this.quantidadeTransferenciasField;
            }
            set {
                this.quantidadeTransferenciasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorTransferencias {
            get {
                return this.valorTransferenciasField;
            }
            set {
                this.valorTransferenciasField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AdicionarOperacaoTransporteResponse : Response {
        
        private string codigoIdentificacaoOperacaoField;
        
        /// <remarks/>
        public string CodigoIdentificacaoOperacao {
            get {
                return this.codigoIdentificacaoOperacaoField;
            }
            set {
                this.codigoIdentificacaoOperacaoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class CancelarOperacaoTransporteRequest : Request {
        
        private string codigoIdentificacaoOperacaoField;
        
        private string motivoField;
        
        /// <remarks/>
        public string CodigoIdentificacaoOperacao {
            get {
                return this.codigoIdentificacaoOperacaoField;
            }
            set {
                this.codigoIdentificacaoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        public string Motivo {
            get {
                return this.motivoField;
            }
            set {
                this.motivoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class CancelarOperacaoTransporteResponse : Response {
        
        private string protocoloField;
        
        /// <remarks/>
        public string Protocolo {
            get {
                return this.protocoloField;
            }
            set {
                this.protocoloField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class RetificarOperacaoTransporteRequest : Request {
        
        private string codigoIdentificacaoOperacaoField;
        
        private System.Nullable<int> codigoMunicipioOrigemField;
        
        private System.Nullable<int> codigoMunicipioDestinoField;
        
        private System.Nullable<System.DateTime> dataInicioViagemField;
        
        private System.Nullable<System.DateTime> dataFimViagemField;
        
        private System.Nullable<int> codigoNCMNaturezaCargaField;
        
        private System.Nullable<decimal> pesoCargaField;
        
        private Veiculo1[] veiculosField;
        
        private System.Nullable<int> quantidadeSaquesField;
        
        private System.Nullable<decimal> valorSaquesField;
        
        private System.Nullable<int> quantidadeTransferenciasField;
        
        private System.Nullable<decimal> valorTransferenciasField;
        
        /// <remarks/>
        public string CodigoIdentificacaoOperacao {
            get {
                return this.codigoIdentificacaoOperacaoField;
            }
            set {
                this.codigoIdentificacaoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CodigoMunicipioOrigem {
            get {
                return this.codigoMunicipioOrigemField;
            }
            set {
                this.codigoMunicipioOrigemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CodigoMunicipioDestino {
            get {
                return this.codigoMunicipioDestinoField;
            }
            set {
                this.codigoMunicipioDestinoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataInicioViagem {
            get {
                return this.dataInicioViagemField;
            }
            set {
                this.dataInicioViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataFimViagem {
            get {
                return this.dataFimViagemField;
            }
            set {
                this.dataFimViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CodigoNCMNaturezaCarga {
            get {
                return this.codigoNCMNaturezaCargaField;
            }
            set {
                this.codigoNCMNaturezaCargaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PesoCarga {
            get {
                return this.pesoCargaField;
            }
            set {
                this.pesoCargaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Veiculo", IsNullable=false)]
        public Veiculo1[] Veiculos {
            get {
                return this.veiculosField;
            }
            set {
                this.veiculosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QuantidadeSaques {
            get {
                return this.quantidadeSaquesField;
            }
            set {
                this.quantidadeSaquesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorSaques {
            get {
                return this.valorSaquesField;
            }
            set {
                this.valorSaquesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QuantidadeTransferencias {
            get {
                return this.quantidadeTransferenciasField;
            }
            set {
                this.quantidadeTransferenciasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorTransferencias {
            get {
                return this.valorTransferenciasField;
            }
            set {
                this.valorTransferenciasField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class RetificarOperacaoTransporteResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class EncerrarOperacaoTransporteRequest : Request {
        
        private string codigoIdentificacaoOperacaoField;
        
        private System.Nullable<decimal> pesoCargaField;
        
        private Impostos impostosField;
        
        private System.Nullable<int> quantidadeSaquesField;
        
        private System.Nullable<int> quantidadeTransferenciasField;
        
        /// <remarks/>
        public string CodigoIdentificacaoOperacao {
            get {
                return this.codigoIdentificacaoOperacaoField;
            }
            set {
                this.codigoIdentificacaoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PesoCarga {
            get {
                return this.pesoCargaField;
            }
            set {
                this.pesoCargaField = value;
            }
        }
        
        /// <remarks/>
        public Impostos Impostos {
            get {
                return this.impostosField;
            }
            set {
                this.impostosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QuantidadeSaques {
            get {
                return this.quantidadeSaquesField;
            }
            set {
                this.quantidadeSaquesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QuantidadeTransferencias {
            get {
                return this.quantidadeTransferenciasField;
            }
            set {
                this.quantidadeTransferenciasField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class EncerrarOperacaoTransporteResponse : Response {
        
        private string codigoIdentificacaoOperacaoField;
        
        private string protocoloField;
        
        /// <remarks/>
        public string CodigoIdentificacaoOperacao {
            get {
                return this.codigoIdentificacaoOperacaoField;
            }
            set {
                this.codigoIdentificacaoOperacaoField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AdicionarViagemRequest : Request {
        
        private string codigoIdentificacaoOperacaoField;
        
        private bool naoAdicionarParcialmenteField;
        
        private Viagem2[] viagensField;
        
        /// <remarks/>
        public string CodigoIdentificacaoOperacao {
            get {
                return this.codigoIdentificacaoOperacaoField;
            }
            set {
                this.codigoIdentificacaoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        public bool NaoAdicionarParcialmente {
            get {
                return this.naoAdicionarParcialmenteField;
            }
            set {
                this.naoAdicionarParcialmenteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Viagem", IsNullable=false)]
        public Viagem2[] Viagens {
            get {
                return this.viagensField;
            }
            set {
                this.viagensField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AdicionarViagemResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AdicionarPagamentoRequest : Request {
        
        private string codigoIdentificacaoOperacaoField;
        
        private Pagamento3[] pagamentosField;
        
        /// <remarks/>
        public string CodigoIdentificacaoOperacao {
            get {
                return this.codigoIdentificacaoOperacaoField;
            }
            set {
                this.codigoIdentificacaoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Pagamento", IsNullable=false)]
        public Pagamento3[] Pagamentos {
            get {
                return this.pagamentosField;
            }
            set {
                this.pagamentosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AdicionarPagamentoResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class CancelarPagamentoRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class CancelarPagamentoResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AlterarDataLiberacaoPagamentoRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AlterarDataLiberacaoPagamentoResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterOperacaoTransporteParaImpressaoRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterOperacaoTransporteParaImpressaoResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ConsultarDownloadDocumentoRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ConsultarDownloadDocumentoResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class DownloadDocumentoRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class DownloadDocumentoResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterOperacaoTransportePdfRequest : Request {
        
        private string codigoIdentificacaoOperacaoField;
        
        private string documentoViagemField;
        
        /// <remarks/>
        public string CodigoIdentificacaoOperacao {
            get {
                return this.codigoIdentificacaoOperacaoField;
            }
            set {
                this.codigoIdentificacaoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        public string DocumentoViagem {
            get {
                return this.documentoViagemField;
            }
            set {
                this.documentoViagemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterOperacaoTransportePdfResponse : Response {
        
        private byte[] pdfField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Pdf {
            get {
                return this.pdfField;
            }
            set {
                this.pdfField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterOperacoesTransporteAgrupadasPdfRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterOperacoesTransporteAgrupadasPdfResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterOperacaoTransporteRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterOperacaoTransporteResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AbonarQuebraDeFreteRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AbonarQuebraDeFreteResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterTransacoesRequest : Request {
        
        private System.Nullable<System.DateTime> dataInicialField;
        
        private long[] matrizCNPJField;
        
        private string[] cIOTsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataInicial {
            get {
                return this.dataInicialField;
            }
            set {
                this.dataInicialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("long", IsNullable=false)]
        public long[] MatrizCNPJ {
            get {
                return this.matrizCNPJField;
            }
            set {
                this.matrizCNPJField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("string", IsNullable=false)]
        public string[] CIOTs {
            get {
                return this.cIOTsField;
            }
            set {
                this.cIOTsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterTransacoesResponse : Response {
        
        private Transacao[] transacoesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Transacao", IsNullable=false)]
        public Transacao[] Transacoes {
            get {
                return this.transacoesField;
            }
            set {
                this.transacoesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterVinculoParaTransporteRequest : Request {
        
        private System.Nullable<long> rNTRCField;
        
        private string placaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        /// <remarks/>
        public string Placa {
            get {
                return this.placaField;
            }
            set {
                this.placaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterVinculoParaTransporteResponse : Response {
        
        private string placaField;
        
        private System.Nullable<long> rNTRCField;
        
        private System.Nullable<long> cpfOuCnpjField;
        
        private string nomeOuRazaoSocialField;
        
        /// <remarks/>
        public string Placa {
            get {
                return this.placaField;
            }
            set {
                this.placaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> CpfOuCnpj {
            get {
                return this.cpfOuCnpjField;
            }
            set {
                this.cpfOuCnpjField = value;
            }
        }
        
        /// <remarks/>
        public string NomeOuRazaoSocial {
            get {
                return this.nomeOuRazaoSocialField;
            }
            set {
                this.nomeOuRazaoSocialField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest : Request {
        
        private long matrizCNPJField;
        
        private string idOperacaoClienteField;
        
        /// <remarks/>
        public long MatrizCNPJ {
            get {
                return this.matrizCNPJField;
            }
            set {
                this.matrizCNPJField = value;
            }
        }
        
        /// <remarks/>
        public string IdOperacaoCliente {
            get {
                return this.idOperacaoClienteField;
            }
            set {
                this.idOperacaoClienteField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse : Response {
        
        private string codigoIdentificacaoOperacaoField;
        
        private EstadoCiot estadoCiotField;
        
        private string protocoloField;
        
        /// <remarks/>
        public string CodigoIdentificacaoOperacao {
            get {
                return this.codigoIdentificacaoOperacaoField;
            }
            set {
                this.codigoIdentificacaoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        public EstadoCiot EstadoCiot {
            get {
                return this.estadoCiotField;
            }
            set {
                this.estadoCiotField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class RegistrarQuantidadeDaMercadoriaNoDesembarqueRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class RegistrarQuantidadeDaMercadoriaNoDesembarqueResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class RegistrarPagamentoRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class RegistrarPagamentoResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class RegistrarPagamentoQuitacaoRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class RegistrarPagamentoQuitacaoResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AlterarEntregaDocumentacaoRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AlterarEntregaDocumentacaoResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AdicionarValeFreteRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class AdicionarValeFreteResponse : Response {
    }
}
