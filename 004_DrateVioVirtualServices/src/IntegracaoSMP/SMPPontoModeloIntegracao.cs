namespace DrateVio.Virtual.Services.IntegracaoSMP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SMPPontoModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class SMPPontoModeloIntegracao : BaseModeloIntegracao
    {
        [System.Runtime.Serialization.OptionalField()]
        private string ApelidoField;

        [System.Runtime.Serialization.OptionalField()]
        private string CEPField;

        [System.Runtime.Serialization.OptionalField()]
        private string CNPJField;

        [System.Runtime.Serialization.OptionalField()]
        private SMPPontoCargaModeloIntegracao[] CargasField;

        [System.Runtime.Serialization.OptionalField()]
        private string CidadeField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> CodigoIBGECidadeField;

        [System.Runtime.Serialization.OptionalField()]
        private Coordenada[] CoordenadasField;

        [System.Runtime.Serialization.OptionalField()]
        private SMPPontoDocumentoSMPModeloIntegracao[] DocumentosField;

        [System.Runtime.Serialization.OptionalField()]
        private string EnderecoField;

        [System.Runtime.Serialization.OptionalField()]
        private string EstadoField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> IdPontoGeograficoField;

        [System.Runtime.Serialization.OptionalField()]
        private long IdSMPPontoField;

        [System.Runtime.Serialization.OptionalField()]
        private byte IdTipoPontoSMPField;

        [System.Runtime.Serialization.OptionalField()]
        private string IdentificadorField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> JanelaFinalField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> JanelaInicialField;

        [System.Runtime.Serialization.OptionalField()]
        private string PaisField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PrevisaoChegadaField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> RaioField;

        [System.Runtime.Serialization.OptionalField()]
        private string TelefoneField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> TempoPermanenciaField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Apelido
        {
            get
            {
                return this.ApelidoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ApelidoField, value) != true))
                {
                    this.ApelidoField = value;
                    this.RaisePropertyChanged("Apelido");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CEP
        {
            get
            {
                return this.CEPField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CEPField, value) != true))
                {
                    this.CEPField = value;
                    this.RaisePropertyChanged("CEP");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CNPJ
        {
            get
            {
                return this.CNPJField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CNPJField, value) != true))
                {
                    this.CNPJField = value;
                    this.RaisePropertyChanged("CNPJ");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public SMPPontoCargaModeloIntegracao[] Cargas
        {
            get
            {
                return this.CargasField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CargasField, value) != true))
                {
                    this.CargasField = value;
                    this.RaisePropertyChanged("Cargas");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Cidade
        {
            get
            {
                return this.CidadeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CidadeField, value) != true))
                {
                    this.CidadeField = value;
                    this.RaisePropertyChanged("Cidade");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CodigoIBGECidade
        {
            get
            {
                return this.CodigoIBGECidadeField;
            }
            set
            {
                if ((this.CodigoIBGECidadeField.Equals(value) != true))
                {
                    this.CodigoIBGECidadeField = value;
                    this.RaisePropertyChanged("CodigoIBGECidade");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordenada[] Coordenadas
        {
            get
            {
                return this.CoordenadasField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CoordenadasField, value) != true))
                {
                    this.CoordenadasField = value;
                    this.RaisePropertyChanged("Coordenadas");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public SMPPontoDocumentoSMPModeloIntegracao[] Documentos
        {
            get
            {
                return this.DocumentosField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DocumentosField, value) != true))
                {
                    this.DocumentosField = value;
                    this.RaisePropertyChanged("Documentos");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Endereco
        {
            get
            {
                return this.EnderecoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.EnderecoField, value) != true))
                {
                    this.EnderecoField = value;
                    this.RaisePropertyChanged("Endereco");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Estado
        {
            get
            {
                return this.EstadoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.EstadoField, value) != true))
                {
                    this.EstadoField = value;
                    this.RaisePropertyChanged("Estado");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IdPontoGeografico
        {
            get
            {
                return this.IdPontoGeograficoField;
            }
            set
            {
                if ((this.IdPontoGeograficoField.Equals(value) != true))
                {
                    this.IdPontoGeograficoField = value;
                    this.RaisePropertyChanged("IdPontoGeografico");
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
        public byte IdTipoPontoSMP
        {
            get
            {
                return this.IdTipoPontoSMPField;
            }
            set
            {
                if ((this.IdTipoPontoSMPField.Equals(value) != true))
                {
                    this.IdTipoPontoSMPField = value;
                    this.RaisePropertyChanged("IdTipoPontoSMP");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identificador
        {
            get
            {
                return this.IdentificadorField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IdentificadorField, value) != true))
                {
                    this.IdentificadorField = value;
                    this.RaisePropertyChanged("Identificador");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> JanelaFinal
        {
            get
            {
                return this.JanelaFinalField;
            }
            set
            {
                if ((this.JanelaFinalField.Equals(value) != true))
                {
                    this.JanelaFinalField = value;
                    this.RaisePropertyChanged("JanelaFinal");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> JanelaInicial
        {
            get
            {
                return this.JanelaInicialField;
            }
            set
            {
                if ((this.JanelaInicialField.Equals(value) != true))
                {
                    this.JanelaInicialField = value;
                    this.RaisePropertyChanged("JanelaInicial");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pais
        {
            get
            {
                return this.PaisField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PaisField, value) != true))
                {
                    this.PaisField = value;
                    this.RaisePropertyChanged("Pais");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PrevisaoChegada
        {
            get
            {
                return this.PrevisaoChegadaField;
            }
            set
            {
                if ((this.PrevisaoChegadaField.Equals(value) != true))
                {
                    this.PrevisaoChegadaField = value;
                    this.RaisePropertyChanged("PrevisaoChegada");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Raio
        {
            get
            {
                return this.RaioField;
            }
            set
            {
                if ((this.RaioField.Equals(value) != true))
                {
                    this.RaioField = value;
                    this.RaisePropertyChanged("Raio");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telefone
        {
            get
            {
                return this.TelefoneField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TelefoneField, value) != true))
                {
                    this.TelefoneField = value;
                    this.RaisePropertyChanged("Telefone");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TempoPermanencia
        {
            get
            {
                return this.TempoPermanenciaField;
            }
            set
            {
                if ((this.TempoPermanenciaField.Equals(value) != true))
                {
                    this.TempoPermanenciaField = value;
                    this.RaisePropertyChanged("TempoPermanencia");
                }
            }
        }
    }
}
