// The messages of the eFrete web services that the stand-in (stubs/EFrete) serves, as the project's proxies
// (004_DrateVioVirtualServices/src/WS/PEF/efrete/**) write and read them: the same XML type names, namespaces and
// element names, so that ASP.NET's XmlSerializer reads exactly what the proxies send and writes what they read.
// One C# namespace per service: Pef (PefService), Logon, Motoristas, Proprietarios, Veiculos.
using System;
using System.Xml.Serialization;

namespace DrateVio.Stubs.EFrete.Pef
{
    public static class Ns
    {
        public const string Servico = "http://schemas.ipc.adm.br/efrete/pef";
        public const string Objetos = "http://schemas.ipc.adm.br/efrete/pef/objects";
    }

    [XmlInclude(typeof(AbonarQuebraDeFreteRequest))]
    [XmlInclude(typeof(AdicionarOperacaoTransporteRequest))]
    [XmlInclude(typeof(AdicionarPagamentoRequest))]
    [XmlInclude(typeof(AdicionarValeFreteRequest))]
    [XmlInclude(typeof(AdicionarViagemRequest))]
    [XmlInclude(typeof(AlterarDataLiberacaoPagamentoRequest))]
    [XmlInclude(typeof(AlterarEntregaDocumentacaoRequest))]
    [XmlInclude(typeof(CancelarOperacaoTransporteRequest))]
    [XmlInclude(typeof(CancelarPagamentoRequest))]
    [XmlInclude(typeof(ConsultarDownloadDocumentoRequest))]
    [XmlInclude(typeof(DownloadDocumentoRequest))]
    [XmlInclude(typeof(EncerrarOperacaoTransporteRequest))]
    [XmlInclude(typeof(ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest))]
    [XmlInclude(typeof(ObterOperacaoTransporteParaImpressaoRequest))]
    [XmlInclude(typeof(ObterOperacaoTransportePdfRequest))]
    [XmlInclude(typeof(ObterOperacaoTransporteRequest))]
    [XmlInclude(typeof(ObterOperacoesTransporteAgrupadasPdfRequest))]
    [XmlInclude(typeof(ObterTransacoesRequest))]
    [XmlInclude(typeof(ObterVinculoParaTransporteRequest))]
    [XmlInclude(typeof(RegistrarPagamentoQuitacaoRequest))]
    [XmlInclude(typeof(RegistrarPagamentoRequest))]
    [XmlInclude(typeof(RegistrarQuantidadeDaMercadoriaNoDesembarqueRequest))]
    [XmlInclude(typeof(RetificarOperacaoTransporteRequest))]
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Request
    {
        public string Token { get; set; }
        public string Integrador { get; set; }
        public int Versao { get; set; }
    }

