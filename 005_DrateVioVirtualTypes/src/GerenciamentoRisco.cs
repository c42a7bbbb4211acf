namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Risk management record (public.gerenciamentorisco) of a document sent to a risk manager,
    /// keyed by a single int8 sequence.
    /// </summary>
    [global::System.Serializable()]
    public class GerenciamentoRisco : BaseTypes {
        
        private long _Sequencia;

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }
    }
}
