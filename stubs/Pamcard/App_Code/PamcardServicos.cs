// Stand-in for Pamcard's web services (GPS Pamcary, administradorapef 1: freight payments, tolls and toll vouchers),
// which cannot be had here. Written from the project's proxies (004_DrateVioVirtualServices/src/WS/PEF/
// GPSPamcaryTransacional/WSTransacional.cs and WS/PEF/GPSPamcary/WSPamcardService.cs) and their caller
// (Shared/Pamcard.cs: TransmiteArquivoWS/WS2, GetFieldsTO/GetFieldsTO2, GeraRetornoWSAdm/GeraRetornoWSAdm2):
//   WSTransacional    SOAP 1.1 document/literal bare, SOAPAction "": element execute{arg0{context, fields*{key, value}}}
//                     of http://webservice.pamcard.jee.pamcary.com.br, answered with executeResponse{return*{key, value}};
//   WSPamcardService  the former service, the same operation wrapped: execute{arg0{certificate (base64), context,
//                     fields*}}, answered with executeResponse{return{fields*}}; its values are xsd:anyType (strings
//                     typed by xsi:type), and the request must carry an X.509 certificate.
// Both hand the context (the name of the transaction) and the fields on to Transacoes (Pamcard.cs), which answers
// from them and from what it recorded (PamcardRegistros.cs). Every answer has mensagem.codigo (0 when it was done)
// and mensagem.descricao.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DrateVio.Stubs.Pamcard
{
    public static class Ns
    {
        public const string Pamcard = "http://webservice.pamcard.jee.pamcary.com.br";
    }

    [WebService(Namespace = Ns.Pamcard, Name = "WSTransacional", Description = "Pamcard WSTransacional (stand-in)")]
    [WebServiceBinding(Name = "WSTransacionalServiceSoapBinding", Namespace = Ns.Pamcard)]
    [SoapDocumentService(Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare, RoutingStyle = SoapServiceRoutingStyle.RequestElement)]
    public class WSTransacional : WebService
    {
        [WebMethod]
        [SoapDocumentMethod("", Binding = "WSTransacionalServiceSoapBinding", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("executeResponse", Namespace = Ns.Pamcard)]
        public TransacionalResposta execute([XmlElement("execute", Namespace = Ns.Pamcard)] TransacionalExecute execute1)
        {
            TransacionalRequisicao arg0 = execute1 == null ? null : execute1.arg0;
            List<KeyValuePair<string, string>> campos = Transacoes.Executar(arg0 == null ? null : arg0.context,
                arg0 == null || arg0.fields == null ? null : arg0.fields.Where(f => f != null).Select(f => new KeyValuePair<string, string>(f.key, f.value)), null);
            return new TransacionalResposta { @return = campos.Select(c => new TransacionalCampo { key = c.Key, value = c.Value }).ToArray() };
        }
    }

    [WebService(Namespace = Ns.Pamcard, Name = "WSPamcardService", Description = "Pamcard WSPamcardService, the former service (stand-in)")]
    [WebServiceBinding(Name = "WSPamcardServiceSoapBinding", Namespace = Ns.Pamcard)]
    [SoapDocumentService(Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RoutingStyle = SoapServiceRoutingStyle.RequestElement)]
    public class WSPamcardService : WebService
    {
        [WebMethod]
        [SoapDocumentMethod("", Binding = "WSPamcardServiceSoapBinding", RequestNamespace = Ns.Pamcard, ResponseNamespace = Ns.Pamcard, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public AntigoResposta execute([XmlElement(Form = XmlSchemaForm.Unqualified)] AntigoRequisicao arg0)
        {
            List<KeyValuePair<string, string>> campos = Transacoes.Executar(arg0 == null ? null : arg0.context,
                arg0 == null || arg0.fields == null ? null : arg0.fields.Where(f => f != null).Select(f => new KeyValuePair<string, string>(f.key, Texto(f.value))),
                () => Certificado(arg0 == null ? null : arg0.certificate));
            return new AntigoResposta { fields = campos.Select(c => new AntigoCampo { key = c.Key, value = c.Value }).ToArray() };
        }

        /// <summary>An xsd:anyType value as text: a string (xsi:type xsd:string or another simple type), or the text of untyped content.</summary>
        static string Texto(object valor)
        {
            XmlNode[] nos = valor as XmlNode[];
            if (nos != null)
                return string.Concat(nos.Select(n => n.InnerText));
            return valor == null ? null : Convert.ToString(valor, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The former service takes the certificate's raw data in the request: it must be there and be an X.509 certificate.</summary>
        static void Certificado(byte[] dados)
        {
            if (dados == null || dados.Length == 0)
                throw new PamcardErro(Codigos.Certificado, "Certificado digital não informado (arg0.certificate).");
            try
            {
                new X509Certificate2(dados).Dispose();
            }
            catch (Exception e)
            {
                throw new PamcardErro(Codigos.Certificado, "Certificado digital inválido: " + e.Message);
            }
        }
    }

    // ------------------------------------------------------------------ WSTransacional's messages

    [XmlType("execute", Namespace = Ns.Pamcard)]
    public class TransacionalExecute
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public TransacionalRequisicao arg0 { get; set; }
    }

    [XmlType("requestTO", Namespace = Ns.Pamcard)]
    public class TransacionalRequisicao
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string context { get; set; }

        [XmlElement("fields", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public TransacionalCampo[] fields { get; set; }
    }

    [XmlType("fieldTO", Namespace = Ns.Pamcard)]
    public class TransacionalCampo
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string key { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string value { get; set; }
    }

    [XmlType("executeResponse", Namespace = Ns.Pamcard)]
    public class TransacionalResposta
    {
        [XmlElement("return", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public TransacionalCampo[] @return { get; set; }
    }

    // ------------------------------------------------------------------ WSPamcardService's messages

    [XmlType("RequestTO", Namespace = Ns.Pamcard)]
    public class AntigoRequisicao
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")]
        public byte[] certificate { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string context { get; set; }

        [XmlElement("fields", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public AntigoCampo[] fields { get; set; }
    }

    [XmlType("ResponseTO", Namespace = Ns.Pamcard)]
    public class AntigoResposta
    {
        [XmlElement("fields", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public AntigoCampo[] fields { get; set; }
    }

    /// <summary>A key and its value (xsd:anyType: written as a string with xsi:type xsd:string).</summary>
    [XmlType("FieldTO", Namespace = Ns.Pamcard)]
    public class AntigoCampo
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string key { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public object value { get; set; }
    }
}
