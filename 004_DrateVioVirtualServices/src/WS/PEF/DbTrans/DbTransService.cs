using System;

namespace DrateVio.Virtual.Services.WS.PEF.DbTrans
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ManterViagemRequest
    {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public int IdClienteResponsavel { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified { get; set; }

        public TipoOperacaoType Operacao { get; set; }

        public TipoViagemType TipoViagem { get; set; }

        public ManterViagemRequestDadosViagem DadosViagem { get; set; }

        public ManterViagemRequestTransportador Transportador { get; set; }

        public ManterViagemRequestRotaViagem RotaViagem { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("VeiculosViagem")]
        public ManterViagemRequestVeiculosViagem[] VeiculosViagem { get; set; }

        public ValePedagioViagemType ValePedagioViagem { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("MotoristaViagem")]
        public MotoristaViagemType[] MotoristaViagem { get; set; }

        public EnvolvidosTransporteViagemType EnvolvidosTransporteViagem { get; set; }

        public ManterViagemRequestValoresViagem ValoresViagem { get; set; }

        public ManterViagemRequestImpostosViagem ImpostosViagem { get; set; }

        public ManterViagemRequestDadosBancarios DadosBancarios { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Documento", IsNullable = false)]
        public ArrayOfDocumentosViagemDocumentoDocumento[] DocumentosViagem { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("OperacaoViagem", IsNullable = false)]
        public ArrayOfOperacaoViagemOperacaoViagem[] ProgramacaoViagem { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ClausulasViagem")]
        public ManterViagemRequestClausulasViagem[] ClausulasViagem { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestDadosViagem
    {
        private DateTime dataVigenciaField;

        private string numeroViagemField;

        private DateTime embarqueField;

        private DateTime previsaoEntregaField;

        private ManterViagemRequestDadosViagemForo foroField;

        private string documentoRefField;

        private string numeroViagemContratacaoField;

        private string centrodeCustoField;

        private string observacaoField;

        private bool gerarCIOTField;

        private bool semTransporteCargaField;

        public ManterViagemRequestDadosViagem()
        {
            this.gerarCIOTField = true;
            this.semTransporteCargaField = false;
        }

        public string NumeroViagem
        {
            get
            {
                return this.numeroViagemField;
            }
            set
            {
                this.numeroViagemField = value;
            }
        }

        public DateTime Embarque
        {
            get
            {
                return this.embarqueField;
            }
            set
            {
                this.embarqueField = value;
            }
        }

        public DateTime PrevisaoEntrega
        {
            get
            {
                return this.previsaoEntregaField;
            }
            set
            {
                this.previsaoEntregaField = value;
            }
        }

        public ManterViagemRequestDadosViagemForo Foro
        {
            get
            {
                return this.foroField;
            }
            set
            {
                this.foroField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DocumentoRef
        {
            get
            {
                return this.documentoRefField;
            }
            set
            {
                this.documentoRefField = value;
            }
        }

        public DateTime DataVigencia
        {
            get
            {
                return this.dataVigenciaField;
            }
            set
            {
                this.dataVigenciaField = value;
            }
        }

        public string NumeroViagemContratacao
        {
            get
            {
                return this.numeroViagemContratacaoField;
            }
            set
            {
                this.numeroViagemContratacaoField = value;
            }
        }

        public string CentrodeCusto
        {
            get
            {
                return this.centrodeCustoField;
            }
            set
            {
                this.centrodeCustoField = value;
            }
        }

        public string Observacao
        {
            get
            {
                return this.observacaoField;
            }
            set
            {
                this.observacaoField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool GerarCIOT
        {
            get
            {
                return this.gerarCIOTField;
            }
            set
            {
                this.gerarCIOTField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SemTransporteCarga
        {
            get
            {
                return this.semTransporteCargaField;
            }
            set
            {
                this.semTransporteCargaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestDadosViagemForo
    {
        private Estado estadoField;

        private string cidadeField;

        public Estado Estado
        {
            get
            {
                return this.estadoField;
            }
            set
            {
                this.estadoField = value;
            }
        }

        public string Cidade
        {
            get
            {
                return this.cidadeField;
            }
            set
            {
                this.cidadeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestTransportador
    {
        private string cNPJCPFTransportadorField;

        private string rNTRCField;

        private string nomeTransportadorField;

        public string CNPJCPFTransportador
        {
            get
            {
                return this.cNPJCPFTransportadorField;
            }
            set
            {
                this.cNPJCPFTransportadorField = value;
            }
        }

        public string RNTRC
        {
            get
            {
                return this.rNTRCField;
            }
            set
            {
                this.rNTRCField = value;
            }
        }

        public string NomeTransportador
        {
            get
            {
                return this.nomeTransportadorField;
            }
            set
            {
                this.nomeTransportadorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestRotaViagem
    {
        private int[] codigoRotaField;

        private ManterViagemRequestRotaViagemOrigemDestinoRota[] origemDestinoRotaField;

        [System.Xml.Serialization.XmlElementAttribute("CodigoRota")]
        public int[] CodigoRota
        {
            get
            {
                return this.codigoRotaField;
            }
            set
            {
                this.codigoRotaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OrigemDestinoRota")]
        public ManterViagemRequestRotaViagemOrigemDestinoRota[] OrigemDestinoRota
        {
            get
            {
                return this.origemDestinoRotaField;
            }
            set
            {
                this.origemDestinoRotaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestRotaViagemOrigemDestinoRota
    {
        private string codigoIBGEOrigemField;

        private string codigoIBGEDestinoField;

        public string CodigoIBGEOrigem
        {
            get
            {
                return this.codigoIBGEOrigemField;
            }
            set
            {
                this.codigoIBGEOrigemField = value;
            }
        }

        public string CodigoIBGEDestino
        {
            get
            {
                return this.codigoIBGEDestinoField;
            }
            set
            {
                this.codigoIBGEDestinoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestVeiculosViagem
    {
        private string placaVeiculoField;

        private int tipoVeiculoField;

        private string qtdeEixosField;

        private TipoRodagemType tipoRodagemField;

        private string rNTRCField;

        private string cNPJCPFField;

        public string PlacaVeiculo
        {
            get
            {
                return this.placaVeiculoField;
            }
            set
            {
                this.placaVeiculoField = value;
            }
        }

        public int TipoVeiculo
        {
            get
            {
                return this.tipoVeiculoField;
            }
            set
            {
                this.tipoVeiculoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string QtdeEixos
        {
            get
            {
                return this.qtdeEixosField;
            }
            set
            {
                this.qtdeEixosField = value;
            }
        }

        public TipoRodagemType TipoRodagem
        {
            get
            {
                return this.tipoRodagemField;
            }
            set
            {
                this.tipoRodagemField = value;
            }
        }

        public string RNTRC
        {
            get
            {
                return this.rNTRCField;
            }
            set
            {
                this.rNTRCField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CNPJCPF
        {
            get
            {
                return this.cNPJCPFField;
            }
            set
            {
                this.cNPJCPFField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestValoresViagem
    {
        private decimal valorDespesasField;

        private decimal valorFreteField;

        private decimal valorCombustivelField;

        private decimal pesoCargaField;

        private bool pesoCargaFieldSpecified;

        private ManterViagemRequestValoresViagemUnidadeMedidaPeso unidadeMedidaPesoField;

        private bool unidadeMedidaPesoFieldSpecified;

        private decimal valorFreteToneladaField;

        private bool valorFreteToneladaFieldSpecified;

        private decimal valorCargaField;

        private bool valorCargaFieldSpecified;

        public decimal ValorDespesas
        {
            get
            {
                return this.valorDespesasField;
            }
            set
            {
                this.valorDespesasField = value;
            }
        }

        public decimal ValorFrete
        {
            get
            {
                return this.valorFreteField;
            }
            set
            {
                this.valorFreteField = value;
            }
        }

        public decimal ValorCombustivel
        {
            get
            {
                return this.valorCombustivelField;
            }
            set
            {
                this.valorCombustivelField = value;
            }
        }

        public decimal PesoCarga
        {
            get
            {
                return this.pesoCargaField;
            }
            set
            {
                this.pesoCargaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PesoCargaSpecified
        {
            get
            {
                return this.pesoCargaFieldSpecified;
            }
            set
            {
                this.pesoCargaFieldSpecified = value;
            }
        }

        public ManterViagemRequestValoresViagemUnidadeMedidaPeso UnidadeMedidaPeso
        {
            get
            {
                return this.unidadeMedidaPesoField;
            }
            set
            {
                this.unidadeMedidaPesoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnidadeMedidaPesoSpecified
        {
            get
            {
                return this.unidadeMedidaPesoFieldSpecified;
            }
            set
            {
                this.unidadeMedidaPesoFieldSpecified = value;
            }
        }

        public decimal ValorFreteTonelada
        {
            get
            {
                return this.valorFreteToneladaField;
            }
            set
            {
                this.valorFreteToneladaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorFreteToneladaSpecified
        {
            get
            {
                return this.valorFreteToneladaFieldSpecified;
            }
            set
            {
                this.valorFreteToneladaFieldSpecified = value;
            }
        }

        public decimal ValorCarga
        {
            get
            {
                return this.valorCargaField;
            }
            set
            {
                this.valorCargaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCargaSpecified
        {
            get
            {
                return this.valorCargaFieldSpecified;
            }
            set
            {
                this.valorCargaFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestImpostosViagem
    {
        private decimal valorTotalImpostosField;

        private ManterViagemRequestImpostosViagemImpostos[] impostosField;

        public decimal ValorTotalImpostos
        {
            get
            {
                return this.valorTotalImpostosField;
            }
            set
            {
                this.valorTotalImpostosField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Impostos")]
        public ManterViagemRequestImpostosViagemImpostos[] Impostos
        {
            get
            {
                return this.impostosField;
            }
            set
            {
                this.impostosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestImpostosViagemImpostos
    {
        private ManterViagemRequestImpostosViagemImpostosCodigoImposto codigoImpostoField;

        private decimal baseCalculoImpostoField;

        private decimal percentualImpostoField;

        private decimal valorImpostoField;

        private bool retencaoImpostoField;

        public ManterViagemRequestImpostosViagemImpostosCodigoImposto CodigoImposto
        {
            get
            {
                return this.codigoImpostoField;
            }
            set
            {
                this.codigoImpostoField = value;
            }
        }

        public decimal BaseCalculoImposto
        {
            get
            {
                return this.baseCalculoImpostoField;
            }
            set
            {
                this.baseCalculoImpostoField = value;
            }
        }

        public decimal PercentualImposto
        {
            get
            {
                return this.percentualImpostoField;
            }
            set
            {
                this.percentualImpostoField = value;
            }
        }

        public decimal ValorImposto
        {
            get
            {
                return this.valorImpostoField;
            }
            set
            {
                this.valorImpostoField = value;
            }
        }

        public bool RetencaoImposto
        {
            get
            {
                return this.retencaoImpostoField;
            }
            set
            {
                this.retencaoImpostoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestDadosBancarios
    {
        private string codigoBancoField;

        private string numeroAgenciaField;

        private string dvAgenciaField;

        private string numeroContaField;

        private string dVContaField;

        private string informacoesPagamentoField;

        public string CodigoBanco
        {
            get
            {
                return this.codigoBancoField;
            }
            set
            {
                this.codigoBancoField = value;
            }
        }

        public string NumeroAgencia
        {
            get
            {
                return this.numeroAgenciaField;
            }
            set
            {
                this.numeroAgenciaField = value;
            }
        }

        public string DvAgencia
        {
            get
            {
                return this.dvAgenciaField;
            }
            set
            {
                this.dvAgenciaField = value;
            }
        }

        public string NumeroConta
        {
            get
            {
                return this.numeroContaField;
            }
            set
            {
                this.numeroContaField = value;
            }
        }

        public string DVConta
        {
            get
            {
                return this.dVContaField;
            }
            set
            {
                this.dVContaField = value;
            }
        }

        public string InformacoesPagamento
        {
            get
            {
                return this.informacoesPagamentoField;
            }
            set
            {
                this.informacoesPagamentoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ArrayOfDocumentosViagemDocumentoDocumento
    {
        private string codigoDocumentoField;

        private string numeroDocumentoField;

        private string codigoAuxiliarField;

        private ArrayOfDocumentosViagemDocumentoDocumentoDocumentoRequerido documentoRequeridoField;

        private string naturezaCargaField;

        private string observacaoDocumentoField;

        public string CodigoDocumento
        {
            get
            {
                return this.codigoDocumentoField;
            }
            set
            {
                this.codigoDocumentoField = value;
            }
        }

        public string NumeroDocumento
        {
            get
            {
                return this.numeroDocumentoField;
            }
            set
            {
                this.numeroDocumentoField = value;
            }
        }

        public string CodigoAuxiliar
        {
            get
            {
                return this.codigoAuxiliarField;
            }
            set
            {
                this.codigoAuxiliarField = value;
            }
        }

        public ArrayOfDocumentosViagemDocumentoDocumentoDocumentoRequerido DocumentoRequerido
        {
            get
            {
                return this.documentoRequeridoField;
            }
            set
            {
                this.documentoRequeridoField = value;
            }
        }

        public string NaturezaCarga
        {
            get
            {
                return this.naturezaCargaField;
            }
            set
            {
                this.naturezaCargaField = value;
            }
        }

        public string ObservacaoDocumento
        {
            get
            {
                return this.observacaoDocumentoField;
            }
            set
            {
                this.observacaoDocumentoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ArrayOfOperacaoViagemOperacaoViagem
    {
        private int iDOperacaoViagemField;

        private bool iDOperacaoViagemFieldSpecified;

        private string codigoOperacaoField;

        private string condicaoLiberacaoOperacaoField;

        private System.DateTime dataOperacaoField;

        private bool dataOperacaoFieldSpecified;

        private string localRealizacaoField;

        private ArrayOfOperacaoViagemOperacaoViagemEstabelecimento estabelecimentoField;

        private ArrayOfOperacaoViagemOperacaoViagemFilialEmpresa filialEmpresaField;

        private ArrayOfOperacaoViagemOperacaoViagemEventoOperacao[] eventoOperacaoField;

        public int IDOperacaoViagem
        {
            get
            {
                return this.iDOperacaoViagemField;
            }
            set
            {
                this.iDOperacaoViagemField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDOperacaoViagemSpecified
        {
            get
            {
                return this.iDOperacaoViagemFieldSpecified;
            }
            set
            {
                this.iDOperacaoViagemFieldSpecified = value;
            }
        }

        public string CodigoOperacao
        {
            get
            {
                return this.codigoOperacaoField;
            }
            set
            {
                this.codigoOperacaoField = value;
            }
        }

        public string CondicaoLiberacaoOperacao
        {
            get
            {
                return this.condicaoLiberacaoOperacaoField;
            }
            set
            {
                this.condicaoLiberacaoOperacaoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DataOperacao
        {
            get
            {
                return this.dataOperacaoField;
            }
            set
            {
                this.dataOperacaoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataOperacaoSpecified
        {
            get
            {
                return this.dataOperacaoFieldSpecified;
            }
            set
            {
                this.dataOperacaoFieldSpecified = value;
            }
        }

        public string LocalRealizacao
        {
            get
            {
                return this.localRealizacaoField;
            }
            set
            {
                this.localRealizacaoField = value;
            }
        }

        public ArrayOfOperacaoViagemOperacaoViagemEstabelecimento Estabelecimento
        {
            get
            {
                return this.estabelecimentoField;
            }
            set
            {
                this.estabelecimentoField = value;
            }
        }

        public ArrayOfOperacaoViagemOperacaoViagemFilialEmpresa FilialEmpresa
        {
            get
            {
                return this.filialEmpresaField;
            }
            set
            {
                this.filialEmpresaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EventoOperacao")]
        public ArrayOfOperacaoViagemOperacaoViagemEventoOperacao[] EventoOperacao
        {
            get
            {
                return this.eventoOperacaoField;
            }
            set
            {
                this.eventoOperacaoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ArrayOfOperacaoViagemOperacaoViagemEstabelecimento
    {
        private int iDEstabelecimentoField;

        private string cNPJEstabelecimentoField;

        private string nomeEstabelecimentoField;

        public int IDEstabelecimento
        {
            get
            {
                return this.iDEstabelecimentoField;
            }
            set
            {
                this.iDEstabelecimentoField = value;
            }
        }

        public string CNPJEstabelecimento
        {
            get
            {
                return this.cNPJEstabelecimentoField;
            }
            set
            {
                this.cNPJEstabelecimentoField = value;
            }
        }

        public string NomeEstabelecimento
        {
            get
            {
                return this.nomeEstabelecimentoField;
            }
            set
            {
                this.nomeEstabelecimentoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ArrayOfOperacaoViagemOperacaoViagemFilialEmpresa
    {
        private string itemField;

        private ItemChoiceType itemElementNameField;

        [System.Xml.Serialization.XmlElementAttribute("CNPJFilial", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("IDFilial", typeof(string), DataType = "integer")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ArrayOfOperacaoViagemOperacaoViagemEventoOperacao
    {
        private string codigoEventoOperacaoField;

        private decimal valorEventoField;

        private bool valorEventoFieldSpecified;

        private decimal quantidadeEventoField;

        private bool quantidadeEventoFieldSpecified;

        private ArrayOfOperacaoViagemOperacaoViagemEventoOperacaoCombustivel combustivelField;

        private bool combustivelFieldSpecified;

        private System.DateTime dataEventoField;

        private bool dataEventoFieldSpecified;

        private string observacaoEventoField;

        public string CodigoEventoOperacao
        {
            get
            {
                return this.codigoEventoOperacaoField;
            }
            set
            {
                this.codigoEventoOperacaoField = value;
            }
        }

        public decimal ValorEvento
        {
            get
            {
                return this.valorEventoField;
            }
            set
            {
                this.valorEventoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorEventoSpecified
        {
            get
            {
                return this.valorEventoFieldSpecified;
            }
            set
            {
                this.valorEventoFieldSpecified = value;
            }
        }

        public decimal QuantidadeEvento
        {
            get
            {
                return this.quantidadeEventoField;
            }
            set
            {
                this.quantidadeEventoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantidadeEventoSpecified
        {
            get
            {
                return this.quantidadeEventoFieldSpecified;
            }
            set
            {
                this.quantidadeEventoFieldSpecified = value;
            }
        }

        public ArrayOfOperacaoViagemOperacaoViagemEventoOperacaoCombustivel Combustivel
        {
            get
            {
                return this.combustivelField;
            }
            set
            {
                this.combustivelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CombustivelSpecified
        {
            get
            {
                return this.combustivelFieldSpecified;
            }
            set
            {
                this.combustivelFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DataEvento
        {
            get
            {
                return this.dataEventoField;
            }
            set
            {
                this.dataEventoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataEventoSpecified
        {
            get
            {
                return this.dataEventoFieldSpecified;
            }
            set
            {
                this.dataEventoFieldSpecified = value;
            }
        }

        public string ObservacaoEvento
        {
            get
            {
                return this.observacaoEventoField;
            }
            set
            {
                this.observacaoEventoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestClausulasViagem
    {
        private string codigoClausulaField;

        private string descricaoClausulaField;

        public string CodigoClausula
        {
            get
            {
                return this.codigoClausulaField;
            }
            set
            {
                this.codigoClausulaField = value;
            }
        }

        public string DescricaoClausula
        {
            get
            {
                return this.descricaoClausulaField;
            }
            set
            {
                this.descricaoClausulaField = value;
            }
        }
    }
}
