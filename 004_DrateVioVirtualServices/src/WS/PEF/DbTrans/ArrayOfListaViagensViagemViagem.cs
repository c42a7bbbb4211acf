namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ArrayOfListaViagensViagemViagem {
        
        private TipoViagemType tipoViagemField;
        
        private string numeroViagemField;
        
        private ArrayOfListaViagensViagemViagemCIOT cIOTField;
        
        private string placaVeiculoField;
        
        private string[] listaNomeMotoristasField;
        
        private ArrayOfListaViagensViagemViagemTransportador transportadorField;
        
        private ArrayOfListaViagensViagemViagemOrigemRota origemRotaField;
        
        private ArrayOfListaViagensViagemViagemDestinoRota destinoRotaField;
        
        private System.DateTime dataSituacaoViagemField;
        
        private ArrayOfListaViagensViagemViagemSituacaoViagem situacaoViagemField;
        
        private decimal pesoCargaField;
        
        private decimal valorFreteField;
        
        private decimal valorDespesasField;
        
        private decimal valorCombustivelField;
        
        private decimal valorPedagioField;
        
        public TipoViagemType TipoViagem {
            get {
                return this.tipoViagemField;
            }
            set {
                this.tipoViagemField = value;
            }
        }
        
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        public ArrayOfListaViagensViagemViagemCIOT CIOT {
            get {
                return this.cIOTField;
            }
            set {
                this.cIOTField = value;
            }
        }
        
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ListaNomeMotoristas")]
        public string[] ListaNomeMotoristas {
            get {
                return this.listaNomeMotoristasField;
            }
            set {
                this.listaNomeMotoristasField = value;
            }
        }
        
        public ArrayOfListaViagensViagemViagemTransportador Transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
            }
        }
        
        public ArrayOfListaViagensViagemViagemOrigemRota OrigemRota {
            get {
                return this.origemRotaField;
            }
            set {
                this.origemRotaField = value;
            }
        }
        
        public ArrayOfListaViagensViagemViagemDestinoRota DestinoRota {
            get {
                return this.destinoRotaField;
            }
            set {
                this.destinoRotaField = value;
            }
        }
        
        public System.DateTime DataSituacaoViagem {
            get {
                return this.dataSituacaoViagemField;
            }
            set {
                this.dataSituacaoViagemField = value;
            }
        }
        
        public ArrayOfListaViagensViagemViagemSituacaoViagem SituacaoViagem {
            get {
                return this.situacaoViagemField;
            }
            set {
                this.situacaoViagemField = value;
            }
        }
        
        public decimal PesoCarga {
            get {
                return this.pesoCargaField;
            }
            set {
                this.pesoCargaField = value;
            }
        }
        
        public decimal ValorFrete {
            get {
                return this.valorFreteField;
            }
            set {
                this.valorFreteField = value;
            }
        }
        
        public decimal ValorDespesas {
            get {
                return this.valorDespesasField;
            }
            set {
                this.valorDespesasField = value;
            }
        }
        
        public decimal ValorCombustivel {
            get {
                return this.valorCombustivelField;
            }
            set {
                this.valorCombustivelField = value;
            }
        }
        
        public decimal ValorPedagio {
            get {
                return this.valorPedagioField;
            }
            set {
                this.valorPedagioField = value;
            }
        }
    }
}
