namespace DrateVio.Virtual.Services.WS.SolriRa.Opentech {
    using System.ComponentModel;
    
    
    // What the pieces of sgrOpentech name and lack: the completion handler of
    // sgrListaInformacoesEventosV2, the event handlers and event arguments of the service's
    // operations (every operation answers sgrData), and the sgrVeiculo and sgrDocumentoProduto
    // parameter types, as wsdl.exe writes them.
    public partial class sgrOpentech {
        
        private void OnsgrListaInformacoesEventosV2OperationCompleted(object arg) {
            if ((this.sgrListaInformacoesEventosV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrListaInformacoesEventosV2Completed(this, new sgrListaInformacoesEventosV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrVeiculo {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrDocumentoProduto {
    }
    
    public delegate void sgrAdicionaDocsAECompletedEventHandler(object sender, sgrAdicionaDocsAECompletedEventArgs e);
    
    public partial class sgrAdicionaDocsAECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAdicionaDocsAECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAdicionaPFPJDocsAECompletedEventHandler(object sender, sgrAdicionaPFPJDocsAECompletedEventArgs e);
    
    public partial class sgrAdicionaPFPJDocsAECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAdicionaPFPJDocsAECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAdicionaRefPessoaisCompletedEventHandler(object sender, sgrAdicionaRefPessoaisCompletedEventArgs e);
    
    public partial class sgrAdicionaRefPessoaisCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAdicionaRefPessoaisCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAdicionarPessoaFisicaRapidoCompletedEventHandler(object sender, sgrAdicionarPessoaFisicaRapidoCompletedEventArgs e);
    
    public partial class sgrAdicionarPessoaFisicaRapidoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAdicionarPessoaFisicaRapidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAdicionarPessoaFisicaRapidoV2CompletedEventHandler(object sender, sgrAdicionarPessoaFisicaRapidoV2CompletedEventArgs e);
    
    public partial class sgrAdicionarPessoaFisicaRapidoV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAdicionarPessoaFisicaRapidoV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAdicionarVeiculoRapidoCompletedEventHandler(object sender, sgrAdicionarVeiculoRapidoCompletedEventArgs e);
    
    public partial class sgrAdicionarVeiculoRapidoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAdicionarVeiculoRapidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAdicionarVeiculoRapidoCompCompletedEventHandler(object sender, sgrAdicionarVeiculoRapidoCompCompletedEventArgs e);
    
    public partial class sgrAdicionarVeiculoRapidoCompCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAdicionarVeiculoRapidoCompCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAdicionarVeiculoRapidoCompV2CompletedEventHandler(object sender, sgrAdicionarVeiculoRapidoCompV2CompletedEventArgs e);
    
    public partial class sgrAdicionarVeiculoRapidoCompV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAdicionarVeiculoRapidoCompV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAdicionarVeiculoRapidoCompV3CompletedEventHandler(object sender, sgrAdicionarVeiculoRapidoCompV3CompletedEventArgs e);
    
    public partial class sgrAdicionarVeiculoRapidoCompV3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAdicionarVeiculoRapidoCompV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAdicionarVeiculoRapidoCompV4CompletedEventHandler(object sender, sgrAdicionarVeiculoRapidoCompV4CompletedEventArgs e);
    
    public partial class sgrAdicionarVeiculoRapidoCompV4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAdicionarVeiculoRapidoCompV4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAlterarPrevisaoFimViagemCompletedEventHandler(object sender, sgrAlterarPrevisaoFimViagemCompletedEventArgs e);
    
    public partial class sgrAlterarPrevisaoFimViagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAlterarPrevisaoFimViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAmbevAtualizarEntregasErrosCompletedEventHandler(object sender, sgrAmbevAtualizarEntregasErrosCompletedEventArgs e);
    
    public partial class sgrAmbevAtualizarEntregasErrosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAmbevAtualizarEntregasErrosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAmbevAtualizarEntregasViagemGeradaCompletedEventHandler(object sender, sgrAmbevAtualizarEntregasViagemGeradaCompletedEventArgs e);
    
    public partial class sgrAmbevAtualizarEntregasViagemGeradaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAmbevAtualizarEntregasViagemGeradaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAmbevInsereLogErrosAECompletedEventHandler(object sender, sgrAmbevInsereLogErrosAECompletedEventArgs e);
    
    public partial class sgrAmbevInsereLogErrosAECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAmbevInsereLogErrosAECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAmbevRetornarCDDCompletedEventHandler(object sender, sgrAmbevRetornarCDDCompletedEventArgs e);
    
    public partial class sgrAmbevRetornarCDDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAmbevRetornarCDDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAmbevRetornarEntregasCompletedEventHandler(object sender, sgrAmbevRetornarEntregasCompletedEventArgs e);
    
    public partial class sgrAmbevRetornarEntregasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAmbevRetornarEntregasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAmbevRetornarMotoristaCompletedEventHandler(object sender, sgrAmbevRetornarMotoristaCompletedEventArgs e);
    
    public partial class sgrAmbevRetornarMotoristaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAmbevRetornarMotoristaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAtualizaFotoPFCompletedEventHandler(object sender, sgrAtualizaFotoPFCompletedEventArgs e);
    
    public partial class sgrAtualizaFotoPFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAtualizaFotoPFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAtualizaParametrosTemperaturaCompletedEventHandler(object sender, sgrAtualizaParametrosTemperaturaCompletedEventArgs e);
    
    public partial class sgrAtualizaParametrosTemperaturaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAtualizaParametrosTemperaturaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAtualizaSensoresTemperaturaVeiculoCompletedEventHandler(object sender, sgrAtualizaSensoresTemperaturaVeiculoCompletedEventArgs e);
    
    public partial class sgrAtualizaSensoresTemperaturaVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAtualizaSensoresTemperaturaVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAtualizarOperacaoVeiculoMotoristaCompletedEventHandler(object sender, sgrAtualizarOperacaoVeiculoMotoristaCompletedEventArgs e);
    
    public partial class sgrAtualizarOperacaoVeiculoMotoristaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAtualizarOperacaoVeiculoMotoristaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrAtualizarUnidadeRespVeiculoMotoristaCompletedEventHandler(object sender, sgrAtualizarUnidadeRespVeiculoMotoristaCompletedEventArgs e);
    
    public partial class sgrAtualizarUnidadeRespVeiculoMotoristaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrAtualizarUnidadeRespVeiculoMotoristaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrCadastroDestinatariosCompletedEventHandler(object sender, sgrCadastroDestinatariosCompletedEventArgs e);
    
    public partial class sgrCadastroDestinatariosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrCadastroDestinatariosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrCancelarEntregaCompletedEventHandler(object sender, sgrCancelarEntregaCompletedEventArgs e);
    
    public partial class sgrCancelarEntregaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrCancelarEntregaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrCancelarViagemCompletedEventHandler(object sender, sgrCancelarViagemCompletedEventArgs e);
    
    public partial class sgrCancelarViagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrCancelarViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrColetaEntregaAdicionaContatoCompletedEventHandler(object sender, sgrColetaEntregaAdicionaContatoCompletedEventArgs e);
    
    public partial class sgrColetaEntregaAdicionaContatoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrColetaEntregaAdicionaContatoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrColetaEntregaLiberaContatoCompletedEventHandler(object sender, sgrColetaEntregaLiberaContatoCompletedEventArgs e);
    
    public partial class sgrColetaEntregaLiberaContatoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrColetaEntregaLiberaContatoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrColetaEntregaListaCompletedEventHandler(object sender, sgrColetaEntregaListaCompletedEventArgs e);
    
    public partial class sgrColetaEntregaListaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrColetaEntregaListaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrColetaEntregaListaObservacoesCompletedEventHandler(object sender, sgrColetaEntregaListaObservacoesCompletedEventArgs e);
    
    public partial class sgrColetaEntregaListaObservacoesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrColetaEntregaListaObservacoesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrColetaEntregaListaReservaContatoCompletedEventHandler(object sender, sgrColetaEntregaListaReservaContatoCompletedEventArgs e);
    
    public partial class sgrColetaEntregaListaReservaContatoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrColetaEntregaListaReservaContatoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrColetaEntregaReservaContatoCompletedEventHandler(object sender, sgrColetaEntregaReservaContatoCompletedEventArgs e);
    
    public partial class sgrColetaEntregaReservaContatoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrColetaEntregaReservaContatoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrConsultaCodigoVeiculoCompletedEventHandler(object sender, sgrConsultaCodigoVeiculoCompletedEventArgs e);
    
    public partial class sgrConsultaCodigoVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrConsultaCodigoVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrConsultaGoogleMapsCompletedEventHandler(object sender, sgrConsultaGoogleMapsCompletedEventArgs e);
    
    public partial class sgrConsultaGoogleMapsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrConsultaGoogleMapsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrConsultaPFCompletedEventHandler(object sender, sgrConsultaPFCompletedEventArgs e);
    
    public partial class sgrConsultaPFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrConsultaPFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrConsultaVeicCompletedEventHandler(object sender, sgrConsultaVeicCompletedEventArgs e);
    
    public partial class sgrConsultaVeicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrConsultaVeicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrEnviaPesquisaExpressaPFCompletedEventHandler(object sender, sgrEnviaPesquisaExpressaPFCompletedEventArgs e);
    
    public partial class sgrEnviaPesquisaExpressaPFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrEnviaPesquisaExpressaPFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrEnviaPesquisaExpressaVeicCompletedEventHandler(object sender, sgrEnviaPesquisaExpressaVeicCompletedEventArgs e);
    
    public partial class sgrEnviaPesquisaExpressaVeicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrEnviaPesquisaExpressaVeicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrEnviaPesquisaPFCompletedEventHandler(object sender, sgrEnviaPesquisaPFCompletedEventArgs e);
    
    public partial class sgrEnviaPesquisaPFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrEnviaPesquisaPFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrEnviaPesquisaPFV2CompletedEventHandler(object sender, sgrEnviaPesquisaPFV2CompletedEventArgs e);
    
    public partial class sgrEnviaPesquisaPFV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrEnviaPesquisaPFV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrEnviaPesquisaVeicCompletedEventHandler(object sender, sgrEnviaPesquisaVeicCompletedEventArgs e);
    
    public partial class sgrEnviaPesquisaVeicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrEnviaPesquisaVeicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrEnviaPesquisaVeicV2CompletedEventHandler(object sender, sgrEnviaPesquisaVeicV2CompletedEventArgs e);
    
    public partial class sgrEnviaPesquisaVeicV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrEnviaPesquisaVeicV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrFinalizarViagemCompletedEventHandler(object sender, sgrFinalizarViagemCompletedEventArgs e);
    
    public partial class sgrFinalizarViagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrFinalizarViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrGerarAECompletedEventHandler(object sender, sgrGerarAECompletedEventArgs e);
    
    public partial class sgrGerarAECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrGerarAECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrGerarAEv2CompletedEventHandler(object sender, sgrGerarAEv2CompletedEventArgs e);
    
    public partial class sgrGerarAEv2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrGerarAEv2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrGerarAEv3CompletedEventHandler(object sender, sgrGerarAEv3CompletedEventArgs e);
    
    public partial class sgrGerarAEv3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrGerarAEv3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrGerarAEv4CompletedEventHandler(object sender, sgrGerarAEv4CompletedEventArgs e);
    
    public partial class sgrGerarAEv4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrGerarAEv4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrGerarPessoaFisicaCompletedEventHandler(object sender, sgrGerarPessoaFisicaCompletedEventArgs e);
    
    public partial class sgrGerarPessoaFisicaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrGerarPessoaFisicaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrGerarPessoaFisicaV2CompletedEventHandler(object sender, sgrGerarPessoaFisicaV2CompletedEventArgs e);
    
    public partial class sgrGerarPessoaFisicaV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrGerarPessoaFisicaV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrGerarPessoaFisicaV3CompletedEventHandler(object sender, sgrGerarPessoaFisicaV3CompletedEventArgs e);
    
    public partial class sgrGerarPessoaFisicaV3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrGerarPessoaFisicaV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrGerarVeiculoCompletedEventHandler(object sender, sgrGerarVeiculoCompletedEventArgs e);
    
    public partial class sgrGerarVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrGerarVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrGerarVeiculoV2CompletedEventHandler(object sender, sgrGerarVeiculoV2CompletedEventArgs e);
    
    public partial class sgrGerarVeiculoV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrGerarVeiculoV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrGerarVeiculoV3CompletedEventHandler(object sender, sgrGerarVeiculoV3CompletedEventArgs e);
    
    public partial class sgrGerarVeiculoV3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrGerarVeiculoV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrHabilitarPesquisaExpressaCompletedEventHandler(object sender, sgrHabilitarPesquisaExpressaCompletedEventArgs e);
    
    public partial class sgrHabilitarPesquisaExpressaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrHabilitarPesquisaExpressaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrIncluirDocumentosEntregasCompletedEventHandler(object sender, sgrIncluirDocumentosEntregasCompletedEventArgs e);
    
    public partial class sgrIncluirDocumentosEntregasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrIncluirDocumentosEntregasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrIniciarViagemCompletedEventHandler(object sender, sgrIniciarViagemCompletedEventArgs e);
    
    public partial class sgrIniciarViagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrIniciarViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrInstrucaoTrocaCavalosEntreAECompletedEventHandler(object sender, sgrInstrucaoTrocaCavalosEntreAECompletedEventArgs e);
    
    public partial class sgrInstrucaoTrocaCavalosEntreAECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrInstrucaoTrocaCavalosEntreAECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaAECompletedEventHandler(object sender, sgrListaAECompletedEventArgs e);
    
    public partial class sgrListaAECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaAECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaAEporDataCompletedEventHandler(object sender, sgrListaAEporDataCompletedEventArgs e);
    
    public partial class sgrListaAEporDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaAEporDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaAlvosClienteInstrucaoCompletedEventHandler(object sender, sgrListaAlvosClienteInstrucaoCompletedEventArgs e);
    
    public partial class sgrListaAlvosClienteInstrucaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaAlvosClienteInstrucaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaAtualizacoesCompletedEventHandler(object sender, sgrListaAtualizacoesCompletedEventArgs e);
    
    public partial class sgrListaAtualizacoesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaAtualizacoesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaBancoCompletedEventHandler(object sender, sgrListaBancoCompletedEventArgs e);
    
    public partial class sgrListaBancoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaBancoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaCamposOrdenacaoCompletedEventHandler(object sender, sgrListaCamposOrdenacaoCompletedEventArgs e);
    
    public partial class sgrListaCamposOrdenacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaCamposOrdenacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaCategoriaCNHCompletedEventHandler(object sender, sgrListaCategoriaCNHCompletedEventArgs e);
    
    public partial class sgrListaCategoriaCNHCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaCategoriaCNHCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaCidadesCompletedEventHandler(object sender, sgrListaCidadesCompletedEventArgs e);
    
    public partial class sgrListaCidadesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaCidadesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaCidadesClienteCompletedEventHandler(object sender, sgrListaCidadesClienteCompletedEventArgs e);
    
    public partial class sgrListaCidadesClienteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaCidadesClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaCidadesRotaCompletedEventHandler(object sender, sgrListaCidadesRotaCompletedEventArgs e);
    
    public partial class sgrListaCidadesRotaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaCidadesRotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaCoresCompletedEventHandler(object sender, sgrListaCoresCompletedEventArgs e);
    
    public partial class sgrListaCoresCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaCoresCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaDestinatariosCompletedEventHandler(object sender, sgrListaDestinatariosCompletedEventArgs e);
    
    public partial class sgrListaDestinatariosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaDestinatariosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaDireitosAcessoCompletedEventHandler(object sender, sgrListaDireitosAcessoCompletedEventArgs e);
    
    public partial class sgrListaDireitosAcessoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaDireitosAcessoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaEmbarcadoresCompletedEventHandler(object sender, sgrListaEmbarcadoresCompletedEventArgs e);
    
    public partial class sgrListaEmbarcadoresCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaEmbarcadoresCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaEmpresasPASUsuarioCompletedEventHandler(object sender, sgrListaEmpresasPASUsuarioCompletedEventArgs e);
    
    public partial class sgrListaEmpresasPASUsuarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaEmpresasPASUsuarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaEmpresasRastreamentoCompletedEventHandler(object sender, sgrListaEmpresasRastreamentoCompletedEventArgs e);
    
    public partial class sgrListaEmpresasRastreamentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaEmpresasRastreamentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaEntidadesMOPPCompletedEventHandler(object sender, sgrListaEntidadesMOPPCompletedEventArgs e);
    
    public partial class sgrListaEntidadesMOPPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaEntidadesMOPPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaEstadoCivilCompletedEventHandler(object sender, sgrListaEstadoCivilCompletedEventArgs e);
    
    public partial class sgrListaEstadoCivilCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaEstadoCivilCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaImagensCompletedEventHandler(object sender, sgrListaImagensCompletedEventArgs e);
    
    public partial class sgrListaImagensCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaImagensCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaInformacoesEventosCompletedEventHandler(object sender, sgrListaInformacoesEventosCompletedEventArgs e);
    
    public partial class sgrListaInformacoesEventosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaInformacoesEventosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaInformacoesEventosV2CompletedEventHandler(object sender, sgrListaInformacoesEventosV2CompletedEventArgs e);
    
    public partial class sgrListaInformacoesEventosV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaInformacoesEventosV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaInformacoesVeiculoCompletedEventHandler(object sender, sgrListaInformacoesVeiculoCompletedEventArgs e);
    
    public partial class sgrListaInformacoesVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaInformacoesVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaLogotiposCompletedEventHandler(object sender, sgrListaLogotiposCompletedEventArgs e);
    
    public partial class sgrListaLogotiposCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaLogotiposCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaMarcasCompletedEventHandler(object sender, sgrListaMarcasCompletedEventArgs e);
    
    public partial class sgrListaMarcasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaMarcasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaModelosCompletedEventHandler(object sender, sgrListaModelosCompletedEventArgs e);
    
    public partial class sgrListaModelosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaModelosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaModelosGeralCompletedEventHandler(object sender, sgrListaModelosGeralCompletedEventArgs e);
    
    public partial class sgrListaModelosGeralCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaModelosGeralCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaNacionalidadeCompletedEventHandler(object sender, sgrListaNacionalidadeCompletedEventArgs e);
    
    public partial class sgrListaNacionalidadeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaNacionalidadeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaOperacoesClienteCompletedEventHandler(object sender, sgrListaOperacoesClienteCompletedEventArgs e);
    
    public partial class sgrListaOperacoesClienteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaOperacoesClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaOrgaoEmissorRGCompletedEventHandler(object sender, sgrListaOrgaoEmissorRGCompletedEventArgs e);
    
    public partial class sgrListaOrgaoEmissorRGCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaOrgaoEmissorRGCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaPASUsuarioCompletedEventHandler(object sender, sgrListaPASUsuarioCompletedEventArgs e);
    
    public partial class sgrListaPASUsuarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaPASUsuarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaPaisCompletedEventHandler(object sender, sgrListaPaisCompletedEventArgs e);
    
    public partial class sgrListaPaisCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaPaisCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaParametrosTemperaturaCompletedEventHandler(object sender, sgrListaParametrosTemperaturaCompletedEventArgs e);
    
    public partial class sgrListaParametrosTemperaturaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaParametrosTemperaturaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaPontosApoioClienteCompletedEventHandler(object sender, sgrListaPontosApoioClienteCompletedEventArgs e);
    
    public partial class sgrListaPontosApoioClienteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaPontosApoioClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaPontosRotaCompletedEventHandler(object sender, sgrListaPontosRotaCompletedEventArgs e);
    
    public partial class sgrListaPontosRotaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaPontosRotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaProdutosCompletedEventHandler(object sender, sgrListaProdutosCompletedEventArgs e);
    
    public partial class sgrListaProdutosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaProdutosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaProfissaoCompletedEventHandler(object sender, sgrListaProfissaoCompletedEventArgs e);
    
    public partial class sgrListaProfissaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaProfissaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaRegistrosTabelasAtualizadosCompletedEventHandler(object sender, sgrListaRegistrosTabelasAtualizadosCompletedEventArgs e);
    
    public partial class sgrListaRegistrosTabelasAtualizadosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaRegistrosTabelasAtualizadosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaRotasCompletedEventHandler(object sender, sgrListaRotasCompletedEventArgs e);
    
    public partial class sgrListaRotasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaRotasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTPOperacaoCompletedEventHandler(object sender, sgrListaTPOperacaoCompletedEventArgs e);
    
    public partial class sgrListaTPOperacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTPOperacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTipoDocumentoCompletedEventHandler(object sender, sgrListaTipoDocumentoCompletedEventArgs e);
    
    public partial class sgrListaTipoDocumentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTipoDocumentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTipoNConfCompletedEventHandler(object sender, sgrListaTipoNConfCompletedEventArgs e);
    
    public partial class sgrListaTipoNConfCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTipoNConfCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTipoPessoaFisicaCompletedEventHandler(object sender, sgrListaTipoPessoaFisicaCompletedEventArgs e);
    
    public partial class sgrListaTipoPessoaFisicaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTipoPessoaFisicaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTipoRelacionamentoCompletedEventHandler(object sender, sgrListaTipoRelacionamentoCompletedEventArgs e);
    
    public partial class sgrListaTipoRelacionamentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTipoRelacionamentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTiposAcessorioCompletedEventHandler(object sender, sgrListaTiposAcessorioCompletedEventArgs e);
    
    public partial class sgrListaTiposAcessorioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTiposAcessorioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTiposCarroceriaCompletedEventHandler(object sender, sgrListaTiposCarroceriaCompletedEventArgs e);
    
    public partial class sgrListaTiposCarroceriaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTiposCarroceriaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTiposCombustivelCompletedEventHandler(object sender, sgrListaTiposCombustivelCompletedEventArgs e);
    
    public partial class sgrListaTiposCombustivelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTiposCombustivelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTiposEstadoCivilCompletedEventHandler(object sender, sgrListaTiposEstadoCivilCompletedEventArgs e);
    
    public partial class sgrListaTiposEstadoCivilCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTiposEstadoCivilCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTiposOperacaoCompletedEventHandler(object sender, sgrListaTiposOperacaoCompletedEventArgs e);
    
    public partial class sgrListaTiposOperacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTiposOperacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTiposRelacionamentoCompletedEventHandler(object sender, sgrListaTiposRelacionamentoCompletedEventArgs e);
    
    public partial class sgrListaTiposRelacionamentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTiposRelacionamentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTiposSensoresTemperaturaCompletedEventHandler(object sender, sgrListaTiposSensoresTemperaturaCompletedEventArgs e);
    
    public partial class sgrListaTiposSensoresTemperaturaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTiposSensoresTemperaturaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTiposSituacaoResidenciaCompletedEventHandler(object sender, sgrListaTiposSituacaoResidenciaCompletedEventArgs e);
    
    public partial class sgrListaTiposSituacaoResidenciaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTiposSituacaoResidenciaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTiposVeiculosCompletedEventHandler(object sender, sgrListaTiposVeiculosCompletedEventArgs e);
    
    public partial class sgrListaTiposVeiculosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTiposVeiculosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTiposVinculoPFCompletedEventHandler(object sender, sgrListaTiposVinculoPFCompletedEventArgs e);
    
    public partial class sgrListaTiposVinculoPFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTiposVinculoPFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTiposVinculoVeicCompletedEventHandler(object sender, sgrListaTiposVinculoVeicCompletedEventArgs e);
    
    public partial class sgrListaTiposVinculoVeicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTiposVinculoVeicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTransportadorasCompletedEventHandler(object sender, sgrListaTransportadorasCompletedEventArgs e);
    
    public partial class sgrListaTransportadorasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTransportadorasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTransportadorasTotalCompletedEventHandler(object sender, sgrListaTransportadorasTotalCompletedEventArgs e);
    
    public partial class sgrListaTransportadorasTotalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTransportadorasTotalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaTrechosRotaCompletedEventHandler(object sender, sgrListaTrechosRotaCompletedEventArgs e);
    
    public partial class sgrListaTrechosRotaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaTrechosRotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaUFCompletedEventHandler(object sender, sgrListaUFCompletedEventArgs e);
    
    public partial class sgrListaUFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaUFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaUltimaAEControleCargaCompletedEventHandler(object sender, sgrListaUltimaAEControleCargaCompletedEventArgs e);
    
    public partial class sgrListaUltimaAEControleCargaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaUltimaAEControleCargaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaUltimaAEVeiculoCompletedEventHandler(object sender, sgrListaUltimaAEVeiculoCompletedEventArgs e);
    
    public partial class sgrListaUltimaAEVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaUltimaAEVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaUnidadesClienteCompletedEventHandler(object sender, sgrListaUnidadesClienteCompletedEventArgs e);
    
    public partial class sgrListaUnidadesClienteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaUnidadesClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrListaVeicViagAtrasoCompletedEventHandler(object sender, sgrListaVeicViagAtrasoCompletedEventArgs e);
    
    public partial class sgrListaVeicViagAtrasoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrListaVeicViagAtrasoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrLoginCompletedEventHandler(object sender, sgrLoginCompletedEventArgs e);
    
    public partial class sgrLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrNovaEntregaProdutoCompletedEventHandler(object sender, sgrNovaEntregaProdutoCompletedEventArgs e);
    
    public partial class sgrNovaEntregaProdutoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrNovaEntregaProdutoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrNovaEntregaProdutoV2CompletedEventHandler(object sender, sgrNovaEntregaProdutoV2CompletedEventArgs e);
    
    public partial class sgrNovaEntregaProdutoV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrNovaEntregaProdutoV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrNovaEntregaProdutoV3CompletedEventHandler(object sender, sgrNovaEntregaProdutoV3CompletedEventArgs e);
    
    public partial class sgrNovaEntregaProdutoV3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrNovaEntregaProdutoV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrProcMonitCompletedEventHandler(object sender, sgrProcMonitCompletedEventArgs e);
    
    public partial class sgrProcMonitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrProcMonitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrProcuraCidadeCompletedEventHandler(object sender, sgrProcuraCidadeCompletedEventArgs e);
    
    public partial class sgrProcuraCidadeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrProcuraCidadeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrProcuraRotaCompletedEventHandler(object sender, sgrProcuraRotaCompletedEventArgs e);
    
    public partial class sgrProcuraRotaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrProcuraRotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelColetaEntregaAlertasTemperaturaCompletedEventHandler(object sender, sgrRelColetaEntregaAlertasTemperaturaCompletedEventArgs e);
    
    public partial class sgrRelColetaEntregaAlertasTemperaturaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelColetaEntregaAlertasTemperaturaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelColetaEntregaDistanciaPercorridaCompletedEventHandler(object sender, sgrRelColetaEntregaDistanciaPercorridaCompletedEventArgs e);
    
    public partial class sgrRelColetaEntregaDistanciaPercorridaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelColetaEntregaDistanciaPercorridaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelColetaEntregaHistoricoTemperaturasCompletedEventHandler(object sender, sgrRelColetaEntregaHistoricoTemperaturasCompletedEventArgs e);
    
    public partial class sgrRelColetaEntregaHistoricoTemperaturasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelColetaEntregaHistoricoTemperaturasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelColetaEntregaListaEntregasCompletedEventHandler(object sender, sgrRelColetaEntregaListaEntregasCompletedEventArgs e);
    
    public partial class sgrRelColetaEntregaListaEntregasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelColetaEntregaListaEntregasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelColetaEntregaTemperaturasCompletedEventHandler(object sender, sgrRelColetaEntregaTemperaturasCompletedEventArgs e);
    
    public partial class sgrRelColetaEntregaTemperaturasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelColetaEntregaTemperaturasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelColetaEntregaTempoRespostaOperadorCompletedEventHandler(object sender, sgrRelColetaEntregaTempoRespostaOperadorCompletedEventArgs e);
    
    public partial class sgrRelColetaEntregaTempoRespostaOperadorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelColetaEntregaTempoRespostaOperadorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelColetaseEntregasCompletedEventHandler(object sender, sgrRelColetaseEntregasCompletedEventArgs e);
    
    public partial class sgrRelColetaseEntregasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelColetaseEntregasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelDesempenhoViagemCompletedEventHandler(object sender, sgrRelDesempenhoViagemCompletedEventArgs e);
    
    public partial class sgrRelDesempenhoViagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelDesempenhoViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelHistViagemCompletedEventHandler(object sender, sgrRelHistViagemCompletedEventArgs e);
    
    public partial class sgrRelHistViagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelHistViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelInstRastreamentoCompletedEventHandler(object sender, sgrRelInstRastreamentoCompletedEventArgs e);
    
    public partial class sgrRelInstRastreamentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelInstRastreamentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelNaoConformidadesCompletedEventHandler(object sender, sgrRelNaoConformidadesCompletedEventArgs e);
    
    public partial class sgrRelNaoConformidadesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelNaoConformidadesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelPFClienteCompletedEventHandler(object sender, sgrRelPFClienteCompletedEventArgs e);
    
    public partial class sgrRelPFClienteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelPFClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelPosVeicCompletedEventHandler(object sender, sgrRelPosVeicCompletedEventArgs e);
    
    public partial class sgrRelPosVeicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelPosVeicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelPosicaoVeiculoCompletedEventHandler(object sender, sgrRelPosicaoVeiculoCompletedEventArgs e);
    
    public partial class sgrRelPosicaoVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelPosicaoVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelProgramacaoCompletedEventHandler(object sender, sgrRelProgramacaoCompletedEventArgs e);
    
    public partial class sgrRelProgramacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelProgramacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelRelacaoAutorizacaoEmbarqueCompletedEventHandler(object sender, sgrRelRelacaoAutorizacaoEmbarqueCompletedEventArgs e);
    
    public partial class sgrRelRelacaoAutorizacaoEmbarqueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelRelacaoAutorizacaoEmbarqueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompletedEventHandler(object sender, sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompletedEventArgs e);
    
    public partial class sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelRelacaoAutorizacaoEmbarqueV2CompletedEventHandler(object sender, sgrRelRelacaoAutorizacaoEmbarqueV2CompletedEventArgs e);
    
    public partial class sgrRelRelacaoAutorizacaoEmbarqueV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelRelacaoAutorizacaoEmbarqueV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelRotaClienteCompletedEventHandler(object sender, sgrRelRotaClienteCompletedEventArgs e);
    
    public partial class sgrRelRotaClienteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelRotaClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelRotasCliCompletedEventHandler(object sender, sgrRelRotasCliCompletedEventArgs e);
    
    public partial class sgrRelRotasCliCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelRotasCliCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRelSugestoesReclamacoesCompletedEventHandler(object sender, sgrRelSugestoesReclamacoesCompletedEventArgs e);
    
    public partial class sgrRelSugestoesReclamacoesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRelSugestoesReclamacoesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaAECompletedEventHandler(object sender, sgrRetornaAECompletedEventArgs e);
    
    public partial class sgrRetornaAECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaAECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaAEV2CompletedEventHandler(object sender, sgrRetornaAEV2CompletedEventArgs e);
    
    public partial class sgrRetornaAEV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaAEV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaAtualizacoesMotoristasCompletedEventHandler(object sender, sgrRetornaAtualizacoesMotoristasCompletedEventArgs e);
    
    public partial class sgrRetornaAtualizacoesMotoristasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaAtualizacoesMotoristasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaAtualizacoesVeiculosCompletedEventHandler(object sender, sgrRetornaAtualizacoesVeiculosCompletedEventArgs e);
    
    public partial class sgrRetornaAtualizacoesVeiculosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaAtualizacoesVeiculosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaCodigoCNPJCPFOpenCompletedEventHandler(object sender, sgrRetornaCodigoCNPJCPFOpenCompletedEventArgs e);
    
    public partial class sgrRetornaCodigoCNPJCPFOpenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaCodigoCNPJCPFOpenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaDestPorCodCliCompletedEventHandler(object sender, sgrRetornaDestPorCodCliCompletedEventArgs e);
    
    public partial class sgrRetornaDestPorCodCliCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaDestPorCodCliCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaDocumentosCompletedEventHandler(object sender, sgrRetornaDocumentosCompletedEventArgs e);
    
    public partial class sgrRetornaDocumentosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaDocumentosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaDocumentosReferenciaTempoCompletedEventHandler(object sender, sgrRetornaDocumentosReferenciaTempoCompletedEventArgs e);
    
    public partial class sgrRetornaDocumentosReferenciaTempoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaDocumentosReferenciaTempoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaEnderecosLocalEntregaCompletedEventHandler(object sender, sgrRetornaEnderecosLocalEntregaCompletedEventArgs e);
    
    public partial class sgrRetornaEnderecosLocalEntregaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaEnderecosLocalEntregaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaPFCompletedEventHandler(object sender, sgrRetornaPFCompletedEventArgs e);
    
    public partial class sgrRetornaPFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaPFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaPJCompletedEventHandler(object sender, sgrRetornaPJCompletedEventArgs e);
    
    public partial class sgrRetornaPJCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaPJCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaPlacaVeiculoCompletedEventHandler(object sender, sgrRetornaPlacaVeiculoCompletedEventArgs e);
    
    public partial class sgrRetornaPlacaVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaPlacaVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaPosEntregaCompletedEventHandler(object sender, sgrRetornaPosEntregaCompletedEventArgs e);
    
    public partial class sgrRetornaPosEntregaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaPosEntregaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaPosicaoFrotaCompletedEventHandler(object sender, sgrRetornaPosicaoFrotaCompletedEventArgs e);
    
    public partial class sgrRetornaPosicaoFrotaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaPosicaoFrotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaPosicaoVeiculoCompletedEventHandler(object sender, sgrRetornaPosicaoVeiculoCompletedEventArgs e);
    
    public partial class sgrRetornaPosicaoVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaPosicaoVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaQuilometragemVeiculoCompletedEventHandler(object sender, sgrRetornaQuilometragemVeiculoCompletedEventArgs e);
    
    public partial class sgrRetornaQuilometragemVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaQuilometragemVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaRotaOriDestCompletedEventHandler(object sender, sgrRetornaRotaOriDestCompletedEventArgs e);
    
    public partial class sgrRetornaRotaOriDestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaRotaOriDestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaUltAENrControleCargaCompletedEventHandler(object sender, sgrRetornaUltAENrControleCargaCompletedEventArgs e);
    
    public partial class sgrRetornaUltAENrControleCargaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaUltAENrControleCargaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaUltimaPosicaoVeiculoCompletedEventHandler(object sender, sgrRetornaUltimaPosicaoVeiculoCompletedEventArgs e);
    
    public partial class sgrRetornaUltimaPosicaoVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaUltimaPosicaoVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaUnidadesCompletedEventHandler(object sender, sgrRetornaUnidadesCompletedEventArgs e);
    
    public partial class sgrRetornaUnidadesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaUnidadesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaVeicCompletedEventHandler(object sender, sgrRetornaVeicCompletedEventArgs e);
    
    public partial class sgrRetornaVeicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaVeicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrRetornaVeicV2CompletedEventHandler(object sender, sgrRetornaVeicV2CompletedEventArgs e);
    
    public partial class sgrRetornaVeicV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrRetornaVeicV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrSituacaoViagemCompletedEventHandler(object sender, sgrSituacaoViagemCompletedEventArgs e);
    
    public partial class sgrSituacaoViagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrSituacaoViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrTrocarCavaloCompletedEventHandler(object sender, sgrTrocarCavaloCompletedEventArgs e);
    
    public partial class sgrTrocarCavaloCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrTrocarCavaloCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrTrocarMotoristaCompletedEventHandler(object sender, sgrTrocarMotoristaCompletedEventArgs e);
    
    public partial class sgrTrocarMotoristaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrTrocarMotoristaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrTrocarRotaCompletedEventHandler(object sender, sgrTrocarRotaCompletedEventArgs e);
    
    public partial class sgrTrocarRotaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrTrocarRotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrValidaAcessoCompletedEventHandler(object sender, sgrValidaAcessoCompletedEventArgs e);
    
    public partial class sgrValidaAcessoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrValidaAcessoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrVerificaCombEscCompletedEventHandler(object sender, sgrVerificaCombEscCompletedEventArgs e);
    
    public partial class sgrVerificaCombEscCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrVerificaCombEscCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrVerificaHorarioParaRodarCompletedEventHandler(object sender, sgrVerificaHorarioParaRodarCompletedEventArgs e);
    
    public partial class sgrVerificaHorarioParaRodarCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrVerificaHorarioParaRodarCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrVerificaPASCompletedEventHandler(object sender, sgrVerificaPASCompletedEventArgs e);
    
    public partial class sgrVerificaPASCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrVerificaPASCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
    
    public delegate void sgrVerificaViagemVeiculoCompletedEventHandler(object sender, sgrVerificaViagemVeiculoCompletedEventArgs e);
    
    public partial class sgrVerificaViagemVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sgrVerificaViagemVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public sgrData Result { get { this.RaiseExceptionIfNecessary(); return ((sgrData)(this.results[0])); } }
    }
}
