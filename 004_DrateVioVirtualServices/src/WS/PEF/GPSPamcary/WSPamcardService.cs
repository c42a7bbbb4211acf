namespace DrateVio.Virtual.Services.WS.PEF.GPSPamcary {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Client of Pamcard's former web service WSPamcardService (SOAP 1.1, document/literal,
    /// wrapped: element execute with the child arg0, answer executeResponse with the child
    /// return, in http://webservice.pamcard.jee.pamcary.com.br; SOAPAction ""). One operation,
    /// execute: the certificate's raw bytes, a context and key/value fields; the answer is a list
    /// of key/value fields. The caller (Shared.Pamcard, custom field UsarWSPamcaryAntigo) sets Url
    /// from the custom field UrlWSPamcaryAntigo, adds the certificate to ClientCertificates and
    /// sets Proxy.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="WSPamcardServiceSoapBinding", Namespace="http://webservice.pamcard.jee.pamcary.com.br")]
    public partial class WSPamcardService : SoapHttpClientProtocol {

        public WSPamcardService() {
        }

        [SoapDocumentMethodAttribute("", RequestNamespace="http://webservice.pamcard.jee.pamcary.com.br", ResponseNamespace="http://webservice.pamcard.jee.pamcary.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public ResponseTO execute([XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] RequestTO arg0) {
            object[] results = this.Invoke("execute", new object[] {
                        arg0});
            return ((ResponseTO)(results[0]));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://webservice.pamcard.jee.pamcary.com.br")]
    public partial class RequestTO {

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] certificate { get; set; }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string context { get; set; }

        [XmlElementAttribute("fields", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public FieldTO[] fields { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://webservice.pamcard.jee.pamcary.com.br")]
    public partial class ResponseTO {

        [XmlElementAttribute("fields", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public FieldTO[] fields { get; set; }
    }

    /// <summary>A key and its value (xsd:anyType: a string on the wire, typed by xsi:type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://webservice.pamcard.jee.pamcary.com.br")]
    public partial class FieldTO {

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string key { get; set; }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public object value { get; set; }
    }
}
