namespace DrateVio.Virtual.Services.IntegracaoSMP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VeiculoModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class VeiculoModeloIntegracao : BaseModeloIntegracao
    {
        [System.Runtime.Serialization.OptionalField()]
        private string ANTTField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<short> AnoFabricacaoField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<short> AnoModeloField;

        [System.Runtime.Serialization.OptionalField()]
        private bool AutonomoField;

        [System.Runtime.Serialization.OptionalField()]
        private string ChassiField;

        [System.Runtime.Serialization.OptionalField()]
        private bool EmblemadoField;

        [System.Runtime.Serialization.OptionalField()]
        private string EmitenteCNPJField;

        [System.Runtime.Serialization.OptionalField()]
        private string FrotaField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<short> IdCorField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<short> IdPerfilField;

        [System.Runtime.Serialization.OptionalField()]
        private short IdTipoClassificacaoField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<short> IdTipoCombustivelField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<byte> IdTipoFaturamentoField;

        [System.Runtime.Serialization.OptionalField()]
        private int IdVeiculoField;

        [System.Runtime.Serialization.OptionalField()]
        private string MarcaField;

        [System.Runtime.Serialization.OptionalField()]
        private string ModeloField;

        [System.Runtime.Serialization.OptionalField()]
        private string ObservacaoField;

        [System.Runtime.Serialization.OptionalField()]
        private string PlacaField;

        [System.Runtime.Serialization.OptionalField()]
        private RastreadorModeloIntegracao[] RastreadoresField;

        [System.Runtime.Serialization.OptionalField()]
        private string RenavamField;

        [System.Runtime.Serialization.OptionalField()]
        private string TipoVeiculoField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ANTT
        {
            get
            {
                return this.ANTTField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ANTTField, value) != true))
                {
                    this.ANTTField = value;
                    this.RaisePropertyChanged("ANTT");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> AnoFabricacao
        {
            get
            {
                return this.AnoFabricacaoField;
            }
            set
            {
                if ((this.AnoFabricacaoField.Equals(value) != true))
                {
                    this.AnoFabricacaoField = value;
                    this.RaisePropertyChanged("AnoFabricacao");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> AnoModelo
        {
            get
            {
                return this.AnoModeloField;
            }
            set
            {
                if ((this.AnoModeloField.Equals(value) != true))
                {
                    this.AnoModeloField = value;
                    this.RaisePropertyChanged("AnoModelo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Autonomo
        {
            get
            {
                return this.AutonomoField;
            }
            set
            {
                if ((this.AutonomoField.Equals(value) != true))
                {
                    this.AutonomoField = value;
                    this.RaisePropertyChanged("Autonomo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Chassi
        {
            get
            {
                return this.ChassiField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ChassiField, value) != true))
                {
                    this.ChassiField = value;
                    this.RaisePropertyChanged("Chassi");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Emblemado
        {
            get
            {
                return this.EmblemadoField;
            }
            set
            {
                if ((this.EmblemadoField.Equals(value) != true))
                {
                    this.EmblemadoField = value;
                    this.RaisePropertyChanged("Emblemado");
                }
            }
        }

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
        public string Frota
        {
            get
            {
                return this.FrotaField;
            }
            set
            {
                if ((object.ReferenceEquals(this.FrotaField, value) != true))
                {
                    this.FrotaField = value;
                    this.RaisePropertyChanged("Frota");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> IdCor
        {
            get
            {
                return this.IdCorField;
            }
            set
            {
                if ((this.IdCorField.Equals(value) != true))
                {
                    this.IdCorField = value;
                    this.RaisePropertyChanged("IdCor");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> IdPerfil
        {
            get
            {
                return this.IdPerfilField;
            }
            set
            {
                if ((this.IdPerfilField.Equals(value) != true))
                {
                    this.IdPerfilField = value;
                    this.RaisePropertyChanged("IdPerfil");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short IdTipoClassificacao
        {
            get
            {
                return this.IdTipoClassificacaoField;
            }
            set
            {
                if ((this.IdTipoClassificacaoField.Equals(value) != true))
                {
                    this.IdTipoClassificacaoField = value;
                    this.RaisePropertyChanged("IdTipoClassificacao");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> IdTipoCombustivel
        {
            get
            {
                return this.IdTipoCombustivelField;
            }
            set
            {
                if ((this.IdTipoCombustivelField.Equals(value) != true))
                {
                    this.IdTipoCombustivelField = value;
                    this.RaisePropertyChanged("IdTipoCombustivel");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> IdTipoFaturamento
        {
            get
            {
                return this.IdTipoFaturamentoField;
            }
            set
            {
                if ((this.IdTipoFaturamentoField.Equals(value) != true))
                {
                    this.IdTipoFaturamentoField = value;
                    this.RaisePropertyChanged("IdTipoFaturamento");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdVeiculo
        {
            get
            {
                return this.IdVeiculoField;
            }
            set
            {
                if ((this.IdVeiculoField.Equals(value) != true))
                {
                    this.IdVeiculoField = value;
                    this.RaisePropertyChanged("IdVeiculo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Marca
        {
            get
            {
                return this.MarcaField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MarcaField, value) != true))
                {
                    this.MarcaField = value;
                    this.RaisePropertyChanged("Marca");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Modelo
        {
            get
            {
                return this.ModeloField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ModeloField, value) != true))
                {
                    this.ModeloField = value;
                    this.RaisePropertyChanged("Modelo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Observacao
        {
            get
            {
                return this.ObservacaoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ObservacaoField, value) != true))
                {
                    this.ObservacaoField = value;
                    this.RaisePropertyChanged("Observacao");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Placa
        {
            get
            {
                return this.PlacaField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PlacaField, value) != true))
                {
                    this.PlacaField = value;
                    this.RaisePropertyChanged("Placa");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RastreadorModeloIntegracao[] Rastreadores
        {
            get
            {
                return this.RastreadoresField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RastreadoresField, value) != true))
                {
                    this.RastreadoresField = value;
                    this.RaisePropertyChanged("Rastreadores");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Renavam
        {
            get
            {
                return this.RenavamField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RenavamField, value) != true))
                {
                    this.RenavamField = value;
                    this.RaisePropertyChanged("Renavam");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TipoVeiculo
        {
            get
            {
                return this.TipoVeiculoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TipoVeiculoField, value) != true))
                {
                    this.TipoVeiculoField = value;
                    this.RaisePropertyChanged("TipoVeiculo");
                }
            }
        }
    }
}
