namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Vehicle (public.veiculo), keyed by its plate.
    /// </summary>
    [global::System.Serializable()]
    public class Veiculo : BaseTypes {
        
        private string _Placa;
        

        [AtributoCampo(NomeCampo="placa", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Placa {
            get { return _Placa; }
            set { OnPropertyChanging("Placa", _Placa, value); _Placa = value; OnPropertyChanged("Placa"); }
        }
    }
}
