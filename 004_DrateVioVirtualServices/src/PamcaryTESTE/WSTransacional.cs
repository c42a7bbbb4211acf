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
}
