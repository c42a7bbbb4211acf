namespace DrateVio.Virtual.Types.Arquivo {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Printer paper type (arquivo.tipopapelimpressora), keyed by an int4 id. A custom paper
    /// (Customizado = 1) is registered on the printer under Nome with its Largura and Altura.
    /// </summary>
    [global::System.Serializable()]
    public class TipoPapelImpressora : BaseTypes {
        
        private int _id;
        
        private string _Nome;
        
        private decimal _Altura;
        
        private decimal _Largura;
        
        private int _Customizado = 2;
        

        [AtributoCampo(NomeCampo="id", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int id {
            get { return _id; }
            set { OnPropertyChanging("id", _id, value); _id = value; OnPropertyChanged("id"); }
        }

        [AtributoCampo(NomeCampo="nome", TipoSql="varchar", TamanhoSql=64, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Nome {
            get { return _Nome; }
            set { OnPropertyChanging("Nome", _Nome, value); _Nome = value; OnPropertyChanged("Nome"); }
        }

        [AtributoCampo(NomeCampo="altura", TipoSql="numeric", TamanhoSql=9, PrimaryKey=false, Decimais=3, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public decimal Altura {
            get { return _Altura; }
            set { OnPropertyChanging("Altura", _Altura, value); _Altura = value; OnPropertyChanged("Altura"); }
        }

        [AtributoCampo(NomeCampo="largura", TipoSql="numeric", TamanhoSql=9, PrimaryKey=false, Decimais=3, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public decimal Largura {
            get { return _Largura; }
            set { OnPropertyChanging("Largura", _Largura, value); _Largura = value; OnPropertyChanged("Largura"); }
        }

        /// <summary>
        /// 1 for a paper that has to be registered on the printer, 2 for a standard one; starts at
        /// 2 like the column default.
        /// </summary>
        [AtributoCampo(NomeCampo="customizado", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=2, DbType=System.Data.DbType.Int32)]
        public int Customizado {
            get { return _Customizado; }
            set { OnPropertyChanging("Customizado", _Customizado, value); _Customizado = value; OnPropertyChanged("Customizado"); }
        }
    }
}
