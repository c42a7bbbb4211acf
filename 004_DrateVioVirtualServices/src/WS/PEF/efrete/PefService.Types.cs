//------------------------------------------------------------------------------
// Data types of PefService (PefService.cs) that its messages carry, as wsdl.exe writes them. Types of the
// same name in several schema namespaces get a number, as wsdl.exe numbers them: Viagem (operation
// AdicionarOperacaoTransporte) and Viagem2 (AdicionarViagem), Pagamento and Pagamento3 (AdicionarPagamento),
// Veiculo and Veiculo1 (RetificarOperacaoTransporte), NotaFiscal and NotaFiscal2, and their enums.
//------------------------------------------------------------------------------

namespace DrateVio.Virtual.Services.WS.PEF.efrete {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Consignatario))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contratante))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Destinatario))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Subcontratante))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TomadorServico))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Pessoa {
        
        private long cpfOuCnpjField;
        
        private string nomeOuRazaoSocialField;
        
        private string eMailField;
        
        private bool responsavelPeloPagamentoField;
        
        private Endereco enderecoField;
        
        private Telefones telefonesField;
        
        /// <remarks/>
        public long CpfOuCnpj {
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
        
        /// <remarks/>
        public string EMail {
            get {
                return this.eMailField;
            }
            set {
                this.eMailField = value;
            }
        }
        
        /// <remarks/>
        public bool ResponsavelPeloPagamento {
            get {
                return this.responsavelPeloPagamentoField;
            }
            set {
                this.responsavelPeloPagamentoField = value;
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
        
        /// <remarks/>
        public Telefones Telefones {
            get {
                return this.telefonesField;
            }
            set {
                this.telefonesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Contratante : Pessoa {
        
        private System.Nullable<long> rNTRCField;
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Destinatario : Pessoa {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class TomadorServico : Pessoa {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Subcontratante : Pessoa {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Consignatario : Pessoa {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Contratado {
        
        private long cpfOuCnpjField;
        
        private long rNTRCField;
        
        /// <remarks/>
        public long CpfOuCnpj {
            get {
                return this.cpfOuCnpjField;
            }
            set {
                this.cpfOuCnpjField = value;
            }
        }
        
        /// <remarks/>
        public long RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Motorista {
        
        private long cpfOuCnpjField;
        
        private System.Nullable<long> cNHField;
        
        private Telefone celularField;
        
        /// <remarks/>
        public long CpfOuCnpj {
            get {
                return this.cpfOuCnpjField;
            }
            set {
                this.cpfOuCnpjField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> CNH {
            get {
                return this.cNHField;
            }
            set {
                this.cNHField = value;
            }
        }
        
        /// <remarks/>
        public Telefone Celular {
            get {
                return this.celularField;
            }
            set {
                this.celularField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Endereco {
        
        private string ruaField;
        
        private string numeroField;
        
        private string complementoField;
        
        private string bairroField;
        
        private int codigoMunicipioField;
        
        private string cEPField;
        
        /// <remarks/>
        public string Rua {
            get {
                return this.ruaField;
            }
            set {
                this.ruaField = value;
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
        public int CodigoMunicipio {
            get {
                return this.codigoMunicipioField;
            }
            set {
                this.codigoMunicipioField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Telefones {
        
        private Telefone celularField;
        
        private Telefone fixoField;
        
        /// <remarks/>
        public Telefone Celular {
            get {
                return this.celularField;
            }
            set {
                this.celularField = value;
            }
        }
        
        /// <remarks/>
        public Telefone Fixo {
            get {
                return this.fixoField;
            }
            set {
                this.fixoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Telefone {
        
        private int dDDField;
        
        private int numeroField;
        
        /// <remarks/>
        public int DDD {
            get {
                return this.dDDField;
            }
            set {
                this.dDDField = value;
            }
        }
        
        /// <remarks/>
        public int Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Impostos {
        
        private decimal iRRFField;
        
        private decimal sestSenatField;
        
        private decimal iNSSField;
        
        private decimal iSSQNField;
        
        /// <remarks/>
        public decimal IRRF {
            get {
                return this.iRRFField;
            }
            set {
                this.iRRFField = value;
            }
        }
        
        /// <remarks/>
        public decimal SestSenat {
            get {
                return this.sestSenatField;
            }
            set {
                this.sestSenatField = value;
            }
        }
        
        /// <remarks/>
        public decimal INSS {
            get {
                return this.iNSSField;
            }
            set {
                this.iNSSField = value;
            }
        }
        
        /// <remarks/>
        public decimal ISSQN {
            get {
                return this.iSSQNField;
            }
            set {
                this.iSSQNField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ViagemValores {
        
        private decimal totalOperacaoField;
        
        private decimal totalViagemField;
        
        private decimal totalDeAdiantamentoField;
        
        private decimal totalDeQuitacaoField;
        
        private decimal combustivelField;
        
        private decimal pedagioField;
        
        private decimal outrosCreditosField;
        
        private string justificativaOutrosCreditosField;
        
        private decimal seguroField;
        
        private decimal outrosDebitosField;
        
        private string justificativaOutrosDebitosField;
        
        /// <remarks/>
        public decimal TotalOperacao {
            get {
                return this.totalOperacaoField;
            }
            set {
                this.totalOperacaoField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalViagem {
            get {
                return this.totalViagemField;
            }
            set {
                this.totalViagemField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalDeAdiantamento {
            get {
                return this.totalDeAdiantamentoField;
            }
            set {
                this.totalDeAdiantamentoField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalDeQuitacao {
            get {
                return this.totalDeQuitacaoField;
            }
            set {
                this.totalDeQuitacaoField = value;
            }
        }
        
        /// <remarks/>
        public decimal Combustivel {
            get {
                return this.combustivelField;
            }
            set {
                this.combustivelField = value;
            }
        }
        
        /// <remarks/>
        public decimal Pedagio {
            get {
                return this.pedagioField;
            }
            set {
                this.pedagioField = value;
            }
        }
        
        /// <remarks/>
        public decimal OutrosCreditos {
            get {
                return this.outrosCreditosField;
            }
            set {
                this.outrosCreditosField = value;
            }
        }
        
        /// <remarks/>
        public string JustificativaOutrosCreditos {
            get {
                return this.justificativaOutrosCreditosField;
            }
            set {
                this.justificativaOutrosCreditosField = value;
            }
        }
        
        /// <remarks/>
        public decimal Seguro {
            get {
                return this.seguroField;
            }
            set {
                this.seguroField = value;
            }
        }
        
        /// <remarks/>
        public decimal OutrosDebitos {
            get {
                return this.outrosDebitosField;
            }
            set {
                this.outrosDebitosField = value;
            }
        }
        
        /// <remarks/>
        public string JustificativaOutrosDebitos {
            get {
                return this.justificativaOutrosDebitosField;
            }
            set {
                this.justificativaOutrosDebitosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class InformacoesBancarias {
        
        private string instituicaoBancariaField;
        
        private string agenciaField;
        
        private string contaField;
        
        /// <remarks/>
        public string InstituicaoBancaria {
            get {
                return this.instituicaoBancariaField;
            }
            set {
                this.instituicaoBancariaField = value;
            }
        }
        
        /// <remarks/>
        public string Agencia {
            get {
                return this.agenciaField;
            }
            set {
                this.agenciaField = value;
            }
        }
        
        /// <remarks/>
        public string Conta {
            get {
                return this.contaField;
            }
            set {
                this.contaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Transacao {
        
        private string codigoIdentificacaoOperacaoField;
        
        private string idPagamentoClienteField;
        
        private string documentoField;
        
        private CategoriaPagamento categoriaField;
        
        private TipoPagamento tipoPagamentoField;
        
        private decimal valorField;
        
        private System.DateTime dataDeLiberacaoField;
        
        private EstadoTransacao estadoField;
        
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
        public string IdPagamentoCliente {
            get {
                return this.idPagamentoClienteField;
            }
            set {
                this.idPagamentoClienteField = value;
            }
        }
        
        /// <remarks/>
        public string Documento {
            get {
                return this.documentoField;
            }
            set {
                this.documentoField = value;
            }
        }
        
        /// <remarks/>
        public CategoriaPagamento Categoria {
            get {
                return this.categoriaField;
            }
            set {
                this.categoriaField = value;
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
        public decimal Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataDeLiberacao {
            get {
                return this.dataDeLiberacaoField;
            }
            set {
                this.dataDeLiberacaoField = value;
            }
        }
        
        /// <remarks/>
        public EstadoTransacao Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Viagem {
        
        private string documentoViagemField;
        
        private int codigoMunicipioOrigemField;
        
        private int codigoMunicipioDestinoField;
        
        private ViagemValores valoresField;
        
        private TipoPagamento tipoPagamentoField;
        
        private NotaFiscal[] notasFiscaisField;
        
        /// <remarks/>
        public string DocumentoViagem {
            get {
                return this.documentoViagemField;
            }
            set {
                this.documentoViagemField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoMunicipioOrigem {
            get {
                return this.codigoMunicipioOrigemField;
            }
            set {
                this.codigoMunicipioOrigemField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoMunicipioDestino {
            get {
                return this.codigoMunicipioDestinoField;
            }
            set {
                this.codigoMunicipioDestinoField = value;
            }
        }
        
        /// <remarks/>
        public ViagemValores Valores {
            get {
                return this.valoresField;
            }
            set {
                this.valoresField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("NotaFiscal", IsNullable=false)]
        public NotaFiscal[] NotasFiscais {
            get {
                return this.notasFiscaisField;
            }
            set {
                this.notasFiscaisField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class NotaFiscal {
        
        private string numeroField;
        
        private string serieField;
        
        private System.Nullable<System.DateTime> dataField;
        
        private decimal valorTotalField;
        
        private decimal valorDaMercadoriaPorUnidadeField;
        
        private System.Nullable<int> codigoNCMNaturezaCargaField;
        
        private decimal quantidadeDaMercadoriaNoEmbarqueField;
        
        private UnidadeDeMedidaDaMercadoria unidadeDeMedidaDaMercadoriaField;
        
        private ViagemTipoDeCalculo tipoDeCalculoField;
        
        private ToleranciaDePerdaDeMercadoria toleranciaDePerdaDeMercadoriaField;
        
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
        public string Serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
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
        public decimal ValorDaMercadoriaPorUnidade {
            get {
                return this.valorDaMercadoriaPorUnidadeField;
            }
            set {
                this.valorDaMercadoriaPorUnidadeField = value;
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
        public decimal QuantidadeDaMercadoriaNoEmbarque {
            get {
                return this.quantidadeDaMercadoriaNoEmbarqueField;
            }
            set {
                this.quantidadeDaMercadoriaNoEmbarqueField = value;
            }
        }
        
        /// <remarks/>
        public UnidadeDeMedidaDaMercadoria UnidadeDeMedidaDaMercadoria {
            get {
                return this.unidadeDeMedidaDaMercadoriaField;
            }
            set {
                this.unidadeDeMedidaDaMercadoriaField = value;
            }
        }
        
        /// <remarks/>
        public ViagemTipoDeCalculo TipoDeCalculo {
            get {
                return this.tipoDeCalculoField;
            }
            set {
                this.tipoDeCalculoField = value;
            }
        }
        
        /// <remarks/>
        public ToleranciaDePerdaDeMercadoria ToleranciaDePerdaDeMercadoria {
            get {
                return this.toleranciaDePerdaDeMercadoriaField;
            }
            set {
                this.toleranciaDePerdaDeMercadoriaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class ToleranciaDePerdaDeMercadoria {
        
        private TipoToleranciaDePerdaDeMercadoria tipoField;
        
        private decimal valorField;
        
        /// <remarks/>
        public TipoToleranciaDePerdaDeMercadoria Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        /// <remarks/>
        public decimal Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Pagamento {
        
        private string idPagamentoClienteField;
        
        private System.DateTime dataDeLiberacaoField;
        
        private decimal valorField;
        
        private TipoPagamento tipoPagamentoField;
        
        private CategoriaPagamento categoriaField;
        
        private string documentoField;
        
        private InformacoesBancarias informacoesBancariasField;
        
        /// <remarks/>
        public string IdPagamentoCliente {
            get {
                return this.idPagamentoClienteField;
            }
            set {
                this.idPagamentoClienteField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataDeLiberacao {
            get {
                return this.dataDeLiberacaoField;
            }
            set {
                this.dataDeLiberacaoField = value;
            }
        }
        
        /// <remarks/>
        public decimal Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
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
        public CategoriaPagamento Categoria {
            get {
                return this.categoriaField;
            }
            set {
                this.categoriaField = value;
            }
        }
        
        /// <remarks/>
        public string Documento {
            get {
                return this.documentoField;
            }
            set {
                this.documentoField = value;
            }
        }
        
        /// <remarks/>
        public InformacoesBancarias InformacoesBancarias {
            get {
                return this.informacoesBancariasField;
            }
            set {
                this.informacoesBancariasField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Veiculo {
        
        private string placaField;
        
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Viagem", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public partial class Viagem2 {
        
        private string documentoViagemField;
        
        private int codigoMunicipioOrigemField;
        
        private int codigoMunicipioDestinoField;
        
        private ViagemValores valoresField;
        
        private TipoPagamento tipoPagamentoField;
        
        private NotaFiscal2[] notasFiscaisField;
        
        /// <remarks/>
        public string DocumentoViagem {
            get {
                return this.documentoViagemField;
            }
            set {
                this.documentoViagemField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoMunicipioOrigem {
            get {
                return this.codigoMunicipioOrigemField;
            }
            set {
                this.codigoMunicipioOrigemField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoMunicipioDestino {
            get {
                return this.codigoMunicipioDestinoField;
            }
            set {
                this.codigoMunicipioDestinoField = value;
            }
        }
        
        /// <remarks/>
        public ViagemValores Valores {
            get {
                return this.valoresField;
            }
            set {
                this.valoresField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("NotaFiscal", IsNullable=false)]
        public NotaFiscal2[] NotasFiscais {
            get {
                return this.notasFiscaisField;
            }
            set {
                this.notasFiscaisField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NotaFiscal", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public partial class NotaFiscal2 {
        
        private string numeroField;
        
        private string serieField;
        
        private System.Nullable<System.DateTime> dataField;
        
        private decimal valorTotalField;
        
        private decimal valorDaMercadoriaPorUnidadeField;
        
        private System.Nullable<int> codigoNCMNaturezaCargaField;
        
        private decimal quantidadeDaMercadoriaNoEmbarqueField;
        
        private UnidadeDeMedidaDaMercadoria1 unidadeDeMedidaDaMercadoriaField;
        
        private ViagemTipoDeCalculo1 tipoDeCalculoField;
        
        private ToleranciaDePerdaDeMercadoria1 toleranciaDePerdaDeMercadoriaField;
        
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
        public string Serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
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
        public decimal ValorDaMercadoriaPorUnidade {
            get {
                return this.valorDaMercadoriaPorUnidadeField;
            }
            set {
                this.valorDaMercadoriaPorUnidadeField = value;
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
        public decimal QuantidadeDaMercadoriaNoEmbarque {
            get {
                return this.quantidadeDaMercadoriaNoEmbarqueField;
            }
            set {
                this.quantidadeDaMercadoriaNoEmbarqueField = value;
            }
        }
        
        /// <remarks/>
        public UnidadeDeMedidaDaMercadoria1 UnidadeDeMedidaDaMercadoria {
            get {
                return this.unidadeDeMedidaDaMercadoriaField;
            }
            set {
                this.unidadeDeMedidaDaMercadoriaField = value;
            }
        }
        
        /// <remarks/>
        public ViagemTipoDeCalculo1 TipoDeCalculo {
            get {
                return this.tipoDeCalculoField;
            }
            set {
                this.tipoDeCalculoField = value;
            }
        }
        
        /// <remarks/>
        public ToleranciaDePerdaDeMercadoria1 ToleranciaDePerdaDeMercadoria {
            get {
                return this.toleranciaDePerdaDeMercadoriaField;
            }
            set {
                this.toleranciaDePerdaDeMercadoriaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ToleranciaDePerdaDeMercadoria", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public partial class ToleranciaDePerdaDeMercadoria1 {
        
        private TipoToleranciaDePerdaDeMercadoria1 tipoField;
        
        private decimal valorField;
        
        /// <remarks/>
        public TipoToleranciaDePerdaDeMercadoria1 Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        /// <remarks/>
        public decimal Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Pagamento", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarPagamento")]
    public partial class Pagamento3 {
        
        private string idPagamentoClienteField;
        
        private System.DateTime dataDeLiberacaoField;
        
        private decimal valorField;
        
        private TipoPagamento tipoPagamentoField;
        
        private CategoriaPagamento categoriaField;
        
        private string documentoField;
        
        private InformacoesBancarias informacoesBancariasField;
        
        /// <remarks/>
        public string IdPagamentoCliente {
            get {
                return this.idPagamentoClienteField;
            }
            set {
                this.idPagamentoClienteField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataDeLiberacao {
            get {
                return this.dataDeLiberacaoField;
            }
            set {
                this.dataDeLiberacaoField = value;
            }
        }
        
        /// <remarks/>
        public decimal Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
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
        public CategoriaPagamento Categoria {
            get {
                return this.categoriaField;
            }
            set {
                this.categoriaField = value;
            }
        }
        
        /// <remarks/>
        public string Documento {
            get {
                return this.documentoField;
            }
            set {
                this.documentoField = value;
            }
        }
        
        /// <remarks/>
        public InformacoesBancarias InformacoesBancarias {
            get {
                return this.informacoesBancariasField;
            }
            set {
                this.informacoesBancariasField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Veiculo", Namespace="http://schemas.ipc.adm.br/efrete/pef/RetificarOperacaoTransporte")]
    public partial class Veiculo1 {
        
        private string placaField;
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum TipoViagem {
        
        /// <remarks/>
        Padrao,
        
        /// <remarks/>
        TAC_Agregado,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum TipoPagamento {
        
        /// <remarks/>
        eFRETE,
        
        /// <remarks/>
        TransferenciaBancaria,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum CategoriaPagamento {
        
        /// <remarks/>
        SemCategoria,
        
        /// <remarks/>
        Adiantamento,
        
        /// <remarks/>
        Quitacao,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum EstadoCiot {
        
        /// <remarks/>
        Aberto,
        
        /// <remarks/>
        Encerrado,
        
        /// <remarks/>
        Cancelado,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum EstadoTransacao {
        
        /// <remarks/>
        Agendado,
        
        /// <remarks/>
        Liberado,
        
        /// <remarks/>
        Cancelado,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public enum UnidadeDeMedidaDaMercadoria {
        
        /// <remarks/>
        Indefinido,
        
        /// <remarks/>
        Tonelada,
        
        /// <remarks/>
        Kg,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public enum ViagemTipoDeCalculo {
        
        /// <remarks/>
        SemQuebra,
        
        /// <remarks/>
        QuebraSomenteUltrapassado,
        
        /// <remarks/>
        QuebraIntegral,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public enum TipoToleranciaDePerdaDeMercadoria {
        
        /// <remarks/>
        Nenhum,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UnidadeDeMedidaDaMercadoria", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public enum UnidadeDeMedidaDaMercadoria1 {
        
        /// <remarks/>
        Indefinido,
        
        /// <remarks/>
        Tonelada,
        
        /// <remarks/>
        Kg,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ViagemTipoDeCalculo", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public enum ViagemTipoDeCalculo1 {
        
        /// <remarks/>
        SemQuebra,
        
        /// <remarks/>
        QuebraSomenteUltrapassado,
        
        /// <remarks/>
        QuebraIntegral,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TipoToleranciaDePerdaDeMercadoria", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public enum TipoToleranciaDePerdaDeMercadoria1 {
        
        /// <remarks/>
        Nenhum,
    }
}
