/*
 * Maps one row of the SKU exchange table onto an object and adds no logic of its own. Each private
 * field holds a column value. Each public property exposes that value, carries an AtributoCampo
 * attribute giving the column name, SQL type, size, key role and required status, and reports
 * every write through the inherited OnPropertyChanging and OnPropertyChanged. The column name
 * lives only in NomeCampo, so renaming a property leaves its column unchanged. A key, type or size
 * change must therefore be made in the attribute.
 */
namespace DrateVio.Virtual.Types.InforExchange {
    using System;
    using System.Data;


    /// <summary>
    /// A SKU of the WMS integration database (public.chpsku), keyed by storer and SKU: a product as
    /// this system sends it, with what happened to it (SKFLAG: 0 new, 2 changed, 3 removed).
    /// </summary>
    [global::System.Serializable()]
    public class CHPSKU : BaseTypes {
        
        /// <summary>
        /// Backing fields hold the values. Writing one directly from inside the class skips the
        /// change notifications that the property setters send. Because the class is
        /// [Serializable], the object is serialized through these fields.
        /// </summary>
        private string _SKSTORER;
        
        private string _SKSKU;
        
        private string _SKDESCR;
        
        private string _SKSUSR1;
        
        private string _SKSUSR2;
        
        private string _SKSUSR3;
        
        private string _SKSUSR4;
        
        private string _SKSUSR5;
        
        private string _SKSUSR6;
        
        private string _SKSUSR7;
        
        private string _SKSUSR8;
        
        private string _SKSUSR9;
        
        private string _SKSUSR10;
        
        private string _SKPACKKEY;
        
        /// <summary>
        /// The measure and money columns are nullable decimals, so a value that was never sent
        /// stays null instead of becoming 0.
        /// </summary>
        private global::System.Nullable<decimal> _SKSTDGROSSWGT;
        
        private global::System.Nullable<decimal> _SKSTDNETWGT;
        
        private global::System.Nullable<decimal> _SKSTDCUBE;
        
        private global::System.Nullable<decimal> _SKTARE;
        
        private global::System.Nullable<decimal> _SKPRICE;
        
        private global::System.Nullable<decimal> _SKCOST;
        
        private string _SKNOTES1;
        
        private string _SKNOTES2;
        
        /// <summary>
        /// The flag is held as a one-character string, so code must compare it with "0", "2" or
        /// "3", not with a number.
        /// </summary>
        private string _SKFLAG;
        

