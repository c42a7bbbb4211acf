using System.ComponentModel;
using System.Diagnostics;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.WS.SolriRa.Opentech {
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="sgrOpentechSoap", Namespace="http://tempuri.org/")]
public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
    private System.Threading.SendOrPostCallback sgrListaTipoDocumentoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaPosEntregaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelPosVeicOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelPosicaoVeiculoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelColetaEntregaAlertasTemperaturaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelColetaEntregaDistanciaPercorridaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelColetaEntregaListaEntregasOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelColetaEntregaHistoricoTemperaturasOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelColetaEntregaTemperaturasOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAdicionarPessoaFisicaRapidoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAdicionarPessoaFisicaRapidoV2OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrVerificaViagemVeiculoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrConsultaCodigoVeiculoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrConsultaGoogleMapsOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrNovaEntregaProdutoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrNovaEntregaProdutoV2OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrNovaEntregaProdutoV3OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrIniciarViagemOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrFinalizarViagemOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrCancelarViagemOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrCancelarEntregaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTPOperacaoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaModelosGeralOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaPontosApoioClienteOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaVeicViagAtrasoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaAtualizacoesOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrGerarAEv2OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrGerarAEv3OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrGerarAEv4OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaInformacoesVeiculoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaInformacoesEventosOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaInformacoesEventosV2OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaAEOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaCodigoCNPJCPFOpenOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaPosicaoFrotaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaUltAENrControleCargaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaDestPorCodCliOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrInstrucaoTrocaCavalosEntreAEOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaEnderecosLocalEntregaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrTrocarCavaloOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrCadastroDestinatariosOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaAtualizacoesMotoristasOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrTrocarMotoristaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaAtualizacoesVeiculosOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaQuilometragemVeiculoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaDocumentosReferenciaTempoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrTrocarRotaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrProcMonitOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaUltimaPosicaoVeiculoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaPosicaoVeiculoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaAlvosClienteInstrucaoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaEntidadesMOPPOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrIncluirDocumentosEntregasOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaDocumentosOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAlterarPrevisaoFimViagemOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaRegistrosTabelasAtualizadosOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAmbevInsereLogErrosAEOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAmbevAtualizarEntregasErrosOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAmbevAtualizarEntregasViagemGeradaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAmbevRetornarMotoristaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAmbevRetornarCDDOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAmbevRetornarEntregasOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrHabilitarPesquisaExpressaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrLoginOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaLogotiposOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaPASUsuarioOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaEmpresasPASUsuarioOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrVerificaPASOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrVerificaCombEscOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrVerificaHorarioParaRodarOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaImagensOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaPFOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaUnidadesOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaPJOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTiposSensoresTemperaturaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAtualizaSensoresTemperaturaVeiculoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaVeicOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaVeicV2OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrEnviaPesquisaVeicOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrEnviaPesquisaVeicV2OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrEnviaPesquisaExpressaVeicOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrEnviaPesquisaPFOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrEnviaPesquisaPFV2OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrEnviaPesquisaExpressaPFOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrConsultaVeicOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrConsultaPFOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaCidadesOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaCidadesClienteOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAdicionaPFPJDocsAEOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAdicionaDocsAEOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaRotasOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaAEporDataOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaPontosRotaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTrechosRotaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaParametrosTemperaturaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAtualizaParametrosTemperaturaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaCidadesRotaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaProdutosOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaPaisOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaCategoriaCNHOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTransportadorasOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTransportadorasTotalOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaDestinatariosOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaUnidadesClienteOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaOperacoesClienteOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaBancoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaEmbarcadoresOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrProcuraCidadeOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrProcuraRotaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaRotaOriDestOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrGerarAEOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaOrgaoEmissorRGOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaMarcasOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaModelosOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrColetaEntregaReservaContatoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrColetaEntregaLiberaContatoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaUFOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaEstadoCivilOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTipoRelacionamentoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaNacionalidadeOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrColetaEntregaAdicionaContatoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrColetaEntregaListaObservacoesOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrColetaEntregaListaReservaContatoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrColetaEntregaListaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTiposVeiculosOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaCoresOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTiposCarroceriaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTiposAcessorioOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTiposCombustivelOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaProfissaoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTiposEstadoCivilOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTiposSituacaoResidenciaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTiposRelacionamentoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTiposOperacaoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTiposVinculoPFOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTiposVinculoVeicOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaCamposOrdenacaoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTipoPessoaFisicaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaEmpresasRastreamentoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaUltimaAEVeiculoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaUltimaAEControleCargaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaPlacaVeiculoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaAEOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRetornaAEV2OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAdicionaRefPessoaisOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAtualizaFotoPFOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelColetaEntregaTempoRespostaOperadorOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelRotaClienteOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelPFClienteOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelHistViagemOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelInstRastreamentoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelProgramacaoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelNaoConformidadesOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaTipoNConfOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelRotasCliOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrSituacaoViagemOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelSugestoesReclamacoesOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelDesempenhoViagemOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelColetaseEntregasOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelRelacaoAutorizacaoEmbarqueV2OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrRelRelacaoAutorizacaoEmbarqueOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrGerarPessoaFisicaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrGerarPessoaFisicaV2OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrGerarPessoaFisicaV3OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrGerarVeiculoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrGerarVeiculoV2OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrGerarVeiculoV3OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAdicionarVeiculoRapidoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAtualizarOperacaoVeiculoMotoristaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAtualizarUnidadeRespVeiculoMotoristaOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAdicionarVeiculoRapidoCompOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAdicionarVeiculoRapidoCompV2OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAdicionarVeiculoRapidoCompV3OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrAdicionarVeiculoRapidoCompV4OperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrListaDireitosAcessoOperationCompleted;
    
    private System.Threading.SendOrPostCallback sgrValidaAcessoOperationCompleted;
    
    private bool useDefaultCredentialsSetExplicitly;
    
    public sgrOpentech() {
        this.Url = DrateVio.Virtual.Services.Properties.Settings.Default.Services_WS_SolriRa_Producao_Opentech_sgrOpentech;
        if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
            this.UseDefaultCredentials = true;
            this.useDefaultCredentialsSetExplicitly = false;
        }
        else {
            this.useDefaultCredentialsSetExplicitly = true;
        }
    }

    public new string Url {
        get {
            return base.Url;
        }
        set {
            if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                        && (this.useDefaultCredentialsSetExplicitly == false)) 
                        && (this.IsLocalFileSystemWebService(value) == false))) {
                base.UseDefaultCredentials = false;
            }
            base.Url = value;
        }
    }
    
    public new bool UseDefaultCredentials {
        get {
            return base.UseDefaultCredentials;
        }
        set {
            base.UseDefaultCredentials = value;
            this.useDefaultCredentialsSetExplicitly = true;
        }
    }
    
    public event sgrListaTipoDocumentoCompletedEventHandler sgrListaTipoDocumentoCompleted;
    
    public event sgrRetornaPosEntregaCompletedEventHandler sgrRetornaPosEntregaCompleted;
    
    public event sgrRelPosVeicCompletedEventHandler sgrRelPosVeicCompleted;
    
    public event sgrRelPosicaoVeiculoCompletedEventHandler sgrRelPosicaoVeiculoCompleted;
    
    public event sgrRelColetaEntregaAlertasTemperaturaCompletedEventHandler sgrRelColetaEntregaAlertasTemperaturaCompleted;
    
    public event sgrRelColetaEntregaDistanciaPercorridaCompletedEventHandler sgrRelColetaEntregaDistanciaPercorridaCompleted;
    
    public event sgrRelColetaEntregaListaEntregasCompletedEventHandler sgrRelColetaEntregaListaEntregasCompleted;
    
    public event sgrRelColetaEntregaHistoricoTemperaturasCompletedEventHandler sgrRelColetaEntregaHistoricoTemperaturasCompleted;
    
    public event sgrRelColetaEntregaTemperaturasCompletedEventHandler sgrRelColetaEntregaTemperaturasCompleted;
    
    public event sgrAdicionarPessoaFisicaRapidoCompletedEventHandler sgrAdicionarPessoaFisicaRapidoCompleted;
    
    public event sgrAdicionarPessoaFisicaRapidoV2CompletedEventHandler sgrAdicionarPessoaFisicaRapidoV2Completed;
    
    public event sgrVerificaViagemVeiculoCompletedEventHandler sgrVerificaViagemVeiculoCompleted;
    
    public event sgrConsultaCodigoVeiculoCompletedEventHandler sgrConsultaCodigoVeiculoCompleted;
    
    public event sgrConsultaGoogleMapsCompletedEventHandler sgrConsultaGoogleMapsCompleted;
    
    public event sgrNovaEntregaProdutoCompletedEventHandler sgrNovaEntregaProdutoCompleted;
    
    public event sgrNovaEntregaProdutoV2CompletedEventHandler sgrNovaEntregaProdutoV2Completed;
    
    public event sgrNovaEntregaProdutoV3CompletedEventHandler sgrNovaEntregaProdutoV3Completed;
    
    public event sgrIniciarViagemCompletedEventHandler sgrIniciarViagemCompleted;
    
    public event sgrFinalizarViagemCompletedEventHandler sgrFinalizarViagemCompleted;
    
    public event sgrCancelarViagemCompletedEventHandler sgrCancelarViagemCompleted;
    
    public event sgrCancelarEntregaCompletedEventHandler sgrCancelarEntregaCompleted;
    
    public event sgrListaTPOperacaoCompletedEventHandler sgrListaTPOperacaoCompleted;
    
    public event sgrListaModelosGeralCompletedEventHandler sgrListaModelosGeralCompleted;
    
    public event sgrListaPontosApoioClienteCompletedEventHandler sgrListaPontosApoioClienteCompleted;
    
    public event sgrListaVeicViagAtrasoCompletedEventHandler sgrListaVeicViagAtrasoCompleted;
    
    public event sgrListaAtualizacoesCompletedEventHandler sgrListaAtualizacoesCompleted;
    
    public event sgrGerarAEv2CompletedEventHandler sgrGerarAEv2Completed;
    
    public event sgrGerarAEv3CompletedEventHandler sgrGerarAEv3Completed;
    
    public event sgrGerarAEv4CompletedEventHandler sgrGerarAEv4Completed;
    
    public event sgrListaInformacoesVeiculoCompletedEventHandler sgrListaInformacoesVeiculoCompleted;
    
    public event sgrListaInformacoesEventosCompletedEventHandler sgrListaInformacoesEventosCompleted;
    
    public event sgrListaInformacoesEventosV2CompletedEventHandler sgrListaInformacoesEventosV2Completed;
    
    public event sgrListaAECompletedEventHandler sgrListaAECompleted;
    
    public event sgrRetornaCodigoCNPJCPFOpenCompletedEventHandler sgrRetornaCodigoCNPJCPFOpenCompleted;
    
    public event sgrRetornaPosicaoFrotaCompletedEventHandler sgrRetornaPosicaoFrotaCompleted;
    
    public event sgrRetornaUltAENrControleCargaCompletedEventHandler sgrRetornaUltAENrControleCargaCompleted;
    
    public event sgrRetornaDestPorCodCliCompletedEventHandler sgrRetornaDestPorCodCliCompleted;
    
    public event sgrInstrucaoTrocaCavalosEntreAECompletedEventHandler sgrInstrucaoTrocaCavalosEntreAECompleted;
    
    public event sgrRetornaEnderecosLocalEntregaCompletedEventHandler sgrRetornaEnderecosLocalEntregaCompleted;
    
    public event sgrTrocarCavaloCompletedEventHandler sgrTrocarCavaloCompleted;
    
    public event sgrCadastroDestinatariosCompletedEventHandler sgrCadastroDestinatariosCompleted;
    
    public event sgrRetornaAtualizacoesMotoristasCompletedEventHandler sgrRetornaAtualizacoesMotoristasCompleted;
    
    public event sgrTrocarMotoristaCompletedEventHandler sgrTrocarMotoristaCompleted;
    
    public event sgrRetornaAtualizacoesVeiculosCompletedEventHandler sgrRetornaAtualizacoesVeiculosCompleted;
    
    public event sgrRetornaQuilometragemVeiculoCompletedEventHandler sgrRetornaQuilometragemVeiculoCompleted;
    
    public event sgrRetornaDocumentosReferenciaTempoCompletedEventHandler sgrRetornaDocumentosReferenciaTempoCompleted;
    
    public event sgrTrocarRotaCompletedEventHandler sgrTrocarRotaCompleted;
    
    public event sgrProcMonitCompletedEventHandler sgrProcMonitCompleted;
    
    public event sgrRetornaUltimaPosicaoVeiculoCompletedEventHandler sgrRetornaUltimaPosicaoVeiculoCompleted;
    
    public event sgrRetornaPosicaoVeiculoCompletedEventHandler sgrRetornaPosicaoVeiculoCompleted;
    
    public event sgrListaAlvosClienteInstrucaoCompletedEventHandler sgrListaAlvosClienteInstrucaoCompleted;
    
    public event sgrListaEntidadesMOPPCompletedEventHandler sgrListaEntidadesMOPPCompleted;
    
    public event sgrIncluirDocumentosEntregasCompletedEventHandler sgrIncluirDocumentosEntregasCompleted;
    
    public event sgrRetornaDocumentosCompletedEventHandler sgrRetornaDocumentosCompleted;
    
    public event sgrAlterarPrevisaoFimViagemCompletedEventHandler sgrAlterarPrevisaoFimViagemCompleted;
    
    public event sgrListaRegistrosTabelasAtualizadosCompletedEventHandler sgrListaRegistrosTabelasAtualizadosCompleted;
    
    public event sgrAmbevInsereLogErrosAECompletedEventHandler sgrAmbevInsereLogErrosAECompleted;
    
    public event sgrAmbevAtualizarEntregasErrosCompletedEventHandler sgrAmbevAtualizarEntregasErrosCompleted;
    
    public event sgrAmbevAtualizarEntregasViagemGeradaCompletedEventHandler sgrAmbevAtualizarEntregasViagemGeradaCompleted;
    
    public event sgrAmbevRetornarMotoristaCompletedEventHandler sgrAmbevRetornarMotoristaCompleted;
    
    public event sgrAmbevRetornarCDDCompletedEventHandler sgrAmbevRetornarCDDCompleted;
    
    public event sgrAmbevRetornarEntregasCompletedEventHandler sgrAmbevRetornarEntregasCompleted;
    
    public event sgrHabilitarPesquisaExpressaCompletedEventHandler sgrHabilitarPesquisaExpressaCompleted;
    
    public event sgrLoginCompletedEventHandler sgrLoginCompleted;
    
    public event sgrListaLogotiposCompletedEventHandler sgrListaLogotiposCompleted;
    
    public event sgrListaPASUsuarioCompletedEventHandler sgrListaPASUsuarioCompleted;
    
    public event sgrListaEmpresasPASUsuarioCompletedEventHandler sgrListaEmpresasPASUsuarioCompleted;
    
    public event sgrVerificaPASCompletedEventHandler sgrVerificaPASCompleted;
    
    public event sgrVerificaCombEscCompletedEventHandler sgrVerificaCombEscCompleted;
    
    public event sgrVerificaHorarioParaRodarCompletedEventHandler sgrVerificaHorarioParaRodarCompleted;
    
    public event sgrListaImagensCompletedEventHandler sgrListaImagensCompleted;
    
    public event sgrRetornaPFCompletedEventHandler sgrRetornaPFCompleted;
    
    public event sgrRetornaUnidadesCompletedEventHandler sgrRetornaUnidadesCompleted;
    
    public event sgrRetornaPJCompletedEventHandler sgrRetornaPJCompleted;
    
    public event sgrListaTiposSensoresTemperaturaCompletedEventHandler sgrListaTiposSensoresTemperaturaCompleted;
    
    public event sgrAtualizaSensoresTemperaturaVeiculoCompletedEventHandler sgrAtualizaSensoresTemperaturaVeiculoCompleted;
    
    public event sgrRetornaVeicCompletedEventHandler sgrRetornaVeicCompleted;
    
    public event sgrRetornaVeicV2CompletedEventHandler sgrRetornaVeicV2Completed;
    
    public event sgrEnviaPesquisaVeicCompletedEventHandler sgrEnviaPesquisaVeicCompleted;
    
    public event sgrEnviaPesquisaVeicV2CompletedEventHandler sgrEnviaPesquisaVeicV2Completed;
    
    public event sgrEnviaPesquisaExpressaVeicCompletedEventHandler sgrEnviaPesquisaExpressaVeicCompleted;
    
    public event sgrEnviaPesquisaPFCompletedEventHandler sgrEnviaPesquisaPFCompleted;
    
    public event sgrEnviaPesquisaPFV2CompletedEventHandler sgrEnviaPesquisaPFV2Completed;
    
    public event sgrEnviaPesquisaExpressaPFCompletedEventHandler sgrEnviaPesquisaExpressaPFCompleted;
    
    public event sgrConsultaVeicCompletedEventHandler sgrConsultaVeicCompleted;
    
    public event sgrConsultaPFCompletedEventHandler sgrConsultaPFCompleted;
    
    public event sgrListaCidadesCompletedEventHandler sgrListaCidadesCompleted;
    
    public event sgrListaCidadesClienteCompletedEventHandler sgrListaCidadesClienteCompleted;
    
    public event sgrAdicionaPFPJDocsAECompletedEventHandler sgrAdicionaPFPJDocsAECompleted;
    
    public event sgrAdicionaDocsAECompletedEventHandler sgrAdicionaDocsAECompleted;
    
    public event sgrListaRotasCompletedEventHandler sgrListaRotasCompleted;
    
    public event sgrListaAEporDataCompletedEventHandler sgrListaAEporDataCompleted;
    
    public event sgrListaPontosRotaCompletedEventHandler sgrListaPontosRotaCompleted;
    
    public event sgrListaTrechosRotaCompletedEventHandler sgrListaTrechosRotaCompleted;
    
    public event sgrListaParametrosTemperaturaCompletedEventHandler sgrListaParametrosTemperaturaCompleted;
    
    public event sgrAtualizaParametrosTemperaturaCompletedEventHandler sgrAtualizaParametrosTemperaturaCompleted;
    
    public event sgrListaCidadesRotaCompletedEventHandler sgrListaCidadesRotaCompleted;
    
    public event sgrListaProdutosCompletedEventHandler sgrListaProdutosCompleted;
    
    public event sgrListaPaisCompletedEventHandler sgrListaPaisCompleted;
    
    public event sgrListaCategoriaCNHCompletedEventHandler sgrListaCategoriaCNHCompleted;
    
    public event sgrListaTransportadorasCompletedEventHandler sgrListaTransportadorasCompleted;
    
    public event sgrListaTransportadorasTotalCompletedEventHandler sgrListaTransportadorasTotalCompleted;
    
    public event sgrListaDestinatariosCompletedEventHandler sgrListaDestinatariosCompleted;
    
    public event sgrListaUnidadesClienteCompletedEventHandler sgrListaUnidadesClienteCompleted;
    
    public event sgrListaOperacoesClienteCompletedEventHandler sgrListaOperacoesClienteCompleted;
    
    public event sgrListaBancoCompletedEventHandler sgrListaBancoCompleted;
    
    public event sgrListaEmbarcadoresCompletedEventHandler sgrListaEmbarcadoresCompleted;
    
    public event sgrProcuraCidadeCompletedEventHandler sgrProcuraCidadeCompleted;
    
    public event sgrProcuraRotaCompletedEventHandler sgrProcuraRotaCompleted;
    
    public event sgrRetornaRotaOriDestCompletedEventHandler sgrRetornaRotaOriDestCompleted;
    
    public event sgrGerarAECompletedEventHandler sgrGerarAECompleted;
    
    public event sgrListaOrgaoEmissorRGCompletedEventHandler sgrListaOrgaoEmissorRGCompleted;
    
    public event sgrListaMarcasCompletedEventHandler sgrListaMarcasCompleted;
    
    public event sgrListaModelosCompletedEventHandler sgrListaModelosCompleted;
    
    public event sgrColetaEntregaReservaContatoCompletedEventHandler sgrColetaEntregaReservaContatoCompleted;
    
    public event sgrColetaEntregaLiberaContatoCompletedEventHandler sgrColetaEntregaLiberaContatoCompleted;
    
    public event sgrListaUFCompletedEventHandler sgrListaUFCompleted;
    
    public event sgrListaEstadoCivilCompletedEventHandler sgrListaEstadoCivilCompleted;
    
    public event sgrListaTipoRelacionamentoCompletedEventHandler sgrListaTipoRelacionamentoCompleted;
    
    public event sgrListaNacionalidadeCompletedEventHandler sgrListaNacionalidadeCompleted;
}
}
