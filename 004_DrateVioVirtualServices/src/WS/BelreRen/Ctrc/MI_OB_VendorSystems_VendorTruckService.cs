namespace DrateVio.Virtual.Services.WS.BelreRen.Ctrc {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// The client of the customer BelreRen's (TSKP) SAP PI interface MI_OB_VendorSystems_VendorTruck, as
    /// wsdl.exe writes it, with the operation BelreRen.Conhecimento calls: one freight bill as the
    /// message MT_ErpSD_VendorTruck (the payload DT_ErpSD_VendorTruck, DT_ErpSD_VendorTruck.cs), sent
    /// asynchronously (one way; a refusal comes back as a SOAP fault, an HTTP error as a WebException).
    /// The caller sets the address (the setting Url*TSKP of the company's environment) and the HTTP basic
    /// credentials.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.233")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MI_OB_VendorSystems_VendorTruckBinding", Namespace="http://steelmill.example/3.4.8-01/INT_fromVendorSystems_toErpSD_Ven")]
    public partial class MI_OB_VendorSystems_VendorTruckService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public MI_OB_VendorSystems_VendorTruckService() {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sap.com/xi/WebService/soap1.1", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public void MI_OB_VendorSystems_VendorTruck([System.Xml.Serialization.XmlElementAttribute(Namespace="http://steelmill.example/3.4.8-01/INT_fromVendorSystems_toErpSD_Ven")] DT_ErpSD_VendorTruck MT_ErpSD_VendorTruck) {
            this.Invoke("MI_OB_VendorSystems_VendorTruck", new object[] {
                        MT_ErpSD_VendorTruck});
        }
    }
}
