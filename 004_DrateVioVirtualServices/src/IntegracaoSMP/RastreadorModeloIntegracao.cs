namespace DrateVio.Virtual.Services.IntegracaoSMP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RastreadorModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class RastreadorModeloIntegracao : BaseModeloIntegracao
    {
        [System.Runtime.Serialization.OptionalField()]
        private string EmitenteCNPJField;

        [System.Runtime.Serialization.OptionalField()]
        private bool EquipamentoMovelField;

        [System.Runtime.Serialization.OptionalField()]
        private int IdFabricanteField;

        [System.Runtime.Serialization.OptionalField()]
        private int IdRastreadorField;

        [System.Runtime.Serialization.OptionalField()]
        private byte IdTipoComunicacaoField;

        [System.Runtime.Serialization.OptionalField()]
        private string NumeroField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmitenteCNPJ
        {
            get
            {
                return this.EmitenteCNPJField;
            }
            set
            {
                if ((object.ReferenceEquals(this.EmitenteCNPJField, value) != true))
                {
                    this.EmitenteCNPJField = value;
                    this.RaisePropertyChanged("EmitenteCNPJ");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipamentoMovel
        {
            get
            {
                return this.EquipamentoMovelField;
            }
            set
            {
                if ((this.EquipamentoMovelField.Equals(value) != true))
                {
                    this.EquipamentoMovelField = value;
                    this.RaisePropertyChanged("EquipamentoMovel");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdFabricante
        {
            get
            {
                return this.IdFabricanteField;
            }
            set
            {
                if ((this.IdFabricanteField.Equals(value) != true))
                {
                    this.IdFabricanteField = value;
                    this.RaisePropertyChanged("IdFabricante");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdRastreador
        {
            get
            {
                return this.IdRastreadorField;
            }
            set
            {
                if ((this.IdRastreadorField.Equals(value) != true))
                {
                    this.IdRastreadorField = value;
                    this.RaisePropertyChanged("IdRastreador");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte IdTipoComunicacao
        {
            get
            {
                return this.IdTipoComunicacaoField;
            }
            set
            {
                if ((this.IdTipoComunicacaoField.Equals(value) != true))
                {
                    this.IdTipoComunicacaoField = value;
                    this.RaisePropertyChanged("IdTipoComunicacao");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Numero
        {
            get
            {
                return this.NumeroField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NumeroField, value) != true))
                {
                    this.NumeroField = value;
                    this.RaisePropertyChanged("Numero");
                }
            }
        }
    }
}
