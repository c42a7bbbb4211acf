namespace DrateVio.Virtual.Services.IntegracaoSMP
{
    // The data contracts of Apisul's SMP 2.0 service (ApisulLog.Integracao.Modelo) that ISMP and
    // its callers name and the other files of this folder lack, as svcutil writes them: the base
    // of the models, the trip request with its drivers and coordinates, the cancellation, and the
    // answers (success, warning and error messages; the number and year the SMP got). The models
    // of the operations no caller uses carry no members.

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class BaseModeloIntegracao : System.ComponentModel.INotifyPropertyChanged
    {
        [field: System.NonSerializedAttribute()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SMPModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class SMPModeloIntegracao : BaseModeloIntegracao
    {
        [System.Runtime.Serialization.OptionalField()]
        private short AnoSMPField;

        [System.Runtime.Serialization.OptionalField()]
        private string CNPJEmbarcadorField;

        [System.Runtime.Serialization.OptionalField()]
        private string CNPJTransportadoraField;

        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime DataInicioViagemField;

        [System.Runtime.Serialization.OptionalField()]
        private string DocumentoControleField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> IdEmitenteEmbarcadorField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> IdEmitenteTransportadoraField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> IdRotaField;

        [System.Runtime.Serialization.OptionalField()]
        private long IdSMPField;

        [System.Runtime.Serialization.OptionalField()]
        private short IdTipoOperacaoField;

        [System.Runtime.Serialization.OptionalField()]
        private string ManifestoField;

        [System.Runtime.Serialization.OptionalField()]
        private MotoristaModeloIntegracao[] MotoristasField;

        [System.Runtime.Serialization.OptionalField()]
        private string NomeRotaField;

        [System.Runtime.Serialization.OptionalField()]
        private string NomeSolicitanteField;

        [System.Runtime.Serialization.OptionalField()]
        private int NumeroSMPField;

        [System.Runtime.Serialization.OptionalField()]
        private string ObservacaoField;

        [System.Runtime.Serialization.OptionalField()]
        private SMPPontoModeloIntegracao[] PontosField;

        [System.Runtime.Serialization.OptionalField()]
        private RastreadorModeloIntegracao[] RastreadoresField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<short> StatusField;

        [System.Runtime.Serialization.OptionalField()]
        private VeiculoModeloIntegracao[] VeiculosField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short AnoSMP
        {
            get
            {
                return this.AnoSMPField;
            }
            set
            {
                if ((this.AnoSMPField.Equals(value) != true))
                {
                    this.AnoSMPField = value;
                    this.RaisePropertyChanged("AnoSMP");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CNPJEmbarcador
        {
            get
            {
                return this.CNPJEmbarcadorField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CNPJEmbarcadorField, value) != true))
                {
                    this.CNPJEmbarcadorField = value;
                    this.RaisePropertyChanged("CNPJEmbarcador");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CNPJTransportadora
        {
            get
            {
                return this.CNPJTransportadoraField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CNPJTransportadoraField, value) != true))
                {
                    this.CNPJTransportadoraField = value;
                    this.RaisePropertyChanged("CNPJTransportadora");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DataInicioViagem
        {
            get
            {
                return this.DataInicioViagemField;
            }
            set
            {
                if ((this.DataInicioViagemField.Equals(value) != true))
                {
                    this.DataInicioViagemField = value;
                    this.RaisePropertyChanged("DataInicioViagem");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentoControle
        {
            get
            {
                return this.DocumentoControleField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DocumentoControleField, value) != true))
                {
                    this.DocumentoControleField = value;
                    this.RaisePropertyChanged("DocumentoControle");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IdEmitenteEmbarcador
        {
            get
            {
                return this.IdEmitenteEmbarcadorField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IdEmitenteEmbarcadorField, value) != true))
                {
                    this.IdEmitenteEmbarcadorField = value;
                    this.RaisePropertyChanged("IdEmitenteEmbarcador");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IdEmitenteTransportadora
        {
            get
            {
                return this.IdEmitenteTransportadoraField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IdEmitenteTransportadoraField, value) != true))
                {
                    this.IdEmitenteTransportadoraField = value;
                    this.RaisePropertyChanged("IdEmitenteTransportadora");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IdRota
        {
            get
            {
                return this.IdRotaField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IdRotaField, value) != true))
                {
                    this.IdRotaField = value;
                    this.RaisePropertyChanged("IdRota");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IdSMP
        {
            get
            {
                return this.IdSMPField;
            }
            set
            {
                if ((this.IdSMPField.Equals(value) != true))
                {
                    this.IdSMPField = value;
                    this.RaisePropertyChanged("IdSMP");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short IdTipoOperacao
        {
            get
            {
                return this.IdTipoOperacaoField;
            }
            set
            {
                if ((this.IdTipoOperacaoField.Equals(value) != true))
                {
                    this.IdTipoOperacaoField = value;
                    this.RaisePropertyChanged("IdTipoOperacao");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Manifesto
        {
            get
            {
                return this.ManifestoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManifestoField, value) != true))
                {
                    this.ManifestoField = value;
                    this.RaisePropertyChanged("Manifesto");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MotoristaModeloIntegracao[] Motoristas
        {
            get
            {
                return this.MotoristasField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MotoristasField, value) != true))
                {
                    this.MotoristasField = value;
                    this.RaisePropertyChanged("Motoristas");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NomeRota
        {
            get
            {
                return this.NomeRotaField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NomeRotaField, value) != true))
                {
                    this.NomeRotaField = value;
                    this.RaisePropertyChanged("NomeRota");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NomeSolicitante
        {
            get
            {
                return this.NomeSolicitanteField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NomeSolicitanteField, value) != true))
                {
                    this.NomeSolicitanteField = value;
                    this.RaisePropertyChanged("NomeSolicitante");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumeroSMP
        {
            get
            {
                return this.NumeroSMPField;
            }
            set
            {
                if ((this.NumeroSMPField.Equals(value) != true))
                {
                    this.NumeroSMPField = value;
                    this.RaisePropertyChanged("NumeroSMP");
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
        public SMPPontoModeloIntegracao[] Pontos
        {
            get
            {
                return this.PontosField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PontosField, value) != true))
                {
                    this.PontosField = value;
                    this.RaisePropertyChanged("Pontos");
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
        public System.Nullable<short> Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.StatusField, value) != true))
                {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VeiculoModeloIntegracao[] Veiculos
        {
            get
            {
                return this.VeiculosField;
            }
            set
            {
                if ((object.ReferenceEquals(this.VeiculosField, value) != true))
                {
                    this.VeiculosField = value;
                    this.RaisePropertyChanged("Veiculos");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MotoristaModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class MotoristaModeloIntegracao : BaseModeloIntegracao
    {
        [System.Runtime.Serialization.OptionalField()]
        private int IdMotoristaField;

        [System.Runtime.Serialization.OptionalField()]
        private short IdTipoDocumentoField;

        [System.Runtime.Serialization.OptionalField()]
        private short IdTipoMotoristaField;

        [System.Runtime.Serialization.OptionalField()]
        private string NomeField;

        [System.Runtime.Serialization.OptionalField()]
        private string NumeroDocumentoField;

        [System.Runtime.Serialization.OptionalField()]
        private string SobrenomeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdMotorista
        {
            get
            {
                return this.IdMotoristaField;
            }
            set
            {
                if ((this.IdMotoristaField.Equals(value) != true))
                {
                    this.IdMotoristaField = value;
                    this.RaisePropertyChanged("IdMotorista");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short IdTipoDocumento
        {
            get
            {
                return this.IdTipoDocumentoField;
            }
            set
            {
                if ((this.IdTipoDocumentoField.Equals(value) != true))
                {
                    this.IdTipoDocumentoField = value;
                    this.RaisePropertyChanged("IdTipoDocumento");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short IdTipoMotorista
        {
            get
            {
                return this.IdTipoMotoristaField;
            }
            set
            {
                if ((this.IdTipoMotoristaField.Equals(value) != true))
                {
                    this.IdTipoMotoristaField = value;
                    this.RaisePropertyChanged("IdTipoMotorista");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nome
        {
            get
            {
                return this.NomeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NomeField, value) != true))
                {
                    this.NomeField = value;
                    this.RaisePropertyChanged("Nome");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumeroDocumento
        {
            get
            {
                return this.NumeroDocumentoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NumeroDocumentoField, value) != true))
                {
                    this.NumeroDocumentoField = value;
                    this.RaisePropertyChanged("NumeroDocumento");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sobrenome
        {
            get
            {
                return this.SobrenomeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SobrenomeField, value) != true))
                {
                    this.SobrenomeField = value;
                    this.RaisePropertyChanged("Sobrenome");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Coordenada", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class Coordenada : BaseModeloIntegracao
    {
        [System.Runtime.Serialization.OptionalField()]
        private double LatitudeField;

        [System.Runtime.Serialization.OptionalField()]
        private double LongitudeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Latitude
        {
            get
            {
                return this.LatitudeField;
            }
            set
            {
                if ((this.LatitudeField.Equals(value) != true))
                {
                    this.LatitudeField = value;
                    this.RaisePropertyChanged("Latitude");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Longitude
        {
            get
            {
                return this.LongitudeField;
            }
            set
            {
                if ((this.LongitudeField.Equals(value) != true))
                {
                    this.LongitudeField = value;
                    this.RaisePropertyChanged("Longitude");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CancelaSMPModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class CancelaSMPModeloIntegracao : BaseModeloIntegracao
    {
        [System.Runtime.Serialization.OptionalField()]
        private short AnoSMPField;

        [System.Runtime.Serialization.OptionalField()]
        private int NumeroSMPField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short AnoSMP
        {
            get
            {
                return this.AnoSMPField;
            }
            set
            {
                if ((this.AnoSMPField.Equals(value) != true))
                {
                    this.AnoSMPField = value;
                    this.RaisePropertyChanged("AnoSMP");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumeroSMP
        {
            get
            {
                return this.NumeroSMPField;
            }
            set
            {
                if ((this.NumeroSMPField.Equals(value) != true))
                {
                    this.NumeroSMPField = value;
                    this.RaisePropertyChanged("NumeroSMP");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetornoMensagem", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class RetornoMensagem : BaseModeloIntegracao
    {
        [System.Runtime.Serialization.OptionalField()]
        private int CodigoField;

        [System.Runtime.Serialization.OptionalField()]
        private string MensagemField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Codigo
        {
            get
            {
                return this.CodigoField;
            }
            set
            {
                if ((this.CodigoField.Equals(value) != true))
                {
                    this.CodigoField = value;
                    this.RaisePropertyChanged("Codigo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mensagem
        {
            get
            {
                return this.MensagemField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MensagemField, value) != true))
                {
                    this.MensagemField = value;
                    this.RaisePropertyChanged("Mensagem");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetornoModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class RetornoModeloIntegracao : BaseModeloIntegracao
    {
        [System.Runtime.Serialization.OptionalField()]
        private bool TransacaoOkField;

        [System.Runtime.Serialization.OptionalField()]
        private RetornoMensagem[] MensagensSucessoField;

        [System.Runtime.Serialization.OptionalField()]
        private RetornoMensagem[] MensagensAvisoField;

        [System.Runtime.Serialization.OptionalField()]
        private RetornoMensagem[] MensagensErroField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TransacaoOk
        {
            get
            {
                return this.TransacaoOkField;
            }
            set
            {
                if ((this.TransacaoOkField.Equals(value) != true))
                {
                    this.TransacaoOkField = value;
                    this.RaisePropertyChanged("TransacaoOk");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RetornoMensagem[] MensagensSucesso
        {
            get
            {
                return this.MensagensSucessoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MensagensSucessoField, value) != true))
                {
                    this.MensagensSucessoField = value;
                    this.RaisePropertyChanged("MensagensSucesso");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RetornoMensagem[] MensagensAviso
        {
            get
            {
                return this.MensagensAvisoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MensagensAvisoField, value) != true))
                {
                    this.MensagensAvisoField = value;
                    this.RaisePropertyChanged("MensagensAviso");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RetornoMensagem[] MensagensErro
        {
            get
            {
                return this.MensagensErroField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MensagensErroField, value) != true))
                {
                    this.MensagensErroField = value;
                    this.RaisePropertyChanged("MensagensErro");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetornoInsereSMP", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class RetornoInsereSMP : RetornoModeloIntegracao
    {
        [System.Runtime.Serialization.OptionalField()]
        private long IdSMPField;

        [System.Runtime.Serialization.OptionalField()]
        private int NumeroSMPField;

        [System.Runtime.Serialization.OptionalField()]
        private short AnoSMPField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IdSMP
        {
            get
            {
                return this.IdSMPField;
            }
            set
            {
                if ((this.IdSMPField.Equals(value) != true))
                {
                    this.IdSMPField = value;
                    this.RaisePropertyChanged("IdSMP");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumeroSMP
        {
            get
            {
                return this.NumeroSMPField;
            }
            set
            {
                if ((this.NumeroSMPField.Equals(value) != true))
                {
                    this.NumeroSMPField = value;
                    this.RaisePropertyChanged("NumeroSMP");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short AnoSMP
        {
            get
            {
                return this.AnoSMPField;
            }
            set
            {
                if ((this.AnoSMPField.Equals(value) != true))
                {
                    this.AnoSMPField = value;
                    this.RaisePropertyChanged("AnoSMP");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetornoCancelaSMP", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class RetornoCancelaSMP : RetornoModeloIntegracao
    {
        [System.Runtime.Serialization.OptionalField()]
        private bool SMPCanceladaField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SMPCancelada
        {
            get
            {
                return this.SMPCanceladaField;
            }
            set
            {
                if ((this.SMPCanceladaField.Equals(value) != true))
                {
                    this.SMPCanceladaField = value;
                    this.RaisePropertyChanged("SMPCancelada");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BuscaSMPModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class BuscaSMPModeloIntegracao : BaseModeloIntegracao
    {    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FinalizaSMPModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class FinalizaSMPModeloIntegracao : BaseModeloIntegracao
    {    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BuscaTiposCargaModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class BuscaTiposCargaModeloIntegracao : BaseModeloIntegracao
    {    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BuscaTipoCargaModeloIntegracao", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class BuscaTipoCargaModeloIntegracao : BaseModeloIntegracao
    {    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetornoBuscaSMP", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class RetornoBuscaSMP : RetornoModeloIntegracao
    {    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetornoInserePontoSMP", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class RetornoInserePontoSMP : RetornoModeloIntegracao
    {    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetornoFinalizaSMP", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class RetornoFinalizaSMP : RetornoModeloIntegracao
    {    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetornoBuscaTiposCarga", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class RetornoBuscaTiposCarga : RetornoModeloIntegracao
    {    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetornoBuscaTipoCarga", Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class RetornoBuscaTipoCarga : RetornoModeloIntegracao
    {    }
}
