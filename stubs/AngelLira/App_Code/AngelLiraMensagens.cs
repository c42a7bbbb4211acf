// The messages of AngelLira's web service WSImport that the stand-in (stubs/AngelLira) serves, as the project's proxy
// (004_DrateVioVirtualServices/src/WS/SolriRa/AngelLira/WSImport.cs) writes and reads them: SOAP 1.1 document/literal
// wrapped, every element in the namespace http://tempuri.org/, the header ValidationSoapHeader (user, password and the
// homologation flag); the trip of AgendarViagem is an XML document of its own (viagem, no namespace) inside the element
// xml. The procedure number of a cancellation is read as text, so that a wrong one is refused in the service's form.
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DrateVio.Stubs.AngelLira
{
    public static class Ns
    {
        public const string Tempuri = "http://tempuri.org/";
    }

    /// <summary>The header of every call: the user, its password and whether the call is made in homologation.</summary>
    [XmlType(Namespace = Ns.Tempuri)]
    [XmlRoot(Namespace = Ns.Tempuri, IsNullable = false)]
    public class ValidationSoapHeader : SoapHeader
    {
        public string userCod;
        public string userPwd;
        public bool homologacao;
    }

    /// <summary>A client (a trip's origin or destination, or a carrier) by its CNPJ or CPF, which is also its id.</summary>
    [XmlType(Namespace = Ns.Tempuri)]
    public class Cliente
    {
        public string id;
        public string cnpj;
        public string cpf;
        public string nome;
        public string fantasia;
        public string endereco;
        public string numero;
        public string complemento;
        public string bairro;
        public string cidade;
        public string uf;
        public string cep;
        public bool isTransportador;
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class RetornoCliente
    {
        public int status;
        public string motivo;
    }

    /// <summary>A trip to cancel: its load (carga) and shipping procedure, as AgendarViagem had them.</summary>
    [XmlType(Namespace = Ns.Tempuri)]
    public class Cancelamento
    {
        public string V_Carga;
        public string V_ProcedimentoEmbarque;
    }

    /// <summary>The answer for a trip: status 0 when it was done (codigo: the trip's code), else why not.</summary>
    [XmlType(Namespace = Ns.Tempuri)]
    public class RetornoViagem
    {
        public int status;
        public string motivo;
        public long codigo;
    }
}
