namespace DrateVio.Virtual.Services.IntegracaoSMP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ISMPChannel : DrateVio.Virtual.Services.IntegracaoSMP.ISMP, System.ServiceModel.IClientChannel
    {
    }

    /// <summary>
    /// The WCF client of Apisul's SMP 2.0 service (ISMP, basicHttpBinding), as svcutil writes it.
    /// The parameterless constructor takes the client endpoint of contract IntegracaoSMP.ISMP from
    /// the host's config; the callers then set the risk manager's address (LoginWS.URL).
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SMPClient : System.ServiceModel.ClientBase<DrateVio.Virtual.Services.IntegracaoSMP.ISMP>, DrateVio.Virtual.Services.IntegracaoSMP.ISMP
    {
        public SMPClient()
        {
        }

        public SMPClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public SMPClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public SMPClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public SMPClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public DrateVio.Virtual.Services.IntegracaoSMP.RetornoInsereSMP InsereSMP(int token, DrateVio.Virtual.Services.IntegracaoSMP.SMPModeloIntegracao smp)
        {
            return base.Channel.InsereSMP(token, smp);
        }

        public DrateVio.Virtual.Services.IntegracaoSMP.RetornoBuscaSMP BuscaSMP(int token, DrateVio.Virtual.Services.IntegracaoSMP.BuscaSMPModeloIntegracao buscaSMPModeloIntegracao)
        {
            return base.Channel.BuscaSMP(token, buscaSMPModeloIntegracao);
        }

        public DrateVio.Virtual.Services.IntegracaoSMP.RetornoCancelaSMP CancelaSMP(int token, DrateVio.Virtual.Services.IntegracaoSMP.CancelaSMPModeloIntegracao cancelaSMPModeloIntegracao)
        {
            return base.Channel.CancelaSMP(token, cancelaSMPModeloIntegracao);
        }

        public DrateVio.Virtual.Services.IntegracaoSMP.RetornoInserePontoSMP InserePontoSMP(int token, DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoModeloIntegracao[] listPontoSMP, long idSMP)
        {
            return base.Channel.InserePontoSMP(token, listPontoSMP, idSMP);
        }

        public DrateVio.Virtual.Services.IntegracaoSMP.RetornoFinalizaSMP FinalizaSMP(int token, DrateVio.Virtual.Services.IntegracaoSMP.FinalizaSMPModeloIntegracao finalizaSMPModeloIntegracao)
        {
            return base.Channel.FinalizaSMP(token, finalizaSMPModeloIntegracao);
        }

        public DrateVio.Virtual.Services.IntegracaoSMP.RetornoBuscaTiposCarga BuscaTiposCarga(int token, DrateVio.Virtual.Services.IntegracaoSMP.BuscaTiposCargaModeloIntegracao buscaTiposCargaModeloIntegracao)
        {
            return base.Channel.BuscaTiposCarga(token, buscaTiposCargaModeloIntegracao);
        }

        public DrateVio.Virtual.Services.IntegracaoSMP.RetornoBuscaTipoCarga BuscaTipoCarga(int token, DrateVio.Virtual.Services.IntegracaoSMP.BuscaTipoCargaModeloIntegracao buscaTipoCargaModeloIntegracao)
        {
            return base.Channel.BuscaTipoCarga(token, buscaTipoCargaModeloIntegracao);
        }
    }
}
