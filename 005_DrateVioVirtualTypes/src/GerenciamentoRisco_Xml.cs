namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Request and answer exchanged with the risk manager for one operation of a risk record
    /// (public.gerenciamentorisco_xml), keyed by the record's sequence plus the operation number.
    /// </summary>
    [global::System.Serializable()]
    public class GerenciamentoRisco_Xml : BaseTypes {
        
        private long _Sequencia;
        
        private int _Operacao;

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="operacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Operacao {
            get { return _Operacao; }
            set { OnPropertyChanging("Operacao", _Operacao, value); _Operacao = value; OnPropertyChanged("Operacao"); }
        }
    }
}
