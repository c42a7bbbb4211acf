using System;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.WS.PEF.ApisulWR
{
    #region Classes

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.1015")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class Transportadora
    {
        public int Id { get; set; }
        public int IdReal { get; set; }
        public int IdCidade { get; set; }
        public int IdEstado { get; set; }
        [XmlElement(IsNullable = true)]
        public Nullable<int> IdVendedor { get; set; }
        public int CodigoRetornoWS { get; set; }
        public int DadoBancario { get; set; }
        public int ComplementoBradesco { get; set; }
        public int ComplementoApisul { get; set; }
        public string CNPJ { get; set; }
        public string NumeroContrato { get; set; }
        public int NumeroCliente { get; set; }
        public string NumeroAgencia { get; set; }
        public string NumeroConta { get; set; }
        public string CPFRepresentante1 { get; set; }
        public string NomeRepresentante1 { get; set; }
        public string CPFRepresentante2 { get; set; }
        public string NomeRepresentante2 { get; set; }
        public string CPFRepresentante3 { get; set; }
        public string NomeRepresentante3 { get; set; }
        public string Estado { get; set; }
        public string Cidade { get; set; }
        public string Bairro { get; set; }
        public string Logradouro { get; set; }
        public string CEP { get; set; }
        public string Complemento { get; set; }
        public string Numero { get; set; }
        public string RNTRC { get; set; }
        public string CNPJPessoaJuridica { get; set; }
        public string NomeFantasia { get; set; }
        public string RazaoSocial { get; set; }
        public string Email { get; set; }
        public string TelefoneDDD { get; set; }
        public string Telefone { get; set; }
        public string TelefoneRamal { get; set; }
        public string FaxDDD { get; set; }
        public string Fax { get; set; }
        public string FaxRamal { get; set; }
        public string Fonte { get; set; }
        public string Token { get; set; }
        public string InscricaoEstadual { get; set; }
        public string MensagemRetornoWS { get; set; }
        public bool BloqueiaRegistro { get; set; }
        public Contato Contato { get; set; }
        public Banco[] Bancos { get; set; }
        public Parceiro[] Parceiros { get; set; }
        public bool AcessaWebService { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.1015")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class Contato
    {
        public string Nome { get; set; }
        public string Email { get; set; }
        public string TelefoneDDD { get; set; }
        public string Telefone { get; set; }
        public string TelefoneRamal { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.1015")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class Banco
    {
        public int Id { get; set; }
        public int IdBancoTranportadora { get; set; }
        public int IdUsuarioAlteracao { get; set; }
        public string Nome { get; set; }
        public string Numero { get; set; }
        public string Agencia { get; set; }
        public string AgenciaDv { get; set; }
        public string Conta { get; set; }
        public string ContaDv { get; set; }
        public string CodigoConvenio { get; set; }
        public TipoConta TipoConta { get; set; }
        public bool Principal { get; set; }
        public bool PagamentoCartao { get; set; }
        public bool PagamentoTransferencia { get; set; }
        public bool PagamentoValePedagio { get; set; }
        public bool Alteravel { get; set; }
        public Transportadora Transportadora { get; set; }
        public Parceiro Parceiro { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.1015")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class Parceiro
    {
        public int Id { get; set; }
        public int IdUsuario { get; set; }
        public int IdTransportadora { get; set; }
        public bool PagamentoValePedagio { get; set; }
        public bool PagamentoCartao { get; set; }
        public bool PagamentoTransferencia { get; set; }
        public bool Status { get; set; }
        public string NomeFantasia { get; set; }
        public string RazaoSocial { get; set; }
        public string CNPJ { get; set; }
        public string RamoAtividade { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.1015")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class Tac
    {
        public int Id { get; set; }
        public int IdViagem { get; set; }
        public string Rntrc { get; set; }
        public string CnpjCpf { get; set; }
        public string Nome { get; set; }
        public string Cnh { get; set; }
        [XmlElement(IsNullable = true)]
        public Nullable<DateTime> ValidadeRNTRC { get; set; }
        public TipoTac TipoTac { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.1015")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class Viagem
    {
        public int Id { get; set; }
        public int NumeroManifesto { get; set; }
        public int IdUsuario { get; set; }
        public int IdTransportadora { get; set; }
        public int IdUsuarioAlteracao { get; set; }
        public int TipoViagem { get; set; }
        public string CPFMotorista { get; set; }
        public string NomeMotorista { get; set; }
        public string Senha { get; set; }
        public StatusViagem Status { get; set; }
        public decimal PesoTotal { get; set; }
        public Origem OrigemEnum { get; set; }
        public string NumeroCiot { get; set; }
        public string ProtocoloAutorizacao { get; set; }
        public string ProtocoloEncerramento { get; set; }
        public string ProtocoloCancelamento { get; set; }
        public string MotivoCancelamento { get; set; }
        public string RNTRC { get; set; }
        public string PlacaVeiculo { get; set; }
        public string Documento { get; set; }
        public string NumeroCTRC { get; set; }
        public string NomeUsuario { get; set; }
        public string Condicoes { get; set; }
        public DateTime DataInicio { get; set; }
        public DateTime DataFim { get; set; }
        public DateTime DataInclusao { get; set; }
        [XmlElement(IsNullable = true)]
        public Nullable<DateTime> DataInicioRelatorio { get; set; }
        [XmlElement(IsNullable = true)]
        public Nullable<DateTime> DataFimRelatorio { get; set; }
        [XmlElement(IsNullable = true)]
        public Nullable<DateTime> DataAlteracao { get; set; }
        [XmlElement(IsNullable = true)]
        public Nullable<DateTime> DataEncerramento { get; set; }
        [XmlElement(IsNullable = true)]
        public Nullable<DateTime> DataCancelamento { get; set; }
        [XmlElement(IsNullable = true)]
        public Nullable<DateTime> DataPagamento { get; set; }
        public int QuantidadeParcela { get; set; }
        public decimal ValorFrete { get; set; }
        public decimal ValorPedagio { get; set; }
        public decimal ValorCombustivel { get; set; }
        public decimal ValorSestSenat { get; set; }
        public decimal ValorIrrf { get; set; }
        public decimal ValorInss { get; set; }
        public decimal valorIcmsIssqn { get; set; }
        public decimal ValorImpostos { get; set; }
        public bool PagamentoFinalizado { get; set; }
        public bool PagamentoValePedagio { get; set; }
        public bool PagamentoCartao { get; set; }
        public bool PagamentoTransferencia { get; set; }
        public Rota[] Rotas { get; set; }
        public Contratante Destinatario { get; set; }
        public Contratante Consignatario { get; set; }
        public decimal FretePago { get; set; }
        public decimal CombustivelPago { get; set; }
        public decimal PedagioPago { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.1015")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class Rota
    {
        public int Id { get; set; }
        public int IdViagem { get; set; }
        public int QuantidadeViagem { get; set; }
        public int IdMercadoria { get; set; }
        public string DescricaoMercadoria { get; set; }
        public decimal Peso { get; set; }
        public string Nome { get; set; }
        public string Mapa { get; set; }
        public double Distancia { get; set; }
        public double TotalCombustivelPrevisto { get; set; }
        public string Descricao { get; set; }
        public Endereco Origem { get; set; }
        public Endereco Destino { get; set; }
        public Parada[] Paradas { get; set; }
        public ResumoRota[] Resumo { get; set; }
        public Pedagio[] Pedagios { get; set; }
        public CustoRota Custo { get; set; }
        public TipoRota TipoPista { get; set; }
        public int TipoRota { get; set; }
        public DetalheRota[] Detalhe { get; set; }
        public Veiculo Veiculo { get; set; }
        public bool RotaOtimizada { get; set; }
        public Transportadora Transportadora { get; set; }
        public Usuario UsuarioAlteracao { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.1015")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class Parada
    {
        public int Id { get; set; }
        public int IdParadaRota { get; set; }
        public int IdRota { get; set; }
        public int IdRotaViagem { get; set; }
        public Endereco Endereco { get; set; }
        public Usuario UsuarioAlteracao { get; set; }
    }
    #endregion
}
