namespace DrateVio.Virtual.Services.WS.PEF.ApisulWR {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Usuario {
        
        private int idField;
        
        private int idResponsavelField;
        
        private int idCadastradorField;
        
        private int idUsuarioAnteracaoField;
        
        private string nomeField;
        
        private string emailField;
        
        private string cpfField;
        
        private string rgField;
        
        private string loginField;
        
        private string senhaField;
        
        private string senhaSemCriptografiaField;
        
        private System.DateTime dataNascimentoField;

        private System.Nullable<System.DateTime> dataAlteracaoField;

        private System.DateTime dataCadastroField;
        
        private Alcada alcadaField;

        private Transportadora transportadoraField;
        
        private Perfil perfilField;

        private bool statusField;

        private Menu[] paginaAcessaveisField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int IdResponsavel {
            get {
                return this.idResponsavelField;
            }
            set {
                this.idResponsavelField = value;
            }
        }
        
        public int IdCadastrador {
            get {
                return this.idCadastradorField;
            }
            set {
                this.idCadastradorField = value;
            }
        }
        
        public int IdUsuarioAnteracao {
            get {
                return this.idUsuarioAnteracaoField;
            }
            set {
                this.idUsuarioAnteracaoField = value;
            }
        }
        
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string Cpf {
            get {
                return this.cpfField;
            }
            set {
                this.cpfField = value;
            }
        }
        
        public string Rg {
            get {
                return this.rgField;
            }
            set {
                this.rgField = value;
            }
        }
        
