// The messages of Apisul's risk-management services that the stand-in (stubs/Apisul) serves, as the project's proxies
// write and read them:
//   ApisulIntegracaoOBJ and ApisulConsultasOBJ (004_DrateVioVirtualServices/src/WS/SolriRa/Apisul/*.cs and
//   ApisulConsultas/*.cs): SOAP 1.1 document/literal wrapped, namespace http://wseapisul.apisul.com.br, the header LOGIN
//   (client code, user, password; the lookups are called without it), the request objects (objSMP, objCancel,
//   objSetTecnologia, objSetVeiculo) and the answers' contents unqualified; the answers of CancelSMP, SetTecnologia and
//   SetVeiculo, like those request objects, are elements without a namespace, as the XmlRoot of the proxy's types has
//   them (Mono's XmlSerializer names a part by it), SetSMPNovoResult is in the service's namespace;
//   SMP 2.0 (the WCF client src/IntegracaoSMP/SMPClient.cs, basicHttpBinding): namespace http://tempuri.org/, actions
//   http://tempuri.org/ISMP/{operation}, the token and the model (DataContract members of
//   http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo) as the DataContractSerializer writes them; the
//   answers keep its order (the base members, then the operation's own, each alphabetical).
// Only the elements the stand-in reads or answers are declared; XmlSerializer passes over the rest of a request. The
// values that the proxies type as numbers or enums are read as text, so that a wrong value is refused in the service's
// error form instead of failing the request.
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DrateVio.Stubs.Apisul
{
    public static class Ns
    {
        public const string Apisul = "http://wseapisul.apisul.com.br";
        public const string Tempuri = "http://tempuri.org/";
        public const string Modelo = "http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo";
    }

    /// <summary>The header of the SMP service's calls: the client's code at Apisul, the web service user and password.</summary>
    [XmlType(AnonymousType = true, Namespace = Ns.Apisul)]
    [XmlRoot(Namespace = Ns.Apisul, IsNullable = false)]
    public class LOGIN : SoapHeader
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CD_CLIENTE;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_USUARIO;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_SENHA;
    }

    // ------------------------------------------------------------------ SetSMPNovo

    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class objSMP
    {
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("VIAGEM", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public objSMPVIAGEM[] VIAGENS;
    }

    [XmlType(AnonymousType = true)]
    public class objSMPVIAGEM
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string FL_OPERACAO;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_SMP;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_ANO;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CD_CLIENTE;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CD_TRANSPORTADORA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_CNPJ_TRANSPORTADORA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string FL_SERVICO_MONITORAMENTO;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string FL_SERVICO_TRANSPONDER;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string FL_SERVICO_TELEMONITORAMENTO;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_DOC_CONTROLE;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_MANIFESTO;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_PLACA_CAVALO;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_PERFIL_CAVALO;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_PLACA_CARRETA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_PLACA_BITREM;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CD_FABRICANTE_RASTREADOR;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_NU_RASTREADOR;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_CIDADE_SAIDA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_UF_CIDADE_SAIDA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_CIDADE_CHEGADA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_UF_CIDADE_CHEGADA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_DATA_VIAGEM;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_HORA_VIAGEM;

        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("MOTORISTA", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public objSMPMOTORISTA[] MOTORISTAS;

        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("CARGA", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public objSMPCARGA[] CARGAS;
    }

    [XmlType(AnonymousType = true)]
    public class objSMPMOTORISTA
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_CPF_MOTORISTA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_NOME_MOTORISTA;
    }

    [XmlType(AnonymousType = true)]
    public class objSMPCARGA
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_DOCUMENTO_CARGA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_VALOR_CARGA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_CNPJ_REMETENTE;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_CIDADE_DESCARGA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_UF_CIDADE_DESCARGA;
    }

    /// <summary>The events of an answer (ERROS or AVISOS): one text each.</summary>
    [XmlType(AnonymousType = true)]
    public class Eventos
    {
        [XmlElement("EVENTO", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public Evento[] EVENTO;
    }

    [XmlType(AnonymousType = true)]
    public class Evento
    {
        [XmlText] public string Value;
    }

    [XmlType(AnonymousType = true)]
    public class SetSMPNovoResult
    {
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("VIAGEM", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public ResultadoVIAGEM[] VIAGENS;

        [XmlElement(Form = XmlSchemaForm.Unqualified)] public Eventos ERROS;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public Eventos AVISOS;
    }

    /// <summary>A trip of an answer: where it stood in the request, its SMP and the returns (DS_SALVO S when the SMP was saved).</summary>
    [XmlType(AnonymousType = true)]
    public class ResultadoVIAGEM
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_POSICAO_VIAGEM;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CD_CLIENTE;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_DOC_CONTROLE;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_SMP;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_ANO_SMP;

        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("RETORNO", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public RETORNO[] RETORNOS;
    }

    [XmlType(AnonymousType = true)]
    public class RETORNO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CD_RESULTADO;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_MENSAGEM;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_SALVO;
    }

    // ------------------------------------------------------------------ CancelSMP, SetTecnologia, SetVeiculo

    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class objCancel
    {
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("VIAGEM", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public objCancelVIAGEM[] VIAGENS;
    }

    [XmlType(AnonymousType = true)]
    public class objCancelVIAGEM
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_SMP;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_ANO;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_DOC_CONTROLE;
    }

    /// <summary>The answer of CancelSMP, SetTecnologia and SetVeiculo: errors and warnings (a cancellation done has neither).</summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class ResultadoEventos
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public Eventos ERROS;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public Eventos AVISOS;
    }

    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class objSetTecnologia
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public objSetTecnologiaTECNOLOGIA TECNOLOGIA;
    }

    [XmlType(AnonymousType = true)]
    public class objSetTecnologiaTECNOLOGIA
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CD_FABRICANTE;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_IDENTIFICADOR;
    }

    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class objSetVeiculo
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public objSetVeiculoVEICULO VEICULO;
    }

    [XmlType(AnonymousType = true)]
    public class objSetVeiculoVEICULO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CD_CIDADE;
    }

    // ------------------------------------------------------------------ lookups (ApisulConsultasOBJ)

    [XmlType(AnonymousType = true, Namespace = Ns.Apisul)]
    public class APISUL_CIDADES
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public CIDADES CIDADES;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public Eventos ERROS;
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Apisul)]
    public class CIDADES
    {
        [XmlElement("CIDADE", Form = XmlSchemaForm.Unqualified)] public CIDADE[] CIDADE;
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Apisul)]
    public class CIDADE
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CD_CIDADE;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_CIDADE;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_UF;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_PAIS;
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Apisul)]
    public class APISUL_VEICULO
    {
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("VEICULO", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public VEICULO[] VEICULOS;

        [XmlElement(Form = XmlSchemaForm.Unqualified)] public Eventos ERROS;
    }

    /// <summary>A vehicle as the trips recorded it: its plate, where it went in the combination and its latest SMP.</summary>
    [XmlType(AnonymousType = true, Namespace = Ns.Apisul)]
    public class VEICULO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_PLACA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_CLASSIFICACAO;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_CLASSIFICACAO;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_SMP;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NU_ANO_SMP;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DS_DATA_VIAGEM;
    }

    // ------------------------------------------------------------------ SMP 2.0 (ISMP)

    [XmlType(Namespace = Ns.Modelo)]
    public class SMPModeloIntegracao
    {
        [XmlElement(Namespace = Ns.Modelo)] public string CNPJEmbarcador;
        [XmlElement(Namespace = Ns.Modelo)] public string CNPJTransportadora;
        [XmlElement(Namespace = Ns.Modelo)] public string DataInicioViagem;
        [XmlElement(Namespace = Ns.Modelo)] public string DocumentoControle;
        [XmlElement(Namespace = Ns.Modelo)] public string IdTipoOperacao;
        [XmlElement(Namespace = Ns.Modelo)] public string Manifesto;

        [XmlArray(Namespace = Ns.Modelo)]
        [XmlArrayItem("MotoristaModeloIntegracao", Namespace = Ns.Modelo)]
        public MotoristaModeloIntegracao[] Motoristas;

        [XmlArray(Namespace = Ns.Modelo)]
        [XmlArrayItem("SMPPontoModeloIntegracao", Namespace = Ns.Modelo)]
        public SMPPontoModeloIntegracao[] Pontos;

        [XmlArray(Namespace = Ns.Modelo)]
        [XmlArrayItem("VeiculoModeloIntegracao", Namespace = Ns.Modelo)]
        public VeiculoModeloIntegracao[] Veiculos;
    }

    [XmlType(Namespace = Ns.Modelo)]
    public class MotoristaModeloIntegracao
    {
        [XmlElement(Namespace = Ns.Modelo)] public string Nome;
        [XmlElement(Namespace = Ns.Modelo)] public string NumeroDocumento;
    }

    [XmlType(Namespace = Ns.Modelo)]
    public class SMPPontoModeloIntegracao
    {
        [XmlElement(Namespace = Ns.Modelo)] public string Cidade;
        [XmlElement(Namespace = Ns.Modelo)] public string CodigoIBGECidade;
        [XmlElement(Namespace = Ns.Modelo)] public string Estado;
        [XmlElement(Namespace = Ns.Modelo)] public string Identificador;
    }

    [XmlType(Namespace = Ns.Modelo)]
    public class VeiculoModeloIntegracao
    {
        [XmlElement(Namespace = Ns.Modelo)] public string Placa;
    }

    [XmlType(Namespace = Ns.Modelo)]
    public class CancelaSMPModeloIntegracao
    {
        [XmlElement(Namespace = Ns.Modelo)] public string AnoSMP;
        [XmlElement(Namespace = Ns.Modelo)] public string NumeroSMP;
    }

    [XmlType(Namespace = Ns.Modelo)]
    public class RetornoMensagem
    {
        [XmlElement(Namespace = Ns.Modelo, Order = 1)] public int Codigo;
        [XmlElement(Namespace = Ns.Modelo, Order = 2)] public string Mensagem;
    }

    /// <summary>The answer of InsereSMP: the messages (lists, never nil), whether it was done, and the SMP.</summary>
    [XmlType(Namespace = Ns.Modelo)]
    public class RetornoInsereSMP
    {
        [XmlArray(Namespace = Ns.Modelo, Order = 1)] [XmlArrayItem(Namespace = Ns.Modelo)] public RetornoMensagem[] MensagensAviso = new RetornoMensagem[0];
        [XmlArray(Namespace = Ns.Modelo, Order = 2)] [XmlArrayItem(Namespace = Ns.Modelo)] public RetornoMensagem[] MensagensErro = new RetornoMensagem[0];
        [XmlArray(Namespace = Ns.Modelo, Order = 3)] [XmlArrayItem(Namespace = Ns.Modelo)] public RetornoMensagem[] MensagensSucesso = new RetornoMensagem[0];
        [XmlElement(Namespace = Ns.Modelo, Order = 4)] public bool TransacaoOk;
        [XmlElement(Namespace = Ns.Modelo, Order = 5)] public short AnoSMP;
        [XmlElement(Namespace = Ns.Modelo, Order = 6)] public long IdSMP;
        [XmlElement(Namespace = Ns.Modelo, Order = 7)] public int NumeroSMP;
    }

    /// <summary>The answer of CancelaSMP: the messages, whether it was done, and whether the SMP is cancelled.</summary>
    [XmlType(Namespace = Ns.Modelo)]
    public class RetornoCancelaSMP
    {
        [XmlArray(Namespace = Ns.Modelo, Order = 1)] [XmlArrayItem(Namespace = Ns.Modelo)] public RetornoMensagem[] MensagensAviso = new RetornoMensagem[0];
        [XmlArray(Namespace = Ns.Modelo, Order = 2)] [XmlArrayItem(Namespace = Ns.Modelo)] public RetornoMensagem[] MensagensErro = new RetornoMensagem[0];
        [XmlArray(Namespace = Ns.Modelo, Order = 3)] [XmlArrayItem(Namespace = Ns.Modelo)] public RetornoMensagem[] MensagensSucesso = new RetornoMensagem[0];
        [XmlElement(Namespace = Ns.Modelo, Order = 4)] public bool TransacaoOk;
        [XmlElement(Namespace = Ns.Modelo, Order = 5)] public bool SMPCancelada;
    }
}