    [XmlInclude(typeof(AbonarQuebraDeFreteResponse))]
    [XmlInclude(typeof(AdicionarOperacaoTransporteResponse))]
    [XmlInclude(typeof(AdicionarPagamentoResponse))]
    [XmlInclude(typeof(AdicionarValeFreteResponse))]
    [XmlInclude(typeof(AdicionarViagemResponse))]
    [XmlInclude(typeof(AlterarDataLiberacaoPagamentoResponse))]
    [XmlInclude(typeof(AlterarEntregaDocumentacaoResponse))]
    [XmlInclude(typeof(CancelarOperacaoTransporteResponse))]
    [XmlInclude(typeof(CancelarPagamentoResponse))]
    [XmlInclude(typeof(ConsultarDownloadDocumentoResponse))]
    [XmlInclude(typeof(DownloadDocumentoResponse))]
    [XmlInclude(typeof(EncerrarOperacaoTransporteResponse))]
    [XmlInclude(typeof(ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse))]
    [XmlInclude(typeof(ObterOperacaoTransporteParaImpressaoResponse))]
    [XmlInclude(typeof(ObterOperacaoTransportePdfResponse))]
    [XmlInclude(typeof(ObterOperacaoTransporteResponse))]
    [XmlInclude(typeof(ObterOperacoesTransporteAgrupadasPdfResponse))]
    [XmlInclude(typeof(ObterTransacoesResponse))]
    [XmlInclude(typeof(ObterVinculoParaTransporteResponse))]
    [XmlInclude(typeof(RegistrarPagamentoQuitacaoResponse))]
    [XmlInclude(typeof(RegistrarPagamentoResponse))]
    [XmlInclude(typeof(RegistrarQuantidadeDaMercadoriaNoDesembarqueResponse))]
    [XmlInclude(typeof(RetificarOperacaoTransporteResponse))]
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Response
    {
        public bool Sucesso { get; set; }
        public Excecao Excecao { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Excecao
    {
        public int Codigo { get; set; }
        public string Mensagem { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AdicionarOperacaoTransporteRequest : Request
    {
        public TipoViagem TipoViagem { get; set; }
        public bool EmissaoGratuita { get; set; }
        public bool BloquearNaoEquiparado { get; set; }
        public long MatrizCNPJ { get; set; }
        [XmlElement(IsNullable=true)]
        public long? FilialCNPJ { get; set; }
        public string IdOperacaoCliente { get; set; }
        [XmlElement(IsNullable=true)]
        public DateTime? DataInicioViagem { get; set; }
        [XmlElement(IsNullable=true)]
        public DateTime? DataFimViagem { get; set; }
        [XmlElement(IsNullable=true)]
        public int? CodigoNCMNaturezaCarga { get; set; }
        [XmlElement(IsNullable=true)]
        public decimal? PesoCarga { get; set; }
        [XmlArrayItem("Viagem", IsNullable=false)]
        public Viagem[] Viagens { get; set; }
        public Impostos Impostos { get; set; }
        [XmlArrayItem("Pagamento", IsNullable=false)]
        public Pagamento[] Pagamentos { get; set; }
        public Contratante Contratante { get; set; }
        public Contratado Contratado { get; set; }
        public Motorista Motorista { get; set; }
        public Subcontratante Subcontratante { get; set; }
        public Consignatario Consignatario { get; set; }
        public Destinatario Destinatario { get; set; }
        public TomadorServico TomadorServico { get; set; }
        [XmlArrayItem("Veiculo", IsNullable=false)]
        public Veiculo[] Veiculos { get; set; }
        public string ObservacoesAoTransportador { get; set; }
        public string ObservacoesAoCredenciado { get; set; }
        [XmlElement(IsNullable=true)]
        public int? QuantidadeSaques { get; set; }
        [XmlElement(IsNullable=true)]
        public decimal? ValorSaques { get; set; }
        [XmlElement(IsNullable=true)]
        public int? QuantidadeTransferencias { get; set; }
        [XmlElement(IsNullable=true)]
        public decimal? ValorTransferencias { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AdicionarOperacaoTransporteResponse : Response
    {
        public string CodigoIdentificacaoOperacao { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class CancelarOperacaoTransporteRequest : Request
    {
        public string CodigoIdentificacaoOperacao { get; set; }
        public string Motivo { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class CancelarOperacaoTransporteResponse : Response
    {
        public string Protocolo { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class RetificarOperacaoTransporteRequest : Request
    {
        public string CodigoIdentificacaoOperacao { get; set; }
        [XmlElement(IsNullable=true)]
        public int? CodigoMunicipioOrigem { get; set; }
        [XmlElement(IsNullable=true)]
        public int? CodigoMunicipioDestino { get; set; }
        [XmlElement(IsNullable=true)]
        public DateTime? DataInicioViagem { get; set; }
        [XmlElement(IsNullable=true)]
        public DateTime? DataFimViagem { get; set; }
        [XmlElement(IsNullable=true)]
        public int? CodigoNCMNaturezaCarga { get; set; }
        [XmlElement(IsNullable=true)]
        public decimal? PesoCarga { get; set; }
        [XmlArrayItem("Veiculo", IsNullable=false)]
        public Veiculo1[] Veiculos { get; set; }
        [XmlElement(IsNullable=true)]
        public int? QuantidadeSaques { get; set; }
        [XmlElement(IsNullable=true)]
        public decimal? ValorSaques { get; set; }
        [XmlElement(IsNullable=true)]
        public int? QuantidadeTransferencias { get; set; }
        [XmlElement(IsNullable=true)]
        public decimal? ValorTransferencias { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class RetificarOperacaoTransporteResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class EncerrarOperacaoTransporteRequest : Request
    {
        public string CodigoIdentificacaoOperacao { get; set; }
        [XmlElement(IsNullable=true)]
        public decimal? PesoCarga { get; set; }
        public Impostos Impostos { get; set; }
        [XmlElement(IsNullable=true)]
        public int? QuantidadeSaques { get; set; }
        [XmlElement(IsNullable=true)]
        public int? QuantidadeTransferencias { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class EncerrarOperacaoTransporteResponse : Response
    {
        public string CodigoIdentificacaoOperacao { get; set; }
        public string Protocolo { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AdicionarViagemRequest : Request
    {
        public string CodigoIdentificacaoOperacao { get; set; }
        public bool NaoAdicionarParcialmente { get; set; }
        [XmlArrayItem("Viagem", IsNullable=false)]
        public Viagem2[] Viagens { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AdicionarViagemResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AdicionarPagamentoRequest : Request
    {
        public string CodigoIdentificacaoOperacao { get; set; }
        [XmlArrayItem("Pagamento", IsNullable=false)]
        public Pagamento3[] Pagamentos { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AdicionarPagamentoResponse : Response
    {
    }

    /// <summary>
    /// This stub gives the message no fields of its own, and neither do the other empty request
    /// classes in this namespace. XmlSerializer therefore fills only the Token, Integrador and
    /// Versao inherited from Request and skips any other element a proxy sends inside it.
    /// </summary>
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class CancelarPagamentoRequest : Request
    {
    }

    /// <summary>
    /// This stub gives the answer no fields of its own, and neither do the other empty response
    /// classes here. Only Sucesso and Excecao are written back, so a proxy that reads further
    /// elements of this answer finds them absent.
    /// </summary>
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class CancelarPagamentoResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AlterarDataLiberacaoPagamentoRequest : Request
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AlterarDataLiberacaoPagamentoResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterOperacaoTransporteParaImpressaoRequest : Request
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterOperacaoTransporteParaImpressaoResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ConsultarDownloadDocumentoRequest : Request
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ConsultarDownloadDocumentoResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class DownloadDocumentoRequest : Request
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class DownloadDocumentoResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterOperacaoTransportePdfRequest : Request
    {
        public string CodigoIdentificacaoOperacao { get; set; }
        public string DocumentoViagem { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterOperacaoTransportePdfResponse : Response
    {
        [XmlElement(DataType="base64Binary")]
        public byte[] Pdf { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterOperacoesTransporteAgrupadasPdfRequest : Request
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterOperacoesTransporteAgrupadasPdfResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterOperacaoTransporteRequest : Request
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterOperacaoTransporteResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AbonarQuebraDeFreteRequest : Request
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AbonarQuebraDeFreteResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterTransacoesRequest : Request
    {
        [XmlElement(IsNullable=true)]
        public DateTime? DataInicial { get; set; }
        [XmlArrayItem("long", IsNullable=false)]
        public long[] MatrizCNPJ { get; set; }
        [XmlArrayItem("string", IsNullable=false)]
        public string[] CIOTs { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterTransacoesResponse : Response
    {
        [XmlArrayItem("Transacao", IsNullable=false)]
        public Transacao[] Transacoes { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterVinculoParaTransporteRequest : Request
    {
        [XmlElement(IsNullable=true)]
        public long? RNTRC { get; set; }
        public string Placa { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterVinculoParaTransporteResponse : Response
    {
        public string Placa { get; set; }
        [XmlElement(IsNullable=true)]
        public long? RNTRC { get; set; }
        [XmlElement(IsNullable=true)]
        public long? CpfOuCnpj { get; set; }
        public string NomeOuRazaoSocial { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest : Request
    {
        public long MatrizCNPJ { get; set; }
        public string IdOperacaoCliente { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse : Response
    {
        public string CodigoIdentificacaoOperacao { get; set; }
        public EstadoCiot EstadoCiot { get; set; }
        public string Protocolo { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class RegistrarQuantidadeDaMercadoriaNoDesembarqueRequest : Request
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class RegistrarQuantidadeDaMercadoriaNoDesembarqueResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class RegistrarPagamentoRequest : Request
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class RegistrarPagamentoResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class RegistrarPagamentoQuitacaoRequest : Request
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class RegistrarPagamentoQuitacaoResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AlterarEntregaDocumentacaoRequest : Request
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AlterarEntregaDocumentacaoResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AdicionarValeFreteRequest : Request
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class AdicionarValeFreteResponse : Response
    {
    }

    [XmlInclude(typeof(Consignatario))]
    [XmlInclude(typeof(Contratante))]
    [XmlInclude(typeof(Destinatario))]
    [XmlInclude(typeof(Subcontratante))]
    [XmlInclude(typeof(TomadorServico))]
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Pessoa
    {
        public long CpfOuCnpj { get; set; }
        public string NomeOuRazaoSocial { get; set; }
        public string EMail { get; set; }
        public bool ResponsavelPeloPagamento { get; set; }
        public Endereco Endereco { get; set; }
        public Telefones Telefones { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Contratante : Pessoa
    {
        [XmlElement(IsNullable=true)]
        public long? RNTRC { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Destinatario : Pessoa
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class TomadorServico : Pessoa
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Subcontratante : Pessoa
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Consignatario : Pessoa
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Contratado
    {
        public long CpfOuCnpj { get; set; }
        public long RNTRC { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Motorista
    {
        public long CpfOuCnpj { get; set; }
        [XmlElement(IsNullable=true)]
        public long? CNH { get; set; }
        public Telefone Celular { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Endereco
    {
        public string Rua { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public int CodigoMunicipio { get; set; }
        public string CEP { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Telefones
    {
        public Telefone Celular { get; set; }
        public Telefone Fixo { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Telefone
    {
        public int DDD { get; set; }
        public int Numero { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Impostos
    {
        public decimal IRRF { get; set; }
        public decimal SestSenat { get; set; }
        public decimal INSS { get; set; }
        public decimal ISSQN { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class ViagemValores
    {
        public decimal TotalOperacao { get; set; }
        public decimal TotalViagem { get; set; }
        public decimal TotalDeAdiantamento { get; set; }
        public decimal TotalDeQuitacao { get; set; }
        public decimal Combustivel { get; set; }
        public decimal Pedagio { get; set; }
        public decimal OutrosCreditos { get; set; }
        public string JustificativaOutrosCreditos { get; set; }
        public decimal Seguro { get; set; }
        public decimal OutrosDebitos { get; set; }
        public string JustificativaOutrosDebitos { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class InformacoesBancarias
    {
        public string InstituicaoBancaria { get; set; }
        public string Agencia { get; set; }
        public string Conta { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public class Transacao
    {
        public string CodigoIdentificacaoOperacao { get; set; }
        public string IdPagamentoCliente { get; set; }
        public string Documento { get; set; }
        public CategoriaPagamento Categoria { get; set; }
        public TipoPagamento TipoPagamento { get; set; }
        public decimal Valor { get; set; }
        public DateTime DataDeLiberacao { get; set; }
        public EstadoTransacao Estado { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public class Viagem
    {
        public string DocumentoViagem { get; set; }
        public int CodigoMunicipioOrigem { get; set; }
        public int CodigoMunicipioDestino { get; set; }
        public ViagemValores Valores { get; set; }
        public TipoPagamento TipoPagamento { get; set; }
        [XmlArrayItem("NotaFiscal", IsNullable=false)]
        public NotaFiscal[] NotasFiscais { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public class NotaFiscal
    {
        public string Numero { get; set; }
        public string Serie { get; set; }
        [XmlElement(IsNullable=true)]
        public DateTime? Data { get; set; }
        public decimal ValorTotal { get; set; }
        public decimal ValorDaMercadoriaPorUnidade { get; set; }
        [XmlElement(IsNullable=true)]
        public int? CodigoNCMNaturezaCarga { get; set; }
        public decimal QuantidadeDaMercadoriaNoEmbarque { get; set; }
        public UnidadeDeMedidaDaMercadoria UnidadeDeMedidaDaMercadoria { get; set; }
        public ViagemTipoDeCalculo TipoDeCalculo { get; set; }
        public ToleranciaDePerdaDeMercadoria ToleranciaDePerdaDeMercadoria { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public class ToleranciaDePerdaDeMercadoria
    {
        public TipoToleranciaDePerdaDeMercadoria Tipo { get; set; }
        public decimal Valor { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public class Pagamento
    {
        public string IdPagamentoCliente { get; set; }
        public DateTime DataDeLiberacao { get; set; }
        public decimal Valor { get; set; }
        public TipoPagamento TipoPagamento { get; set; }
        public CategoriaPagamento Categoria { get; set; }
        public string Documento { get; set; }
        public InformacoesBancarias InformacoesBancarias { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public class Veiculo
    {
        public string Placa { get; set; }
    }

    [XmlType(TypeName="Viagem", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public class Viagem2
    {
        public string DocumentoViagem { get; set; }
        public int CodigoMunicipioOrigem { get; set; }
        public int CodigoMunicipioDestino { get; set; }
        public ViagemValores Valores { get; set; }
        public TipoPagamento TipoPagamento { get; set; }
        [XmlArrayItem("NotaFiscal", IsNullable=false)]
        public NotaFiscal2[] NotasFiscais { get; set; }
    }

    [XmlType(TypeName="NotaFiscal", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public class NotaFiscal2
    {
        public string Numero { get; set; }
        public string Serie { get; set; }
        [XmlElement(IsNullable=true)]
        public DateTime? Data { get; set; }
        public decimal ValorTotal { get; set; }
        public decimal ValorDaMercadoriaPorUnidade { get; set; }
        [XmlElement(IsNullable=true)]
        public int? CodigoNCMNaturezaCarga { get; set; }
        public decimal QuantidadeDaMercadoriaNoEmbarque { get; set; }
        public UnidadeDeMedidaDaMercadoria1 UnidadeDeMedidaDaMercadoria { get; set; }
        public ViagemTipoDeCalculo1 TipoDeCalculo { get; set; }
        public ToleranciaDePerdaDeMercadoria1 ToleranciaDePerdaDeMercadoria { get; set; }
    }

    [XmlType(TypeName="ToleranciaDePerdaDeMercadoria", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public class ToleranciaDePerdaDeMercadoria1
    {
        public TipoToleranciaDePerdaDeMercadoria1 Tipo { get; set; }
        public decimal Valor { get; set; }
    }

    [XmlType(TypeName="Pagamento", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarPagamento")]
    public class Pagamento3
    {
        public string IdPagamentoCliente { get; set; }
        public DateTime DataDeLiberacao { get; set; }
        public decimal Valor { get; set; }
        public TipoPagamento TipoPagamento { get; set; }
        public CategoriaPagamento Categoria { get; set; }
        public string Documento { get; set; }
        public InformacoesBancarias InformacoesBancarias { get; set; }
    }

    [XmlType(TypeName="Veiculo", Namespace="http://schemas.ipc.adm.br/efrete/pef/RetificarOperacaoTransporte")]
    public class Veiculo1
    {
        public string Placa { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum TipoViagem { Padrao, TAC_Agregado }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum TipoPagamento { eFRETE, TransferenciaBancaria }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum CategoriaPagamento { SemCategoria, Adiantamento, Quitacao }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum EstadoCiot { Aberto, Encerrado, Cancelado }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum EstadoTransacao { Agendado, Liberado, Cancelado }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public enum UnidadeDeMedidaDaMercadoria { Indefinido, Tonelada, Kg }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public enum ViagemTipoDeCalculo { SemQuebra, QuebraSomenteUltrapassado, QuebraIntegral }

    /// <summary>
    /// In this stub the enum has the single value Nenhum. XmlSerializer throws when it reads any
    /// other text in this element, so a request that sends another tolerance type fails to
    /// deserialize rather than reaching the service code.
    /// </summary>
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public enum TipoToleranciaDePerdaDeMercadoria { Nenhum }

    [XmlType(TypeName="UnidadeDeMedidaDaMercadoria", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public enum UnidadeDeMedidaDaMercadoria1 { Indefinido, Tonelada, Kg }

    [XmlType(TypeName="ViagemTipoDeCalculo", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public enum ViagemTipoDeCalculo1 { SemQuebra, QuebraSomenteUltrapassado, QuebraIntegral }

    /// <summary>
    /// This copy for AdicionarViagem also has only Nenhum, so the same deserialization failure
    /// applies to notes sent with AdicionarViagem.
    /// </summary>
    [XmlType(TypeName="TipoToleranciaDePerdaDeMercadoria", Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public enum TipoToleranciaDePerdaDeMercadoria1 { Nenhum }
}

namespace DrateVio.Stubs.EFrete.Logon
{
    public static class Ns
    {
        public const string Servico = "http://schemas.ipc.adm.br/efrete/logon";
        public const string Objetos = "http://schemas.ipc.adm.br/efrete/logon/objects";
    }

    [XmlInclude(typeof(LoginRequest))]
    [XmlInclude(typeof(LogoutRequest))]
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/logon/objects")]
    public class Request
    {
        public string Integrador { get; set; }
        public int Versao { get; set; }
    }

    [XmlInclude(typeof(LoginResponse))]
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/logon/objects")]
    public class Response
    {
        public bool Sucesso { get; set; }
        public Excecao Excecao { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/logon/objects")]
    public class Excecao
    {
        public int Codigo { get; set; }
        public string Mensagem { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/logon/objects")]
    public class LoginRequest : Request
    {
        public string Usuario { get; set; }
        public string Senha { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/logon/objects")]
    public class LogoutRequest : Request
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/logon/objects")]
    public class LoginResponse : Response
    {
        public string Token { get; set; }
    }
}

namespace DrateVio.Stubs.EFrete.Motoristas
{
    public static class Ns
    {
        public const string Servico = "http://schemas.ipc.adm.br/efrete/motoristas";
        public const string Objetos = "http://schemas.ipc.adm.br/efrete/motoristas/objects";
    }

    [XmlInclude(typeof(GravarRequest))]
    [XmlInclude(typeof(ObterRequest))]
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public class Request
    {
        public string Token { get; set; }
        public string Integrador { get; set; }
        public int Versao { get; set; }
    }

    [XmlInclude(typeof(GravarResponse))]
    [XmlInclude(typeof(ObterResponse))]
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public class Response
    {
        public bool Sucesso { get; set; }
        public Excecao Excecao { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public class Excecao
    {
        public int Codigo { get; set; }
        public string Mensagem { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public class Endereco
    {
        public string Rua { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public int CodigoMunicipio { get; set; }
        public string CEP { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public class Telefones
    {
        public Telefone Celular { get; set; }
        public Telefone Fixo { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public class Telefone
    {
        public int DDD { get; set; }
        public int Numero { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public class GravarRequest : Request
    {
        public long CPF { get; set; }
        public string Nome { get; set; }
        [XmlElement(IsNullable=true)]
        public long? CNH { get; set; }
        [XmlElement(IsNullable=true)]
        public DateTime? DataNascimento { get; set; }
        public Endereco Endereco { get; set; }
        public Telefones Telefones { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public class ObterRequest : Request
    {
        public long CPF { get; set; }
        [XmlElement(IsNullable=true)]
        public long? CNH { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public class GravarResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public class ObterResponse : Response
    {
        public Motorista Motorista { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public class Motorista
    {
        public long CPF { get; set; }
        public string Nome { get; set; }
        [XmlElement(IsNullable=true)]
        public long? CNH { get; set; }
        [XmlElement(IsNullable=true)]
        public DateTime? DataNascimento { get; set; }
        public Endereco Endereco { get; set; }
        public Telefones Telefones { get; set; }
    }
}

namespace DrateVio.Stubs.EFrete.Proprietarios
{
    public static class Ns
    {
        public const string Servico = "http://schemas.ipc.adm.br/efrete/proprietarios";
        public const string Objetos = "http://schemas.ipc.adm.br/efrete/proprietarios/objects";
    }

    [XmlInclude(typeof(GravarRequest))]
    [XmlInclude(typeof(ObterRequest))]
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/proprietarios/objects")]
    public class Request
    {
        public string Token { get; set; }
        public string Integrador { get; set; }
        public int Versao { get; set; }
    }

    [XmlInclude(typeof(GravarResponse))]
    [XmlInclude(typeof(ObterResponse))]
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/proprietarios/objects")]
    public class Response
    {
        public bool Sucesso { get; set; }
        public Excecao Excecao { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/proprietarios/objects")]
    public class Excecao
    {
        public int Codigo { get; set; }
        public string Mensagem { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/proprietarios/objects")]
    public class Endereco
    {
        public string Rua { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public int CodigoMunicipio { get; set; }
        public string CEP { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/proprietarios/objects")]
    public class Telefones
    {
        public Telefone Celular { get; set; }
        public Telefone Fixo { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/proprietarios/objects")]
    public class Telefone
    {
        public int DDD { get; set; }
        public int Numero { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/proprietarios/objects")]
    public class GravarRequest : Request
    {
        public long CNPJ { get; set; }
        public string RazaoSocial { get; set; }
        public long RNTRC { get; set; }
        public Endereco Endereco { get; set; }
        public Telefones Telefones { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/proprietarios/objects")]
    public class ObterRequest : Request
    {
        public long CNPJ { get; set; }
        public long RNTRC { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/proprietarios/objects")]
    public class GravarResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/proprietarios/objects")]
    public class ObterResponse : Response
    {
        public Proprietario Proprietario { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/proprietarios/objects")]
    public class Proprietario
    {
        public long CNPJ { get; set; }
        public string RazaoSocial { get; set; }
        public long RNTRC { get; set; }
        public Endereco Endereco { get; set; }
        public Telefones Telefones { get; set; }
    }
}

namespace DrateVio.Stubs.EFrete.Veiculos
{
    public static class Ns
    {
        public const string Servico = "http://schemas.ipc.adm.br/efrete/veiculos";
        public const string Objetos = "http://schemas.ipc.adm.br/efrete/veiculos/objects";
    }

    [XmlInclude(typeof(GravarRequest))]
    [XmlInclude(typeof(ObterPorPlacaRequest))]
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public class Request
    {
        public string Token { get; set; }
        public string Integrador { get; set; }
        public int Versao { get; set; }
    }

    [XmlInclude(typeof(GravarResponse))]
    [XmlInclude(typeof(ObterPorPlacaResponse))]
    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public class Response
    {
        public bool Sucesso { get; set; }
        public Excecao Excecao { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public class Excecao
    {
        public int Codigo { get; set; }
        public string Mensagem { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public class Veiculo
    {
        public string Placa { get; set; }
        public long Renavam { get; set; }
        public string Chassi { get; set; }
        public long RNTRC { get; set; }
        [XmlElement(IsNullable=true)]
        public int? NumeroDeEixos { get; set; }
        public int CodigoMunicipio { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
        [XmlElement(IsNullable=true)]
        public int? AnoFabricacao { get; set; }
        [XmlElement(IsNullable=true)]
        public int? AnoModelo { get; set; }
        public string Cor { get; set; }
        [XmlElement(IsNullable=true)]
        public int? Tara { get; set; }
        [XmlElement(IsNullable=true)]
        public int? CapacidadeKg { get; set; }
        [XmlElement(IsNullable=true)]
        public int? CapacidadeM3 { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public class GravarRequest : Request
    {
        public Veiculo Veiculo { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public class ObterPorPlacaRequest : Request
    {
        public string Placa { get; set; }
        public long RNTRC { get; set; }
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public class GravarResponse : Response
    {
    }

    [XmlType(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public class ObterPorPlacaResponse : Response
    {
        public Veiculo Veiculo { get; set; }
    }
}
