namespace DrateVio.Virtual.Services.IntegracaoSMP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IntegracaoSMP.ISMP")]
    public interface ISMP
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISMP/InsereSMP", ReplyAction="http://tempuri.org/ISMP/InsereSMPResponse")]
        DrateVio.Virtual.Services.IntegracaoSMP.RetornoInsereSMP InsereSMP(int token, DrateVio.Virtual.Services.IntegracaoSMP.SMPModeloIntegracao smp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISMP/BuscaSMP", ReplyAction="http://tempuri.org/ISMP/BuscaSMPResponse")]
        DrateVio.Virtual.Services.IntegracaoSMP.RetornoBuscaSMP BuscaSMP(int token, DrateVio.Virtual.Services.IntegracaoSMP.BuscaSMPModeloIntegracao buscaSMPModeloIntegracao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISMP/CancelaSMP", ReplyAction="http://tempuri.org/ISMP/CancelaSMPResponse")]
        DrateVio.Virtual.Services.IntegracaoSMP.RetornoCancelaSMP CancelaSMP(int token, DrateVio.Virtual.Services.IntegracaoSMP.CancelaSMPModeloIntegracao cancelaSMPModeloIntegracao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISMP/InserePontoSMP", ReplyAction="http://tempuri.org/ISMP/InserePontoSMPResponse")]
        DrateVio.Virtual.Services.IntegracaoSMP.RetornoInserePontoSMP InserePontoSMP(int token, DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoModeloIntegracao[] listPontoSMP, long idSMP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISMP/FinalizaSMP", ReplyAction="http://tempuri.org/ISMP/FinalizaSMPResponse")]
        DrateVio.Virtual.Services.IntegracaoSMP.RetornoFinalizaSMP FinalizaSMP(int token, DrateVio.Virtual.Services.IntegracaoSMP.FinalizaSMPModeloIntegracao finalizaSMPModeloIntegracao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISMP/BuscaTiposCarga", ReplyAction="http://tempuri.org/ISMP/BuscaTiposCargaResponse")]
        DrateVio.Virtual.Services.IntegracaoSMP.RetornoBuscaTiposCarga BuscaTiposCarga(int token, DrateVio.Virtual.Services.IntegracaoSMP.BuscaTiposCargaModeloIntegracao buscaTiposCargaModeloIntegracao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISMP/BuscaTipoCarga", ReplyAction="http://tempuri.org/ISMP/BuscaTipoCargaResponse")]
        DrateVio.Virtual.Services.IntegracaoSMP.RetornoBuscaTipoCarga BuscaTipoCarga(int token, DrateVio.Virtual.Services.IntegracaoSMP.BuscaTipoCargaModeloIntegracao buscaTipoCargaModeloIntegracao);
    }
}
