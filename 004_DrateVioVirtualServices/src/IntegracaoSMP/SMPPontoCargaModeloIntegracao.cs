namespace DrateVio.Virtual.Services.IntegracaoSMP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SMPPontoCargaModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class SMPPontoCargaModeloIntegracao : BaseModeloIntegracao
    {
        [System.Runtime.Serialization.OptionalField()]
        private string CNPJRemetenteField;

        [System.Runtime.Serialization.OptionalField()]
        private int IdProjetoField;

        [System.Runtime.Serialization.OptionalField()]
        private long IdSMPPontoField;

        [System.Runtime.Serialization.OptionalField()]
        private int IdTipoCargaField;

        [System.Runtime.Serialization.OptionalField()]
        private string ProjetoField;

        [System.Runtime.Serialization.OptionalField()]
        private string TipoCargaField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<decimal> ValorCargaField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CNPJRemetente
        {
            get
            {
                return this.CNPJRemetenteField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CNPJRemetenteField, value) != true))
                {
                    this.CNPJRemetenteField = value;
                    this.RaisePropertyChanged("CNPJRemetente");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdProjeto
        {
            get
            {
                return this.IdProjetoField;
            }
            set
            {
                if ((this.IdProjetoField.Equals(value) != true))
                {
                    this.IdProjetoField = value;
                    this.RaisePropertyChanged("IdProjeto");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IdSMPPonto
        {
            get
            {
                return this.IdSMPPontoField;
            }
            set
            {
                if ((this.IdSMPPontoField.Equals(value) != true))
                {
                    this.IdSMPPontoField = value;
                    this.RaisePropertyChanged("IdSMPPonto");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdTipoCarga
        {
            get
            {
                return this.IdTipoCargaField;
            }
            set
            {
                if ((this.IdTipoCargaField.Equals(value) != true))
                {
                    this.IdTipoCargaField = value;
                    this.RaisePropertyChanged("IdTipoCarga");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Projeto
        {
            get
            {
                return this.ProjetoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ProjetoField, value) != true))
                {
                    this.ProjetoField = value;
                    this.RaisePropertyChanged("Projeto");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TipoCarga
        {
            get
            {
                return this.TipoCargaField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TipoCargaField, value) != true))
                {
                    this.TipoCargaField = value;
                    this.RaisePropertyChanged("TipoCarga");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ValorCarga
        {
            get
            {
                return this.ValorCargaField;
            }
            set
            {
                if ((this.ValorCargaField.Equals(value) != true))
                {
                    this.ValorCargaField = value;
                    this.RaisePropertyChanged("ValorCarga");
                }
            }
        }
    }
}
