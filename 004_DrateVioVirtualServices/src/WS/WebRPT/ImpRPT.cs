/*
 * Sends one SolicImp request per SolicitarRPT call over SOAP and returns the RetSolicImp the
 * service answers. The constructor must run first, since it picks the endpoint from configuration.
 */
namespace DrateVio.Virtual.Services.WebRPT {
    using System.Configuration;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using DrateVio.Virtual.Util.Structs.WebRPT;

    /// <summary>
    /// Client of the WebRPT report service (ImpRPT.asmx), which renders reports to PDF. Its address
    /// is the appSettings key URLWEBRPT.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="ImpRPTSoap", Namespace="http://tempuri.org/")]
    public class ImpRPT : SoapHttpClientProtocol {

        public ImpRPT() {
            string url = ConfigurationManager.AppSettings["URLWEBRPT"];
            // When the URLWEBRPT key is absent, Url is left unassigned instead of being set to
            // null.
            if (url != null)
                this.Url = url;
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/SolicitarRPT", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RetSolicImp SolicitarRPT(SolicImp solicImp) {
            object[] results = this.Invoke("SolicitarRPT", new object[] {
                        solicImp});
            // The wrapped response holds a single part, the RetSolicImp, so it is taken from index
            // 0 and cast.
            return ((RetSolicImp)(results[0]));
        }
    }
}
