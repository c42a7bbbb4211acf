namespace DrateVio.Virtual.Services.PamcaryTESTE
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://webservice.pamcard.jee.pamcary.com.br", ConfigurationName="PamcaryTESTE.WSTransacional")]
    public interface WSTransacional
    {
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.PamcaryTESTE.executeResponse1 execute(DrateVio.Virtual.Services.PamcaryTESTE.executeRequest request);
    }

    // The contract's messages, on the transactional proxy's own message types (WS.PEF.GPSPamcaryTransacional).
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class executeRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservice.pamcard.jee.pamcary.com.br", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.execute execute;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class executeResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservice.pamcard.jee.pamcary.com.br", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.executeResponse executeResponse;
    }
}