        /// <summary>
        /// First half of the composite key. The same SKU code under two storers, such as storer A
        /// and storer B both with SKU X, forms two separate rows. The setter stores a string of any
        /// length; the 15-character size is declared only in the attribute.
        /// </summary>
        [AtributoCampo(NomeCampo="skstorer", TipoSql="varchar", TamanhoSql=15, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKSTORER {
            get { return _SKSTORER; }
            // OnPropertyChanging receives the old value while it is still in the field, then the
            // field is written, then OnPropertyChanged fires. Every setter in these types keeps
            // this order, and none skips the calls when the new value equals the old one.
            set { OnPropertyChanging("SKSTORER", _SKSTORER, value); _SKSTORER = value; OnPropertyChanged("SKSTORER"); }
        }

        /// <summary>
        /// Second half of the key, up to 50 characters. SKPACKKEY declares the same size.
        /// </summary>
        [AtributoCampo(NomeCampo="sksku", TipoSql="varchar", TamanhoSql=50, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKSKU {
            get { return _SKSKU; }
            set { OnPropertyChanging("SKSKU", _SKSKU, value); _SKSKU = value; OnPropertyChanged("SKSKU"); }
        }

        /// <summary>
        /// Optional, like every column below except SKFLAG, so a null description is a legal value
        /// here.
        /// </summary>
        [AtributoCampo(NomeCampo="skdescr", TipoSql="varchar", TamanhoSql=60, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKDESCR {
            get { return _SKDESCR; }
            set { OnPropertyChanging("SKDESCR", _SKDESCR, value); _SKDESCR = value; OnPropertyChanged("SKDESCR"); }
        }

        /// <summary>
        /// SKSUSR1 to SKSUSR10 are ten columns that share type and size (varchar 30) and differ
        /// only in name and number.
        /// </summary>
        [AtributoCampo(NomeCampo="sksusr1", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKSUSR1 {
            get { return _SKSUSR1; }
            set { OnPropertyChanging("SKSUSR1", _SKSUSR1, value); _SKSUSR1 = value; OnPropertyChanged("SKSUSR1"); }
        }

        [AtributoCampo(NomeCampo="sksusr2", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKSUSR2 {
            get { return _SKSUSR2; }
            set { OnPropertyChanging("SKSUSR2", _SKSUSR2, value); _SKSUSR2 = value; OnPropertyChanged("SKSUSR2"); }
        }

        [AtributoCampo(NomeCampo="sksusr3", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKSUSR3 {
            get { return _SKSUSR3; }
            set { OnPropertyChanging("SKSUSR3", _SKSUSR3, value); _SKSUSR3 = value; OnPropertyChanged("SKSUSR3"); }
        }

        [AtributoCampo(NomeCampo="sksusr4", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKSUSR4 {
            get { return _SKSUSR4; }
            set { OnPropertyChanging("SKSUSR4", _SKSUSR4, value); _SKSUSR4 = value; OnPropertyChanged("SKSUSR4"); }
        }

        [AtributoCampo(NomeCampo="sksusr5", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKSUSR5 {
            get { return _SKSUSR5; }
            set { OnPropertyChanging("SKSUSR5", _SKSUSR5, value); _SKSUSR5 = value; OnPropertyChanged("SKSUSR5"); }
        }

        [AtributoCampo(NomeCampo="sksusr6", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKSUSR6 {
            get { return _SKSUSR6; }
            set { OnPropertyChanging("SKSUSR6", _SKSUSR6, value); _SKSUSR6 = value; OnPropertyChanged("SKSUSR6"); }
        }

        [AtributoCampo(NomeCampo="sksusr7", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKSUSR7 {
            get { return _SKSUSR7; }
            set { OnPropertyChanging("SKSUSR7", _SKSUSR7, value); _SKSUSR7 = value; OnPropertyChanged("SKSUSR7"); }
        }

        [AtributoCampo(NomeCampo="sksusr8", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKSUSR8 {
            get { return _SKSUSR8; }
            set { OnPropertyChanging("SKSUSR8", _SKSUSR8, value); _SKSUSR8 = value; OnPropertyChanged("SKSUSR8"); }
        }

        [AtributoCampo(NomeCampo="sksusr9", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKSUSR9 {
            get { return _SKSUSR9; }
            set { OnPropertyChanging("SKSUSR9", _SKSUSR9, value); _SKSUSR9 = value; OnPropertyChanged("SKSUSR9"); }
        }

        [AtributoCampo(NomeCampo="sksusr10", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKSUSR10 {
            get { return _SKSUSR10; }
            set { OnPropertyChanging("SKSUSR10", _SKSUSR10, value); _SKSUSR10 = value; OnPropertyChanged("SKSUSR10"); }
        }

        [AtributoCampo(NomeCampo="skpackkey", TipoSql="varchar", TamanhoSql=50, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKPACKKEY {
            get { return _SKPACKKEY; }
            set { OnPropertyChanging("SKPACKKEY", _SKPACKKEY, value); _SKPACKKEY = value; OnPropertyChanged("SKPACKKEY"); }
        }

        /// <summary>
        /// Every numeric column declares size 0 and 0 decimals alike, so the attribute fixes no
        /// scale; this type does no rounding.
        /// </summary>
        [AtributoCampo(NomeCampo="skstdgrosswgt", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> SKSTDGROSSWGT {
            get { return _SKSTDGROSSWGT; }
            set { OnPropertyChanging("SKSTDGROSSWGT", _SKSTDGROSSWGT, value); _SKSTDGROSSWGT = value; OnPropertyChanged("SKSTDGROSSWGT"); }
        }

        [AtributoCampo(NomeCampo="skstdnetwgt", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> SKSTDNETWGT {
            get { return _SKSTDNETWGT; }
            set { OnPropertyChanging("SKSTDNETWGT", _SKSTDNETWGT, value); _SKSTDNETWGT = value; OnPropertyChanged("SKSTDNETWGT"); }
        }

        [AtributoCampo(NomeCampo="skstdcube", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> SKSTDCUBE {
            get { return _SKSTDCUBE; }
            set { OnPropertyChanging("SKSTDCUBE", _SKSTDCUBE, value); _SKSTDCUBE = value; OnPropertyChanged("SKSTDCUBE"); }
        }

        [AtributoCampo(NomeCampo="sktare", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> SKTARE {
            get { return _SKTARE; }
            set { OnPropertyChanging("SKTARE", _SKTARE, value); _SKTARE = value; OnPropertyChanged("SKTARE"); }
        }

        /// <summary>
        /// SKPRICE and SKCOST follow the same nullable decimal form as the weights. Nothing ties
        /// them together, so a cost above the price is stored as given.
        /// </summary>
        [AtributoCampo(NomeCampo="skprice", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> SKPRICE {
            get { return _SKPRICE; }
            set { OnPropertyChanging("SKPRICE", _SKPRICE, value); _SKPRICE = value; OnPropertyChanged("SKPRICE"); }
        }

        [AtributoCampo(NomeCampo="skcost", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> SKCOST {
            get { return _SKCOST; }
            set { OnPropertyChanging("SKCOST", _SKCOST, value); _SKCOST = value; OnPropertyChanged("SKCOST"); }
        }

        /// <summary>
        /// The two notes columns are declared as varchar with size 0, unlike the sized text columns
        /// above them.
        /// </summary>
        [AtributoCampo(NomeCampo="sknotes1", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKNOTES1 {
            get { return _SKNOTES1; }
            set { OnPropertyChanging("SKNOTES1", _SKNOTES1, value); _SKNOTES1 = value; OnPropertyChanged("SKNOTES1"); }
        }

        [AtributoCampo(NomeCampo="sknotes2", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKNOTES2 {
            get { return _SKNOTES2; }
            set { OnPropertyChanging("SKNOTES2", _SKNOTES2, value); _SKNOTES2 = value; OnPropertyChanged("SKNOTES2"); }
        }

        /// <summary>
        /// Marked required, yet the string property accepts null; this type does not enforce the
        /// requirement itself.
        /// </summary>
        [AtributoCampo(NomeCampo="skflag", TipoSql="varchar", TamanhoSql=1, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SKFLAG {
            get { return _SKFLAG; }
            set { OnPropertyChanging("SKFLAG", _SKFLAG, value); _SKFLAG = value; OnPropertyChanged("SKFLAG"); }
        }
    }
}
