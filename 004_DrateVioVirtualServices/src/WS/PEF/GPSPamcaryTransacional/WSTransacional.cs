namespace DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Client of Pamcard's transactional web service WSTransacional (SOAP 1.1, document/literal,
    /// bare: the element execute goes out and the element executeResponse comes back, both in
    /// http://webservice.pamcard.jee.pamcary.com.br; SOAPAction ""). One operation, execute: a
    /// context (the name of the transaction) and a list of key/value fields; the answer is a list
    /// of key/value fields. The caller (Shared.Pamcard) sets Url, adds the company's certificate to
    /// ClientCertificates (TLS client certificate) and sets Proxy.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="WSTransacionalServiceSoapBinding", Namespace="http://webservice.pamcard.jee.pamcary.com.br")]
    public partial class WSTransacional : SoapHttpClientProtocol {

        public WSTransacional() {
        }

        [SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("executeResponse", Namespace="http://webservice.pamcard.jee.pamcary.com.br")]
        public executeResponse execute([XmlElementAttribute("execute", Namespace="http://webservice.pamcard.jee.pamcary.com.br")] execute execute1) {
            object[] results = this.Invoke("execute", new object[] {
                        execute1});
            return ((executeResponse)(results[0]));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://webservice.pamcard.jee.pamcary.com.br")]
    public partial class execute {

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public requestTO arg0 { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://webservice.pamcard.jee.pamcary.com.br")]
    public partial class requestTO {

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string context { get; set; }

        [XmlElementAttribute("fields", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public fieldTO[] fields { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://webservice.pamcard.jee.pamcary.com.br")]
    public partial class fieldTO {

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string key { get; set; }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://webservice.pamcard.jee.pamcary.com.br")]
    public partial class executeResponse {

        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public fieldTO[] @return { get; set; }
    }
}
