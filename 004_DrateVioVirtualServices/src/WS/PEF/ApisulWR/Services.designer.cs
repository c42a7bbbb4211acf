#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.PEF.ApisulWR {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TransportadorWs {
        
        private string cpfCnpjTransportadorField;
        
        private System.DateTime dataValidadeRNTRCField;
        
        private bool equiparadoTACField;
        
        private string nomeRazaoSocialTransportadorField;
        
        private bool rNTRCAtivoField;
        
        private string rNTRCTransportadorField;
        
        private string tipoTransportadorField;
        
        private bool sucessoField;
        
        /// <remarks/>
        public string CpfCnpjTransportador {
            get {
                return this.cpfCnpjTransportadorField;
            }
            set {
                this.cpfCnpjTransportadorField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataValidadeRNTRC {
            get {
                return this.dataValidadeRNTRCField;
            }
            set {
                this.dataValidadeRNTRCField = value;
            }
        }
        
        /// <remarks/>
        public bool EquiparadoTAC {
            get {
                return this.equiparadoTACField;
            }
            set {
                this.equiparadoTACField = value;
            }
        }
        
        /// <remarks/>
        public string NomeRazaoSocialTransportador {
            get {
                return this.nomeRazaoSocialTransportadorField;
            }
            set {
                this.nomeRazaoSocialTransportadorField = value;
            }
        }
        
        /// <remarks/>
        public bool RNTRCAtivo {
            get {
                return this.rNTRCAtivoField;
            }
            set {
                this.rNTRCAtivoField = value;
            }
        }
        
        /// <remarks/>
        public string RNTRCTransportador {
            get {
                return this.rNTRCTransportadorField;
            }
            set {
                this.rNTRCTransportadorField = value;
            }
        }
        
        /// <remarks/>
        public string TipoTransportador {
            get {
                return this.tipoTransportadorField;
            }
            set {
                this.tipoTransportadorField = value;
            }
        }
        
        /// <remarks/>
        public bool Sucesso {
            get {
                return this.sucessoField;
            }
            set {
                this.sucessoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Cartao {
        
        private int idField;
        
        private int idTransportadoraField;
        
        private int idUsuarioField;
        
        private int qtdeField;
        
        private int qtdeNaoNominalPFField;
        
        private int qtdeNaoNominalPJField;
        
        private int qtdeNominalPFField;
        
        private int qtdeNominalPJField;
        
        private int qtdeValePedagioField;
        
        private int sexoField;
        
        private int idUsuarioAlteracaoField;
        
        private int idCidadeField;
        
        private int idEstadoField;
        
        private int numeroLoteField;
        
        private int numeroLoteRetornoWsField;
        
        private int idMotivoCancelamentoField;
        
        private int qtdeVeiculoField;
        
        private int codigoRetornoWsField;
        
        private int dependentesField;
        
        private string formaSolicitacaoField;
        
        private string caminhoArquivoField;
        
        private string nomeCompletoField;
        
        private string tipoCartaoField;
        
        private string statusField;
        
        private string emailField;
        
        private string nacionalidadeField;
        
        private string cPFField;
        
        private string rgField;
        
        private string orgaoEmissorField;
        
        private string cEPField;
        
        private string logradouroField;
        
        private string numeroField;
        
        private string complementoField;
        
        private string bairroField;
        
        private string telefoneDDDField;
        
        private string telefoneField;
        
        private string telefoneRamalField;
        
        private string nomeTransportadoraField;
        
        private string dataCancelamentoField;
        
        private string cNPJTransportadoraField;
        
        private string dataInicialField;
        
        private string dataFinalField;
        
        private string tipoPessoaField;
        
        private string razaoSocialField;
        
        private string nomeFantasiaField;
        
        private string cNPJField;
        
        private string tipoEmpresaField;
        
        private string rNTRCField;
        
        private string numeroCartaoField;
        
        private string nomeEmbossingField;
        
        private string estadoField;
        
        private string cidadeField;
        
        private string ramalField;
        
        private string codigoCancelamentoField;
        
        private string codigoProdutoField;
        
        private string codigoSubProdutoField;
        
        private string usuarioInclusaoField;
        
        private string contadorCartaoField;
        
        private string transacaoCartaoField;
        
        private string numeroCartaoHexaCartaoField;
        
        private bool cartaoTitularField;
        
        private bool ativoField;
        
        private decimal valorTotalField;
        
        private double saldoCartaoField;

        private System.Nullable<System.DateTime> dataInicioRelatorioField;

        private System.Nullable<System.DateTime> dataFimRelatorioField;

        private System.DateTime dataNascimentoField;

        private System.DateTime dataInclusaoField;

        private Endereco enderecoField;
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int IdTransportadora {
            get {
                return this.idTransportadoraField;
            }
            set {
                this.idTransportadoraField = value;
            }
        }
        
        /// <remarks/>
        public int IdUsuario {
            get {
                return this.idUsuarioField;
            }
            set {
                this.idUsuarioField = value;
            }
        }
        
        /// <remarks/>
        public int Qtde {
            get {
                return this.qtdeField;
            }
            set {
                this.qtdeField = value;
            }
        }
        
        /// <remarks/>
        public int QtdeNaoNominalPF {
            get {
                return this.qtdeNaoNominalPFField;
            }
            set {
                this.qtdeNaoNominalPFField = value;
            }
        }
        
        /// <remarks/>
        public int QtdeNaoNominalPJ {
            get {
                return this.qtdeNaoNominalPJField;
            }
            set {
                this.qtdeNaoNominalPJField = value;
            }
        }
        
        /// <remarks/>
        public int QtdeNominalPF {
            get {
                return this.qtdeNominalPFField;
            }
            set {
                this.qtdeNominalPFField = value;
            }
        }
        
        /// <remarks/>
        public int QtdeNominalPJ {
            get {
                return this.qtdeNominalPJField;
            }
            set {
                this.qtdeNominalPJField = value;
            }
        }
        
        /// <remarks/>
        public int QtdeValePedagio {
            get {
                return this.qtdeValePedagioField;
            }
            set {
                this.qtdeValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public int Sexo {
            get {
                return this.sexoField;
            }
            set {
                this.sexoField = value;
            }
        }
        
        /// <remarks/>
        public int IdUsuarioAlteracao {
            get {
                return this.idUsuarioAlteracaoField;
            }
            set {
                this.idUsuarioAlteracaoField = value;
            }
        }
        
        /// <remarks/>
        public int IdCidade {
            get {
                return this.idCidadeField;
            }
            set {
                this.idCidadeField = value;
            }
        }
        
        /// <remarks/>
        public int IdEstado {
            get {
                return this.idEstadoField;
            }
            set {
                this.idEstadoField = value;
            }
        }

        /// <remarks/>
        public int NumeroLote {
            get {
                return this.numeroLoteField;
            }
            set {
                this.numeroLoteField = value;
            }
        }
        
        /// <remarks/>
        public int NumeroLoteRetornoWs {
            get {
                return this.numeroLoteRetornoWsField;
            }
            set {
                this.numeroLoteRetornoWsField = value;
            }
        }
        
        /// <remarks/>
        public int IdMotivoCancelamento {
            get {
                return this.idMotivoCancelamentoField;
            }
            set {
                this.idMotivoCancelamentoField = value;
            }
        }
        
        /// <remarks/>
        public int QtdeVeiculo {
            get {
                return this.qtdeVeiculoField;
            }
            set {
                this.qtdeVeiculoField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoRetornoWs {
            get {
                return this.codigoRetornoWsField;
            }
            set {
                this.codigoRetornoWsField = value;
            }
        }
        
        /// <remarks/>
        public int Dependentes {
            get {
                return this.dependentesField;
            }
            set {
                this.dependentesField = value;
            }
        }
        
        /// <remarks/>
        public string FormaSolicitacao {
            get {
                return this.formaSolicitacaoField;
            }
            set {
                this.formaSolicitacaoField = value;
            }
        }
        
        /// <remarks/>
        public string CaminhoArquivo {
            get {
                return this.caminhoArquivoField;
            }
            set {
                this.caminhoArquivoField = value;
            }
        }
        
        /// <remarks/>
        public string NomeCompleto {
            get {
                return this.nomeCompletoField;
            }
            set {
                this.nomeCompletoField = value;
            }
        }
        
        /// <remarks/>
        public string TipoCartao {
            get {
                return this.tipoCartaoField;
            }
            set {
                this.tipoCartaoField = value;
            }
        }
        
        /// <remarks/>
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string Nacionalidade {
            get {
                return this.nacionalidadeField;
            }
            set {
                this.nacionalidadeField = value;
            }
        }
        
        /// <remarks/>
        public string CPF {
            get {
                return this.cPFField;
            }
            set {
                this.cPFField = value;
            }
        }
        
        /// <remarks/>
        public string RG {
            get {
                return this.rgField;
            }
            set {
                this.rgField = value;
            }
        }
        
        /// <remarks/>
        public string OrgaoEmissor {
            get {
                return this.orgaoEmissorField;
            }
            set {
                this.orgaoEmissorField = value;
            }
        }
        
        /// <remarks/>
        public string CEP {
            get {
                return this.cEPField;
            }
            set {
                this.cEPField = value;
            }
        }
        
        /// <remarks/>
        public string Logradouro {
            get {
                return this.logradouroField;
            }
            set {
                this.logradouroField = value;
            }
        }
        
        /// <remarks/>
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        /// <remarks/>
        public string Complemento {
            get {
                return this.complementoField;
            }
            set {
                this.complementoField = value;
            }
        }
        
        /// <remarks/>
        public string Bairro {
            get {
                return this.bairroField;
            }
            set {
                this.bairroField = value;
            }
        }
        
        /// <remarks/>
        public string TelefoneDDD {
            get {
                return this.telefoneDDDField;
            }
            set {
                this.telefoneDDDField = value;
            }
        }
        
        /// <remarks/>
        public string Telefone {
            get {
                return this.telefoneField;
            }
            set {
                this.telefoneField = value;
            }
        }
        
        /// <remarks/>
        public string TelefoneRamal {
            get {
                return this.telefoneRamalField;
            }
            set {
                this.telefoneRamalField = value;
            }
        }
        
        /// <remarks/>
        public string NomeTransportadora {
            get {
                return this.nomeTransportadoraField;
            }
            set {
                this.nomeTransportadoraField = value;
            }
        }
        
        /// <remarks/>
        public string DataCancelamento {
            get {
                return this.dataCancelamentoField;
            }
            set {
                this.dataCancelamentoField = value;
            }
        }
        
        /// <remarks/>
        public string CNPJTransportadora {
            get {
                return this.cNPJTransportadoraField;
            }
            set {
                this.cNPJTransportadoraField = value;
            }
        }

        /// <remarks/>
        public string DataInicial {
            get {
                return this.dataInicialField;
            }
            set {
                this.dataInicialField = value;
            }
        }
        
        /// <remarks/>
        public string DataFinal {
            get {
                return this.dataFinalField;
            }
            set {
                this.dataFinalField = value;
            }
        }
        
        /// <remarks/>
        public string TipoPessoa {
            get {
                return this.tipoPessoaField;
            }
            set {
                this.tipoPessoaField = value;
            }
        }
        
        /// <remarks/>
        public string RazaoSocial {
            get {
                return this.razaoSocialField;
            }
            set {
                this.razaoSocialField = value;
            }
        }
        
        /// <remarks/>
        public string NomeFantasia {
            get {
                return this.nomeFantasiaField;
            }
            set {
                this.nomeFantasiaField = value;
            }
        }
        
        /// <remarks/>
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }
        
        /// <remarks/>
        public string TipoEmpresa {
            get {
                return this.tipoEmpresaField;
            }
            set {
                this.tipoEmpresaField = value;
            }
        }
        
        /// <remarks/>
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroCartao {
            get {
                return this.numeroCartaoField;
            }
            set {
                this.numeroCartaoField = value;
            }
        }
        
        /// <remarks/>
        public string NomeEmbossing {
            get {
                return this.nomeEmbossingField;
            }
            set {
                this.nomeEmbossingField = value;
            }
        }
        
        /// <remarks/>
        public string Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        public string Cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
            }
        }
        
        /// <remarks/>
        public string Ramal {
            get {
                return this.ramalField;
            }
            set {
                this.ramalField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoCancelamento {
            get {
                return this.codigoCancelamentoField;
            }
            set {
                this.codigoCancelamentoField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoProduto {
            get {
                return this.codigoProdutoField;
            }
            set {
                this.codigoProdutoField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoSubProduto {
            get {
                return this.codigoSubProdutoField;
            }
            set {
                this.codigoSubProdutoField = value;
            }
        }
        
        /// <remarks/>
        public string UsuarioInclusao {
            get {
                return this.usuarioInclusaoField;
            }
            set {
                this.usuarioInclusaoField = value;
            }
        }
        
        /// <remarks/>
        public string ContadorCartao {
            get {
                return this.contadorCartaoField;
            }
            set {
                this.contadorCartaoField = value;
            }
        }
        
        /// <remarks/>
        public string TransacaoCartao {
            get {
                return this.transacaoCartaoField;
            }
            set {
                this.transacaoCartaoField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroCartaoHexaCartao {
            get {
                return this.numeroCartaoHexaCartaoField;
            }
            set {
                this.numeroCartaoHexaCartaoField = value;
            }
        }
        
        /// <remarks/>
        public bool CartaoTitular {
            get {
                return this.cartaoTitularField;
            }
            set {
                this.cartaoTitularField = value;
            }
        }
        
        /// <remarks/>
        public bool Ativo {
            get {
                return this.ativoField;
            }
            set {
                this.ativoField = value;
            }
        }

        /// <remarks/>
        public decimal ValorTotal {
            get {
                return this.valorTotalField;
            }
            set {
                this.valorTotalField = value;
            }
        }
        
        /// <remarks/>
        public double SaldoCartao {
            get {
                return this.saldoCartaoField;
            }
            set {
                this.saldoCartaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataInicioRelatorio {
            get {
                return this.dataInicioRelatorioField;
            }
            set {
                this.dataInicioRelatorioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataFimRelatorio {
            get {
                return this.dataFimRelatorioField;
            }
            set {
                this.dataFimRelatorioField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataNascimento {
            get {
                return this.dataNascimentoField;
            }
            set {
                this.dataNascimentoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataInclusao {
            get {
                return this.dataInclusaoField;
            }
            set {
                this.dataInclusaoField = value;
            }
        }
        
        /// <remarks/>
        public Endereco Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Endereco {
        
        private string logradouroField;
        
        private string numeroField;
        
        private string complementoField;
        
        private string cepField;
        
        private string bairroField;
        
        private Estado estadoField;
        
        private Cidade cidadeField;
        
        private double pointXField;
        
        private double pointYField;
        
        /// <remarks/>
        public string Logradouro {
            get {
                return this.logradouroField;
            }
            set {
                this.logradouroField = value;
            }
        }
        
        /// <remarks/>
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        /// <remarks/>
        public string Complemento {
            get {
                return this.complementoField;
            }
            set {
                this.complementoField = value;
            }
        }
        
        /// <remarks/>
        public string Cep {
            get {
                return this.cepField;
            }
            set {
                this.cepField = value;
            }
        }
        
        /// <remarks/>
        public string Bairro {
            get {
                return this.bairroField;
            }
            set {
                this.bairroField = value;
            }
        }
        
        /// <remarks/>
        public Estado Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        public Cidade Cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
            }
        }
        
        /// <remarks/>
        public double PointX {
            get {
                return this.pointXField;
            }
            set {
                this.pointXField = value;
            }
        }
        
        /// <remarks/>
        public double PointY {
            get {
                return this.pointYField;
            }
            set {
                this.pointYField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Estado {
        
        private int idField;
        
        private string nomeField;
        
        private string ufField;
        
        private Cidade[] cidadesField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        public string Uf {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
        
        /// <remarks/>
        public Cidade[] Cidades {
            get {
                return this.cidadesField;
            }
            set {
                this.cidadesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Cidade {
        
        private int idField;
        
        private string nomeField;
        
        private Estado estadoField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        public Estado Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Pagamento {
        
        private int idField;
        
        private string idClienteField;
        
        private int idUsuarioField;
        
        private int idUsuarioResponsavelField;
        
        private int idUsuarioAlteracaoField;
        
        private int idStatusPagamentoField;
        
        private int idParceiroField;
        
        private int codTipoPagamentoField;
        
        private int codFormaPagamentoField;
        
        private string numeroViagemField;
        
        private string motivoField;
        
        private string nomeUsuarioField;
        
        private string nomeResponsavelField;
        
        private string nomeFavorecidoField;
        
        private string cpfFavorecidoField;
        
        private string nomeTransportadoraField;
        
        private string bancoResponsavelDescricaoField;
        
        private string bancoFavorecidoDescricaoField;
        
        private string mensagemRetornoCartaoField;
        
        private long codigoCargaCartaoField;
        
        private string codigoTransacaoCartaoField;
        
        private string numeroAutorizacaoChipField;
        
        private bool enviadoField;
        
        private decimal valorFreteField;
        
        private decimal valorCombustivelField;
        
        private decimal valorPedagioField;
        
        private System.DateTime dataVencimentoField;
        
        private System.DateTime dataInclusaoField;
        
        private System.Nullable<System.DateTime> dataInicialField;
        
        private System.Nullable<System.DateTime> dataFinalField;
        
        private FormaPagamentoValePedagio formaPagamentoValePedagioField;
        
        private Transportadora transportadoraField;
        
        private Tac tacField;
        
        private Viagem viagemField;
        
        private Cartao cartaoField;
        
        private TipoPagamento tipoPagamentoField;
        
        private StatusPagamento statusPagamentoField;
        
        private FormaPagamento formaPagamentoField;
        
        private Banco bancoResponsavelField;
        
        private Banco bancoFavorecidoField;

        private System.Nullable<System.DateTime> dataAprovacaoField;

        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string IdCliente {
            get {
                return this.idClienteField;
            }
            set {
                this.idClienteField = value;
            }
        }
        
        /// <remarks/>
        public int IdUsuario {
            get {
                return this.idUsuarioField;
            }
            set {
                this.idUsuarioField = value;
            }
        }
        
        /// <remarks/>
        public int IdUsuarioResponsavel {
            get {
                return this.idUsuarioResponsavelField;
            }
            set {
                this.idUsuarioResponsavelField = value;
            }
        }
        
        /// <remarks/>
        public int IdUsuarioAlteracao {
            get {
                return this.idUsuarioAlteracaoField;
            }
            set {
                this.idUsuarioAlteracaoField = value;
            }
        }
        
        /// <remarks/>
        public int IdStatusPagamento {
            get {
                return this.idStatusPagamentoField;
            }
            set {
                this.idStatusPagamentoField = value;
            }
        }
        
        /// <remarks/>
        public int IdParceiro {
            get {
                return this.idParceiroField;
            }
            set {
                this.idParceiroField = value;
            }
        }

        /// <remarks/>
        public int CodTipoPagamento {
            get {
                return this.codTipoPagamentoField;
            }
            set {
                this.codTipoPagamentoField = value;
            }
        }
        
        /// <remarks/>
        public int CodFormaPagamento {
            get {
                return this.codFormaPagamentoField;
            }
            set {
                this.codFormaPagamentoField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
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
        
        /// <remarks/>
        public string NomeUsuario {
            get {
                return this.nomeUsuarioField;
            }
            set {
                this.nomeUsuarioField = value;
            }
        }
        
        /// <remarks/>
        public string NomeResponsavel {
            get {
                return this.nomeResponsavelField;
            }
            set {
                this.nomeResponsavelField = value;
            }
        }
        
        /// <remarks/>
        public string NomeFavorecido {
            get {
                return this.nomeFavorecidoField;
            }
            set {
                this.nomeFavorecidoField = value;
            }
        }
        
        /// <remarks/>
        public string CpfFavorecido {
            get {
                return this.cpfFavorecidoField;
            }
            set {
                this.cpfFavorecidoField = value;
            }
        }
        
        /// <remarks/>
        public string NomeTransportadora {
            get {
                return this.nomeTransportadoraField;
            }
            set {
                this.nomeTransportadoraField = value;
            }
        }
        
        /// <remarks/>
        public string BancoResponsavelDescricao {
            get {
                return this.bancoResponsavelDescricaoField;
            }
            set {
                this.bancoResponsavelDescricaoField = value;
            }
        }
        
        /// <remarks/>
        public string BancoFavorecidoDescricao {
            get {
                return this.bancoFavorecidoDescricaoField;
            }
            set {
                this.bancoFavorecidoDescricaoField = value;
            }
        }
        
        /// <remarks/>
        public string MensagemRetornoCartao {
            get {
                return this.mensagemRetornoCartaoField;
            }
            set {
                this.mensagemRetornoCartaoField = value;
            }
        }
        
        /// <remarks/>
        public long CodigoCargaCartao {
            get {
                return this.codigoCargaCartaoField;
            }
            set {
                this.codigoCargaCartaoField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoTransacaoCartao {
            get {
                return this.codigoTransacaoCartaoField;
            }
            set {
                this.codigoTransacaoCartaoField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroAutorizacaoChip {
            get {
                return this.numeroAutorizacaoChipField;
            }
            set {
                this.numeroAutorizacaoChipField = value;
            }
        }
        
        /// <remarks/>
        public bool Enviado {
            get {
                return this.enviadoField;
            }
            set {
                this.enviadoField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorFrete {
            get {
                return this.valorFreteField;
            }
            set {
                this.valorFreteField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorCombustivel {
            get {
                return this.valorCombustivelField;
            }
            set {
                this.valorCombustivelField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorPedagio {
            get {
                return this.valorPedagioField;
            }
            set {
                this.valorPedagioField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataVencimento {
            get {
                return this.dataVencimentoField;
            }
            set {
                this.dataVencimentoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataInclusao {
            get {
                return this.dataInclusaoField;
            }
            set {
                this.dataInclusaoField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataFinal {
            get {
                return this.dataFinalField;
            }
            set {
                this.dataFinalField = value;
            }
        }
        
        /// <remarks/>
        public FormaPagamentoValePedagio FormaPagamentoValePedagio {
            get {
                return this.formaPagamentoValePedagioField;
            }
            set {
                this.formaPagamentoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public Transportadora Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
            }
        }
        
        /// <remarks/>
        public Tac Tac {
            get {
                return this.tacField;
            }
            set {
                this.tacField = value;
            }
        }
        
        /// <remarks/>
        public Viagem Viagem {
            get {
                return this.viagemField;
            }
            set {
                this.viagemField = value;
            }
        }
        
        /// <remarks/>
        public Cartao Cartao {
            get {
                return this.cartaoField;
            }
            set {
                this.cartaoField = value;
            }
        }
        
        /// <remarks/>
        public TipoPagamento TipoPagamento {
            get {
                return this.tipoPagamentoField;
            }
            set {
                this.tipoPagamentoField = value;
            }
        }
        
        /// <remarks/>
        public StatusPagamento StatusPagamento {
            get {
                return this.statusPagamentoField;
            }
            set {
                this.statusPagamentoField = value;
            }
        }
        
        /// <remarks/>
        public FormaPagamento FormaPagamento {
            get {
                return this.formaPagamentoField;
            }
            set {
                this.formaPagamentoField = value;
            }
        }
        
        /// <remarks/>
        public Banco BancoResponsavel {
            get {
                return this.bancoResponsavelField;
            }
            set {
                this.bancoResponsavelField = value;
            }
        }
        
        /// <remarks/>
        public Banco BancoFavorecido {
            get {
                return this.bancoFavorecidoField;
            }
            set {
                this.bancoFavorecidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataAprovacao {
            get {
                return this.dataAprovacaoField;
            }
            set {
                this.dataAprovacaoField = value;
            }
        }
    }
}

#pragma warning restore 1591