        public string Login {
            get {
                return this.loginField;
            }
            set {
                this.loginField = value;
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
        
        public string SenhaSemCriptografia {
            get {
                return this.senhaSemCriptografiaField;
            }
            set {
                this.senhaSemCriptografiaField = value;
            }
        }
        
        public System.DateTime DataNascimento {
            get {
                return this.dataNascimentoField;
            }
            set {
                this.dataNascimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataAlteracao {
            get {
                return this.dataAlteracaoField;
            }
            set {
                this.dataAlteracaoField = value;
            }
        }
        
        public System.DateTime DataCadastro {
            get {
                return this.dataCadastroField;
            }
            set {
                this.dataCadastroField = value;
            }
        }
        
        public Alcada Alcada {
            get {
                return this.alcadaField;
            }
            set {
                this.alcadaField = value;
            }
        }
        
        public Transportadora Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
            }
        }
        
        public Perfil Perfil {
            get {
                return this.perfilField;
            }
            set {
                this.perfilField = value;
            }
        }
        
        public bool Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public Menu[] PaginaAcessaveis {
            get {
                return this.paginaAcessaveisField;
            }
            set {
                this.paginaAcessaveisField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Alcada {
        
        private int idField;
        
        private string nomeField;

        private decimal limiteOperacaoField;

        private decimal limiteDiarioField;

        private int limiteDiarioCartaoField;

        private int limiteSemanalCartaoField;

        private int limiteMensalCartaoField;

        private int limiteDisponivelField;

        private int idUsuarioAlteracaoField;

        private Transportadora transportadoraField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        public decimal LimiteOperacao {
            get {
                return this.limiteOperacaoField;
            }
            set {
                this.limiteOperacaoField = value;
            }
        }
        
        public decimal LimiteDiario {
            get {
                return this.limiteDiarioField;
            }
            set {
                this.limiteDiarioField = value;
            }
        }
        
        public int LimiteDiarioCartao {
            get {
                return this.limiteDiarioCartaoField;
            }
            set {
                this.limiteDiarioCartaoField = value;
            }
        }
        
        public int LimiteSemanalCartao {
            get {
                return this.limiteSemanalCartaoField;
            }
            set {
                this.limiteSemanalCartaoField = value;
            }
        }
        
        public int LimiteMensalCartao {
            get {
                return this.limiteMensalCartaoField;
            }
            set {
                this.limiteMensalCartaoField = value;
            }
        }
        
        public int LimiteDisponivel {
            get {
                return this.limiteDisponivelField;
            }
            set {
                this.limiteDisponivelField = value;
            }
        }
        
        public int IdUsuarioAlteracao {
            get {
                return this.idUsuarioAlteracaoField;
            }
            set {
                this.idUsuarioAlteracaoField = value;
            }
        }
        
        public Transportadora Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Perfil {
        
        private int idField;
        
        private string nomeField;
        
        private string descricaoField;

        private bool perfilSistemaField;

        private int idUsuarioAlteracaoField;

        private int ordemField;

        private Transportadora transportadoraField;
        
        private Perfil paiField;
        
        private Perfil[] filhosField;

        private Menu[] menusField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        public string Descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        public bool PerfilSistema {
            get {
                return this.perfilSistemaField;
            }
            set {
                this.perfilSistemaField = value;
            }
        }
        
        public int IdUsuarioAlteracao {
            get {
                return this.idUsuarioAlteracaoField;
            }
            set {
                this.idUsuarioAlteracaoField = value;
            }
        }
        
        public int Ordem {
            get {
                return this.ordemField;
            }
            set {
                this.ordemField = value;
            }
        }
        
        public Transportadora Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
            }
        }
        
        public Perfil Pai {
            get {
                return this.paiField;
            }
            set {
                this.paiField = value;
            }
        }
        
        public Perfil[] Filhos {
            get {
                return this.filhosField;
            }
            set {
                this.filhosField = value;
            }
        }
        
        public Menu[] Menus {
            get {
                return this.menusField;
            }
            set {
                this.menusField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Menu {
        
        private int idField;
        
        private string tituloField;
        
        private string targetField;
        
        private string urlField;

        private bool ativoField;

        private int ordemField;

        private Perfil perfilField;
        
        private Menu paiField;
        
        private Menu[] filhoField;

        private bool exibirField;

        private bool checkedField;
        
        private string paginaField;
        
        private string iconePainelField;
        
        private string tituloPainelField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Titulo {
            get {
                return this.tituloField;
            }
            set {
                this.tituloField = value;
            }
        }
        
        public string Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public bool Ativo {
            get {
                return this.ativoField;
            }
            set {
                this.ativoField = value;
            }
        }
        
        public int Ordem {
            get {
                return this.ordemField;
            }
            set {
                this.ordemField = value;
            }
        }
        
        public Perfil Perfil {
            get {
                return this.perfilField;
            }
            set {
                this.perfilField = value;
            }
        }
        
        public Menu Pai {
            get {
                return this.paiField;
            }
            set {
                this.paiField = value;
            }
        }
        
        public Menu[] Filho {
            get {
                return this.filhoField;
            }
            set {
                this.filhoField = value;
            }
        }
        
        public bool Exibir {
            get {
                return this.exibirField;
            }
            set {
                this.exibirField = value;
            }
        }
        
        public bool Checked {
            get {
                return this.checkedField;
            }
            set {
                this.checkedField = value;
            }
        }
        
        public string Pagina {
            get {
                return this.paginaField;
            }
            set {
                this.paginaField = value;
            }
        }
        
        public string IconePainel {
            get {
                return this.iconePainelField;
            }
            set {
                this.iconePainelField = value;
            }
        }
        
        public string TituloPainel {
            get {
                return this.tituloPainelField;
            }
            set {
                this.tituloPainelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ResumoRota {
        
        private double distanciaField;
        
        private string descricaoField;
        
        private string textoField;
        
        public double Distancia {
            get {
                return this.distanciaField;
            }
            set {
                this.distanciaField = value;
            }
        }
        
        public string Descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        public string Texto {
            get {
                return this.textoField;
            }
            set {
                this.textoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Pedagio {
        
        private string nomeField;
        
        private string enderecoField;
        
        private string direcaoField;
        
        private string concessionariaField;
        
        private string telefoneField;
        
        private string estadoField;

        private double taxaField;

        private double taxaPorEixoField;
        
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        public string Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        public string Direcao {
            get {
                return this.direcaoField;
            }
            set {
                this.direcaoField = value;
            }
        }
        
        public string Concessionaria {
            get {
                return this.concessionariaField;
            }
            set {
                this.concessionariaField = value;
            }
        }
        
        public string Telefone {
            get {
                return this.telefoneField;
            }
            set {
                this.telefoneField = value;
            }
        }
        
        public string Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        public double Taxa {
            get {
                return this.taxaField;
            }
            set {
                this.taxaField = value;
            }
        }
        
        public double TaxaPorEixo {
            get {
                return this.taxaPorEixoField;
            }
            set {
                this.taxaPorEixoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CustoRota {
        
        private double distanciaField;
        
        private string tempoField;

        private double combustivelConsumidoField;

        private double custoCombustivelField;

        private double custoTotalPedagioField;

        private double custoPedagioField;

        private int margemSegurangaField;

        private double custoTotalField;
        
        public double Distancia {
            get {
                return this.distanciaField;
            }
            set {
                this.distanciaField = value;
            }
        }
        
        public string Tempo {
            get {
                return this.tempoField;
            }
            set {
                this.tempoField = value;
            }
        }
        
        public double CombustivelConsumido {
            get {
                return this.combustivelConsumidoField;
            }
            set {
                this.combustivelConsumidoField = value;
            }
        }
        
        public double CustoCombustivel {
            get {
                return this.custoCombustivelField;
            }
            set {
                this.custoCombustivelField = value;
            }
        }
        
        public double CustoTotalPedagio {
            get {
                return this.custoTotalPedagioField;
            }
            set {
                this.custoTotalPedagioField = value;
            }
        }
        
        public double CustoPedagio {
            get {
                return this.custoPedagioField;
            }
            set {
                this.custoPedagioField = value;
            }
        }
        
        public int MargemSeguranga {
            get {
                return this.margemSegurangaField;
            }
            set {
                this.margemSegurangaField = value;
            }
        }
        
        public double CustoTotal {
            get {
                return this.custoTotalField;
            }
            set {
                this.custoTotalField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class TipoRota {
        
        private double terraField;
        
        private double balcaField;
        
        private double pistaSimplesField;
        
        private double pavimentacaoField;
        
        private double masCondicoesField;
        
        private double duplicacaoField;
        
        private double pistaDuplaField;
        
        public double Terra {
            get {
                return this.terraField;
            }
            set {
                this.terraField = value;
            }
        }
        
        public double Balca {
            get {
                return this.balcaField;
            }
            set {
                this.balcaField = value;
            }
        }
        
        public double PistaSimples {
            get {
                return this.pistaSimplesField;
            }
            set {
                this.pistaSimplesField = value;
            }
        }
        
        public double Pavimentacao {
            get {
                return this.pavimentacaoField;
            }
            set {
                this.pavimentacaoField = value;
            }
        }
        
        public double MasCondicoes {
            get {
                return this.masCondicoesField;
            }
            set {
                this.masCondicoesField = value;
            }
        }
        
        public double Duplicacao {
            get {
                return this.duplicacaoField;
            }
            set {
                this.duplicacaoField = value;
            }
        }
        
        public double PistaDupla {
            get {
                return this.pistaDuplaField;
            }
            set {
                this.pistaDuplaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class DetalheRota {
        
        private string comandoField;
        
        private double distanciaAcumuladaField;
        
        private string descricaoField;
        
        private double distanciaField;
        
        private string tipoPistaField;
        
        private Pedagio pedagioField;
        
        public string Comando {
            get {
                return this.comandoField;
            }
            set {
                this.comandoField = value;
            }
        }
        
        public double DistanciaAcumulada {
            get {
                return this.distanciaAcumuladaField;
            }
            set {
                this.distanciaAcumuladaField = value;
            }
        }
        
        public string Descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        public double Distancia {
            get {
                return this.distanciaField;
            }
            set {
                this.distanciaField = value;
            }
        }
        
        public string TipoPista {
            get {
                return this.tipoPistaField;
            }
            set {
                this.tipoPistaField = value;
            }
        }
        
        public Pedagio Pedagio {
            get {
                return this.pedagioField;
            }
            set {
                this.pedagioField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Veiculo {
        
        private int idField;
        
        private int idViagemField;
        
        private string rntcField;
        
        private string placaField;
        
        private int id_CategoriaField;
        
        private string categoriaField;
        
        private bool situacaoVeiculoField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int IdViagem {
            get {
                return this.idViagemField;
            }
            set {
                this.idViagemField = value;
            }
        }
        
        public string Rntc {
            get {
                return this.rntcField;
            }
            set {
                this.rntcField = value;
            }
        }
        
        public string Placa {
            get {
                return this.placaField;
            }
            set {
                this.placaField = value;
            }
        }
        
        public int Id_Categoria {
            get {
                return this.id_CategoriaField;
            }
            set {
                this.id_CategoriaField = value;
            }
        }
        
        public string Categoria {
            get {
                return this.categoriaField;
            }
            set {
                this.categoriaField = value;
            }
        }
        
        public bool SituacaoVeiculo {
            get {
                return this.situacaoVeiculoField;
            }
            set {
                this.situacaoVeiculoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Contratante {
        
        private int idField;
        
        private int idViagemField;
        
        private string cnpjCpfField;
        
        private string nomeField;
        
        private string rntrcField;
        
        private System.Nullable<System.DateTime> validadeRNTRCField;
        
        private Endereco enderecoField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int IdViagem {
            get {
                return this.idViagemField;
            }
            set {
                this.idViagemField = value;
            }
        }
        
        public string CnpjCpf {
            get {
                return this.cnpjCpfField;
            }
            set {
                this.cnpjCpfField = value;
            }
        }
        
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        public string Rntrc {
            get {
                return this.rntrcField;
            }
            set {
                this.rntrcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ValidadeRNTRC {
            get {
                return this.validadeRNTRCField;
            }
            set {
                this.validadeRNTRCField = value;
            }
        }
        
        public Endereco Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Favorecido {
        
        private int idField;
        
        private int idViagemField;
        
        private string nomeField;
        
        private string cpfCnpjField;
        
        private Banco bancoField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int IdViagem {
            get {
                return this.idViagemField;
            }
            set {
                this.idViagemField = value;
            }
        }
        
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        public string CpfCnpj {
            get {
                return this.cpfCnpjField;
            }
            set {
                this.cpfCnpjField = value;
            }
        }
        
        public Banco Banco {
            get {
                return this.bancoField;
            }
            set {
                this.bancoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SubContratante {
        
        private int idField;
        
        private int idViagemField;
        
        private string cnpjCpfField;
        
        private string nomeField;
        
        private Endereco enderecoField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int IdViagem {
            get {
                return this.idViagemField;
            }
            set {
                this.idViagemField = value;
            }
        }
        
        public string CnpjCpf {
            get {
                return this.cnpjCpfField;
            }
            set {
                this.cnpjCpfField = value;
            }
        }
        
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        public Endereco Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Ciot {
        
        private Contratante contratanteField;
        
        private Tac tacField;
        
        private SubContratante subContratanteField;
        
        private Veiculo[] veiculosField;
        
        private Viagem viagemField;
        
        private int codigoAdministradoraField;
        
        private int sequencialField;
        
        private int digitoVerificadorField;
        
        private System.DateTime dataDeclaracaoField;
        
        private bool clienteApisulField;
        
        private int idViagemField;
        
        private string numeroCiotRelatorioField;
        
        private string transportadoraField;

        private string usuarioField;

        private string usuarioAdminField;

        private string cNHField;

        private string nomeContratanteField;

        private string statusField;

        private System.Nullable<System.DateTime> dataInicioRelatorioField;

        private System.Nullable<System.DateTime> dataFimRelatorioField;

        private Favorecido favorecidoField;

        private Pagamento[] pagamentosField;

        private System.DateTime dataField;

        private bool formaPagamentoCartaoField;

        private bool formaPagamentoTransferenciaField;

        private bool falhaAnttServiceField;

        private Origem origemEnumField;

        private string mensagemErroField;

        private bool alcadaEstouradaField;
        
        public Contratante Contratante {
            get {
                return this.contratanteField;
            }
            set {
                this.contratanteField = value;
            }
        }
        
        public Tac Tac {
            get {
                return this.tacField;
            }
            set {
                this.tacField = value;
            }
        }
        
        public SubContratante SubContratante {
            get {
                return this.subContratanteField;
            }
            set {
                this.subContratanteField = value;
            }
        }
        
        public Veiculo[] Veiculos {
            get {
                return this.veiculosField;
            }
            set {
                this.veiculosField = value;
            }
        }
        
        public Viagem Viagem {
            get {
                return this.viagemField;
            }
            set {
                this.viagemField = value;
            }
        }
        
        public int CodigoAdministradora {
            get {
                return this.codigoAdministradoraField;
            }
            set {
                this.codigoAdministradoraField = value;
            }
        }
        
        public int Sequencial {
            get {
                return this.sequencialField;
            }
            set {
                this.sequencialField = value;
            }
        }
        
        public int DigitoVerificador {
            get {
                return this.digitoVerificadorField;
            }
            set {
                this.digitoVerificadorField = value;
            }
        }
        
        public System.DateTime DataDeclaracao {
            get {
                return this.dataDeclaracaoField;
            }
            set {
                this.dataDeclaracaoField = value;
            }
        }
        
        public bool ClienteApisul {
            get {
                return this.clienteApisulField;
            }
            set {
                this.clienteApisulField = value;
            }
        }
        
        public int IdViagem {
            get {
                return this.idViagemField;
            }
            set {
                this.idViagemField = value;
            }
        }
        
        public string NumeroCiotRelatorio {
            get {
                return this.numeroCiotRelatorioField;
            }
            set {
                this.numeroCiotRelatorioField = value;
            }
        }
        
        public string Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
            }
        }
        
        public string Usuario {
            get {
                return this.usuarioField;
            }
            set {
                this.usuarioField = value;
            }
        }
        
        public string UsuarioAdmin {
            get {
                return this.usuarioAdminField;
            }
            set {
                this.usuarioAdminField = value;
            }
        }
        
        public string CNH {
            get {
                return this.cNHField;
            }
            set {
                this.cNHField = value;
            }
        }
        
        public string NomeContratante {
            get {
                return this.nomeContratanteField;
            }
            set {
                this.nomeContratanteField = value;
            }
        }
        
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataInicioRelatorio {
            get {
                return this.dataInicioRelatorioField;
            }
            set {
                this.dataInicioRelatorioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataFimRelatorio {
            get {
                return this.dataFimRelatorioField;
            }
            set {
                this.dataFimRelatorioField = value;
            }
        }
        
        public Favorecido Favorecido {
            get {
                return this.favorecidoField;
            }
            set {
                this.favorecidoField = value;
            }
        }
        
        public Pagamento[] Pagamentos {
            get {
                return this.pagamentosField;
            }
            set {
                this.pagamentosField = value;
            }
        }
        
        public System.DateTime Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        public bool FormaPagamentoCartao {
            get {
                return this.formaPagamentoCartaoField;
            }
            set {
                this.formaPagamentoCartaoField = value;
            }
        }
        
        public bool FormaPagamentoTransferencia {
            get {
                return this.formaPagamentoTransferenciaField;
            }
            set {
                this.formaPagamentoTransferenciaField = value;
            }
        }
        
        public bool FalhaAnttService {
            get {
                return this.falhaAnttServiceField;
            }
            set {
                this.falhaAnttServiceField = value;
            }
        }
        
        public Origem OrigemEnum {
            get {
                return this.origemEnumField;
            }
            set {
                this.origemEnumField = value;
            }
        }
        
        public string MensagemErro {
            get {
                return this.mensagemErroField;
            }
            set {
                this.mensagemErroField = value;
            }
        }
        
        public bool AlcadaEstourada {
            get {
                return this.alcadaEstouradaField;
            }
            set {
                this.alcadaEstouradaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ConsultarPagamentoWs {
        
        private string idPagamentoField;
        
        private string numeroCiotField;
        
        private string codigoTransporadoraField;
        
        public string IdPagamento {
            get {
                return this.idPagamentoField;
            }
            set {
                this.idPagamentoField = value;
            }
        }
        
        public string NumeroCiot {
            get {
                return this.numeroCiotField;
            }
            set {
                this.numeroCiotField = value;
            }
        }
        
        public string CodigoTransporadora {
            get {
                return this.codigoTransporadoraField;
            }
            set {
                this.codigoTransporadoraField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CancelarOperacaoTransporteRetorno {
        
        private string numeroCiotField;
        
        private bool sucessoField;
        
        private Excecao excecaoField;
        
        private string protocoloCancelamentoField;
        
        private System.DateTime dataCancelamentoField;
        
        public string NumeroCiot {
            get {
                return this.numeroCiotField;
            }
            set {
                this.numeroCiotField = value;
            }
        }
        
        public bool Sucesso {
            get {
                return this.sucessoField;
            }
            set {
                this.sucessoField = value;
            }
        }
        
        public Excecao Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }
        
        public string ProtocoloCancelamento {
            get {
                return this.protocoloCancelamentoField;
            }
            set {
                this.protocoloCancelamentoField = value;
            }
        }
        
        public System.DateTime DataCancelamento {
            get {
                return this.dataCancelamentoField;
            }
            set {
                this.dataCancelamentoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CancelarOperacaoTransporte {
        
        private string codigoTransporadoraField;
        
        private string numeroCiotField;
        
        private string cnpjCpfContratadoField;
        
        private string rntrcContratadoField;
        
        private string cnpjCpfContratanteField;
        
        private string motivoCancelamentoField;
        
        public string CodigoTransporadora {
            get {
                return this.codigoTransporadoraField;
            }
            set {
                this.codigoTransporadoraField = value;
            }
        }
        
        public string NumeroCiot {
            get {
                return this.numeroCiotField;
            }
            set {
                this.numeroCiotField = value;
            }
        }
        
        public string CnpjCpfContratado {
            get {
                return this.cnpjCpfContratadoField;
            }
            set {
                this.cnpjCpfContratadoField = value;
            }
        }
        
        public string RntrcContratado {
            get {
                return this.rntrcContratadoField;
            }
            set {
                this.rntrcContratadoField = value;
            }
        }
        
        public string CnpjCpfContratante {
            get {
                return this.cnpjCpfContratanteField;
            }
            set {
                this.cnpjCpfContratanteField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class RetificarOperacaoTransporteRetorno {
        
        private string numeroCiotField;
        
        private bool sucessoField;
        
        private Excecao excecaoField;
        
        private System.DateTime dataRetificacaoField;
        
        public string NumeroCiot {
            get {
                return this.numeroCiotField;
            }
            set {
                this.numeroCiotField = value;
            }
        }
        
        public bool Sucesso {
            get {
                return this.sucessoField;
            }
            set {
                this.sucessoField = value;
            }
        }
        
        public Excecao Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }
        
        public System.DateTime DataRetificacao {
            get {
                return this.dataRetificacaoField;
            }
            set {
                this.dataRetificacaoField = value;
            }
        }
    }
}
