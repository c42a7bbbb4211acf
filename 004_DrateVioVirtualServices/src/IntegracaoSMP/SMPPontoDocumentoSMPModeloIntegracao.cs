namespace DrateVio.Virtual.Services.IntegracaoSMP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SMPPontoDocumentoSMPModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class SMPPontoDocumentoSMPModeloIntegracao : BaseModeloIntegracao
    {
        [System.Runtime.Serialization.OptionalField()]
        private string DocumentoField;

        [System.Runtime.Serialization.OptionalField()]
        private byte IdTipoDocumentoSMPField;

        [System.Runtime.Serialization.OptionalField()]
        private SMPPontoDocumentoSMPModeloIntegracao[] ListDocumentoSMPField;

        [System.Runtime.Serialization.OptionalField()]
        private decimal ValorField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Documento
        {
            get
            {
                return this.DocumentoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DocumentoField, value) != true))
                {
                    this.DocumentoField = value;
                    this.RaisePropertyChanged("Documento");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte IdTipoDocumentoSMP
        {
            get
            {
                return this.IdTipoDocumentoSMPField;
            }
            set
            {
                if ((this.IdTipoDocumentoSMPField.Equals(value) != true))
                {
                    this.IdTipoDocumentoSMPField = value;
                    this.RaisePropertyChanged("IdTipoDocumentoSMP");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public SMPPontoDocumentoSMPModeloIntegracao[] ListDocumentoSMP
        {
            get
            {
                return this.ListDocumentoSMPField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ListDocumentoSMPField, value) != true))
                {
                    this.ListDocumentoSMPField = value;
                    this.RaisePropertyChanged("ListDocumentoSMP");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Valor
        {
            get
            {
                return this.ValorField;
            }
            set
            {
                if ((this.ValorField.Equals(value) != true))
                {
                    this.ValorField = value;
                    this.RaisePropertyChanged("Valor");
                }
            }
        }
    }
}
