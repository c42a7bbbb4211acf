namespace DrateVio.Virtual.Services.br.gov.sc.sef.sathomologa.webservices {        
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ValidarDimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal ValidarDimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public DtoRetorno Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DtoRetorno)(this.results[0]));
            }
        }
    }
}
